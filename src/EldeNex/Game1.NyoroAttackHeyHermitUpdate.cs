/*
 * Draws the creature's looping tongue and tail animation and its timed attack sequence, runs the
 * result screen that reveals its lines over time, waits for A and then picks the next game state
 * from totalLevel, and runs the hermit scene, whose menus are chosen by hermitState. Every timer
 * adds ElapsedGameTime.Milliseconds each frame and is clamped or wrapped. Menu input is only taken
 * once the fade times kept by other code sit at 0 or 255. The update methods set gameState and
 * then, in the same call, reset the fields the new state needs, so those resets happen on exactly
 * the frame of the switch. HeyDraw opens and closes its own sprite batch, while the two Nyoro draw
 * methods draw into a batch that must already be open.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
		/// <summary>
		/// Plays a 360 ms loop. The tongue shows nothing up to 90 ms, tongu01 from 90 to 180,
		/// tongu02 from 180 to 270 and tongu01 again from 270. The tail shows tail01 for the first
		/// half and tail02 for the second. At 200 ms, for example, tongu02 and tail02 are drawn.
		/// </summary>
		private void NyoroTongueTailDraw( GameTime gameTime )
		{
			// The wrap drops any overshoot: 350 plus a 16 ms frame gives 366, which becomes 0, not
			// 6.
			tonguTailTime += gameTime.ElapsedGameTime.Milliseconds;
			if ( 360 <= tonguTailTime )
			{
				tonguTailTime = 0;
			}
			// The timer is reset before this test, so the upper range effectively ends just below
			// 360. At exactly 90 no tongue frame is drawn.
			if ( 90 < tonguTailTime && tonguTailTime <= 180 || 270 < tonguTailTime && tonguTailTime <= 360 )
			{
				this.spriteBatch.Draw( this.nyoroTongu01, new Vector2( 576f, 264f ), this.fadeInOutColor );
			}
			else if ( 180 < tonguTailTime && tonguTailTime <= 270 )
			{
				this.spriteBatch.Draw( this.nyoroTongu02, new Vector2( 576f, 264f ), this.fadeInOutColor );
			}
			if ( tonguTailTime < 180 )
			{
				this.spriteBatch.Draw( this.nyoroTail01, new Vector2( 768f, 232f ), this.fadeInOutColor );
			}
			else if ( 180 <= tonguTailTime )
			{
				this.spriteBatch.Draw( this.nyoroTail02, new Vector2( 768f, 232f ), this.fadeInOutColor );
			}
		}

		/// <summary>
		/// Draws only while attackFlg is set. The face changes every 100 ms for the first 700 ms,
		/// and from 400 ms on it is drawn 128 px further left. After 700 ms no face is drawn here;
		/// a red overlay and blood splats appear one by one, 70 ms apart, all tinted with
		/// fadePleaseColor.
		/// </summary>
		private void NyoroAttackDraw( GameTime gameTime )
		{
			if ( this.attackFlg )
			{
				this.attackTime += gameTime.ElapsedGameTime.Milliseconds;
				// The clamp freezes the sequence on its last picture, so the overlay and all
				// splats stay on screen.
				if ( 3200 <= this.attackTime )
				{
					this.attackTime = 3200;
				}
				if ( this.attackTime <= 100 )
				{
					this.spriteBatch.Draw( this.nyoroFaceBasic, new Vector2( 512f, 104f ), Color.White );
				}
				else if ( 100 < this.attackTime && this.attackTime <= 200 )
                {
					this.spriteBatch.Draw( this.nyoroFace01, new Vector2( 512f, 104f ), Color.White );
				}
				else if ( 200 < this.attackTime && this.attackTime <= 300 )
				{
					this.spriteBatch.Draw( this.nyoroFace02, new Vector2( 512f, 104f ), Color.White );
				}
				else if ( 300 < this.attackTime && this.attackTime <= 400 )
				{
					this.spriteBatch.Draw( this.nyoroFace03, new Vector2( 512f, 104f ), Color.White );
				}
                else if ( 400 < this.attackTime && this.attackTime <= 500 )
                {
					this.spriteBatch.Draw( this.nyoroFace04, new Vector2( 384f, 104f ), Color.White );
				}
				else if ( 500 < this.attackTime && this.attackTime <= 600 )
				{
					this.spriteBatch.Draw( this.nyoroFace05, new Vector2( 384f, 104f ), Color.White );
				}
				else if ( 600 < this.attackTime && this.attackTime <= 700 )
				{
					this.spriteBatch.Draw( this.nyoroFace06, new Vector2( 384f, 104f ), Color.White );
				}
				// These tests are separate ifs rather than else-ifs, so the layers stack up. At
				// 850 ms the red overlay and both bloodL splats are drawn; past 980 ms all five
				// layers are drawn.
				if ( 700 < this.attackTime )
				{
					// The Rectangle destination stretches the texture to 512x512 at (384,104).
					this.spriteBatch.Draw( this.nyoroRed, new Rectangle( 384, 104, 512, 512 ), this.fadePleaseColor );
				}
				if ( 770 < this.attackTime )
				{
					this.spriteBatch.Draw( this.bloodL, new Vector2( 450f, 150f ), this.fadePleaseColor );
				}
				if ( 840 < this.attackTime )
				{
					this.spriteBatch.Draw( this.bloodL, new Vector2( 590f, 280f ), this.fadePleaseColor );
				}
				if ( 910 < this.attackTime )
				{
					this.spriteBatch.Draw( this.bloodM, new Vector2( 480f, 250f ), this.fadePleaseColor );
				}
				if ( 980 < this.attackTime )
				{
					this.spriteBatch.Draw( this.bloodS, new Vector2( 590f, 440f ), this.fadePleaseColor );
				}
			}
		}

		// Heyでシーン終了
		private void HeyUpdate( GameTime gameTime )
		{
			// cue04 being null marks the first frame of this screen: the "Hey" cue is fetched and
			// played once. Every exit branch below sets cue04 back to null so the next visit plays
			// it again.
			if ( this.cue04 == null )
			{
				this.cue04 = this.soundBank.GetCue( "Hey" );
				this.cue04.Play();
			}

			// heyTime stops at 9000. HeyDraw uses 2800, 4450, 6100 and 6800 to reveal lines, and
			// the wait for A only starts at exactly 9000.
			this.heyTime += gameTime.ElapsedGameTime.Milliseconds;
			if ( 9000 <= this.heyTime )
			{
				this.heyTime = 9000;
			}

			// Between 6800 and 9000 ms the top lines slide down and the info block slides up by
			// 0.7 px per ms, truncated to whole pixels. A 16 ms frame moves each by 11 px. A 1 ms
			// frame moves them by 0, because (int)0.7 is 0. heyDownTime02 stops at 0 instead of
			// going negative.
			if ( !this.heyFlg && 6800 < this.heyTime && this.heyTime < 9000 )
			{
				this.heyDownTime01 += ( int )( gameTime.ElapsedGameTime.Milliseconds * 0.7 );
				this.heyDownTime02 -= ( int )( gameTime.ElapsedGameTime.Milliseconds * 0.7 );
				if ( this.heyDownTime02 <= 0 )
				{
					this.heyDownTime02 = 0;
				}
			}
			// While waiting, flashFlg is cleared so HeyDraw calls FlashString, except on level 47,
			// which shows no flash.
			if ( this.heyTime == 9000 && !this.heyFlg )
			{
				if ( this.totalLevel != 47 )
				{
					this.flashFlg = false;
				}
				if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
				{
					this.heyFlg = true;
				}
			}
			else if ( this.heyFlg )
			{
				// After A is pressed the info block slides back down at 0.2 px per ms; a 16 ms
				// frame moves it 3 px. From 0 it reaches 568 after about 190 such frames.
				this.heyDownTime02 += ( int )( gameTime.ElapsedGameTime.Milliseconds * 0.2 );
				this.flashFlg = true;
				if ( 568 <= this.heyDownTime02 )
				{
					// Reached once the block is 568 px down. Levels 42 and 44 lead to the hermit
					// scene, 46 to the 3D tram, 47 to the ending, and every other level to the
					// seaside map.
					if ( this.totalLevel == 42 || this.totalLevel == 44 )
					{
						this.gameState = State.Hermit;
					}
					else if ( this.totalLevel == 46 )
					{
						this.gameState = State.Tram3D;
					}
					else if ( this.totalLevel == 47 )
					{
						this.gameState = State.Ending;
					}
					else
					{
						this.gameState = State.SeasideMap;
					}
				}
			}
			// These branches run in the same call that set gameState, so each target state starts
			// with its cue stopped and the Hey fields reset. heyDownTime02 goes back to 568, the
			// offset the next slide-up starts from.
			if ( this.gameState == State.SeasideMap )
			{
				if ( this.cue04 != null && this.cue04.IsPlaying )
				{
					// AsAuthored lets the cue finish with its own release rather than cutting it
					// off.
					this.cue04.Stop( AudioStopOptions.AsAuthored );
				}
				this.cue04 = null;

				// Townマップでリセットを実行
				if ( this.totalLevel == 38 )
				{
					// Moving from 38 to 39 makes this reset run only once. warkOldX and warkOldZ
					// are kept equal to the new position's x and z in this reset and in every
					// later one.
					this.totalLevel = 39;
					this.angle = 0f;
					this.angleOld = 0;
					this.position = new Vector3( 0f, 0.5f, 0f );
					this.warkOldX = 0;
					this.warkOldZ = 0;

					this.heyFlg = false;
					this.heyDownTime02 = 568;
					this.heyTime = 0;
					this.heyDownTime01 = 0;

					this.closeSrfuFlg = false;

					this.serumBMFlg = false;

					this.jrState = FirstJr;
					this.sainanState = BandageSainan;
					this.evilsState = FirstEvils;
					this.bmState = Haa;
					this.bluzyState = Wahaha;
					this.jBState = FirstJB;
					this.uhhoState = Soul;
					this.nyoroState = BaanCandy;
				}
				// 神宮マップでリセットを実行
				if ( this.totalLevel == 40 )
				{
					// Moves 40 to 41 in the same one-time way, placing the player at (0,0.5,-2)
					// facing 90 and closing the mountain door timers.
					this.totalLevel = 41;
					this.angle = 90f;
					this.angleOld = 90;
					this.position = new Vector3( 0f, 0.5f, -2f );
					this.warkOldX = 0;
					this.warkOldZ = -2;

					this.heyFlg = false;
					this.heyDownTime02 = 568;
					this.changeHeyFlg = false;
					this.heyTime = 0;
					this.heyDownTime01 = 0;

					this.mountainDoorOpenTimeX = 0f;
					this.mountainDoorOpenTimeZ01 = 0f;
				}
			}
			else if ( this.gameState == State.Hermit )
			{
				if ( this.cue04 != null && this.cue04.IsPlaying )
				{
					this.cue04.Stop( AudioStopOptions.AsAuthored );
				}
				this.cue04 = null;

				this.heyFlg = false;
				this.heyDownTime02 = 568;
				this.heyTime = 0;
				// Going into the hermit scene clears tramLossCount, which HermitUpdate's Tram2D
				// branch compares against 1, 2, 10, 20 and 21.
				this.tramLossCount = 0;
				this.heyDownTime01 = 0;

				// Both levels that lead here, 42 and 44, enter the hermit scene in the Kuwa state
				// and move up one level.
				this.hermitState = Kuwa;
				if ( this.totalLevel == 42 )
				{
					this.totalLevel = 43;
				}

				if ( this.totalLevel == 44 )
				{
					this.totalLevel = 45;
					// Clearing this flag on 44 to 45 makes the first underground entry on level 45
					// start in the right-hand room.
					if ( this.kuwaChangeStringFlg )
					{
						this.kuwaChangeStringFlg = false;
					}
				}
			}
			else if ( this.gameState == State.Tram3D )
			{
				if ( this.cue04 != null && this.cue04.IsPlaying )
				{
					this.cue04.Stop( AudioStopOptions.AsAuthored );
				}
				this.cue04 = null;

				this.heyFlg = false;
				this.heyDownTime02 = 568;
				this.heyTime = 0;
				this.heyDownTime01 = 0;

				// The 3D tram starts at the origin facing 180 with tramSpeed 0.008. The hermit
				// path into the tram uses 0.002 instead.
				this.position = new Vector3( 0f, 0.5f, 0f );
				this.angle = 180f;
				this.tramSpeed = 0.008f;
				this.fogSpeed = 10f;

				if ( this.totalLevel == 46 )
				{
					this.totalLevel = 47;
				}
			}
			else if ( this.gameState == State.Ending )
			{
				if ( this.cue04 != null && this.cue04.IsPlaying )
				{
					this.cue04.Stop( AudioStopOptions.AsAuthored );
				}
				this.cue04 = null;

				this.heyFlg = false;
				this.heyDownTime02 = 568;
				this.heyTime = 0;
				this.heyDownTime01 = 0;
			}
		}
		/// <summary>
		/// Clears to black and runs its own sprite batch. Each line appears once heyTime passes its
		/// threshold and moves down by heyDownTime01. At heyTime 5000 on level 41, for example,
		/// hey01 is drawn at x 750 and hey03 at x 425. Levels 40, 44 and 47 use the hey02/hey04
		/// pictures in place of hey01/hey02.
		/// </summary>
		private void HeyDraw( GameTime gameTime )
		{
			this.GraphicsDevice.Clear( Color.Black );

			// NonPremultiplied blends textures that use straight alpha, not premultiplied alpha.
			this.spriteBatch.Begin( SpriteSortMode.Deferred, BlendState.NonPremultiplied );

			if ( 2800 < this.heyTime )
			{
				if ( this.totalLevel == 40 || this.totalLevel == 44 || this.totalLevel == 47 )
				{
					this.spriteBatch.Draw( this.hey02, new Vector2( 750f, 208 + this.heyDownTime01 ), Color.White );
				}
				else
				{
					this.spriteBatch.Draw( this.hey01, new Vector2( 750f, 208 + this.heyDownTime01 ), Color.White );
				}
			}

			if ( 4450 < this.heyTime )
			{
				this.spriteBatch.Draw( this.hey03, new Vector2( 425f, 208 + this.heyDownTime01 ), Color.White );
			}

			if ( 6100 < this.heyTime )
			{
				if ( this.totalLevel == 40 || this.totalLevel == 44 || this.totalLevel == 47 )
				{
					this.spriteBatch.Draw( this.hey04, new Vector2( 100f, 208 + this.heyDownTime01 ), Color.White );
				}
				else
				{
					this.spriteBatch.Draw( this.hey02, new Vector2( 100f, 208 + this.heyDownTime01 ), Color.White );
				}
			}
			if ( 6800 < this.heyTime )
			{
				// The info block and its message move with heyDownTime02, so at 568 they sit 568
				// px lower than their resting place.
				this.spriteBatch.Draw( this.info, new Vector2( 80f, 484 + this.heyDownTime02 ), Color.White );

				// The message is chosen from a set of levels that differs from the one above: 40,
				// 44 and 46 get congratulations, 47 gets osimai, and all other levels get goodJob.
				if ( this.totalLevel == 40 || this.totalLevel == 44 || this.totalLevel == 46 )
				{
					this.spriteBatch.Draw( this.congratulations, new Vector2( 300f, 560 + this.heyDownTime02 ), Color.White );
				}
				else if ( this.totalLevel == 47 )
				{
					this.spriteBatch.Draw( this.osimai, new Vector2( 300f, 560 + this.heyDownTime02 ), Color.White );
				}
				else
				{
					this.spriteBatch.Draw( this.goodJob, new Vector2( 300f, 560 + this.heyDownTime02 ), Color.White );
				}
			}

			if ( !this.flashFlg )
			{
				// FlashString is called while this batch is still open, before End.
				FlashString( gameTime );
			}

			this.spriteBatch.End();
		}

		/// <summary>
		/// While hermitCueFlg is false the scene holds and "SingBluse" plays once. When any menu
		/// path sets the flag, the volume fades each frame, and once it is gone the cue stops, the
		/// volume goes back to 2.0, the arrow goes back to (896,616) and the next gameState is
		/// chosen. The switch then runs the menu for the current hermitState, and the tail of the
		/// method resets fields for whichever state was just chosen.
		/// </summary>
		private void HermitUpdate( GameTime gameTime )
		{
			if ( this.hermitCueFlg == false )
			{
				if ( this.cue01 == null )
				{
					this.cue01 = this.soundBank.GetCue( "SingBluse" );
					this.cue01.Play();
				}
			}
			else if ( this.hermitCueFlg )
			{
				VolumeFadeOut( gameTime );
				// This branch only runs when volumeCue is exactly 0, so the switch waits for
				// VolumeFadeOut to bring it to 0.
				if ( this.volumeCue == 0 )
				{
					if ( this.cue01 != null && this.cue01.IsPlaying )
					{
						this.cue01.Stop( AudioStopOptions.AsAuthored );
					}
					this.volumeCue = 2.0f;
					this.audioCategory.SetVolume( this.volumeCue );

					this.cue01 = null;

					this.arrowPosX = 896;
					this.arrowPosY = 616;

					// The order decides ties. Normal always returns to the seaside map, even when
					// saving was requested. A save request beats the Tram2D, Kuwa and Basic
					// targets.
					if ( this.hermitState == Normal )
					{
						this.gameState = State.SeasideMap;
					}
					else if ( this.changeSaveHermitFlg )
					{
						this.gameState = State.Saving;
					}
					else if ( this.hermitState == Tram2D )
					{
						this.gameState = State.Tram3D;
					}
					else if ( this.hermitState == Kuwa || this.hermitState == Basic )
					{
						this.gameState = State.Underground;
					}
				}
			}

			// In each case, while the scene is open, hermitCueFlg and fadeInOutFlg are held false
			// every frame. Any exit or save path sets both true, which starts the fade-out branch
			// above on the following frames.
			switch ( this.hermitState )
			{
				case Normal:	// 周回5回目、神宮マップからトンネルにかけて
					// On level 41 with pX5Count at most 3, the flash shows once the screen fade
					// reaches 255. A sets hermitLevelFlg02, which from then on requests an exit
					// every frame.
					if ( this.totalLevel == 41 && this.pX5Count <= 3 && !this.hermitLevelFlg01 )
					{
						if ( !this.hermitLevelFlg02 )
						{
							this.hermitCueFlg = false;
							this.fadeInOutFlg = false;

							if ( this.fadeInOutTime == 255f )
							{
								this.flashFlg = false;

								if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
								{
									this.hermitLevelFlg02 = true;
								}
							}
						}
						if ( this.hermitLevelFlg02 )
						{
							this.hermitCueFlg = true;
							this.fadeInOutFlg = true;
							this.flashFlg = true;
						}
					}
					break;
				case Tram2D:	// 周回6回目、マウンテンマップからガタンゴトン・ニョロトンにかけて
					// && binds tighter than ||, so this reads: 42, or 44, or (46 and (losses up to
					// 20, or 21 or more losses with hermitRandom 0 to 2)). Levels 42 and 44 always
					// enter, whatever tramLossCount is. Level 46 with 25 losses and hermitRandom 3
					// falls through to the next branch.
					if ( this.totalLevel == 42 || this.totalLevel == 44 || this.totalLevel == 46 && ( this.tramLossCount <= 20 || ( 21 <= this.tramLossCount && ( this.hermitRandom == 0 || this.hermitRandom == 1 || this.hermitRandom == 2 ) ) ) )
					{
						if ( !this.hermitLevelFlg01 )
						{
							if ( !this.hermitLevelFlg02 && !this.hermitExitFlg )
							{
								this.hermitCueFlg = false;
								this.fadeInOutFlg = false;
								this.hermitArrowFlg = false;

								// hermitTime01 loops through 0 to 399 only on level 42 after 2
								// losses, or on level 44 after 10.
								if ( this.totalLevel == 42 && 2 <= this.tramLossCount || this.totalLevel == 44 && 10 <= this.tramLossCount )
								{
									this.hermitTime01 += gameTime.ElapsedGameTime.Milliseconds;
									if ( 400 <= this.hermitTime01 )
									{
										this.hermitTime01 = 0;
									}
								}

								if ( this.fadeInOutTime == 255f )
								{
									// Input is only read when all four fade times are settled at 0
									// or 255, so no choice is taken while text is still fading.
									if ( this.fadeStringTime == 0f || this.fadeStringTime == 255f )
									{
										if ( this.fadeHelpTime == 0f || this.fadeHelpTime == 255f )
										{
											if ( this.fadePleaseTime == 0f || this.fadePleaseTime == 255f )
											{
												this.Arrow( gameTime );
												// B is checked first, so it beats A. With A, an
												// arrow inside x 551 to 579 and y 201 to 269 sets
												// flg03. For example, at (560,230) A sets flg03, and
												// the help text's fade flag is then cleared.
												if ( this.gamePadState.Buttons.B == ButtonState.Pressed && !this.changeSaveHermitFlg )
												{
													this.hermitExitFlg = true;
												}
												else if ( 550 < this.arrowPosX && this.arrowPosX < 580 && 200 < this.arrowPosY && this.arrowPosY < 270 )
												{
													if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
													{
														this.hermitLevelFlg03 = true;
													}
												}
												else if ( 450 < this.arrowPosX && this.arrowPosX < 530 && 190 < this.arrowPosY && this.arrowPosY < 270 )
												{
													// Inside x 451 to 529 and y 191 to 269, A sets the
													// soul flag on level 42 after 1 loss or on level 44
													// after 10 losses; otherwise it sets flg04, the same
													// flag A sets anywhere else on screen.
													if ( this.totalLevel == 42 && 1 <= this.tramLossCount || this.totalLevel == 44 && 10 <= this.tramLossCount )
													{
														if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
														{
															this.hermitSoulFlg01 = true;
														}
													}
													else
													{
														if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
														{
															this.hermitLevelFlg04 = true;
														}
													}
												}
												else
												{
													if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
													{
														this.hermitLevelFlg04 = true;
													}
												}
											}
										}
									}
								}
							}
							// Each latched choice clears its fade flag again every frame until the
							// scene leaves, and the resets at the end of the method clear the
							// choice.
							if ( this.hermitLevelFlg03 )
							{
								this.fadeHelpFlg = false;
							}
							if ( this.hermitLevelFlg04 )
							{
								this.fadeStringFlg = false;
							}
							if ( this.hermitSoulFlg01 )
							{
								this.fadePleaseFlg = false;
							}
							if ( this.hermitExitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;

								// hermitArrowFlg is only raised once the screen fade has gone all
								// the way down to 0.
								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
								}

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
								if ( !this.fadeHelpFlg )
								{
									this.fadeHelpFlg = true;
								}
								if ( !this.fadePleaseFlg )
								{
									this.fadePleaseFlg = true;
								}
							}

							// This test sits outside the input block, so Start can still request a
							// save during an exit, as long as fadeInOutTime is still 255.
							if ( this.fadeInOutTime == 255f )
							{
								if ( this.fadeHelpTime == 0f || this.fadeHelpTime == 255f )
								{
									if ( this.fadeStringTime == 0f || this.fadeStringTime == 255f )
									{
										if ( this.fadePleaseTime == 0f || this.fadePleaseTime == 255f )
										{
											if ( this.gamePadState.Buttons.Start == ButtonState.Pressed )
											{
												this.changeSaveHermitFlg = true;
											}
										}
									}
								}
							}
							if ( this.changeSaveHermitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
								if ( !this.fadeHelpFlg )
								{
									this.fadeHelpFlg = true;
								}
								if ( !this.fadePleaseFlg )
								{
									this.fadePleaseFlg = true;
								}
								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
								}
							}
						}
					}
					else if ( this.totalLevel == 46 && 21 <= this.tramLossCount && this.hermitRandom == 3 )
					{
						// With hermitRandom 3, hermitTime01 counts up to 3000 and holds there.
						// Between 500 and 2900 the help text is shown; at 3000 it is hidden again.
						// Input opens once fadeHelpTime is back at 0, and then A anywhere sets
						// flg09. Between 2900 and 3000 neither flag is set.
						if ( !this.hermitLevelFlg01 )
						{
							if ( !this.hermitLevelFlg02 && !this.hermitExitFlg )
							{
								this.hermitCueFlg = false;
								this.fadeInOutFlg = false;

								this.hermitTime01 += gameTime.ElapsedGameTime.Milliseconds;
								if ( 3000 <= this.hermitTime01 )
								{
									this.hermitTime01 = 3000;
								}

								if ( 500 < this.hermitTime01 && this.hermitTime01 <= 2900 )
                            {
									this.fadeHelpFlg = false;
								}
								else if ( this.hermitTime01 == 3000 )
                            {
									this.fadeHelpFlg = true;
									if ( this.fadeHelpTime == 0f )
									{
										this.hermitArrowFlg = false;
										if ( this.fadeStringTime == 0f || this.fadeStringTime == 255f )
                                        {
											this.Arrow( gameTime );
											if ( this.gamePadState.Buttons.B == ButtonState.Pressed )
											{
												this.hermitExitFlg = true;
											}
											else if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
											{
												this.hermitLevelFlg09 = true;
											}
										}
									}
								}
							}
							if ( this.hermitLevelFlg09 )
							{
								this.fadeStringFlg = false;
							}
							if ( this.hermitExitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;

								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
								}

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
							}
						}
					}
					else if ( this.totalLevel == 46 && 21 <= this.tramLossCount && this.hermitRandom == 4 )
					{
						// With hermitRandom 4 there is one target: A only counts with the arrow
						// inside x 601 to 679 and y 361 to 439. Pressing A anywhere else does
						// nothing here.
						if ( !this.hermitLevelFlg01 )
						{
							if ( !this.hermitLevelFlg02 && !this.hermitExitFlg )
							{
								this.hermitCueFlg = false;
								this.fadeInOutFlg = false;
								this.hermitArrowFlg = false;

								this.hermitTime01 += gameTime.ElapsedGameTime.Milliseconds;
								if ( 400 <= this.hermitTime01 )
								{
									this.hermitTime01 = 0;
								}

								if ( this.fadeInOutTime == 255f )
								{
									if ( this.fadeStringTime == 0f || this.fadeStringTime == 255f )
									{
										this.Arrow( gameTime );
										if ( this.gamePadState.Buttons.B == ButtonState.Pressed )
										{
											this.hermitExitFlg = true;
										}
										else if ( 600 < this.arrowPosX && this.arrowPosX < 680 && 360 < this.arrowPosY && this.arrowPosY < 440 )
										{
											if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
											{
												this.hermitLevelFlg10 = true;
											}
										}
									}
								}
							}
							if ( this.hermitLevelFlg10 )
							{
								this.fadeStringFlg = false;
							}
							if ( this.hermitExitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;

								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
								}

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
							}
						}
					}
					break;
				case Kuwa:	// 周回7、8回目・・・ビックリハウスから坂南漢までの行動
					// A anywhere sets flg05 and flg02. flg02 closes the input block, and flg05
					// also stops B from exiting. The string then shows, and once fadeStringTime
					// reaches 255 the flash runs until A sets flg06. After that the timer shows
					// the help text at 400 ms and forces an exit at 3000.
					if ( this.totalLevel == 43 || this.totalLevel == 45 )
					{
						if ( !this.hermitLevelFlg01 )
						{
							if ( !this.hermitLevelFlg02 )
							{
								this.hermitCueFlg = false;
								this.fadeInOutFlg = false;
								this.hermitArrowFlg = false;

								if ( this.fadeInOutTime == 255f )
								{
									this.Arrow( gameTime );
									if ( this.gamePadState.Buttons.B == ButtonState.Pressed && !this.changeSaveHermitFlg && !this.hermitLevelFlg05 )
									{
										this.hermitExitFlg = true;
									}
									else if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
									{
										this.hermitLevelFlg05 = true;
										this.hermitLevelFlg02 = true;
									}
								}
							}
							if ( this.hermitLevelFlg05 && !this.hermitLevelFlg06 )
							{
								this.fadeStringFlg = false;
								this.hermitArrowFlg = true;
								if ( this.fadeStringTime == 255f )
								{
									this.flashFlg = false;
									if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
									{
										this.hermitLevelFlg06 = true;
									}
								}
							}
							else if ( this.hermitLevelFlg06 && !this.hermitExitFlg )
							{
								this.flashFlg = true;
								this.hermitTime01 += gameTime.ElapsedGameTime.Milliseconds;

								if ( 400 <= this.hermitTime01 )
								{
									this.fadeHelpFlg = false;
								}
								if ( 3000 <= this.hermitTime01 )
								{
									this.hermitTime01 = 3000;
									this.hermitExitFlg = true;
								}
							}
							if ( this.hermitExitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
								if ( !this.fadeHelpFlg )
								{
									this.fadeHelpFlg = true;
								}

								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
									// Clearing flg02 reopens the input block, which sets
									// hermitCueFlg back to false. The exit block below it runs
									// later in the same call and sets it true again, so by the end
									// of each frame it is still true.
									if ( this.hermitLevelFlg02 )
									{
										this.hermitLevelFlg02 = false;
									}
								}
							}

							// The hermitTime01 == 0 test means Start is only accepted before the
							// flg06 timer has started.
							if ( this.fadeInOutTime == 255f && this.hermitTime01 == 0 )
							{
								if ( this.fadeStringTime == 0f || this.fadeStringTime == 255f )
								{
									if ( this.gamePadState.Buttons.Start == ButtonState.Pressed )
									{
										this.changeSaveHermitFlg = true;
									}
								}
							}
							if ( this.changeSaveHermitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;
								this.flashFlg = true;

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
								if ( !this.fadeHelpFlg )
								{
									this.fadeHelpFlg = true;
								}
								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
									if ( this.hermitLevelFlg02 )
									{
										this.hermitLevelFlg02 = false;
									}
								}
							}
						}
					}
					break;
				case Basic:	// 周回7、8回目・・・だるまに進んだ時のバートの行動
					// Works like the level 42 menu with a single target. A with the arrow inside x
					// 561 to 589 and y 301 to 369 sets flg07, which shows the help text; A
					// anywhere else sets flg08, which shows the string.
					if ( this.totalLevel == 43 || this.totalLevel == 45 )
					{
						if ( !this.hermitLevelFlg01 )
						{
							if ( !this.hermitLevelFlg02 )
							{
								this.hermitCueFlg = false;
								this.fadeInOutFlg = false;
								this.hermitArrowFlg = false;

								if ( this.fadeInOutTime == 255f )
								{
									if ( this.fadeHelpTime == 0f || this.fadeHelpTime == 255f )
									{
										if ( this.fadeStringTime == 0f || this.fadeStringTime == 255f )
										{
											this.Arrow( gameTime );
											if ( this.gamePadState.Buttons.B == ButtonState.Pressed && !this.changeSaveHermitFlg )
											{
												this.hermitExitFlg = true;
											}
											else if ( 560 < this.arrowPosX && this.arrowPosX < 590 && 300 < this.arrowPosY && this.arrowPosY < 370 )
											{
												if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
												{
													this.hermitLevelFlg07 = true;
												}
											}
											else
											{
												if ( this.gamePadState.Buttons.A == ButtonState.Pressed )
												{
													this.hermitLevelFlg08 = true;
												}
											}
										}
									}
								}
							}
							if ( this.hermitLevelFlg07 )
							{
								this.fadeHelpFlg = false;
							}
							if ( this.hermitLevelFlg08 )
							{
								this.fadeStringFlg = false;
							}
							if ( this.hermitExitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;

								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
								}

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
								if ( !this.fadeHelpFlg )
								{
									this.fadeHelpFlg = true;
								}
							}

							if ( this.fadeInOutTime == 255f )
							{
								if ( this.fadeHelpTime == 0f || this.fadeHelpTime == 255f )
								{
									if ( this.fadeStringTime == 0f || this.fadeStringTime == 255f )
									{
										if ( this.gamePadState.Buttons.Start == ButtonState.Pressed )
										{
											this.changeSaveHermitFlg = true;
										}
									}
								}
							}
							if ( this.changeSaveHermitFlg )
							{
								this.hermitCueFlg = true;
								this.fadeInOutFlg = true;

								if ( !this.fadeStringFlg )
								{
									this.fadeStringFlg = true;
								}
								if ( !this.fadeHelpFlg )
								{
									this.fadeHelpFlg = true;
								}
								if ( this.fadeInOutTime == 0f )
								{
									this.hermitArrowFlg = true;
								}
								if ( !this.flashFlg )
								{
									this.flashFlg = true;
								}
							}
						}
					}
					break;
			}

			// These resets run on the frame gameState changes. The seaside return places the
			// player at (1,0.5,-2) facing 90. When pX5Count is 3, the next hermit visit starts in
			// the Tram2D state.
			if ( this.gameState == State.SeasideMap )
			{
				this.angle = 90f;
				this.warkOldX = 1;
				this.warkOldZ = -2;
				this.position = new Vector3( 1f, 0.5f, -2f );
				this.hermitLevelFlg02 = false;
				if ( this.pX5Count == 3 )
				{
					this.hermitState = Tram2D;
				}
			}
			else if ( this.gameState == State.Tram3D )
			{
				this.hermitExitFlg = false;

				this.hermitState = Tram2D;

				if ( this.hermitLevelFlg03 )
				{
					this.hermitLevelFlg03 = false;
				}
				if ( this.hermitLevelFlg04 )
				{
					this.hermitLevelFlg04 = false;
				}
				if ( this.hermitSoulFlg01 )
				{
					this.hermitSoulFlg01 = false;
				}
				if ( this.hermitTime01 > 0 )
				{
					this.hermitTime01 = 0;
				}
				if ( this.hermitLevelFlg09 )
				{
					this.hermitLevelFlg09 = false;
				}
				if ( this.hermitLevelFlg10 )
				{
					this.hermitLevelFlg10 = false;
				}

				// Every return to the tram adds one loss, capped at 30. The Tram2D thresholds
				// above (1, 2, 10, 20 and 21) read this count.
				this.tramLossCount += 1;
				if ( 30 < this.tramLossCount )
				{
					this.tramLossCount = 30;
				}
				this.position = new Vector3( 0f, 0.5f, 0f );
				this.angle = 180f;
				// This entry path sets tramSpeed to 0.002, while the result-screen path sets
				// 0.008.
				this.tramSpeed = 0.002f;
				// stringChangeFlg flips on every entry to the tram, so the two texts alternate
				// from one loss to the next.
				if ( !this.stringChangeFlg )
				{
					this.stringChangeFlg = true;
				}
				else
				{
					this.stringChangeFlg = false;
				}
			}
			else if ( this.gameState == State.Underground )
			{
				this.hermitExitFlg = false;

				if ( this.hermitTime01 > 0 )
				{
					this.hermitTime01 = 0;
				}
				if ( this.hermitLevelFlg05 )
				{
					this.hermitLevelFlg05 = false;
				}
				if ( this.hermitLevelFlg06 )
				{
					this.hermitLevelFlg06 = false;
				}
				if ( this.hermitLevelFlg07 )
				{
					this.hermitLevelFlg07 = false;
				}
				if ( this.hermitLevelFlg08 )
				{
					this.hermitLevelFlg08 = false;
				}
				if ( this.basicStringFlg01 )
				{
					this.basicStringFlg01 = false;
				}
				if ( this.basicStringFlg02 )
				{
					this.basicStringFlg02 = false;
				}
				if ( this.kuwaStringFlg01 )
				{
					this.kuwaStringFlg01 = false;
				}
				if ( this.kuwaStringFlg02 )
				{
					this.kuwaStringFlg02 = false;
				}
				// Picks one of four headings, 90 × n for n from 0 to 3. For example, n = 2 gives
				// 180.
				Random random = new Random();
				int randomNum = random.Next( 4 ); // 0~3の範囲でランダムに数値を取得
				if ( randomNum == 0 )
				{
					this.angleRandom = 0;
				}
				else if ( randomNum == 1 )
				{
					this.angleRandom = 90;
				}
				else if ( randomNum == 2 )
				{
					this.angleRandom = 180;
				}
				else if ( randomNum == 3 )
				{
					this.angleRandom = 270;
				}

				if ( this.totalLevel == 45 )
				{
					// kuwaChangeStringFlg is cleared when level 44 moves to 45 and is set below on
					// every underground entry. So the first entry on level 45 lands in the right
					// room at x = 2, and later ones land in the left room, unless goToTram3DFlg is
					// set.
					if ( !this.kuwaChangeStringFlg || this.goToTram3DFlg )
					{
						// 右の部屋に行ったとき
						this.position = new Vector3( 2f, 4.5f, 0f );
						this.angle = this.angleRandom;
						this.angleOld = this.angleRandom;
						this.warkOldX = 2;
						this.warkOldZ = 0;
					}
					else
					{
						// 左の部屋に行ったとき
						this.position = new Vector3( -2f, 4.5f, 0f );
						this.angle = this.angleRandom;
						this.angleOld = this.angleRandom;
						this.warkOldX = -2;
						this.warkOldZ = 0;
					}
				}
				else
				{
					// 左の部屋に行ったとき
					this.position = new Vector3( -2f, 4.5f, 0f );
					this.angle = this.angleRandom;
					this.angleOld = this.angleRandom;
					this.warkOldX = -2;
					this.warkOldZ = 0;
				}

				// hermitChangeStringFlg flips on each underground entry, while kuwaChangeStringFlg
				// only ever gets set here, and goToTram3DFlg is used once and then cleared.
				if ( !this.hermitChangeStringFlg )
				{
					this.hermitChangeStringFlg = true;
				}
				else
				{
					this.hermitChangeStringFlg = false;
				}
				if ( !this.kuwaChangeStringFlg )
				{
					this.kuwaChangeStringFlg = true;
				}
				if ( this.goToTram3DFlg )
				{
					this.goToTram3DFlg = false;
				}
			}
		}
    }
}
