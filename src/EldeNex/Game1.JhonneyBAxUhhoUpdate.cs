/*
 * Drives two scripted scenes frame by frame using shared partial-class flags, timers and fade
 * values. JBAxUpdate steps an axe-swing scene through a chain of flags and advances jBAxTime, and
 * JBAxDraw reads jBAxTime to pick the arm frame. UhhoUpdate keeps one sound cue playing, runs a
 * menu per uhhoState, and, on exit, fades the volume out and switches gameState. In the same call,
 * once gameState has switched, the closing block clears the exit flags and may advance totalLevel
 * and reset other characters' states. Fade helpers and the values they move, such as
 * fadeInOutTime, are shared across calls, so each step waits for a fade value to reach 0 or 255.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;

namespace EldeNex {
	public partial class Game1 : Game {

		//オノ(ジョニービー)
		private void JBAxUpdate(GameTime gameTime) {
			// Each jBAxFlg marks a finished stage, and each branch runs only while its next flag
			// is unset, so only one stage acts per frame and stages run in order: 02, then 03,
			// then 04, then 05.
			if (jBAxFlg02 == true && jBAxFlg03 == false) {
				fadeStringFlg = true;
				fadeHelpFlg = true;
				fadePleaseFlg = true;
				jBArrowFlg01 = true;
				// The timer only starts once fadeStringTime has reached 0. Clamping it at 300
				// holds JBAxDraw on the jBArm03 frame (200–300) until the player goes on.
				if (fadeStringTime == 0) {
					
					jBAxTime += gameTime.ElapsedGameTime.Milliseconds;
					if (jBAxTime >= 300) {
						jBAxTime = 300;
						jBAxFlg03 = true;
					}
				}
			} else if (jBAxFlg03 == true && jBAxFlg04 == false) {
				fadePleaseFlg = false;
				// A is read only after fadePleaseTime reaches 255, so the dialogue must be fully
				// faded before it can be skipped.
				if (fadePleaseTime == 255) {
					flashFlg = false;
					if (gamePadState.Buttons.A == ButtonState.Pressed) {
						jBAxFlg04 = true;
					}
				}
			} else if (jBAxFlg04 == true && jBAxFlg05 == false) {
				flashFlg = true;
				// The timer continues from 300 and sweeps the swing frames at 70 ms each. For
				// example, 450 draws jBArm06. Clamped at 900, it stays on the dosu image.
				jBAxTime += gameTime.ElapsedGameTime.Milliseconds;
				if (jBAxTime >= 900) {
					jBAxTime = 900;
					flashFlg = false;
					if (gamePadState.Buttons.A == ButtonState.Pressed) {
						jBAxFlg05 = true;
					}
				}
			} else if (jBAxFlg05 == true) {
				// The last stage only raises flags and stays selected on every later frame.
				fadeInOutFlg = true;
				fadePleaseFlg = true;
				jBCueFlg = true;
				flashFlg = true;
			}
		}

		private void JBAxDraw() {
			// Nothing is drawn while jBAxTime is 100 or less. Frames change every 100 ms up to
			// 300, then every 70 ms up to 860. Above 860, dosu is drawn tinted by fadeInOutColor.
			if (jBAxTime > 100 && jBAxTime <= 200) {
				//振り上げ2
				spriteBatch.Draw(jBArm02, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 200 && jBAxTime <= 300) {
				//振り上げ3
				spriteBatch.Draw(jBArm03, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 300 && jBAxTime <= 370) {
				//振り下ろし1
				spriteBatch.Draw(jBArm04, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 370 && jBAxTime <= 440) {
				//振り下ろし2
				spriteBatch.Draw(jBArm05, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 440 && jBAxTime <= 510) {
				//振り下ろし3
				spriteBatch.Draw(jBArm06, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 510 && jBAxTime <= 580) {
				//振り下ろし4
				spriteBatch.Draw(jBArm07, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 580 && jBAxTime <= 650) {
				//振り下ろし5
				spriteBatch.Draw(jBArm08, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 650 && jBAxTime <= 720) {
				//振り下ろし6
				spriteBatch.Draw(jBArm09, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 720 && jBAxTime <= 790) {
				//振り下ろし7
				spriteBatch.Draw(jBArm10, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 790 && jBAxTime <= 860) {
				//振り下ろし8
				spriteBatch.Draw(jBArm11, new Vector2(384, 104), Color.White);
			} else if (jBAxTime > 860) {
				//マンホール
				spriteBatch.Draw(dosu, new Vector2(384, 104), fadeInOutColor);
			}

			//ジョニービ台詞
			if (jBAxFlg03 == true) {
				// The lines stay visible from stage 03 onward, and their alpha follows
				// fadePleaseColor.
				spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadePleaseColor);
				spriteBatch.DrawString(font, "うちの娘に", new Vector2(920, 105), fadePleaseColor);
				spriteBatch.DrawString(font, "しつこく", new Vector2(920, 155), fadePleaseColor);
				spriteBatch.DrawString(font, "するんじゃねえ!!", new Vector2(920, 205), fadePleaseColor);
				spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 305), fadePleaseColor);
				spriteBatch.DrawString(font, "キル\u3000ユ一!!", new Vector2(920, 355), fadePleaseColor);
			}
		}

		//うーのー変移先ゲーム(?)
		private void UhhoUpdate(GameTime gameTime) {
			//Cue漏れ対策
			if (!uhhoCueFlg) {
				// The null check makes only one cue get created; while cue01 holds it, later
				// frames skip this.
				if (cue01 == null) {
					cue01 = soundBank.GetCue("SingBluse");
					cue01.Play();
				}
			} else if (uhhoCueFlg) {
				// At volume 0 the cue is stopped, the volume is restored to 2, and cue01 is
				// cleared so that a later entry starts it again. gameState is then chosen:
				// totalLevel 39 or more gives SeasideMap, otherwise SyuruSyuru, so 34 goes to
				// SyuruSyuru.
				VolumeFadeOut(gameTime);
				if (volumeCue == 0) {
					if (cue01 != null) {
						if (cue01.IsPlaying) {
							cue01.Stop(AudioStopOptions.AsAuthored);
						}
					}
					volumeCue = 2;  //戻す
					audioCategory.SetVolume(volumeCue);
					cue01 = null;
					//矢印の固定
					arrowPosX = 896;
					arrowPosY = 616;
					if (totalLevel >= 39) {
						gameState = State.SeasideMap;
					} else {
						gameState = State.SyuruSyuru;
					}
				}
			}
			//stateの遷移を使ってゲームの進行状態を表現している!!
			switch (uhhoState) {
			//うー
			case FirstUhho:
				if (totalLevel < 22 && uhhoLevelFlg01 == false) {
					// The menu runs only while no sub-stage is active. It re-clears the cue, fade
					// and arrow flags every frame.
					if (uhhoLevelFlg02 == false && uhhoLevelFlg03 == false && uhhoLevelFlg05 == false) {
						uhhoCueFlg = false;
						fadeInOutFlg = false;
						uhhoArrowFlg01 = false;
						//画面のフェードインが終了の時に矢印が点滅
						if (fadeInOutTime == 255) {
							Arrow(gameTime);
							//cに進む
							if (gamePadState.Buttons.B == ButtonState.Pressed) {
								// B is tested first, so it wins over A. A with the arrow inside
								// the box sets flag 05, and A anywhere else sets flag 03.
								uhhoExitFlg01 = true;
							} else if (680 < arrowPosX && arrowPosX < 790 && 370 < arrowPosY && arrowPosY < 400) {
								if (gamePadState.Buttons.A == ButtonState.Pressed) {
									uhhoLevelFlg05 = true;
								}
							} else if (gamePadState.Buttons.A == ButtonState.Pressed) {
								uhhoLevelFlg03 = true;
							}
						}
					}
					if (uhhoExitFlg01 == true) {
						fadeInOutFlg = true;
						uhhoCueFlg = true;
						if (fadeInOutTime == 0) {
							uhhoArrowFlg01 = true;
						}
						//ｂを押してcに進むと会話のフェードアウトとCueをストップ
					} else if (uhhoLevelFlg03 == true && uhhoLevelFlg04 == false) {
						// Flag 03 waits 700 ms and then fades the text in. Only after
						// fadeStringTime is 255 does the arrow work and B set flag 04.
						uhhoTime01 += gameTime.ElapsedGameTime.Milliseconds;
						if (uhhoTime01 >= 700) {
							uhhoTime01 = 700;
							fadeStringFlg = false;
							if (fadeStringTime == 255) {
								Arrow(gameTime);
								//必殺の会話
								if (gamePadState.Buttons.B == ButtonState.Pressed) {
									uhhoLevelFlg04 = true;
								}
							}
						}
					} else if (uhhoLevelFlg05 == true) {
						// Flag 05 is a 1100 ms pause, after which the menu returns. uhhoTime02 is
						// zeroed so the pause can repeat.
						uhhoTime02 += gameTime.ElapsedGameTime.Milliseconds;
						if (uhhoTime02 >= 1100) {
							uhhoTime02 = 0;
							uhhoLevelFlg05 = false;
						}
					} else if (uhhoLevelFlg04 == true) {
						// Flag 04 starts the same fade-out and cue stop as B. The level change
						// waits for the block at the end of the method.
						fadeInOutFlg = true;
						fadeStringFlg = true;
						uhhoCueFlg = true;
						if (fadeInOutTime == 0) {
							uhhoArrowFlg01 = true;
							if (uhhoChangeString) {
								uhhoChangeString = false;
								closeSrfuFlg = false;
							}
						}
						if (!hellowUhhoFlg) {
							hellowUhhoFlg = true;
						}
					}
				}
				break;
			//ウーノー
			case EndUhho:
				// EndUhho acts only for totalLevel 22 through 33.
				if (totalLevel == 22 || totalLevel == 23 || totalLevel == 24 || totalLevel == 25 || totalLevel == 26 || totalLevel == 27 || totalLevel == 28 || totalLevel == 29 || totalLevel == 30 || totalLevel == 31 || totalLevel == 32 || totalLevel == 33) {
					//共通
					if (uhhoLevelFlg01 == false) {
						if (uhhoLevelFlg02 == false) {
							//Arrowの他に必要な処理一覧
							//まずはそれらをfalse化
							uhhoCueFlg = false;
							fadeInOutFlg = false;
							uhhoArrowFlg01 = false;
							//画面のフェードインが終了の時に矢印が点滅
							if (fadeInOutTime == 255) {
								Arrow(gameTime);
								//次へ行く
								if (gamePadState.Buttons.B == ButtonState.Pressed) {
									uhhoExitFlg01 = true;
								}
								//特別なArrowの処理をここに
								/* (x=640〜670,y=420〜530) */
								if (dokkanFlg == true && 640 < arrowPosX && arrowPosX < 670 && 420 < arrowPosY && arrowPosY < 530) {
									if (gamePadState.Buttons.A == ButtonState.Pressed) {
										uhhoLevelFlg06 = true;
									}
								}
								if (uhhoLevelFlg06 == true) {
									dokkanFlg = false;
								}
							}
						}
						if (uhhoExitFlg01 == true) {
							uhhoCueFlg = true;
							//フェードアウトも
							fadeInOutFlg = true;
							//最後に矢印点滅止める
							if (fadeInOutTime == 0) {
								uhhoArrowFlg01 = true;
							}
						}
					}
				}
				break;
			//うーのーTOPへ
			case Soul:
				// Soul acts only for totalLevel 34 through 40. At 40 the please text is also faded
				// in.
				if (totalLevel == 34 || totalLevel == 35 || totalLevel == 36 || totalLevel == 37 || totalLevel == 38 || totalLevel == 39 || totalLevel == 40) {
					if (uhhoLevelFlg01 == false) {
						if (uhhoLevelFlg02 == false) {
							//Arrowの他に必要な処理一覧
							//まずはそれらをfalse化
							uhhoCueFlg = false;
							fadeInOutFlg = false;
							if (totalLevel == 40) {
								fadePleaseFlg = false;
							}
							//画面のフェードインが終了の時に矢印が点滅
							if (fadeInOutTime == 255) {
								// While help text is showing and the string is not fully in, Arrow
								// is not called and B cannot exit; the arrow blink flag stays set
								// instead.
								if (fadeHelpTime > 0 && fadeStringTime < 255) {
									uhhoArrowFlg01 = true;
								} else {
									uhhoArrowFlg01 = false;
								}

								if (fadeHelpTime == 0 || fadeStringTime == 255) {
									Arrow(gameTime);
								}
								//次へ行く
								if (gamePadState.Buttons.B == ButtonState.Pressed) {
									if (fadeHelpTime == 0 || fadeStringTime == 255) {
										uhhoExitFlg01 = true;
									}
									//特別なArrowの処理をここに
									/*souruの矢印(?)
									* (x=650〜700,y=120〜520)
									* */
								} else if (650 < arrowPosX && arrowPosX < 700 && 120 < arrowPosY && arrowPosY < 520) {
									if (gamePadState.Buttons.A == ButtonState.Pressed) {
										soulFlg01 = true;
									}
								}
							}
						}
						if (uhhoExitFlg01 == true) {
							uhhoCueFlg = true;
							//フェードアウトも
							fadeInOutFlg = true;
							fadeHelpFlg = true;
							fadeStringFlg = true;
							//最後に矢印点滅止める
							if (fadeInOutTime == 0) {
								uhhoArrowFlg01 = true;
							}
						}
						//特別な沈黙の会話を用意
						if (soulFlg01 == true && uhhoExitFlg01 != true) {
							//フェードイン終了まで矢印を固定
							if (fadeStringTime < 255 && !uhhoExitFlg01) {
								arrowPosX = 896;
								arrowPosY = 616;
							}
							uhhoTime01 += gameTime.ElapsedGameTime.Milliseconds;
							if (uhhoTime01 >= 400) {
								uhhoTime01 = 0;
							}
							fadeHelpFlg = false;
							if (fadeHelpTime == 255) {
								fadeStringFlg = false;
								fadePleaseFlg = true;
							}

							if (totalLevel == 39 && !winUhhoFlg) {
								winUhhoFlg = true;
							}
						}
					}
				}
				break;
			}
     // This runs in the same call in which the cue block switched gameState.
     if (gameState == State.SyuruSyuru || gameState == State.SeasideMap) {
				changeUhhoFlg = false;
				if (gameState == State.SeasideMap && totalLevel >= 38) {
					//angleが360度超えて矢印がおかしくなるのを防ぐ
					angle = 90;
					angleOld = 90;
				}
				
				// Assigning the same uhhoState leaves it unchanged. Clearing uhhoExitFlg01 or the
				// level flags here makes each advance happen once.
				if (uhhoState == FirstUhho) {
					if (uhhoExitFlg01 == true) {
						uhhoState = FirstUhho;
						uhhoExitFlg01 = false;
					} else if (uhhoLevelFlg04 == true) {
						uhhoState = FirstUhho;
						uhhoLevelFlg03 = false;
						uhhoLevelFlg04 = false;
						uhhoTime01 = 0;

						// For example, 7 becomes 8 and each character state is reset to its first
						// value. 15 uses EmptySainan instead, and 19 also sets bmCandyFlg01.
						if (totalLevel == 7) {
							totalLevel = 8;
							sainanState = BandageSainan;
							evilsState = RunAndSave;
							bmState = Haa;
							bluzyState = Kukuku;
							jBState = CandyMode01;
							nyoroState = FirstNyoro;
						} else if (totalLevel == 15) {
							totalLevel = 16;
							sainanState = EmptySainan;
							evilsState = RunAndSave;
							bmState = Haa;
							bluzyState = Kukuku;
							jBState = CandyMode01;
							nyoroState = FirstNyoro;
						} else if (totalLevel == 19) {
							totalLevel = 20;
							sainanState = BandageSainan;
							evilsState = RunAndSave;
							bmState = Haa;
							bluzyState = Kukuku;
							jBState = CandyMode01;
							nyoroState = FirstNyoro;
							if (bmCandyFlg01 == false) {
								bmCandyFlg01 = true;
							}
						}
						// uhhoTakeCount flips on each completed flag-04 exit.
						if (uhhoTakeCount == false) {
							uhhoTakeCount = true;
						} else {
							uhhoTakeCount = false;
						}
					}
				}
				else if (uhhoState == EndUhho) {
					if (uhhoExitFlg01 == true) {
						uhhoState = EndUhho;
						uhhoExitFlg01 = false;
						// 22 advances only when dokkanFlg is false, which the box choice above
						// causes.
						if (totalLevel == 22 && !dokkanFlg) {
							totalLevel = 23;
							jrState = FirstJr;
							closeSrfuFlg = false;
							sainanState = BandageSainan;
							evilsState = RunAndSave;
							bmState = Haa;
							bluzyState = Kukuku;
							jBState = CandyMode01;
							nyoroState = FirstNyoro;
						}
						else if (totalLevel == 25) {
							totalLevel = 26;
							sainanState = BandageSainan;
							evilsState = RunAndSave;
							bmState = Haa;
							bluzyState = Kukuku;
							jBState = CandyMode01;
							nyoroState = FirstNyoro;
						}
					}
				}
				else if (uhhoState == Soul) {
					if (uhhoExitFlg01 == true) {
						uhhoState = Soul;
						uhhoExitFlg01 = false;
						uhhoTime01 = 0;
						if (!fadePleaseFlg) {
							fadePleaseFlg = true;
						}
						// 34 becomes 35 only when the soul dialogue was opened. Here nyoroState
						// goes to Battle01 instead of FirstNyoro.
						if (soulFlg01 == true) {
							soulFlg01 = false;
							if (totalLevel == 34) {
								totalLevel = 35;
								sainanState = BandageSainan;
								evilsState = RunAndSave;
								bmState = Haa;
								bluzyState = Kukuku;
								jBState = CandyMode01;
								nyoroState = Battle01;
							}
						}
					}
				}
			}
		}
	}
}
