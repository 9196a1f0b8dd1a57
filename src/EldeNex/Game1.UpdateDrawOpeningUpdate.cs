/*
 * Runs the per-frame loop: Update reads the gamepad, tracks which pad controls the game, offers
 * the marketplace in trial mode, advances four shared fade timers, then hands off to one update
 * method chosen by gameState, and Draw hands off to the matching draw method the same way. Each
 * fade timer is an alpha value kept between 0 and 255 that rises while its flag is false and falls
 * while it is true. OpeningUpdate steers fades only by setting those flags, then waits for a timer
 * to land exactly on 0 or 255 before it accepts the A button. It runs the title sequence as a
 * one-way chain of boolean stage flags, and at the end it stops the music and switches gameState
 * to SeasideMap. FlashString draws a blinking prompt, and VolumeFadeOut lowers the music volume
 * step by step.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex {
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game {

        protected override void UnloadContent() {
        }

        /// <summary>
        /// Order matters here: the input read, the controller scan and the fade timers all run
        /// before the gameState dispatch, so the state method called below sees fade values already
        /// advanced for this frame.
        /// </summary>
        protected override void Update(GameTime gameTime) {
            //ゲームパッドコントローラーの状態を取得
            gamePadState = GamePad.GetState(controllingPlayer);

            // Scans pads One to Four and hands control to the first one with any listed button or
            // D-pad direction held; if no pad has one held, controllingPlayer keeps its old value.
            // gamePadState was already read above, so a change of controller only affects the
            // input seen from the next frame.
            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; ++i) {
                if ((GamePad.GetState(i).Buttons.Start != ButtonState.Pressed) &&
                    (GamePad.GetState(i).Buttons.Back != ButtonState.Pressed) &&
                    (GamePad.GetState(i).Buttons.X != ButtonState.Pressed) &&
                    (GamePad.GetState(i).Buttons.Y != ButtonState.Pressed) &&
                    (GamePad.GetState(i).Buttons.A != ButtonState.Pressed) &&
                    (GamePad.GetState(i).Buttons.B != ButtonState.Pressed) &&
                    (GamePad.GetState(i).DPad.Up != ButtonState.Pressed) &&
                    (GamePad.GetState(i).DPad.Down != ButtonState.Pressed) &&
                    (GamePad.GetState(i).DPad.Left != ButtonState.Pressed) &&
                    (GamePad.GetState(i).DPad.Right != ButtonState.Pressed)) {
                    continue;
                }

                // Because of the break, when several pads are active at once the lowest player
                // index wins.
                controllingPlayer = i;

                break;
            }
            
            //試用版だったら(フルバージョンだったら、Falseになっているよ)
            if (Guide.IsTrialMode) {
                //ゲームパッドDとゲームパッドEseを作ってXボタンを押したらフル画面を押したら
                SignedInGamer gamerTester = SignedInGamer.SignedInGamers[controllingPlayer];
                //gamerがあって、そのgamerがフルバージョン購入が出来たら
                if (gamerTester != null && gamerTester.Privileges.AllowPurchaseContent) {
                    //Xボタンが押されたら
                    if (gamePadState.Buttons.X == ButtonState.Pressed) {
                        //前が押されてなかったら
                        if (eseGamePade.Buttons.X != ButtonState.Pressed) {
                            //フル画面を出してフル画面で決定し元の画面に戻れ
                            Guide.ShowMarketplace(controllingPlayer);
                        }
                    }
                }
                // In trial mode X opens the marketplace for controllingPlayer only if that player
                // is signed in and allowed to buy content. It fires on the press itself and not
                // while X is held, because it compares against eseGamePade, which is copied from
                // this frame only after the check and so holds the previous frame's state; it is
                // refreshed only while the game is a trial.
                eseGamePade = gamePadState;
            }
            ////////////////↓各フェードイン・アウト↓////////////////
            //フェードイン・アウトのフラグがfalseになったら(Aボタンが押された時かはじめの立て看板からアウトさせる)
            if (!fadeInOutFlg) {
                // The step is 0.3 per elapsed millisecond, truncated to an int: a 16 ms frame
                // gives (int)4.8 = 4. A full fade from 0 to 255 therefore takes about 64 such
                // frames, roughly one second.
                fadeInOutTime += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //255より小さかったら
                if (fadeInOutTime < 255.0f) {
                    //フェードインさせろ
                    fadeInOutColor = new Color(255, 255, 255, (int)fadeInOutTime);
                } else { //255以上だったら真っ白
                    // Clamping to exactly 255.0f is what lets OpeningUpdate test fadeInOutTime ==
                    // 255.0f with float equality; without the clamp the value would overshoot and
                    // those tests would never pass.
                    fadeInOutTime = 255.0f;
                }
            } else if (fadeInOutFlg) {///後ろのが押されたら
                // With the flag set, the same step runs downward toward fully transparent.
                fadeInOutTime -= (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //0より大きかったら
                if (fadeInOutTime > 0.0f) {
                    //透明になるまでフェードアウトさせろ
                    fadeInOutColor = new Color(255, 255, 255, (int)fadeInOutTime);
                } else {//0以下だったら真っ黒
                    // Clamping to exactly 0.0f makes the == 0.0f checks in OpeningUpdate
                    // reachable.
                    fadeInOutTime = 0.0f;
                }
            }
            //フェードイン・アウトのフラグがfalseになったら(Aボタンが押された時かはじめの文章からアウトさせる)
            if (!fadeStringFlg) {
                // The same rise and fall rule applies to the text fade. OpeningUpdate reads
                // fadeStringTime to decide when a text page has fully appeared (255) or fully
                // vanished (0).
                fadeStringTime += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //255より小さかったら
                if (fadeStringTime < 255.0f) {
                    //フェードインさせろ
                    fadeStringColor = new Color(255, 255, 255, (int)fadeStringTime);
                } else {//255以上だったら真っ白
                    fadeStringTime = 255.0f;
                }
            } else if (fadeStringFlg) {//後ろのが押されたら
                fadeStringTime -= (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //0より大きかったら
                if (fadeStringTime > 0.0f) {
                    //透明になるまでフェードアウトさせろ
                    fadeStringColor = new Color(255, 255, 255, (int)fadeStringTime);
                } else {//0以下だったら真っ黒
                    fadeStringTime = 0.0f;
                }
            }
            //フェードイン・アウトのフラグがfalseになったら(次のHELPで入る文章が出来たら出来るようになる)
            if (!fadeHelpFlg) {
                // Same pattern and speed as the other timers, driven by fadeHelpFlg.
                fadeHelpTime += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //255より小さかったら
                if (fadeHelpTime < 255.0f) {
                    //フェードインさせろ
                    fadeHelpColor = new Color(255, 255, 255, (int)fadeHelpTime);
                } else {//255以上だったら真っ白
                    fadeHelpTime = 255.0f;
                }
            } else if (fadeHelpFlg) {//後ろのが押されたら
                fadeHelpTime -= (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //0より大きかったら
                if (fadeHelpTime > 0.0f) {
                    //透明になるまでフェードアウトさせろ
                    fadeHelpColor = new Color(255, 255, 255, (int)fadeHelpTime);
                } else {//0以下だったら真っ黒
                    fadeHelpTime = 0.0f;
                }
            }

            //フェードイン・アウトのフラグがfalseになったら(次のHELPで入る文章が出来たら出来るようになる)
            if (!fadePleaseFlg) {
                // Same pattern and speed as the other timers, driven by fadePleaseFlg.
                fadePleaseTime += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //255より小さかったら
                if (fadePleaseTime < 255.0f) {
                    //フェードインさせろ
                    fadePleaseColor = new Color(255, 255, 255, (int)fadePleaseTime);
                } else {//255以上だったら真っ白
                    fadePleaseTime = 255.0f;
                }
            } else if (fadePleaseFlg) {//後ろのが押されたら
                fadePleaseTime -= (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                //0より大きかったら
                if (fadePleaseTime > 0.0f) {
                    //透明になるまでフェードアウトさせろ
                    fadePleaseColor = new Color(255, 255, 255, (int)fadePleaseTime);
                } else {//0以下だったら真っ黒
                    fadePleaseTime = 0.0f;
                }
            }
            ////////////////↑ここまで↑////////////////////////////

            switch (gameState) {
                //オープニング
                case State.Opening: 
                    // States without a case in this switch run no state logic, but the fade timers
                    // and controller tracking above still advance for them.
                    OpeningUpdate(gameTime);
                    break;
                //海岸エリア
                case State.SeasideMap: 
                    SeasideMapUpdate(gameTime);
                    break;
                //ジュニア
                case State.Jr: 
                    JrUpdate(gameTime);
                    break;
                //サイナン
                case State.Sainan:
                    SainanUpdate(gameTime);
                    break;
                //エビルス
                case State.Evils:
                    EvilsUpdate(gameTime);
                    break;
                //セーブ
                case State.Saving:
                    // Saving and loading are the only handlers here that are called without
                    // gameTime.
                    SavingUpdate();
                    break;
                //ロード
                case State.Loading: 
                    LoadingUpdate();
                    break;
                //バナナママ
                case State.BananaMama: 
                    BananamamaUpdate(gameTime);
                    break;
                //ブルージー
                case State.Bluzy:
                    BluzyUpdate(gameTime);
                    break;
                //ジョニービー
                case State.JhonneyB:
                    JhonneyBUpdate(gameTime);
                    break;
                //ウッホ
                case State.Uhho:
                     UhhoUpdate(gameTime);
                    break;
                //シュルシュル（蛇に噛まれた）
                case State.SyuruSyuru:
                    SyuruSyuruUpdate(gameTime);
                    break;
                //ニョロ
                case State.Nyoro:
                    NyoroUpdate(gameTime);
                    break;
                //ヘイ（よくやった）
                case State.Hey: 
                    HeyUpdate(gameTime);
                    break;
                //仙人
                case State.Hermit:
                    HermitUpdate(gameTime);
                    break;
                //トロッコ
                case State.Tram3D: 
                    Tram3DUpdate(gameTime);
                    break;
                //ダンジョン
                case State.Underground: 
                    UndergroundUpdate(gameTime);
                    break;
                //ダンジョンで会う友達
                case State.Friend: 
                    FriendUpdate(gameTime);
                    break;
                //雲の上
                case State.Cloud:
                    CloudUpdate(gameTime);
                    break;
                //エンディング
                case State.Ending: 
                    EndingUpdate(gameTime);
                    break;
            }
            // Calls the base Update last, after all game logic for the frame.
            base.Update(gameTime);
        }

        /// <summary>
        /// Uses the same state-to-method mapping as Update, written as an if/else chain. A state
        /// with no branch draws nothing from here before the base Draw runs.
        /// </summary>
        protected override void Draw(GameTime gameTime) {
            //なんかもう凄くごちゃごちゃしてて読みにくいでしょうけど(汗)、ゲームのステートによって、描画を分けているだけです・・・
            if (gameState == State.Opening) {
                OpeningDraw(gameTime);
            } else if (gameState == State.SeasideMap) {
                SeasideMapDraw(gameTime);
            } else if (gameState == State.Jr) {
                JrDraw(gameTime);
            } else if (gameState == State.Sainan) {
                SainanDraw(gameTime);
            } else if (gameState == State.Evils) {
                EvilsDraw(gameTime);
            } else if (gameState == State.Saving) {
                SavingDraw();
            } else if (gameState == State.Loading) {
                LoadingDraw();
            } else if (gameState == State.BananaMama) {
                BananamamaDraw(gameTime);
            } else if (gameState == State.Bluzy) {
                BluzyDraw(gameTime);
            } else if (gameState == State.JhonneyB) {
                JhonneyBDraw(gameTime);
            } else if (gameState == State.Uhho) {
                UhhoDraw(gameTime);
            } else if (gameState == State.SyuruSyuru) {
                SyuruSyuruDraw(gameTime);
            } else if (gameState == State.Nyoro) {
                NyoroDraw(gameTime);
            } else if (gameState == State.Hey) {
                HeyDraw(gameTime);
            } else if (gameState == State.Hermit) {
                HermitDraw(gameTime);
            } else if (gameState == State.Tram3D) {
                Tram3DDraw(gameTime);
            } else if (gameState == State.Underground) {
                UndergroundDraw(gameTime);
            } else if (gameState == State.Friend) {
                FriendDraw(gameTime);
            } else if (gameState == State.Cloud) {
                CloudDraw(gameTime);
            } else if (gameState == State.Ending) {
                EndingDraw(gameTime);
            }
            base.Draw(gameTime);
        }

        /// <summary>
        /// 文字を点滅させる
        /// </summary>
        private void FlashString(GameTime gameTime) {
            //点滅させるよ
            if (!flashFlg) {
                // flashTime counts milliseconds: below 600 both colors have alpha 0, and from 600
                // on they are drawn fully opaque. Past 900 it drops back to 300, so after a first
                // 600 ms wait the prompt loops about 300 ms hidden and 300 ms shown. Setting
                // flashFlg hides the prompt and zeroes the timer, so the next showing again waits
                // the full 600 ms. The colors are changed only while this method is running.
                flashTime += gameTime.ElapsedGameTime.Milliseconds;
                //点滅時間が600未満だったら点滅させるよ
                if (flashTime < 600.0f) {
                    flashColor = new Color(255, 255, 255, 0);
                    flashColor02 = new Color(0, 255, 0, 0);
                } else {
                    //描画するよ
                    flashColor = Color.White;
                    flashColor02 = new Color(0, 255, 0);
                }
                // 900より以上になったら初期化させるよ
                if (flashTime > 900.0f) {
                    flashTime = 300.0f;
                }
            } else {
                flashColor = new Color(255, 255, 255, 0);
                flashColor02 = new Color(0, 255, 0, 0);
                flashTime = 0.0f;
            }
            
            //文字を表示させるよ
            spriteBatch.DrawString(font, "緑ボタン", new Vector2(1000, 615), flashColor02);
            // Both strings are drawn through spriteBatch, so callers must call this between Begin
            // and End. The second word sits to the right of the first, at x 1098.
            spriteBatch.DrawString(font, "押す", new Vector2(1098, 615), flashColor);
        }

        /// <summary>
        /// 音をフェードアウトさせる
        /// </summary>
        private void VolumeFadeOut(GameTime gameTime) {
            // Lowers the volume by a fixed 0.01 per call, whatever the frame time, clamped to the
            // range 0 to 2. From 2.0 it takes about 200 calls, roughly 3.3 seconds at 60 calls a
            // second. The clamp pins the value to exactly 0, which lets OpeningUpdate test
            // volumeCue == 0.0f.
            volumeCue = MathHelper.Clamp(volumeCue - 0.01f, 0, 2);
            audioCategory.SetVolume(volumeCue);
            // Updates the audio engine right after the category volume changes, so the new level
            // is processed this frame.
            audioEngine.Update();
        }

        /// <summary>
        /// オープニング
        /// </summary>
        private void OpeningUpdate(GameTime gameTime) {
            // OpeningUpdate moves forward through stage flags that are set but never cleared here.
            // Each stage usually fades something in, shows the flashing prompt once the fade
            // completes, and waits for A before setting the next flag. A is read as a held state,
            // not as a fresh press, so holding it advances each stage as soon as its fade
            // condition is met. The music cue starts only when cue01 is null, which makes it start
            // once per run of the opening.
            if (cue01 == null) {
                //音楽のキューを設定する
                cue01 = soundBank.GetCue("SingBluse");
                cue01.Play();
            }
            //立て看板をフェードインさせるよ
            if (tegamiFadeInFlg01) {
                // Sign fades are slower than the shared timers: 0.2 per millisecond, truncated, so
                // a 16 ms frame adds 3 and a full fade in takes about 85 frames. Sign timers only
                // ever rise.
                tegamiFadeInTime01 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.2);
                //255より小さかったら
                if (tegamiFadeInTime01 < 255.0f) {
                    //フェードインさせろ
                    tegamiFadeInColor01 = new Color(255, 255, 255, (int)tegamiFadeInTime01);
                } else {//255以上だったら真っ白
                    tegamiFadeInTime01 = 255.0f;
                }
            }
            //立て看板をフェードインさせるよ
            if (tegamiFadeInFlg02) {
                // Second sign; its flag is set once the first sign reaches 255.
                tegamiFadeInTime02 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.2);
                //255より小さかったら
                if (tegamiFadeInTime02 < 255.0f) {
                    //フェードインさせろ
                    tegamiFadeInColor02 = new Color(255, 255, 255, (int)tegamiFadeInTime02);
                } else {//255以上だったら真っ白
                    tegamiFadeInTime02 = 255.0f;
                }
            }
            //立て看板をフェードインさせるよ
            if (tegamiFadeInFlg03) {
                // Third sign; its flag is set once the second sign reaches 255.
                tegamiFadeInTime03 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.2);
                //255より小さかったら
                if (tegamiFadeInTime03 < 255.0f) {
                    //フェードインさせろ
                    tegamiFadeInColor03 = new Color(255, 255, 255, (int)tegamiFadeInTime03);
                } else {//255以上だったら真っ白
                    tegamiFadeInTime03 = 255.0f;
                }
            }
            ////////////////↓立て看板でフェードイン↓////////////////
            //AボタンとBボタンが押されていなかったら
            if (!opFlg) {
                //両フェードイン・アウトのフラグを変数に入れる
                fadeInOutFlg = false;
                //フェードイン終了と共に文字出現
                flashFlg = false;
                //フェードイン終了と共にstringが出現
                if (!fadeInOutFlg &&!flashFlg) {
                    //合図を送る
                    opFlg = true;
                }
            }
            //この辺は立て看板でのストーリー流れの説明だよ
            if (!opFlg00 && !opFlg01 || opFlg00 && !opFlg01 || opFlg01 && !opFlg02 || opFlg02 && !opFlg03 ||
                opFlg03 && !opFlg04 || opFlg04 && !opFlg05 || opFlg05 && !opFlg06 || opFlg06 && !opFlg07 ||
                opFlg07 && !opFlg08 || opFlg08 && !opFlg09) {
                //立て看板を読むよ
                if (gamePadState.Buttons.A == ButtonState.Pressed && fadeInOutTime == 255.0f) {
                    //白になったら次の文字に移るよ 
                    fadeInOutFlg = true;
                    //点滅する文字を消すよ
                    flashFlg = true;
                }
                //白になったら次の文字に移るよ 
                if (fadeInOutFlg && flashFlg && fadeInOutTime == 0.0f) {
                    //フェードイン・アウトのフラグを変数に入れる
                    fadeInOutFlg = false;
                    //フェードイン終了と共に文字出現
                    flashFlg = false;
                    //begin流れ
                    if (!opFlg00) {
                        // Sign pages: A is accepted only while fadeInOutTime is at 255, and it
                        // starts a fade out and hides the prompt. When the fade reaches 0, both
                        // flags clear so the next page fades in, and the first still-false flag
                        // from 00 to 09 is set. Because these flags fill strictly in order, the
                        // long enclosing condition reduces to opFlg09 being false: ten pages in
                        // all, then control passes to the opFlg09 branch.
                        opFlg00 = true;
                    } else if (!opFlg01) {
                        opFlg01 = true;
                    } else if (!opFlg02) {
                        opFlg02 = true;
                    } else if (!opFlg03) {
                        opFlg03 = true;
                    } else if (!opFlg04) {
                        opFlg04 = true;
                    } else if (!opFlg05) {
                        opFlg05 = true;
                    } else if (!opFlg06) {
                        opFlg06 = true;
                    } else if (!opFlg07) {
                        opFlg07 = true;
                    } else if (!opFlg08) {
                        opFlg08 = true;
                    } else if (!opFlg09) {
                        // After the tenth page this branch no longer matches, and the next frame
                        // enters the branch that fades the end text in.
                        opFlg09 = true;
                    }
                }
            } else if (opFlg09 && !opFlg10) {
                //end流れ
                //文章をフェードアウトさせて、次の文章に移るよ
                fadeStringFlg = false;
                //白から透明になったら次の文字に移るよ 
                if (fadeStringTime == 255.0f) {
                    // The end text has to be fully faded in before opFlg10 is set. In the opFlg10
                    // stage, A at full alpha fades it out again, and reaching 0 sets opFlg11.
                    opFlg10 = true;
                }
            }

            //HELP流れ
            //文章が黒から白になるまで操作出来ないよ
            if (opFlg10 && !opFlg11) {
                //文章を白くするよ 
                if (gamePadState.Buttons.A == ButtonState.Pressed && fadeStringTime == 255.0f) {
                    //フェードインさせるよ
                    fadeStringFlg = true;
                    //点滅する文字を消すよ
                    flashFlg = true;
                }
                //白から透明になったら次の文字に移るよ 
                if (fadeStringTime == 0.0f) {
                    //ストーリー進出フラグ
                    opFlg11 = true;
                }
            } else if (opFlg11 && !titleFlg01) {
                //フェードアウトして
                fadeInOutFlg = true;
                // With opFlg11 set, the background fades out while the three signs fade in one
                // after another. Each later sign starts only when the one before has reached
                // exactly 255, and their flags are set again every frame this stage runs.
                tegamiFadeInFlg01 = true;
                //フェードインさせるよ
                if (tegamiFadeInTime01 == 255.0f) {
                    tegamiFadeInFlg02 = true;
                }
                //フェードインさせるよ
                if (tegamiFadeInTime02 == 255.0f) {
                    tegamiFadeInFlg03 = true;
                }
                // The timed text begins only once the third sign is more than 100 alpha along its
                // fade in.
                if (tegamiFadeInTime03 > 100.0f) {
                    // baanTime counts real seconds and is capped at exactly 3.0 so the equality
                    // checks below can pass.
                    baanTime += (float)gameTime.ElapsedGameTime.TotalSeconds;
                    //時間が３より大きかったら３にするよ
                    if (baanTime >= 3.0f) {
                        baanTime = 3.0f;
                    }
                    // For the first three seconds the text fades in, and at exactly 3 it starts
                    // fading out. For example, a 16 ms frame raises baanTime by 0.016, and after
                    // about 188 frames the cap is reached.
                    if (0.0f < baanTime && baanTime < 3.0f) {
                        fadeStringFlg = false;
                    } else if (baanTime == 3.0f) {
                        fadeStringFlg = true;
                    }
                    //３秒経過したら
                    if (baanTime == 3.0f && fadeStringTime == 0.0f) {
                        //フェードイン終了と共に文字出現
                        flashFlg = false;
                        // Once the text has faded fully out after the three seconds, the prompt
                        // flashes and A moves the sequence into the baanFlg stage.
                        if (gamePadState.Buttons.A == ButtonState.Pressed) {
                            //移動をしよう
                            baanFlg = true;
                            titleFlg01 = true;
                            //フェードイン終了と共に文字出現
                            flashFlg = true;
                        }
                    }
                }
            }
            //移動をしよう
            if (baanFlg && !titleFlg03) {
                // This branch is checked before the else-if chain below, so while baanFlg is set
                // and titleFlg03 is not, none of the later stages run. Here the background and
                // text fade back in, and A at full text alpha sets titleFlg02.
                if (titleFlg01 && !titleFlg02) {
                    //背景の動きを止める
                    fadeInOutFlg = false;

                    //フェードアウトして
                    fadeStringFlg = false;
                    //白の状態で点滅を消すよ
                    if (fadeStringTime == 255.0f) {
                        //点滅する文字を消すよ
                        flashFlg = false;
                    }
                    //文章を白くするよ 
                    if (gamePadState.Buttons.A == ButtonState.Pressed && fadeStringTime == 255.0f) {
                        // The titleFlg02 block below runs in this same frame, so its fadeStringFlg
                        // = true overrides the false set above straight away.
                        titleFlg02 = true;
                    }
                }
                // The text fades out; at 0, titleFlg03 ends this branch. The titleFlg03 branch
                // below then fades the background out and the next text in, and waits for A at
                // full text alpha to set hazimariFlg01.
                if (titleFlg02 && !hazimariFlg01) {
                    //フェードイン
                    fadeStringFlg = true;
                    //フェードイン終了と共に文字出現
                    flashFlg = true;
                    //フェードイン終了と共にstringが出現
                    if (fadeStringTime == 0.0f) {
                        //文字を下に移動させよ
                        titleFlg03 = true;
                    }
                }
            } else if (titleFlg03 && !hazimariFlg01) {
                //背景を消す準備をしよう
                fadeInOutFlg = true;
                //フェードアウトして
                fadeStringFlg = false;
                //白の状態で点滅を消すよ
                if (fadeStringTime == 255.0f) {
                    //点滅する文字を消すよ
                    flashFlg = false;
                }
                //文章を白くするよ 
                if (gamePadState.Buttons.A == ButtonState.Pressed && fadeStringTime == 255.0f) {
                    //文字を下に移動させよ
                    hazimariFlg01 = true;
                    //フェードイン終了と共に文字出現
                    flashFlg = true;
                }
            } else if (hazimariFlg01 && !kaizokuFlg01) {
                //背景を消す準備をしよう
                fadeInOutFlg = false;
                //透明の状態で点滅を消すよ
                if (fadeInOutTime == 255.0f && hazimariDownTime == 0.0f) {
                    //点滅する文字を消すよ
                    flashFlg = false;
                }
                //文章を白くするよ 
                if (gamePadState.Buttons.A == ButtonState.Pressed &&  fadeInOutTime == 255.0f) {
                    //フェードインさせるよ
                    fadeStringFlg = true;
                    //フェードイン終了と共に文字出現
                    flashFlg = true;
                    //文字を下に移動させよ
                    hazimariFlg02 = true;
                }
                //文字を下に移動させよ
                if (hazimariFlg02) {
                    //時間を測ろう
                    hazimariDownTime += (float)(gameTime.ElapsedGameTime.Milliseconds * 0.1);
                    //250より小さかったら
                    if (hazimariDownTime < 250.0f) {
                        // hazimariDownTime grows by 0.1 per elapsed millisecond, so a 16 ms frame
                        // adds 1.6 and the slide takes about 157 frames. Both texts move down by
                        // the same amount, so hazimariVec goes from y 520 toward 770 and infoVec
                        // from 484 toward 734. The vectors keep the last value under 250, and are
                        // not set at the clamp.
                        hazimariVec = new Vector2(250, 520 + hazimariDownTime);
                        infoVec = new Vector2(80, 484 + hazimariDownTime);
                    } else {
                        // Clamping to exactly 250 is what the later == 250.0f checks depend on.
                        hazimariDownTime = 250.0f;
                    }
                    //文字移動開始と共に背景を薄くしよう
                    if (hazimariDownTime > 150.0f) {
                        // Past 150 the background starts fading out while the text is still
                        // sliding.
                        fadeInOutFlg = true;
                    }
                    //文字を画面の中心に移すと共に点滅させよう
                    if (hazimariDownTime == 250.0f) {
                        //点滅する文字を消すよ
                        flashFlg = false;
                    }
                }
                //ゲームスタートしよう
                if (gamePadState.Buttons.A == ButtonState.Pressed && hazimariDownTime == 250.0f) {
                    // A counts only after the slide has reached its clamped end of 250.
                    kaizokuFlg01 = true;
                    // kaizokuFlg02 is set together with kaizokuFlg01 so the first sub-stage of the
                    // next branch is active from its first frame.
                    kaizokuFlg02 = true;
                    //フェードイン終了と共に文字出現
                    flashFlg = true;
                }
            } else if (kaizokuFlg01 && !kaizokuFlg04) {
                //文の流れの時間を測ろう
                kaizokuTime01 += (float)gameTime.ElapsedGameTime.TotalSeconds;
                // kaizokuTime01 keeps counting seconds and wraps to 0 after passing 6, so it
                // cycles through 0 to 6 for as long as this branch runs.
                if (kaizokuTime01 > 6.0f) {
                    kaizokuTime01 = 0.0f;
                }
                // This block keeps running after kaizokuFlg03 is set, because kaizokuFlg02 is
                // never cleared. The kaizokuFlg03 block comes after it in the same frame, so its
                // flag settings win.
                if (kaizokuFlg02 && !kaizokuFlg03) {
                    //フェードインさせるよ
                    fadeInOutFlg = false;
                    //フェードアウトして
                    fadeStringFlg = false;
                    //白の状態で点滅を消すよ
                    if (fadeStringTime == 255.0f) {
                        //点滅する文字を消すよ
                        flashFlg = false;
                    }
                    //文章を白くするよ 
                    if (gamePadState.Buttons.A == ButtonState.Pressed && fadeStringTime == 255.0f) {
                        //フェードインさせよう
                        kaizokuFlg03 = true;
                    }
                }
                // The text fades out and the prompt is hidden. When the text reaches 0,
                // kaizokuFlg04 moves control to the slide stage.
                if (kaizokuFlg03) {
                    //フェードインさせるよ
                    fadeStringFlg = true;
                    //フェードイン終了と共に文字出現
                    flashFlg = true;
                    //フェードイン終了と共にstringが出現
                    if (fadeStringTime == 0.0f) {
                        // Setting kaizokuFlg04 makes this else-if chain stop matching the
                        // kaizokuFlg01 branch, because that branch requires kaizokuFlg04 to be
                        // false.
                        kaizokuFlg04 = true;
                    }
                }
            } else if (kaizokuFlg04) {
                //名前の移動・拡大時間を測ろう
                kaizokuTime02 += (float)(gameTime.ElapsedGameTime.Milliseconds * 0.2);
                //名前の移動・拡大時間が512より大きかったら512にするよ
                if (kaizokuTime02 > 512.0f) {
                    // kaizokuTime02 grows by 0.2 per millisecond, or 3.2 for a 16 ms frame, and
                    // stops at 512. kaizokuVec.X moves from 384 to 896 while kaizokuRec's width
                    // shrinks from 512 to 0. For example, at 256 the image is drawn at x 640 with
                    // a 256-wide source rectangle. The text fades in during the slide and fades
                    // out once it ends.
                    kaizokuTime02 = 512.0f;
                }
                //位置を変えよう
                kaizokuVec = new Vector2(384 + (int)kaizokuTime02, 104);
                //切り抜こう
                kaizokuRec = new Rectangle(0, 0, 512 - (int)kaizokuTime02, 512);
                //左にまで移動したら
                if (kaizokuTime02 == 512.0f) {
                    //フェードインさせるよ
                    fadeStringFlg = true;
                } else {
                    //フェードアウトさせるよ
                    fadeStringFlg = false;
                }
                //フルゲームプレイ開始と共に薄くして点滅を消す
                if (kaizokuTime02 == 512.0f && fadeStringTime == 0.0f && fadeInOutTime == 255.0f) {
                    // The prompt appears only when three things are true: the slide is finished,
                    // the text has fully faded out, and the background is fully visible.
                    flashFlg = false;
                    if (gamePadState.Buttons.A == ButtonState.Pressed) {
                        // A starts the final background fade out, hides the prompt and begins the
                        // music fade.
                        fadeInOutFlg = true;
                        //フェードイン終了と共に文字出現
                        flashFlg = true;
                        // volumeFlg is never cleared here, so VolumeFadeOut keeps running on every
                        // frame from now until the state changes.
                        volumeFlg = true;
                    }
                }
                //Aボタンを押してゲーム終了したら音楽もフェードアウト
                if (volumeFlg) {
                    // Called once per frame, so the fade length depends on the frame count and not
                    // on elapsed time.
                    VolumeFadeOut(gameTime);
                }
                //音楽が０になったら消した音楽を消して、最初から入れ直す
                if (volumeCue == 0.0f) {
                    //初期化させて
                    if (cue01 != null && cue01.IsPlaying) {
                        // Stops the cue only if it is still playing, using the release behavior
                        // authored for it.
                        cue01.Stop(AudioStopOptions.AsAuthored);
                    }
                    // The category volume goes back to the clamp maximum of 2.0 for the next
                    // state. cue01 is set to null so the music restarts from the beginning if
                    // OpeningUpdate runs again.
                    volumeCue = 2.0f;
                    //音楽の大きさを変えていく
                    audioCategory.SetVolume(volumeCue);
                    //音楽を最初から入れ直す為、nullにしt
                    cue01 = null;
                    //次の移るステートの設定
                    saveCount = 1;
                    // From the next frame, Update and Draw dispatch to the SeasideMap methods.
                    // saveCount is set to 1 just before this switch.
                    gameState = State.SeasideMap;
                    //最初のスタートの時だけlevelを1にする
                    if (totalLevel == 0) {
                        // The starting level and the per-character state fields get their initial
                        // values only when totalLevel is still 0. If it is already nonzero, they
                        // are left as they are.
                        totalLevel = 1;
                        jrState = FirstJr;
                        sainanState = Nanjyakorya;
                        evilsState = FirstEvils;
                        bmState = Haa;
                        bluzyState = Wahaha;
                        jBState = FirstJB;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                }
            }
        }
    }
}
