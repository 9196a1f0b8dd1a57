/*
 * Runs a friend-encounter screen as part of Game1. FriendUpdate plays a music cue, advances
 * per-friend timers, and turns gamepad presses into flags. When the player leaves, it fades the
 * volume out, returns gameState to Underground, and re-seeds the player's position and facing for
 * the next visit. FriendDraw reads the same fields to pick the sprite frame, the fade alpha and
 * the dialogue lines, chosen by friendState, totalLevel, the friend counters and cloudCount.
 * Update must run before Draw in a frame, because Draw only shows the flags and timers that Update
 * has already set.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace EldeNex {
    public partial class Game1 : Microsoft.Xna.Framework.Game {
        /// <summary>
        /// Runs once per frame while the friend screen is active. The work goes in three stages:
        /// music handling, then per-friend input and timers chosen by friendState, then a reset
        /// block that only runs once gameState has become Underground.
        /// </summary>
        private void FriendUpdate(GameTime gameTime) {
            // サウンドの再生
            if (!friendCueFlg) {
                // The null check means the cue is fetched and started only once per visit. The
                // exit path sets cue01 back to null, so the next visit starts the music again.
                if (cue01 == null) {
                    cue01 = soundBank.GetCue("SingBluse");
                    cue01.Play();
                }
            }
            else if (friendCueFlg) {
                // Once an exit has been requested, this branch keeps fading the volume every
                // frame. The teardown below waits until volumeCue is exactly 0.
                VolumeFadeOut(gameTime);
                if (volumeCue == 0) {
                    if (cue01 != null && cue01.IsPlaying == true) {
                        cue01.Stop(AudioStopOptions.AsAuthored);
                    }

                    // The category volume is restored to 2 after the cue stops, so the next scene
                    // does not start silent.
                    volumeCue = 2;
                    audioCategory.SetVolume(volumeCue);
                    cue01 = null;

                    // The arrow is parked at (896, 616) before gameState switches. Changing
                    // gameState here also makes the reset block at the end of this same call run
                    // on this frame.
                    arrowPosX = 896;
                    arrowPosY = 616;
                    gameState = State.Underground;
                }
            }

            // Each case only acts on total levels 43 and 45. On any other level the switch does
            // nothing, and only the music and reset code runs.
            switch (friendState) {
                case UgEvils: {
                        if (totalLevel == 43 || totalLevel == 45) {
                            if (!friendLevelFlg01) {
                                if (!feFlg02) {
                                    friendCueFlg = false;
                                    fadeInOutFlg = false;

                                    // friendTime01 builds up elapsed milliseconds and is held at
                                    // 3000. At about 16 ms per frame it reaches the cap after
                                    // roughly 188 frames, and only then does input become
                                    // possible.
                                    friendTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (friendTime01 >= 3000) {
                                        friendTime01 = 3000;
                                    }

                                    // From just over 500 ms up to 2900 ms the help fade flag is
                                    // cleared. At exactly 3000 it is set. Values up to 500, and
                                    // between 2900 and 3000, leave it as it was.
                                    if (500 < friendTime01 && friendTime01 <= 2900) {
                                        fadeHelpFlg = false;
                                    }
                                    else if (friendTime01 == 3000) {
                                        fadeHelpFlg = true;
                                        // Input is only read once the help overlay has fully faded
                                        // to 0. That frame also clears friendArrowFlg, so
                                        // FriendDraw starts drawing the arrow text.
                                        if (fadeHelpTime == 0) {
                                            friendArrowFlg = false;

                                            // 会話終了後はフェードアウトで上記コレから抜け出す
                                            if (fadeStringTime == 0 || fadeStringTime == 255) {
                                                if (fadePleaseTime == 0 || fadePleaseTime == 255) {
                                                    if (friendTime02 == 0 || friendTime02 == 1200) {
                                                        Arrow(gameTime);

                                                        // B is checked first, so holding B and A together
                                                        // always requests the exit.
                                                        if (gamePadState.Buttons.B == ButtonState.Pressed) {
                                                            friendExitFlg = true;
                                                        }
                                                        else if (500 < arrowPosX && arrowPosX < 590 && 450 < arrowPosY && arrowPosY < 540) {
                                                            if (!matchFlg) {
                                                                if (gamePadState.Buttons.A == ButtonState.Pressed) {
                                                                    feFlg03 = true;
                                                                }
                                                            }
                                                            else {
                                                                if (gamePadState.Buttons.A == ButtonState.Pressed) {
                                                                    feFlg04 = true;
                                                                }
                                                            }
                                                        }
                                                        else if (gamePadState.Buttons.A == ButtonState.Pressed) {
                                                            feFlg04 = true;
                                                        }

                                                    }
                                                }
                                            }
                                        }
                                    }

                                }

                                // While feFlg03 is set, friendTime02 advances to 1200 and stops
                                // there. FriendDraw steps through the handshake frames at 100,
                                // 200, 1000 and 1100 ms. Reaching 1200 clears fadePleaseFlg and
                                // sets matchFlg. Nothing in this method clears matchFlg.
                                if (feFlg03) {
                                    friendTime02 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (friendTime02 >= 1200) {
                                        friendTime02 = 1200;
                                        fadePleaseFlg = false;
                                        matchFlg = true;
                                    }
                                }

                                // feFlg04 clears fadeStringFlg, and the talk text is drawn through
                                // fadeStringColor.
                                if (feFlg04) {
                                    fadeStringFlg = false;
                                }

                                // Setting friendCueFlg makes the top of the next call start the
                                // volume fade-out and teardown. friendArrowFlg is only set again
                                // once fadeInOutTime reaches 0, so the arrow text stays on screen
                                // until the screen has faded.
                                if (friendExitFlg) {
                                    friendCueFlg = true;
                                    fadeInOutFlg = true;

                                    if (fadeInOutTime == 0) {
                                        friendArrowFlg = true;
                                    }

                                    // Both text fade flags are forced back to true on exit,
                                    // whatever state they were left in.
                                    if (fadeStringFlg == false) {
                                        fadeStringFlg = true;
                                    }

                                    if (fadePleaseFlg == false) {
                                        fadePleaseFlg = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
                // The second friend works the same way but more simply. It has no help overlay and
                // no handshake, the arrow is shown from the start, and a single A target leads to
                // the talk.
                case UgSoul: {
                        if (totalLevel == 43 || totalLevel == 45) {
                            if (!friendLevelFlg01) {
                                if (!fsFlg02) {
                                    friendCueFlg = false;
                                    fadeInOutFlg = false;
                                    friendArrowFlg = false;

                                    // Unlike the first friend, this timer wraps instead of
                                    // clamping. Reaching 400 ms or more resets it to 0, dropping
                                    // any overshoot. FriendDraw uses the 0–400 cycle for a
                                    // one-pixel bob of the sprite.
                                    friendTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (friendTime01 >= 400) {
                                        friendTime01 = 0;
                                    }

                                    // 会話終了後はフェードアウトで上記コレから抜け出す
                                    if (fadeInOutTime == 255) {
                                        if (fadeStringTime == 0 || fadeStringTime == 255) {
                                            Arrow(gameTime);

                                            if (gamePadState.Buttons.B == ButtonState.Pressed) {
                                                friendExitFlg = true;
                                            }
                                            else if (600 < arrowPosX && arrowPosX < 680 && 360 < arrowPosY && arrowPosY < 440) {
                                                if (gamePadState.Buttons.A == ButtonState.Pressed) {
                                                    fsFlg03 = true;
                                                }
                                            }
                                        }
                                    }

                                }

                                // fsFlg03 clears fadeStringFlg, and FriendDraw draws the dialogue
                                // through fadeStringColor.
                                if (fsFlg03) {
                                    fadeStringFlg = false;
                                }

                                // The exit works as for the first friend. The music fade starts on
                                // the next call, and the arrow text is hidden once fadeInOutTime
                                // has reached 0.
                                if (friendExitFlg) {
                                    friendCueFlg = true;
                                    fadeInOutFlg = true;

                                    if (fadeInOutTime == 0) {
                                        friendArrowFlg = true;
                                    }

                                    if (fadeStringFlg == false) {
                                        fadeStringFlg = true;
                                    }
                                }
                            }
                        }
                    }
                    break;
            }


            // 全ての階で
            if (gameState == State.Underground) {
                // かどの方向を　ランダム
                var random = new Random();
                // Next(4) returns 0 to 3, and each value maps to one quarter turn: 0, 90, 180 or
                // 270 degrees. A new Random is built on every call, including calls where
                // gameState is not yet Underground.
                var randomNum = random.Next(4);
                if (randomNum == 0) {
                    angleRandom = 0;
                }
                else if (randomNum == 1) {
                    angleRandom = 90;
                }
                else if (randomNum == 2) {
                    angleRandom = 180;
                }
                else if (randomNum == 3) {
                    angleRandom = 270;
                }

                // どのフレンドが何の階層で登場するのかを
                if (friendState == UgEvils) {
                    friendState = UgEvils;

                    // friendTime01 is always zeroed for this friend. friendTime02 and the two
                    // input flags are cleared only if they were set.
                    friendExitFlg = false;
                    friendTime01 = 0;
                    if (friendTime02 > 0) {
                        friendTime02 = 0;
                    }

                    if (feFlg03) {
                        feFlg03 = false;
                    }
                    if (feFlg04) {
                        feFlg04 = false;
                    }

                    // The counter picks one of four fixed start points, with y always 4.5.
                    // warkOldX and warkOldZ copy the x and z of that point. A counter outside 0 to
                    // 3 leaves position, angle and the wark fields unchanged.
                    if (friendEvilsCount == 0) {
                        position = new Vector3(0, 4.5f, -2);
                        // angle and angleOld get the same random quarter turn, so they do not
                        // differ on the first frame back.
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = 0;
                        warkOldZ = -2;
                    }
                    else if (friendEvilsCount == 1) {
                        position = new Vector3(3, 4.5f, -3);
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = 3;
                        warkOldZ = -3;
                    }
                    else if (friendEvilsCount == 2) {
                        position = new Vector3(-3, 4.5f, -3);
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = -3;
                        warkOldZ = -3;
                    }
                    else if (friendEvilsCount == 3) {
                        position = new Vector3(0, 4.5f, 2);
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = 0;
                        warkOldZ = 2;
                    }
                }
                else if (friendState == UgSoul) {
                    friendState = UgSoul;

                    // friendTime01 is cleared here too; the second friend has no friendTime02 to
                    // reset.
                    friendExitFlg = false;
                    if (friendTime01 > 0) {
                        friendTime01 = 0;
                    }

                    if (fsFlg03) {
                        fsFlg03 = false;
                    }

                    // The same four-way placement as the first friend, with different start
                    // points: (1,-3), (3,-3), (-1,-3) and (-3,-3) in x and z.
                    if (friendSoulCount == 0) {
                        position = new Vector3(1, 4.5f, -3);
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = 1;
                        warkOldZ = -3;
                    }
                    else if (friendSoulCount == 1) {
                        position = new Vector3(3, 4.5f, -3);
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = 3;
                        warkOldZ = -3;
                    }
                    else if (friendSoulCount == 2) {
                        position = new Vector3(-1, 4.5f, -3);
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = -1;
                        warkOldZ = -3;
                    }
                    else if (friendSoulCount == 3) {
                        position = new Vector3(-3, 4.5f, -3);
                        angle = angleRandom;
                        angleOld = angleRandom;
                        warkOldX = -3;
                        warkOldZ = -3;
                    }
                }
            }
        }

        #region FriendDraw
        /// <summary>
        /// Redraws the whole screen each frame from the state FriendUpdate left behind. Every
        /// sprite and string takes its alpha from one of the fade timers, so the scene fades in and
        /// out with them.
        /// </summary>
        private void FriendDraw(GameTime gameTime) {
            GraphicsDevice.Clear(Color.Black);

            // NonPremultiplied blending matches the colours built here with plain alpha values,
            // such as new Color(125,125,125,fadeHelpTime).
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // The first friend's sprite is drawn at (384, 104) through fadeInOutColor.
            if (friendState == UgEvils) {
                // フレンド01
                spriteBatch.Draw(UGEvils, new Vector2(0 + 384, 0 + 104), fadeInOutColor);

                EvilsTongueDraw(gameTime);

                // Before matchFlg is set, the hand frame is chosen by friendTime02. Up to 100 ms
                // gives the idle hand at x 384. Then come shakeHand02, shakeHand03 and shakeHand02
                // at x 640. After 1100 ms shakeHand01 is drawn back at x 384. At 0, for example,
                // the idle match sprite shows.
                if (!matchFlg) {
                    if (friendTime02 <= 100) {
                        spriteBatch.Draw(match, new Vector2(0 + 384, 0 + 360), fadeInOutColor);
                    }
                    else if (100 < friendTime02 && friendTime02 <= 200) {
                        spriteBatch.Draw(shakeHand02, new Vector2(0 + 640, 0 + 360), fadeInOutColor);
                    }
                    else if (200 < friendTime02 && friendTime02 <= 1000) {
                        spriteBatch.Draw(shakeHand03, new Vector2(0 + 640, 0 + 360), fadeInOutColor);
                    }
                    else if (1000 < friendTime02 && friendTime02 <= 1100) {
                        spriteBatch.Draw(shakeHand02, new Vector2(0 + 640, 0 + 360), fadeInOutColor);
                    }
                    else if (1100 < friendTime02) {
                        spriteBatch.Draw(shakeHand01, new Vector2(0 + 384, 0 + 360), fadeInOutColor);
                    }
                }
                else {
                    // Once the handshake has finished, the closing frame stays on screen
                    // permanently.
                    spriteBatch.Draw(shakeHand01, new Vector2(0 + 384, 0 + 360), fadeInOutColor);
                }

                // The help overlay is stretched into a 980×450 rectangle at (150, 135). Its alpha
                // comes from fadeHelpTime, so it disappears as FriendUpdate fades it to 0.
                spriteBatch.Draw(baan, new Rectangle(0 + 150, 0 + 135, 980, 450), new Color(125, 125, 125, (int)fadeHelpTime));
                // The name and greeting lines are drawn in every state of this friend.
                spriteBatch.DrawString(font, "「エビルス」", new Vector2(0 + 125, 0 + 70), fadeStringColor);
                spriteBatch.DrawString(font, "まいどうっ!", new Vector2(0 + 125, 0 + 105), fadeStringColor);

                // The handshake instructions appear as soon as feFlg03 is set, through
                // fadePleaseColor. One word is drawn in yellow, with its alpha taken straight from
                // fadePleaseTime.
                if (feFlg03) {
                    spriteBatch.DrawString(font, "持って行きな", new Vector2(0 + 920, 0 + 105), fadePleaseColor);
                    spriteBatch.DrawString(font, "扉の外で", new Vector2(0 + 920, 0 + 205), fadePleaseColor);
                    spriteBatch.DrawString(font, "黄ボタン", new Vector2(0 + 920, 0 + 255), new Color(255, 255, 0, (int)fadePleaseTime));
                    spriteBatch.DrawString(font, "を押すと", new Vector2(0 + 1018, 0 + 255), fadePleaseColor);
                    spriteBatch.DrawString(font, "フラッシュするぜ", new Vector2(0 + 920, 0 + 305), fadePleaseColor);
                }

                // On level 43 the text depends on the visit counter. Counter 0 shows its lines
                // only after feFlg04, while counters 1 and 2 show theirs immediately. Counter 3
                // draws no extra lines.
                if (totalLevel == 43) {
                    if (friendEvilsCount == 0) {
                        if (feFlg04) {
                            spriteBatch.DrawString(font, "みんな心配してるぜ", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                            spriteBatch.DrawString(font, "様子を見に来たら", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                            spriteBatch.DrawString(font, "俺が迷っちまった...", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                            spriteBatch.DrawString(font, "ここから", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                            spriteBatch.DrawString(font, "抜け出すとなると", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                            spriteBatch.DrawString(font, "一筋縄じゃ", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                            spriteBatch.DrawString(font, "行かねえなぁ...", new Vector2(0 + 125, 0 + 455), fadeStringColor);
                            spriteBatch.DrawString(font, "けど大丈夫", new Vector2(0 + 125, 0 + 505), fadeStringColor);
                            spriteBatch.DrawString(font, "君はス一パ一スタ一だ", new Vector2(0 + 125, 0 + 555), fadeStringColor);
                        }
                    }
                    else if (friendEvilsCount == 1) {
                        spriteBatch.DrawString(font, "ボブ彦が俺の事", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                        spriteBatch.DrawString(font, "キンニクオバケ", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "だって...!?", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "あの", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                        spriteBatch.DrawString(font, "ズラデコッパチ!!", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                        spriteBatch.DrawString(font, "まあぁ...", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                        spriteBatch.DrawString(font, "ここでブチキレたら", new Vector2(0 + 125, 0 + 455), fadeStringColor);
                        spriteBatch.DrawString(font, "昔といっしょ", new Vector2(0 + 125, 0 + 505), fadeStringColor);
                        spriteBatch.DrawString(font, "言わせておけ...", new Vector2(0 + 125, 0 + 555), fadeStringColor);
                    }
                    else if (friendEvilsCount == 2) {
                        spriteBatch.DrawString(font, "そうそう", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                        spriteBatch.DrawString(font, "バナナママから", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "伝言だ", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "好きだよ", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                        spriteBatch.DrawString(font, "だって", new Vector2(0 + 125, 0 + 455), fadeStringColor);
                        spriteBatch.DrawString(font, "ヒュ一ヒュ一!", new Vector2(0 + 125, 0 + 505), fadeStringColor);
                    }

                }
                else if (totalLevel == 45) {

                    // On level 45 the text depends on cloudCount instead: 30–49 gives one block,
                    // 50 or more another, and anything below 30 the default block.
                    if (30 <= cloudCount && cloudCount <= 49) {
                        spriteBatch.DrawString(font, "全ての扉を", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "開けたかい...?", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                    }
                    else if (50 <= cloudCount) {
                        spriteBatch.DrawString(font, "重大発表", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "隠し扉が", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                        spriteBatch.DrawString(font, "一つ", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                        spriteBatch.DrawString(font, "あるようだぜ...", new Vector2(0 + 125, 0 + 405), fadeStringColor);

                    }
                    else {
                        spriteBatch.DrawString(font, "俺の気持ちは", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "ボブ彦に届くと", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "信じてるぜ!", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                        spriteBatch.DrawString(font, "そうだろう", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                        spriteBatch.DrawString(font, "ス一パ一スタ一!", new Vector2(0 + 125, 0 + 455), fadeStringColor);
                    }

                    // For cloudCount 40–49 two more lines are added at y 355 and 405. Both sit
                    // below the 205/255 block above, so 45, for example, shows all four lines.
                    if (40 <= cloudCount && cloudCount <= 49) {
                        spriteBatch.DrawString(font, "開けて無い扉は", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                        spriteBatch.DrawString(font, "無いかい...?", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                    }
                }
            }
            else if (friendState == UgSoul) {
                // 常時
                if (friendTime01 <= 100 || (200 < friendTime01 && friendTime01 <= 300)) {
                    // The bob follows friendTime01. The sprite is at y 232 for 0–100 ms and
                    // 200–300 ms, 233 for 100–200 ms, and 231 for 300–400 ms. Alpha is half of
                    // fadeInOutTime, so 255 gives 127.
                    spriteBatch.Draw(soul, new Vector2(0 + 512, 0 + 232), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                }
                else if (100 < friendTime01 && friendTime01 <= 200) {
                    spriteBatch.Draw(soul, new Vector2(0 + 512, 0 + 233), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                }
                else if (300 < friendTime01 && friendTime01 <= 400) {
                    spriteBatch.Draw(soul, new Vector2(0 + 512, 0 + 231), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                }

                // The name line is drawn for every cloudCount.
                spriteBatch.DrawString(font, "「ウッホ魂」", new Vector2(0 + 125, 0 + 70), fadeStringColor);

                // For the second friend, cloudCount picks the dialogue band: ≤1, 2–15, 16–25,
                // 26–35, 36–49 and ≥50. In the lowest band and in 16–25 the visit counter also
                // picks the lines.
                if (cloudCount <= 1) {

                    if (friendSoulCount == 0) {
                        spriteBatch.DrawString(font, "ここは", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                        spriteBatch.DrawString(font, "シンメトリ一", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "同じ場所のようでも", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "実は", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                        spriteBatch.DrawString(font, "違う場所だったり", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                        spriteBatch.DrawString(font, "するようじゃ...", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                    }
                    else if (friendSoulCount == 1) {
                        spriteBatch.DrawString(font, "扉を開け", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                        spriteBatch.DrawString(font, "戻る度に", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "方向が変わってる", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "ようじゃ...", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                        spriteBatch.DrawString(font, "それが", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                        spriteBatch.DrawString(font, "なんとも", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                        spriteBatch.DrawString(font, "ヤッカイじゃな...", new Vector2(0 + 125, 0 + 455), fadeStringColor);
                    }
                    else if (friendSoulCount == 2) {
                        spriteBatch.DrawString(font, "エビルスが居る", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                        spriteBatch.DrawString(font, "扉のル一トを", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "確立し", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "フラッシュして", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                        spriteBatch.DrawString(font, "マップを作るのも", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                        spriteBatch.DrawString(font, "一つの手かも...", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                    }
                    else if (friendSoulCount == 3) {
                        spriteBatch.DrawString(font, "よく見ると", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                        spriteBatch.DrawString(font, "小さな違いが", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                        spriteBatch.DrawString(font, "見え隠れ...", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "違いの分る男に", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                        spriteBatch.DrawString(font, "なりなされ...", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                    }
                }
                else if (2 <= cloudCount && cloudCount <= 15) {
                    spriteBatch.DrawString(font, "天国への階段...", new Vector2(0 + 125, 0 + 155), fadeStringColor);

                    // In the 2–15 band, even counters share one pair of lines and odd counters the
                    // other.
                    if (friendSoulCount == 0 || friendSoulCount == 2) {
                        spriteBatch.DrawString(font, "ワシが", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "天国に昇りたい...", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                    }
                    else if (friendSoulCount == 1 || friendSoulCount == 3) {
                        spriteBatch.DrawString(font, "ワシを", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                        spriteBatch.DrawString(font, "天国に連れて行け...", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                    }
                }
                else if (16 <= cloudCount && cloudCount <= 25) {

                    if (friendSoulCount == 0) {
                        spriteBatch.DrawString(font, "天国...", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                    }
                    else if (friendSoulCount == 1) {
                        spriteBatch.DrawString(font, "天...", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                    }
                    else if (friendSoulCount == 2) {
                        spriteBatch.DrawString(font, "幻想...", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                    }
                    else if (friendSoulCount == 3) {
                        spriteBatch.DrawString(font, "幻...", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                    }
                }
                else if (26 <= cloudCount && cloudCount <= 35) {
                    spriteBatch.DrawString(font, "天国...", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                    spriteBatch.DrawString(font, "幻想...", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                    spriteBatch.DrawString(font, "幻...", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                }
                else if (36 <= cloudCount && cloudCount <= 49) {
                    spriteBatch.DrawString(font, "天国は", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                    spriteBatch.DrawString(font, "幻想...", new Vector2(0 + 125, 0 + 205), fadeStringColor);
                    spriteBatch.DrawString(font, "幻は", new Vector2(0 + 125, 0 + 305), fadeStringColor);
                    spriteBatch.DrawString(font, "幻でしか", new Vector2(0 + 125, 0 + 355), fadeStringColor);
                    spriteBatch.DrawString(font, "無い...", new Vector2(0 + 125, 0 + 405), fadeStringColor);
                }
                else if (50 <= cloudCount) {
                    spriteBatch.DrawString(font, "人は", new Vector2(0 + 125, 0 + 155), fadeStringColor);
                    spriteBatch.DrawString(font, "天の下に立つ!!", new Vector2(0 + 125, 0 + 255), fadeStringColor);
                }
            }
            // The arrow text is drawn only while friendArrowFlg is false. FriendUpdate clears the
            // flag once input opens and sets it again after the exit fade reaches 0.
            if (friendArrowFlg == false) {
                ArrowStringDraw();
            }

            // This must pair with the Begin above. All friend sprites and text are batched between
            // the two calls.
            spriteBatch.End();
        }
        #endregion

    }
}
