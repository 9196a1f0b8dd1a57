/*
 * Runs one frame of a scripted encounter scene. A state machine keyed on nyoroState and gated by
 * totalLevel moves through a chain of boolean stage flags, driven by elapsed-time counters,
 * fade-value fields and A/B presses read from gamePadState. The code requests fades, flashes and
 * the pointer arrow by setting flags such as fadeStringFlg or fadeHelpFlg, then waits for the
 * matching time fields to reach 0 or 255; those fields are advanced outside this method.
 * Background music is started and faded at the top through nyoroCueFlg. After the switch, whenever
 * gameState has become SeasideMap or Hey, the map position is set, the ending cue is stopped and
 * flags and timers are reset for the next visit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace EldeNex
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        //二郎丸に苦しめられる
        void NyoroUpdate(GameTime gameTime)
        {
            // While nyoroCueFlg is false the scene music should be playing. The null check makes
            // GetCue and Play run once rather than every frame; cue01 becomes null again only
            // after the fade-out below stops it.
            if (!nyoroCueFlg)
            {
                if (cue01 == null)
                {
                    cue01 = soundBank.GetCue("SingBluse");
                    cue01.Play();
                }
            }
            else if (nyoroCueFlg && !nyoroStopCueFlg)
            {
                // Once a stage sets nyoroCueFlg, VolumeFadeOut is called every frame, and the
                // teardown waits for volumeCue to equal exactly 0. nyoroStopCueFlg then keeps this
                // branch from running again until the reset at the bottom of the method clears it.
                VolumeFadeOut(gameTime);

                if (volumeCue == 0)
                {
                    if (cue01 != null)
                    {
                        if (cue01.IsPlaying)
                        {
                            cue01.Stop(AudioStopOptions.AsAuthored);
                        }
                    }

                    // The category volume goes back to 2 so the next cue fetched at the top of the
                    // method is audible. cue01 is nulled so that fetch can happen.
                    volumeCue = 2;
                    audioCategory.SetVolume(volumeCue);
                    cue01 = null;

                    // (896, 616) is the parking spot the arrow is sent to whenever pointer input
                    // is not wanted; the same pair recurs throughout this method.
                    arrowPosX = 896;
                    arrowPosY = 616;

                    nyoroStopCueFlg = true;

                    // At level 39 the end of the music fade is itself the exit: the BaanCandy
                    // stage sets nyoroCueFlg but never changes gameState, so the scene leaves
                    // here, and the reset block at the bottom runs in this same frame.
                    if (totalLevel == 39)
                    {
                        gameState = State.SeasideMap;
                    }
                }
            }

            //二郎丸に苦しめられるをループ
            switch (nyoroState)
            {
                /*最低限必要な回数「舗装を削って穴が掘れる」を4回捜索したら開始*/
                case FirstNyoro:
                    // The first encounter runs up to level 30. nyoroLevelFlg01 and nyoroLevelFlg02
                    // are never set in this method, but each case requires them to be false before
                    // doing anything.
                    if (totalLevel <= 30)
                    {
                        if (!nyoroLevelFlg01)
                        {
                            if (!nyoroLevelFlg02 && !nyoroLevelFlg03 && !nyoroLevelFlg04)
                            {
                                // The intro re-clears these flags on every frame it runs. Keeping
                                // nyoroCueFlg false here is what lets the top of the method
                                // restart the music after an earlier visit stopped it.
                                nyoroCueFlg = false;
                                fadeInOutFlg = false;
                                fadePleaseFlg = false;

                                // nyoroTime01 accumulates frame milliseconds and is clamped at
                                // 3000. Between 500 and 2900 the help fade is cleared; from 3000
                                // it is set. Below 500 and between 2900 and 3000 fadeHelpFlg is
                                // left unchanged. At about 16 ms per frame the cap is reached
                                // after roughly 188 frames, about three seconds.
                                nyoroTime01 += gameTime.ElapsedGameTime.Milliseconds;

                                if (nyoroTime01 >= 3000)
                                {
                                    nyoroTime01 = 3000;
                                }

                                if (500 < nyoroTime01 && nyoroTime01 <= 2900)
                                {
                                    fadeHelpFlg = false;
                                }
                                else if (3000 <= nyoroTime01)
                                {
                                    fadeHelpFlg = true;
                                    // Choices are accepted only once fadeHelpTime has come down to
                                    // 0. A is tested before B, so holding both takes the A route
                                    // through nyoroLevelFlg03, while B alone skips straight to
                                    // nyoroLevelFlg04.
                                    if (fadeHelpTime == 0)
                                    {
                                        nyoroArrowFlg01 = false;
                                        Arrow(gameTime);

                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            /*二郎丸の前まで移動*/
                                            nyoroLevelFlg03 = true;
                                        }
                                        else if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            /*二郎丸の前まで移動してスルー*/
                                            nyoroLevelFlg04 = true;
                                        }
                                    }
                                }
                            }

                            // The A route parks the arrow, clears fadeStringFlg and waits for
                            // fadeStringTime to reach 255. Only then does a second A press set
                            // nyoroLevelFlg04. Once nyoroLevelFlg04 is set this block stops
                            // running.
                            if (nyoroLevelFlg03 && !nyoroLevelFlg04)
                            {
                                nyoroArrowFlg01 = true;
                                arrowPosX = 896;
                                arrowPosY = 616;

                                fadeStringFlg = false;
                                if (fadeStringTime == 255)
                                {
                                    flashFlg = false;
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        /*戦闘に入る*/
                                        nyoroLevelFlg04 = true;
                                    }
                                }
                            }

                            // This battle step is shared by both routes. attackFlg is raised here,
                            // but attackTime is not advanced in this method; it is only read. The
                            // in/out fade starts after 700 and the result appears only when
                            // attackTime equals exactly 3200.
                            if (nyoroLevelFlg04 && !nyoroLevelFlg05)
                            {
                                if (fadeStringFlg)
                                {
                                    fadeStringFlg = false;
                                }
                                if (!nyoroArrowFlg01)
                                {
                                    nyoroArrowFlg01 = true;
                                }

                                fadeHelpFlg = false;

                                flashFlg = true;
                                nyoroCueFlg = true;
                                attackFlg = true;
                                if (attackTime > 700)
                                {
                                    fadeInOutFlg = true;
                                }

                                if (attackTime == 3200)
                                {
                                    // The null check plays the "End" cue once. cue03 stays
                                    // non-null until the reset block stops and clears it, so
                                    // repeated frames at 3200 do not restart it.
                                    if (cue03 == null)
                                    {
                                        cue03 = soundBank.GetCue("End");
                                        cue03.Play();
                                    }

                                    flashFlg = false;
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        nyoroLevelFlg05 = true;
                                    }
                                }
                            }

                            // nyoroLevelFlg05 requests the outgoing fades, and the state moves to
                            // HelpEvilsNyoro when fadeStringTime reaches 0. The new case runs from
                            // the next frame, because the switch has already been dispatched.
                            if (nyoroLevelFlg05)
                            {
                                fadeStringFlg = true;
                                fadeHelpFlg = true;

                                flashFlg = true;
                                fadePleaseFlg = true;

                                if (fadeStringTime == 0)
                                {
                                    nyoroState = HelpEvilsNyoro;
                                }
                            }
                        }
                    }
                    break;
                /*「舗装を削って穴が掘れる」を4回以上捜索してたらこっち*/
                case HelpEvilsNyoro:
                    // This follow-up runs up to level 40. With nyoroLevelFlg06 clear, it clears
                    // fadeInOutFlg and waits for fadeInOutTime to reach 255 before accepting A.
                    if (totalLevel <= 40)
                    {
                        if (!nyoroLevelFlg01)
                        {
                            if (!nyoroLevelFlg02 && !nyoroLevelFlg06)
                            {
                                fadeInOutFlg = false;
                                if (fadeInOutTime == 255)
                                {
                                    flashFlg = false;
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        nyoroLevelFlg06 = true;
                                    }
                                }
                            }

                            // After A, the in/out fade is requested again and gameState becomes
                            // SeasideMap once fadeInOutTime reaches 0. The reset block then clears
                            // nyoroLevelFlg06 for levels up to 38, so the step can run again on a
                            // later visit.
                            if (nyoroLevelFlg06)
                            {
                                fadeInOutFlg = true;
                                flashFlg = true;
                                if (fadeInOutTime == 0)
                                {
                                    gameState = State.SeasideMap;
                                }
                            }
                        }
                    }
                    break;
                /*読者お便り27号が読めたら開始*/
                case Battle01:
                    // The second encounter covers levels 30 through 38 only. At level 39 this case
                    // does nothing; level 39 is handled by BaanCandy.
                    if (totalLevel == 30 || totalLevel == 31 || totalLevel == 32 ||
                        totalLevel == 33 || totalLevel == 34 || totalLevel == 35 ||
                         totalLevel == 36 || totalLevel == 37 || totalLevel == 38)
                    {
                        if (!nyoroLevelFlg01)
                        {
                            // The intro matches FirstNyoro's, including the 3000 ms clamp on
                            // nyoroTime01 and the wait for fadeHelpTime to reach 0. It stops once
                            // either nyoroLevelFlg07, the battle, or nyoroLevelFlg09, the level 38
                            // side route, is set. B has no effect here.
                            if (!nyoroLevelFlg02 && !nyoroLevelFlg07 && !nyoroLevelFlg09)
                            {
                                nyoroCueFlg = false;
                                fadeInOutFlg = false;
                                fadePleaseFlg = false;

                                nyoroTime01 += gameTime.ElapsedGameTime.Milliseconds;

                                if (nyoroTime01 >= 3000)
                                {
                                    nyoroTime01 = 3000;
                                }

                                if (500 < nyoroTime01 && nyoroTime01 <= 2900)
                                {
                                    fadeHelpFlg = false;
                                }
                                else if (3000 <= nyoroTime01)
                                {
                                    fadeHelpFlg = true;
                                    if (fadeHelpTime == 0)
                                    {
                                        nyoroArrowFlg01 = false;
                                        Arrow(gameTime);

                                        // Only at level 38 is there a hotspot. An A press with the
                                        // arrow strictly inside x 785–825 and y 430–470 opens the
                                        // side route through nyoroLevelFlg09; an A press anywhere
                                        // else goes to battle. At other levels A always goes to
                                        // battle.
                                        if (totalLevel == 38)
                                        {
                                            if (785 < arrowPosX &&
                                                arrowPosX < 825 &&
                                                430 < arrowPosY &&
                                                arrowPosY < 470)
                                            {
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    /*3本足で歩く人のもとへ*/
                                                    nyoroLevelFlg09 = true;
                                                }
                                            }
                                            else
                                            {
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    /*3本足で歩く人の前まで移動*/
                                                    nyoroLevelFlg07 = true;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                /*3本足で歩く人の前まで移動*/
                                                nyoroLevelFlg07 = true;
                                            }
                                        }
                                    }
                                }
                            }

                            // The battle here follows the same attackTime thresholds as in
                            // FirstNyoro, but it starts the music fade at once and parks the
                            // arrow. It is also the landing point for every bail-out from the
                            // level 38 side route, since those bail-outs only set nyoroLevelFlg07.
                            if (nyoroLevelFlg07 && !nyoroLevelFlg08)
                            {
                                nyoroCueFlg = true;
                                nyoroArrowFlg01 = true;
                                arrowPosX = 896;
                                arrowPosY = 616;

                                attackFlg = true;
                                fadeStringFlg = false;
                                fadeHelpFlg = true;
                                if (attackTime > 700)
                                {
                                    fadeInOutFlg = true;
                                }

                                if (attackTime == 3200)
                                {
                                    if (cue03 == null)
                                    {
                                        cue03 = soundBank.GetCue("End");
                                        cue03.Play();
                                    }

                                    flashFlg = false;
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        nyoroLevelFlg08 = true;
                                    }
                                }
                            }
                            else if (nyoroLevelFlg08)
                            {
                                fadePleaseFlg = true;
                                fadeStringFlg = true;

                                flashFlg = true;
                                if (fadePleaseTime == 0)
                                {
                                    nyoroState = HelpEvilsNyoro;
                                }
                            }

                            // The side route is an else-if chain of stages: nyoroLevelFlg09, then
                            // nyoroLevelFlg10, then atataFlg, then nyoroLevelFlg11, then
                            // nyoroLevelFlg12. Only the first stage whose condition holds runs in
                            // a given frame. The first two stages also stop once nyoroLevelFlg07
                            // has sent play to battle.
                            if (nyoroLevelFlg09 && !nyoroLevelFlg10 && !nyoroLevelFlg07)
                            {
                                // The arrow can be moved only while fadeHelpTime is at 255;
                                // otherwise it stays parked.
                                if (fadeHelpTime == 255)
                                {
                                    nyoroArrowFlg01 = false;
                                    Arrow(gameTime);
                                }
                                else
                                {
                                    nyoroArrowFlg01 = true;
                                    arrowPosX = 896;
                                    arrowPosY = 616;
                                }

                                // bowTime01 is kept between 800 and 1000 by wrapping back to 800.
                                // Example: 990 plus a 16 ms frame gives 1006, which becomes 800.
                                // This keeps the block below running every frame once 800 has
                                // first been reached.
                                bowTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (bowTime01 >= 1000)
                                {
                                    bowTime01 = 800;
                                }

                                if (bowTime01 >= 800)
                                {
                                    tongueTeilFlg = true;
                                    fadeHelpFlg = false;
                                    if (fadeHelpTime == 255)
                                    {
                                        // An A press with the arrow inside x greater than 610 up
                                        // to 660 and y 400–455 advances to nyoroLevelFlg10. An A
                                        // press anywhere else ends the route in battle.
                                        if (610 < arrowPosX &&
                                        arrowPosX <= 660 &&
                                        400 < arrowPosY &&
                                        arrowPosY < 455)
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                /*ベロにかけているタイヤ層とタイヤ脱着用具を使う*/
                                                nyoroLevelFlg10 = true;
                                            }
                                        }
                                        else
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                nyoroLevelFlg07 = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nyoroLevelFlg10 && !atataFlg && !nyoroLevelFlg07)
                            {
                                // In this stage the arrow becomes movable only after
                                // dokkanFadeOutTime has fallen to 0.
                                if (dokkanFadeOutTime == 0)
                                {
                                    nyoroArrowFlg01 = false;
                                    Arrow(gameTime);
                                }
                                else
                                {
                                    nyoroArrowFlg01 = true;
                                    arrowPosX = 896;
                                    arrowPosY = 616;
                                }

                                // bowTime01 continues from the 800–1000 it was left at, so this
                                // stage idles for roughly 400 to 600 ms before the 1400 cap is
                                // reached and the countdown below starts.
                                bowTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (bowTime01 >= 1400)
                                {
                                    bowTime01 = 1400;

                                    if (dokkanFadeOutTime > 0)
                                    {
                                        fadeHelpFlg = true;
                                    }
                                    else if (dokkanFadeOutTime == 0)
                                    {
                                        fadeHelpFlg = false;
                                    }

                                    // The countdown loses a tenth of each frame's milliseconds,
                                    // truncated. A 16 ms frame subtracts 1, so 255 takes about 255
                                    // frames. A frame under 10 ms subtracts nothing. The value is
                                    // reset to 255 only by the level 38 reset block.
                                    dokkanFadeOutTime -= (int)(gameTime.ElapsedGameTime.Milliseconds * 0.1);
                                    if (dokkanFadeOutTime <= 0)
                                    {
                                        dokkanFadeOutTime = 0;

                                        // After the countdown, dokkanQuickTime measures a 1400 ms
                                        // window. A inside x 620–690 and y 440–520 sets atataFlg.
                                        // A outside sets the window to 1400 at once. Either a miss
                                        // or a timeout then sends play to battle in the same
                                        // frame.
                                        dokkanQuickTime += gameTime.ElapsedGameTime.Milliseconds;
                                        if (620 < arrowPosX &&
                                            arrowPosX < 690 &&
                                            440 < arrowPosY &&
                                            arrowPosY < 520)
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                /*予告なしのタイヤ交換*/
                                                atataFlg = true;
                                            }
                                        }
                                        else
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed && !atataFlg)
                                            {
                                                /*予告ありのタイヤ交換タイム０に*/
                                                dokkanQuickTime = 1400;
                                            }
                                        }
                                        if (dokkanQuickTime >= 1400 && !atataFlg)
                                        {
                                            /*3本足で歩く人の前まで移動*/
                                            nyoroLevelFlg07 = true;
                                        }
                                    }
                                }
                            }
                            else if (atataFlg && !nyoroLevelFlg11)
                            {
                                // nyoroTime01 is held at 0 here because the nyoroLevelFlg11 stage
                                // later reuses it as a 0–255 ramp.
                                nyoroTime01 = 0;

                                // dokkanQuickTime continues from whatever it reached under 1400,
                                // so the time left to hit the x 630–670, y 250–290 hotspot is 2400
                                // minus that value. Example: atataFlg set at 900 leaves 1500 ms.
                                // Unlike the earlier stages, this one does not check
                                // nyoroLevelFlg07.
                                dokkanQuickTime += gameTime.ElapsedGameTime.Milliseconds;

                                Arrow(gameTime);

                                if (dokkanQuickTime < 2400)
                                {
                                    if (630 < arrowPosX &&
                                        arrowPosX < 670 &&
                                        250 < arrowPosY &&
                                        arrowPosY < 290)
                                    {
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            /*タイヤ抜く*/
                                            nyoroLevelFlg11 = true;
                                        }
                                    }
                                }
                                else
                                {
                                    /*みんな集合！戦闘を開始しよう！*/
                                    nyoroLevelFlg07 = true;
                                }
                            }
                            else if (nyoroLevelFlg11 && !nyoroLevelFlg12)
                            {
                                nyoroArrowFlg01 = true;
                                // bowTime01 continues from 1400 toward a cap of 12000. The help
                                // fade is requested from 1800 and cleared from 8000 to 12000; the
                                // later assignment wins, so the net effect is on until 8000, off
                                // until 12000, then on again.
                                bowTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (bowTime01 >= 12000)
                                {
                                    bowTime01 = 12000;
                                }
                                if (bowTime01 >= 1800)
                                {
                                    fadeHelpFlg = true;
                                }

                                if (bowTime01 >= 8200)
                                {
                                    fadePleaseFlg = true;

                                    // From 8200 ms nyoroTime01 climbs by a tenth of each frame's
                                    // milliseconds, truncated, and is capped at 255. At 16 ms per
                                    // frame that is 1 per frame, so the cap takes about 255
                                    // frames.
                                    nyoroTime01 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.1);
                                    if (nyoroTime01 >= 255)
                                    {
                                        nyoroTime01 = 255;
                                    }
                                }

                                if (bowTime01 >= 8000 && bowTime01 < 12000)
                                {
                                    fadeHelpFlg = false;
                                }
                                else if (bowTime01 >= 12000)
                                {
                                    tongueTeilFlg = false;

                                    fadeHelpFlg = true;
                                    // At 12000 the code waits for fadeHelpTime to reach 0, then
                                    // for fadeStringTime to reach 255, before an A press may set
                                    // nyoroLevelFlg12.
                                    if (fadeHelpTime == 0)
                                    {
                                        fadeStringFlg = false;
                                        if (fadeStringTime == 255)
                                        {
                                            flashFlg = false;
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                /*そしてタイヤへ…*/
                                                nyoroLevelFlg12 = true;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nyoroLevelFlg12)
                            {
                                fadeStringFlg = true;
                                flashFlg = true;

                                // The final sequence starts only once the string fade has reached
                                // 0. bowTime01 then runs from 12000 to a cap of 19000, about seven
                                // seconds of scripted timing.
                                if (fadeStringTime == 0)
                                {
                                    tongueTeilFlg = true;
                                    bowTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (bowTime01 >= 19000)
                                    {
                                        bowTime01 = 19000;
                                    }
                                    if (12500 < bowTime01)
                                    {
                                        // Each of the three hidebu values rises by a fifth of the
                                        // frame milliseconds, truncated, and stops at 255. A 16 ms
                                        // frame adds 3, so each ramp takes about 85 frames. They
                                        // start at 12500, 14000 and 15500 ms.
                                        hidebuTime01 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.2);
                                        if (hidebuTime01 >= 255)
                                        {
                                            hidebuTime01 = 255;
                                        }
                                    }

                                    if (14000 < bowTime01)
                                    {
                                        hidebuTime02 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.2);
                                        if (hidebuTime02 >= 255)
                                        {
                                            hidebuTime02 = 255;
                                        }
                                        // Setting nyoroCueFlg here starts the music fade at the
                                        // top of the next frame. Because totalLevel is 38 on this
                                        // route, the end of that fade stops the music without
                                        // changing gameState.
                                        nyoroCueFlg = true;
                                    }

                                    if (15500 < bowTime01)
                                    {
                                        hidebuTime03 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.2);
                                        if (hidebuTime03 >= 255)
                                        {
                                            hidebuTime03 = 255;
                                        }
                                    }


                                    // boomTime rises then falls at 1.5 per ms over two 200 ms
                                    // bands, then rises and falls at 2 per ms over two 400 ms
                                    // bands, so it returns near its starting value by 18200. It
                                    // then climbs at 5 per ms; example 16 ms gives plus 80 per
                                    // frame. It keeps climbing while bowTime01 sits at 19000
                                    // waiting for the fade.
                                    if (17000 < bowTime01 && bowTime01 <= 17200)
                                    {
                                        boomTime += (int)(gameTime.ElapsedGameTime.Milliseconds * 1.5);
                                    }
                                    else if (17200 < bowTime01 && bowTime01 <= 17400)
                                    {
                                        boomTime -= (int)(gameTime.ElapsedGameTime.Milliseconds * 1.5);
                                    }
                                    else if (17400 < bowTime01 && bowTime01 <= 17800)
                                    {
                                        boomTime += gameTime.ElapsedGameTime.Milliseconds * 2;
                                    }
                                    else if (17800 < bowTime01 && bowTime01 <= 18200)
                                    {
                                        boomTime -= gameTime.ElapsedGameTime.Milliseconds * 2;
                                    }
                                    else if (18200 < bowTime01)
                                    {
                                        boomTime += gameTime.ElapsedGameTime.Milliseconds * 5;
                                    }

                                    // The exact comparison is reached because bowTime01 is capped
                                    // at 19000. The scene then fades out and switches to
                                    // State.Hey, which also triggers the reset block below.
                                    if (19000 == bowTime01)
                                    {
                                        fadeInOutFlg = true;
                                        if (fadeInOutTime == 0)
                                        {
                                            gameState = State.Hey;
                                        }
                                    }
                                }
                            }


                        }
                    }
                    break;
                /*名探偵優月莉都雄ごっこ開始*/
                case BaanCandy:
                    if (totalLevel == 39)
                    {
                        if (!nyoroLevelFlg01)
                        {
                            // winNyoroFlg is only ever set here, when all seven win flags are
                            // true, and is never cleared in this method. It decides which branch
                            // is offered after nyoroLevelFlg13 and where the player reappears.
                            if (winJrFlg && winSainanFlg && winEvilsFlg && winBmFlg && winBluzyFlg && winJBFlg && winUhhoFlg)
                            {
                                winNyoroFlg = true;
                            }

                            if (!nyoroLevelFlg02 && !nyoroLevelFlg13 && !nyoroLevelFlg14 && !nyoroLevelFlg15)
                            {
                                // This intro uses the same timing as the other intros but, unlike
                                // them, does not clear fadePleaseFlg. A sets nyoroLevelFlg13 and B
                                // sets nyoroLevelFlg14.
                                nyoroCueFlg = false;
                                fadeInOutFlg = false;

                                nyoroTime01 += gameTime.ElapsedGameTime.Milliseconds;

                                if (nyoroTime01 >= 3000)
                                {
                                    nyoroTime01 = 3000;
                                }

                                if (500 < nyoroTime01 && nyoroTime01 <= 2900)
                                {
                                    fadeHelpFlg = false;
                                }
                                else if (3000 <= nyoroTime01)
                                {
                                    fadeHelpFlg = true;
                                    if (fadeHelpTime == 0)
                                    {
                                        nyoroArrowFlg01 = false;
                                        Arrow(gameTime);

                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            /*二郎丸の位置特定しに行く*/
                                            nyoroLevelFlg13 = true;
                                        }
                                        else if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            /*二郎丸の出したメッセージの内容は？*/
                                            nyoroLevelFlg14 = true;
                                        }
                                    }
                                }
                            }

                            if (nyoroLevelFlg13 && !nyoroLevelFlg14 && !nyoroLevelFlg15)
                            {
                                fadeStringFlg = false;
                                // The arrow flag is cleared when the string fade sits at 0, or at
                                // 255 without winNyoroFlg. In between, or at 255 with winNyoroFlg,
                                // it is set.
                                if ((0 == fadeStringTime) || ((fadeStringTime == 255) && !winNyoroFlg))
                                {
                                    nyoroArrowFlg01 = false;
                                }
                                else
                                {
                                    nyoroArrowFlg01 = true;
                                }

                                // At 255 with winNyoroFlg, A leads to nyoroLevelFlg15. Without it,
                                // the arrow moves and only B is accepted, which leads to
                                // nyoroLevelFlg14.
                                if (fadeStringTime == 255)
                                {
                                    /*犯人がわかっている時*/
                                    if (winNyoroFlg)
                                    {
                                        flashFlg = false;
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            /*優月莉都雄風に閃く*/
                                            nyoroLevelFlg15 = true;
                                        }
                                    }
                                    /*犯人がわかってない時*/
                                    else
                                    {
                                        Arrow(gameTime);

                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            /*二郎丸の出したメッセージの内容を見る*/
                                            nyoroLevelFlg14 = true;
                                        }
                                    }
                                }
                            }

                            // nyoroLevelFlg13 remains set, but the block above stops because it
                            // requires nyoroLevelFlg15 to be false. Here bowTime01 is clamped at
                            // 500 ms of flash before A sets nyoroLevelFlg14.
                            if (nyoroLevelFlg15 && !nyoroLevelFlg14)
                            {
                                flashFlg = true;

                                bowTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (bowTime01 >= 500)
                                {
                                    bowTime01 = 500;
                                    flashFlg = false;

                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        nyoroLevelFlg14 = true;
                                    }
                                }
                            }

                            // Every BaanCandy path ends here. This block itself only requests
                            // fades and the music fade-out; the scene leaves through the volume
                            // check at the top of the method, which sets SeasideMap at level 39.
                            if (nyoroLevelFlg14)
                            {
                                nyoroCueFlg = true;

                                fadeInOutFlg = true;
                                if (!flashFlg)
                                {
                                    flashFlg = true;
                                }
                                if (!fadeStringFlg)
                                {
                                    fadeStringFlg = true;
                                }
                                if (fadeInOutTime == 0)
                                {
                                    if (!nyoroArrowFlg01)
                                    {
                                        nyoroArrowFlg01 = true;
                                    }
                                }

                                /*海辺地図へ（サインしてあったら秘密のドアへ出る）*/
                                if (winNyoroFlg && nyoroLevelFlg15)
                                {
                                    concealedDoorFlg = true;
                                }
                            }
                        }
                    }
                    break;
            }

            // This runs in the frame in which the switch, or the music fade at level 39, sets
            // gameState. It reads totalLevel and nyoroLevelFlg15 before the level 39 branch
            // further down changes them, so the spawn point reflects this visit's outcome.
            if (gameState == State.SeasideMap || gameState == State.Hey)
            {
                if (totalLevel == 39)
                {
                    // Level 39 has two spawn points, (-2, 0.5, -2) facing 90 or (-3, 0.5, -2)
                    // facing 270, and both set warkSpeed. Other levels return to the origin facing
                    // 0 and leave warkSpeed unchanged.
                    if (winNyoroFlg && nyoroLevelFlg15)
                    {
                        /*秘密のドアからランダムパーティ２人手に入れ、優月莉都雄の推理通りの二人*/
                        angle = 90;
                        angleOld = 90;
                        position = new Vector3(-2, 0.5f, -2);
                        warkOldX = -2;
                        warkOldZ = -2;
                        changeNyoroFlg = false;
                        warkSpeed = 0.0005f;
                    }
                    else
                    {
                        /*隠れ二郎丸!!!!の犯人達３人+討伐を終えた５人*/
                        angle = 270;
                        angleOld = 270;
                        position = new Vector3(-3, 0.5f, -2);
                        warkOldX = -3;
                        warkOldZ = -2;
                        changeNyoroFlg = false;
                        warkSpeed = 0.0005f;
                    }
                }
                else
                {
                    /*海辺地図に戻る*/
                    angle = 0;
                    angleOld = 0;
                    position = new Vector3(0, 0.5f, 0);
                    warkOldX = 0;
                    warkOldZ = 0;
                    changeNyoroFlg = false;
                }

                // The "End" cue is stopped and cleared so the battle steps, which only fetch it
                // while cue03 is null, can play it again on a later visit.
                if (cue03 != null)
                {
                    if (cue03.IsPlaying)
                    {
                        cue03.Stop(AudioStopOptions.AsAuthored);
                    }
                }
                cue03 = null;

                // Up to level 29, the next visit starts again at FirstNyoro with flags 03 to 06
                // and its timers cleared. Level 1 advances to 2 only when all seven hellow flags
                // are true, and level 23 advances to 24 only when all six die flags are true; each
                // advance also sets the other characters' states.
                if (totalLevel <= 29)
                {
                    nyoroState = FirstNyoro;

                    nyoroLevelFlg03 = false;
                    nyoroLevelFlg04 = false;
                    nyoroLevelFlg05 = false;
                    nyoroLevelFlg06 = false;
                    nyoroTime01 = 0;
                    attackTime = 0;
                    tonguTailTime = 0;
                    attackFlg = false;
                    nyoroStopCueFlg = false;
                    serumBMFlg = false;
                    serumSyurFlg = false;

                    /*最初の課題終了*/
                    if (totalLevel == 1)
                    {
                        if (hellowJrFlg && hellowSainanFlg && hellowEvilsFlg && hellowBananamamaFlg && hellowBluzyFlg && hellowJBFlg && hellowUhhoFlg)
                        {
                            /*モーツァルクに会いに行く等*/
                            totalLevel = 2;
                            sainanState = EmptyVacancy;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            jBState = FirstCandy;
                            uhhoState = FirstUhho;
                        }
                    }
                    /*殉職して舞う大事な事*/
                    else if (totalLevel == 23)
                    {
                        if (dieUhhoJrFlg && dieUhhoSainanFlg && dieUhhoEvilsFlg && dieUhhoBmFlg && dieUhhoBluzyFlg && dieUhhoJBFlg)
                        {
                            /*ひと段落ついても舞い込む大事な事*/
                            totalLevel = 24;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            jBState = CandyMode01;
                            uhhoState = EndUhho;
                        }
                    }
                }
                else if (totalLevel == 30 || totalLevel == 31 || totalLevel == 32 ||
                        totalLevel == 33 || totalLevel == 34 || totalLevel == 35 ||
                         totalLevel == 36 || totalLevel == 37)
                {
                    nyoroState = Battle01;

                    nyoroLevelFlg06 = false;
                    nyoroLevelFlg07 = false;
                    nyoroLevelFlg08 = false;
                    nyoroTime01 = 0;
                    attackTime = 0;
                    tonguTailTime = 0;
                    attackFlg = false;
                    nyoroStopCueFlg = false;
                    serumBMFlg = false;
                    serumSyurFlg = false;

                    if (totalLevel == 30)
                    {
                        /*メロンミルク本格リターンズ*/
                        totalLevel = 31;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                    }

                    if (totalLevel == 37)
                    {
                        if (closeSrfuFlg)
                        {
                            closeSrfuFlg = false;
                        }
                    }
                }
                else if (totalLevel == 38)
                {
                    nyoroLevelFlg06 = false;
                    nyoroLevelFlg07 = false;
                    nyoroLevelFlg08 = false;
                    tongueTeilFlg = false;
                    nyoroTime01 = 0;
                    attackTime = 0;
                    tonguTailTime = 0;
                    attackFlg = false;
                    nyoroStopCueFlg = false;

                    nyoroState = Battle01;

                    if (nyoroLevelFlg09)
                    {
                        nyoroLevelFlg09 = false;
                    }
                    if (bowTime01 > 0)
                    {
                        bowTime01 = 0;
                    }
                    if (nyoroLevelFlg10)
                    {
                        nyoroLevelFlg10 = false;
                    }
                    if (dokkanFadeOutTime < 255)
                    {
                        dokkanFadeOutTime = 255;
                    }
                    if (dokkanQuickTime > 0)
                    {
                        dokkanQuickTime = 0;
                    }
                    if (atataFlg)
                    {
                        atataFlg = false;
                    }
                }
                else if (totalLevel == 39)
                {
                    // Level 39 advances to 40 only on the winNyoroFlg and nyoroLevelFlg15 path.
                    // nyoroState is left at BaanCandy, which does nothing once totalLevel is no
                    // longer 39. Otherwise nyoroLevelFlg13 to nyoroLevelFlg15 and the timers are
                    // cleared so BaanCandy can be replayed.
                    if (winNyoroFlg && nyoroLevelFlg15)
                    {
                        /*メロンミルク本格リターンズ完!!*/
                        totalLevel = 40;
                        sainanState = BandageSainan;
                        evilsState = FirstEvils;
                        bmState = Haa;
                        bluzyState = Wahaha;
                        jBState = 3;
                        uhhoState = Soul;
                    }

                    nyoroLevelFlg13 = false;
                    nyoroLevelFlg14 = false;
                    nyoroTime01 = 0;
                    nyoroStopCueFlg = false;
                    if (bowTime01 > 0)
                    {
                        bowTime01 = 0;
                    }

                    if (nyoroLevelFlg15)
                    {
                        nyoroLevelFlg15 = false;
                    }
                }
            }
        }
    }
}
