/*
 * Runs one frame of an interactive scene. It keeps a sound cue playing, turns gamepad input and a
 * cursor into a chain of boolean flags, and raises or clears fade flags whose timers it polls for
 * the exact values 0 and 255. The switch on jBState picks one of four menus, each active only for
 * certain totalLevel values, and confirming an exit or a choice raises jBCueFlg. From then on the
 * top block fades the cue out and, once the volume reaches 0, moves gameState on. The closing
 * block runs in that same call: it clears the menu's flags and may advance totalLevel, reset
 * several character states and move jBState to the next menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace EldeNex
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Called once per frame; every timer below adds gameTime.ElapsedGameTime.Milliseconds, so
        /// time accumulates per call. The order of the three parts matters: the cue block reads
        /// jBCueFlg as the previous call left it, the switch may raise it (so the fade starts on
        /// the next call), and the reset block sees any gameState set by the cue block in this same
        /// call.
        /// </summary>
        private void JhonneyBUpdate(GameTime gameTime)
        {
            // ジョニーBのテーマ
            if (!this.jBCueFlg)
            {
                // A cue is created and started only while cue01 is null, so later frames leave the
                // playing cue alone. After the fade-out below sets cue01 back to null, the next
                // frame with jBCueFlg false fetches and plays a new one.
                if(cue01 == null)
                {
                    cue01 = soundBank.GetCue("SingBluse");
                    cue01.Play();
                }
            }
            else if (this.jBCueFlg)
            {
                // VolumeFadeOut runs on every call while jBCueFlg is true. The shutdown below
                // needs volumeCue to equal exactly 0f, so it fires on a single frame and not at
                // any point during the fade.
                VolumeFadeOut(gameTime);
                if (volumeCue == 0f)
                {
                    if (cue01 != null && cue01.IsPlaying)
                    {
                        // The cue is stopped only if it is still playing; AsAuthored stops it the
                        // way the sound bank defines rather than cutting it off at once.
                        cue01.Stop(AudioStopOptions.AsAuthored);
                    }
                    // The category volume goes back to 2f so the next cue does not start at the
                    // faded level of 0. cue01 is cleared so the top branch can create a new cue on
                    // a later visit.
                    volumeCue = 2f;
                    this.audioCategory.SetVolume(volumeCue);
                    cue01 = null;
                    // The cursor is parked at (896, 616) before leaving, so every later visit
                    // starts from the same position.
                    arrowPosX = 896;
                    arrowPosY = 616;
                    // Levels up to 38 pick the next state at random. Next(0, 6) returns 0 to 5, so
                    // 0 (one chance in six) leads to SeasideMap, and 1 to 5 lead to SyuruSyuru
                    // with jBReSyuruFlg set. From level 39 on, the result is always SeasideMap.
                    if(totalLevel <= 38)
                    {
                        System.Random jBRandom = new System.Random();
                        int random = jBRandom.Next(0, 6);
                        if (random == 0)
                        {
                            this.gameState = State.SeasideMap;
                        }
                        else
                        {
                            this.gameState = State.SyuruSyuru;
                            // jBReSyuruFlg is set only on the SyuruSyuru outcome; this method
                            // never clears it.
                            jBReSyuruFlg = true;
                        }
                    }
                    else
                    {
                        this.gameState = State.SeasideMap;
                    }
                }
            }
            // Each case acts only when totalLevel is in its range and jBLevelFlg01 is false.
            // jBLevelFlg02 being true blocks only the idle input of each menu, and this method
            // never sets either of the two. With a jBState value not listed here, nothing in the
            // switch runs.
            switch (jBState)
            {
                // 1回目
                case FirstJB:
                    // Levels 1 and 39 only. The menu has two panels chosen by the cursor's x. A at
                    // x 640 or more sets jBLevelFlg03, A below 640 sets jBLevelFlg04, and B sets
                    // jBExitFlg01.
                    if (totalLevel == 1 || totalLevel == 39)
                    {
                        if (!jBLevelFlg01)
                        {
                            // Idle state, with no panel open. Each frame here resets jBCueFlg,
                            // fadeInOutFlg and jBArrowFlg01 to false, and input is read only once
                            // fadeInOutTime is exactly 255. This block does not test jBExitFlg01,
                            // so it keeps running after an exit is chosen. The exit block just
                            // below raises the same flags again, so at the end of the call they
                            // hold the exit values.
                            if (!jBLevelFlg02 && !jBLevelFlg03 && !jBLevelFlg04)
                            {
                                jBCueFlg = false;
                                fadeInOutFlg = false;
                                jBArrowFlg01 = false;
                                if (fadeInOutTime == 255f)
                                {
                                    Arrow(gameTime);
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        // B is tested first, so pressing A and B together exits.
                                        // Example: A alone with the cursor at x 700 sets
                                        // jBLevelFlg03, and at x 300 it sets jBLevelFlg04.
                                        jBExitFlg01 = true;
                                    }
                                    else if (arrowPosX >= 640 && gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        jBLevelFlg03 = true;
                                    }
                                    else if (arrowPosX < 640 && gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        jBLevelFlg04 = true;
                                    }
                                }
                            }
                            // Exit only counts when no panel is open. jBArrowFlg01 is raised once
                            // fadeInOutTime has reached exactly 0.
                            if (jBExitFlg01 && !jBLevelFlg03 && !jBLevelFlg04)
                            {
                                fadeInOutFlg = true;
                                jBCueFlg = true;
                                if(fadeInOutTime == 0f)
                                {
                                    jBArrowFlg01 = true;
                                }
                            }
                            // Panel for jBLevelFlg03. fadeStringFlg is cleared, and input waits
                            // for fadeStringTime to reach 255. B closes through jBLevelFlg05, but
                            // only while fadeHelpTime sits at 0 or 255. A with the cursor below x
                            // 640 opens the jBLevelFlg04 panel as well, with no fade test.
                            if (jBLevelFlg03)
                            {
                                fadeStringFlg = false;
                                if (fadeStringTime == 255f)
                                {
                                    // Inside this block jBLevelFlg03 is true, so this test always
                                    // passes; only the fadeHelpTime check decides whether Arrow
                                    // runs.
                                    if(!jBLevelFlg04 || jBLevelFlg04 && jBLevelFlg03)
                                    {
                                        if(fadeHelpTime == 0f || fadeHelpTime == 255f)
                                        {
                                            Arrow(gameTime);
                                        }
                                    }
                                    if (gamePadState.Buttons.B == ButtonState.Pressed && (fadeHelpTime == 0f || fadeHelpTime == 255f))
                                    {
                                        jBLevelFlg05 = true;
                                    }
                                    else if (arrowPosX < 640 && gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        jBLevelFlg04 = true;
                                    }
                                }
                            }
                            // This mirrors the jBLevelFlg03 panel with the string and help fades
                            // swapped. fadeHelpFlg is cleared and input waits for fadeHelpTime
                            // 255. Arrow runs only when jBLevelFlg03 is not set and fadeStringTime
                            // is at 0 or 255. B closes through jBLevelFlg06, and A at x 640 or
                            // more opens the jBLevelFlg03 panel, so both panels can end up open at
                            // once.
                            if (jBLevelFlg04)
                            {
                                fadeHelpFlg = false;
                                if (fadeHelpTime == 255f)
                                {
                                    if(!jBLevelFlg03)
                                    {
                                        if(fadeStringTime == 0f || fadeStringTime == 255f)
                                        {
                                            Arrow(gameTime);
                                        }
                                    }
                                    if (gamePadState.Buttons.B == ButtonState.Pressed && (fadeStringTime == 0f || fadeStringTime == 255f))
                                    {
                                        jBLevelFlg06 = true;
                                    }
                                    else if (arrowPosX >= 640 && gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        jBLevelFlg03 = true;
                                    }
                                }
                            }
                            // Closing from the jBLevelFlg03 panel; jBLevelFlg05 is tested before
                            // jBLevelFlg06, so it wins if both are set. Every fade flag is raised
                            // and jBCueFlg starts the cue fade-out. hellowJBFlg is set at level 1
                            // and winJBFlg at level 39, and the FirstJB reset below does not clear
                            // them.
                            if (jBLevelFlg05)
                            {
                                fadeInOutFlg = true;
                                fadeStringFlg = true;
                                jBCueFlg = true;
                                if (fadeInOutTime == 0f)
                                {
                                    jBArrowFlg01 = true;
                                }
                                if (!fadeHelpFlg)
                                {
                                    fadeHelpFlg = true;
                                }
                                if (totalLevel == 1 && !hellowJBFlg)
                                {
                                    hellowJBFlg = true;
                                }
                                if (totalLevel == 39 && !winJBFlg)
                                {
                                    winJBFlg = true;
                                }
                            }
                            else if (jBLevelFlg06)
                            {
                                // Same close as jBLevelFlg05 but reached from the jBLevelFlg04
                                // panel; the flags end with the same values, and only the order of
                                // setting differs.
                                fadeInOutFlg = true;
                                fadeHelpFlg = true;
                                jBCueFlg = true;
                                if (!fadeStringFlg)
                                {
                                    fadeStringFlg = true;
                                }
                                if (fadeInOutTime == 0f)
                                {
                                    jBArrowFlg01 = true;
                                }
                                if (totalLevel == 1 && !hellowJBFlg)
                                {
                                    hellowJBFlg = true;
                                }
                                if (totalLevel == 39 && !winJBFlg)
                                {
                                    winJBFlg = true;
                                }
                            }
                        }
                    }
                    break;
                // やり直し
                case FirstCandy: 
                    // Levels 2 to 6. The cursor picks between two hit boxes: x between 520 and 600
                    // with y above 440 up to 490, and x between 500 and 620 with y from 490 to
                    // 616. A anywhere else sets jBLevelFlg07, and B exits unless jBLevelFlg07 is
                    // already set.
                    if(totalLevel == 2 || totalLevel == 3 || totalLevel == 4 || totalLevel == 5 || totalLevel == 6)
                    {
                        if(!jBLevelFlg01)
                        {
                            // Idle state. Input is read only when fadeInOutTime is 255 and both
                            // the string and help fades sit at 0 or 255, so nothing responds while
                            // any of them is mid-fade.
                            if(!jBLevelFlg02 && !jcLevelFlg01 && !jcLevelFlg02 && !jcLevelFlg03)
                            {
                                jBCueFlg = false;
                                fadeInOutFlg = false;
                                jBArrowFlg01 = false;
                                if (fadeInOutTime == 255f)
                                {
                                    if (fadeStringTime == 0f || fadeStringTime == 255f)
                                    {
                                        if (fadeHelpTime == 0f || fadeHelpTime == 255f)
                                        {
                                            Arrow(gameTime);
                                            if (gamePadState.Buttons.B == ButtonState.Pressed && !jBLevelFlg07)
                                            {
                                                jBExitFlg01 = true;
                                            }
                                            else if (520 < arrowPosX && arrowPosX < 600 && 440 < arrowPosY && arrowPosY <= 490)
                                            {
                                                if (!bmCandyFlg07 && gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jcLevelFlg01 = true;
                                                }
                                                else if (bmCandyFlg07 && gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jcLevelFlg03 = true;
                                                }
                                            }
                                            else if (500 < arrowPosX && arrowPosX < 620 && 490 <= arrowPosY && arrowPosY <= 616)
                                            {
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jcLevelFlg02 = true;
                                                }
                                            }
                                            else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jBLevelFlg07 = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // Exit is honoured only if no choice was made. As in the first menu,
                            // the idle block above keeps clearing jBCueFlg and fadeInOutFlg each
                            // frame, and this block raises them again.
                            if(jBExitFlg01 && !jcLevelFlg01 && !jcLevelFlg02 && !jBLevelFlg07)
                            {
                                fadeInOutFlg = true;
                                jBCueFlg = true;
                                if (fadeInOutTime == 0f)
                                {
                                    jBArrowFlg01 = true;
                                }
                            }
                            // Path for jcLevelFlg03, which is chosen only when bmCandyFlg07 is
                            // set. Once fadeStringTime reaches 255, flashFlg is cleared and the
                            // cursor is pinned at (896, 616) until A sets jcLevelFlg04. This block
                            // stops running once jBLevelFlg08 or jBAxFlg01 is set.
                            if (jcLevelFlg03 && !jcLevelFlg01 && !jcLevelFlg02 && !jBLevelFlg08 && !jBAxFlg01)
                            {
                                fadeStringFlg = false;
                                jBArrowFlg01 = true;
                                if (fadeStringTime == 255f)
                                {
                                    flashFlg = false;
                                    if (!jcLevelFlg04)
                                    {
                                        arrowPosX = 896;
                                        arrowPosY = 616;
                                    }
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        jcLevelFlg04 = true;
                                    }
                                }
                                // After jcLevelFlg04 the cursor is no longer pinned, flashFlg
                                // stays raised and jcTime counts up. At 400 ms or more it is
                                // clamped to 400, and jcLevelFlg05 opens the next step. Example:
                                // at 16 ms per frame, the 25th frame reaches 400.
                                if(jcLevelFlg04)
                                {
                                    flashFlg = true;
                                    jcTime += gameTime.ElapsedGameTime.Milliseconds;
                                    if(jcTime >= 400)
                                    {
                                        jcTime = 400;
                                        jcLevelFlg05 = true;
                                    }
                                }
                            }
                            // Shared follow-up for jcLevelFlg01, jcLevelFlg02 and jcLevelFlg05.
                            // fadeStringFlg is cleared for the first two; the jcLevelFlg03 block
                            // has already cleared it on the third path. With jcLevelFlg05, that
                            // block still runs first each frame and raises jBArrowFlg01, which
                            // this block then drops again.
                            if(jcLevelFlg01 || jcLevelFlg02 || jcLevelFlg05)
                            {
                                if(!jBLevelFlg08 && !jBAxFlg01)
                                {
                                    if(jcLevelFlg01 || jcLevelFlg02)
                                    {
                                        fadeStringFlg = false;
                                    }
                                    if(jBArrowFlg01)
                                    {
                                        jBArrowFlg01 = false;
                                    }
                                    // Once fadeStringTime is 255 and the help fade is settled, B
                                    // sets jBLevelFlg08. A with x between 500 and 620 and y above
                                    // 440 up to 616 sets jBAxFlg01, and A elsewhere sets
                                    // jBLevelFlg07.
                                    if (fadeStringTime == 255f)
                                    {
                                        if(fadeHelpTime == 0f || fadeHelpTime == 255f)
                                        {
                                            Arrow(gameTime);
                                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                                            {
                                            jBLevelFlg08 = true;
                                            }
                                            else if (500 < arrowPosX && arrowPosX < 620 && 440 < arrowPosY && arrowPosY <= 616)
                                            {
                                                if(gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jBAxFlg01 = true;
                                                }
                                            }
                                            else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jBLevelFlg07 = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // jBLevelFlg07 clears fadeHelpFlg. Here B sets jBLevelFlg08 only when
                            // jcLevelFlg03 is not set and both string and help fades are at 0 or
                            // 255. On the jcLevelFlg03 path, B is read by the follow-up block
                            // above instead.
                            if(jBLevelFlg07 && !jBLevelFlg08 && !jBAxFlg01)
                            {
                                fadeHelpFlg = false;
                                if (!jcLevelFlg03)
                                {
                                    if(fadeHelpTime == 0f || fadeHelpTime == 255f)
                                    {
                                        if(fadeStringTime == 0f || fadeStringTime == 255f)
                                        {
                                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                                            {
                                                jBLevelFlg08 = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // Leaving without the axe: all fades and jBCueFlg are raised and
                            // flashFlg is forced on. The reset block below then clears the choice
                            // flags and may raise totalLevel.
                            if(jBLevelFlg08 && !jBAxFlg01)
                            {
                                fadeInOutFlg = true;
                                fadeStringFlg = true;
                                fadeHelpFlg = true;
                                jBCueFlg = true;
                                if (fadeInOutTime == 0f)
                                {
                                    jBArrowFlg01 = true;
                                }
                                if (!flashFlg)
                                {
                                    flashFlg = true;
                                }
                            }
                            // Once jBAxFlg01 is set, JBAxUpdate runs every frame with jBAxFlg02
                            // raised. The blocks above stand aside because each checks !jBAxFlg01,
                            // and the reset block handles this path when it finds jBAxFlg05.
                            if (jBAxFlg01)
                            {
                                jBAxFlg02 = true;
                                JBAxUpdate(gameTime);
                            }
                        }
                    }
                    break;
                // 2回目
                case CandyMode01:
                    // Levels 7 to 38. One hit box (x between 510 and 610, y above 440 up to 616)
                    // opens jcLevelFlg06. A elsewhere sets jBLevelFlg09, and B exits unless
                    // jBLevelFlg09 is set.
                    if (totalLevel == 7 || totalLevel == 8 || totalLevel == 9 || totalLevel == 10 || totalLevel == 11 || totalLevel == 12 || totalLevel == 13 ||
                        totalLevel == 14 || totalLevel == 15 || totalLevel == 16 || totalLevel == 17 || totalLevel == 18 || totalLevel == 19 || totalLevel == 20 ||
                        totalLevel == 21 || totalLevel == 22 || totalLevel == 23 || totalLevel == 24 || totalLevel == 25 || totalLevel == 26 || totalLevel == 27 ||
                        totalLevel == 28 || totalLevel == 29 || totalLevel == 30 || totalLevel == 31 || totalLevel == 32 || totalLevel == 33 || totalLevel == 34 ||
                        totalLevel == 35 || totalLevel == 36 || totalLevel == 37 || totalLevel == 38)
                    {
                        if (!jBLevelFlg01)
                        {
                            // The idle state also clears fadePleaseFlg. Arrow runs when jBTime is
                            // 0 or fadeStringTime is 255, and the help fade is at 0 or 255. Unlike
                            // the earlier menus, the buttons are read whenever fadeInOutTime is
                            // 255, even on frames where Arrow is skipped.
                            if (!jBLevelFlg02 && !jcLevelFlg06 && !jBLevelFlg10)
                            {
                                jBCueFlg = false;
                                fadeInOutFlg = false;
                                jBArrowFlg01 = false;
                                fadePleaseFlg = false;
                                if (fadeInOutTime == 255)
                                {
                                    if (jBTime == 0 || fadeStringTime == 255f)
                                    {
                                        if (fadeHelpTime == 0f || fadeHelpTime == 255f)
                                        {
                                            Arrow(gameTime);
                                        }
                                    }
                                    if (gamePadState.Buttons.B == ButtonState.Pressed && !jBLevelFlg09)
                                    {
                                        jBExitFlg01 = true;
                                    }
                                    else if (510 < arrowPosX && arrowPosX < 610 && 440 < arrowPosY && arrowPosY <= 616)
                                    {
                                        if(gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jcLevelFlg06 = true;
                                        }
                                    }
                                    else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        jBLevelFlg09 = true;
                                    }
                                }
                            }
                            // Exit works as in the other menus and keeps fadePleaseFlg cleared;
                            // jBArrowFlg01 is raised once fadeInOutTime hits 0.
                            if (jBExitFlg01 && !jcLevelFlg06 && !jBLevelFlg09)
                            {
                                fadeInOutFlg = true;
                                jBCueFlg = true;
                                fadePleaseFlg = false;
                                if (fadeInOutTime == 0)
                                {
                                    jBArrowFlg01 = true;
                                }
                            }
                            // jcLevelFlg06 panel. From level 16 on, jBTime also runs: once it
                            // first reaches 500 ms it drops to 300, so it then cycles between 300
                            // and 500. Example at 16 ms per frame: 496 becomes 512, which is reset
                            // to 300. jBTime returns to 0 only in the reset block.
                            if (jcLevelFlg06 && !jBLevelFlg10 && !jBAxFlg01)
                            {
                                if(totalLevel == 16 || totalLevel == 17 || totalLevel == 18 || totalLevel == 19 || totalLevel == 20 || totalLevel == 21 ||
                                    totalLevel == 22 || totalLevel == 23 || totalLevel == 24 || totalLevel == 25 || totalLevel == 26 || totalLevel == 27 ||
                                    totalLevel == 28 || totalLevel == 29 || totalLevel == 30 || totalLevel == 31 || totalLevel == 32 || totalLevel == 33 ||
                                    totalLevel == 34 || totalLevel == 35 || totalLevel == 36 || totalLevel == 37 || totalLevel == 38)
                                {
                                    jBTime += gameTime.ElapsedGameTime.Milliseconds;
                                    if(jBTime >= 500)
                                    {
                                        jBTime = 300;
                                    }
                                }
                                // jcTime delays the panel. Once it reaches 300 ms it is clamped at
                                // 300, fadeStringFlg is cleared, and input is read once
                                // fadeStringTime reaches 255. B sets jBLevelFlg10 unless
                                // jBLevelFlg09 is set, A in the hit box sets jBAxFlg01, and A
                                // elsewhere sets jBLevelFlg09.
                                jcTime += gameTime.ElapsedGameTime.Milliseconds;
                                if (jcTime >= 300)
                                {
                                    jcTime = 300;
                                    fadeStringFlg = false;
                                    if (fadeStringTime == 255f)
                                    {
                                        if(fadeHelpTime == 0f || fadeHelpTime == 255f)
                                        {
                                            Arrow(gameTime);
                                        }
                                        if (gamePadState.Buttons.B == ButtonState.Pressed && !jBLevelFlg09)
                                        {
                                            jBLevelFlg10 = true;
                                        }
                                        else if (510 < arrowPosX && arrowPosX < 610 && 440 < arrowPosY && arrowPosY <= 616)
                                        {
                                            if(gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jBAxFlg01 = true;
                                            }
                                        }
                                        else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jBLevelFlg09 = true;
                                        }
                                        // At level 26, a second, wider box (x between 500 and 740,
                                        // y above 550 up to 616) sets crossbowFlg01. It is tested
                                        // apart from the chain above, so one A press can set two
                                        // flags. At (560, 600) A sets both jBAxFlg01 and
                                        // crossbowFlg01; at (650, 600) it sets jBLevelFlg09 and
                                        // crossbowFlg01.
                                        if(totalLevel == 26 && !crossbowFlg01 && 500 < arrowPosX && arrowPosX < 740 && 550 < arrowPosY && arrowPosY <= 616)
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                crossbowFlg01 = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // jBLevelFlg09 clears fadeHelpFlg. B then sets jBLevelFlg10 once
                            // fadeHelpTime is 255 and either jcTime is still 0 or fadeStringTime
                            // is 255.
                            if(jBLevelFlg09 && !jBLevelFlg10 && !jBAxFlg01)
                            {
                                fadeHelpFlg = false;
                                if (fadeHelpTime == 255f)
                                {
                                    if(jcTime == 0 || fadeStringTime == 255f)
                                    {
                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            jBLevelFlg10 = true;
                                        }
                                    }
                                }
                            }
                            // Leaving without the axe raises every fade flag, fadePleaseFlg and
                            // jBCueFlg. At level 23, dieUhhoJBFlg is set both here and on the axe
                            // path below, but not by a plain exit.
                            if (jBLevelFlg10 && !jBAxFlg01)
                            {
                                fadeInOutFlg = true;
                                fadeStringFlg = true;
                                fadeHelpFlg = true;
                                jBCueFlg = true;
                                fadePleaseFlg = true;
                                if (fadeInOutTime == 0)
                                {
                                    jBArrowFlg01 = true;
                                }
                                if (totalLevel == 23 && !dieUhhoJBFlg)
                                {
                                    dieUhhoJBFlg = true;
                                }
                            }
                            // JBAxUpdate takes over here as in the previous menu, with the blocks
                            // above standing aside on !jBAxFlg01.
                            if (jBAxFlg01)
                            {
                                jBAxFlg02 = true;
                                JBAxUpdate(gameTime);
                                if(totalLevel == 23 && !dieUhhoJBFlg)
                                {
                                    dieUhhoJBFlg = true;
                                }
                            }
                        }
                    }
                    break;
                case 3:
                    // Level 40 only, with no hit box. A anywhere sets jcLevelFlg07 and takes
                    // priority over B. B sets jBExitFlg01 only when jBTime is 0 or fadeStringTime
                    // is 255, the same test that allows Arrow.
                    if (totalLevel == 40)
                    {
                        if (!jBLevelFlg01)
                        {
                            if (!jBLevelFlg02)
                            {
                                // Like the other idle blocks, this one does not test jcLevelFlg07
                                // or jBExitFlg01, so it runs every frame of this menu. The exit
                                // block below restores jBCueFlg and fadeInOutFlg afterwards.
                                jBCueFlg = false;
                                fadeInOutFlg = false;
                                jBArrowFlg01 = false;
                                if (fadeInOutTime == 255f)
                                {
                                    if (jBTime == 0 || fadeStringTime == 255f)
                                    {
                                        Arrow(gameTime);
                                    }
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        jcLevelFlg07 = true;
                                    }
                                    else if (jBTime == 0 || fadeStringTime == 255f)
                                    {
                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            jBExitFlg01 = true;
                                        }
                                    }
                                }
                            }
                            // After A, jBTime counts up to 200 ms, is clamped there and then
                            // clears fadeStringFlg. Example: at 16 ms per frame, the 13th frame
                            // reaches 208, which becomes 200. Arrow and B stay blocked until
                            // fadeStringTime reaches 255, because jBTime is no longer 0. The count
                            // stops once jBExitFlg01 is set.
                            if (jcLevelFlg07 && !jBExitFlg01)
                            {
                                jBTime += gameTime.ElapsedGameTime.Milliseconds;
                                if(jBTime >= 200)
                                {
                                    jBTime = 200;
                                    fadeStringFlg = false;
                                }
                            }
                            // Exit raises jBCueFlg and the fade flags. It also raises
                            // fadeStringFlg, undoing the clear made after the 200 ms wait.
                            if (jBExitFlg01)
                            {
                                jBCueFlg = true;
                                fadeInOutFlg = true;
                                fadeStringFlg = true;
                                if (fadeInOutTime == 0f)
                                {
                                    jBArrowFlg01 = true;
                                }
                            }
                        }
                    }
                    break;
            }

            // State.SeasideMapならばの前提処理
            if (this.gameState == State.SeasideMap || gameState == State.SyuruSyuru)
            {
                // This block runs in the same call in which the cue block switches gameState, and
                // in any call where gameState already holds one of those two values. Depending on
                // jBState, it clears the flags that were used so the menu starts fresh next time,
                // possibly moving to the next level and menu.
                changeJhonneyBFlg = false;
                // ゲームをやり直したならば
                if (this.gameState == State.SeasideMap)
                {
                    // Only the SeasideMap outcome resets the heading: angle becomes 270, and
                    // angleOld takes the same value cast to short.
                    this.angle = 270f;
                    angleOld = (short)this.angle;
                }
                // For FirstJB, jBState and totalLevel keep their values. Only the exit or panel
                // flags are cleared, checked in the order exit, jBLevelFlg03, jBLevelFlg04.
                if (jBState == FirstJB)
                {
                    if (jBExitFlg01)
                    {
                        // 最初のステートに変更
                        this.jBState = FirstJB;
                        jBExitFlg01 = false;
                    }
                    else if (jBLevelFlg03)
                    {
                        // If both panels were opened, both pairs of flags are cleared here, and at
                        // level 1 hellowJBFlg is set.
                        jBState = FirstJB;
                        jBLevelFlg03 = false;
                        jBLevelFlg05 = false;
                        if(jBLevelFlg04)
                        {
                            jBLevelFlg04 = false;
                            jBLevelFlg06 = false;
                            if (totalLevel == 1 && !hellowJBFlg)
                            {
                                hellowJBFlg = true;
                            }
                        }
                    }
                    else if (jBLevelFlg04)
                    {
                        this.jBState = FirstJB;
                        jBLevelFlg04 = false;
                        jBLevelFlg06 = false;
                        if(jBLevelFlg03)
                        {
                            jBLevelFlg03 = false;
                            jBLevelFlg05 = false;
                        }
                    }
                }
                else if (jBState == FirstCandy)
                {
                    // FirstCandy has three ways out, checked in order: plain exit, the
                    // jBLevelFlg08 close, and the axe path marked by jBAxFlg05. Only two level
                    // steps happen here: 2 to 3 after jcLevelFlg01, and 6 to 7 after jcLevelFlg04.
                    // Levels 3 to 5 keep their totalLevel.
                    if(jBExitFlg01)
                    {
                        // 最初のステートに変更
                        this.jBState = FirstCandy;
                        jBExitFlg01 = false;
                    }
                    else if(jBLevelFlg08)
                    {
                        jBLevelFlg08 = false;
                        // jcTime is zeroed so the 400 ms count of the jcLevelFlg04 step starts
                        // from 0 next time.
                        jcTime = 0;
                        if (jcLevelFlg01)
                        {
                            if (totalLevel == 2)
                            {
                                totalLevel = 3;
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bluzyState = Kukuku;
                                uhhoState = FirstUhho;
                                nyoroState = FirstNyoro;
                            }
                            jcLevelFlg01 = false;
                        }
                        if (jcLevelFlg02)
                        {
                            jcLevelFlg02 = false;
                        }
                        if (jBLevelFlg07)
                        {
                            jBLevelFlg07 = false;
                        }
                        if (jcLevelFlg03)
                        {
                            jcLevelFlg03 = false;
                        }
                        if (jcLevelFlg04)
                        {
                            jcLevelFlg04 = false;
                            // The 6 to 7 step also sets uhhoChangeString. Example: at level 6 with
                            // bmCandyFlg07 set, A in the first box sets jcLevelFlg03 and A again
                            // sets jcLevelFlg04. After 400 ms jcLevelFlg05 opens the follow-up,
                            // and B there sets jBLevelFlg08. This branch then moves totalLevel to
                            // 7.
                            if (totalLevel == 6)
                            {
                                totalLevel = 7;
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bluzyState = Kukuku;
                                uhhoState = FirstUhho;
                                uhhoChangeString = true;
                                nyoroState = FirstNyoro;
                            }
                        }
                        if (jcLevelFlg05)
                        {
                            jcLevelFlg05 = false;
                        }
                        // jBState moves to CandyMode01 only when totalLevel is now 7; every other
                        // level keeps the FirstCandy menu.
                        if(totalLevel == 7)
                        {
                            jBState = CandyMode01;
                        }
                        else
                        {
                            this.jBState = FirstCandy;
                        }
                    }
                    else if(jBAxFlg05)
                    {
                        // Axe path. All five jBAxFlg flags, jBAxTime and jcTime are cleared along
                        // with the choice flags, so the next visit begins with no axe flag set.
                        // Unlike the jBLevelFlg08 close, this path clears jcLevelFlg02,
                        // jcLevelFlg03 and jcLevelFlg05 without testing them.
                        this.jBState = FirstCandy;
                        jcLevelFlg02 = false;
                        jBAxFlg01 = false;
                        jBAxFlg02 = false;
                        jBAxFlg03 = false;
                        jBAxFlg04 = false;
                        jBAxFlg05 = false;
                        jcLevelFlg03 = false;
                        jcLevelFlg05 = false;
                        jBAxTime = 0;
                        jcTime = 0;
                        if(jBLevelFlg07)
                        {
                            jBLevelFlg07 = false;
                        }
                        if(jcLevelFlg01)
                        {
                            // On this path the 2 to 3 step also clears the seven hellow flags
                            // listed, which the jBLevelFlg08 close does not do.
                            if (totalLevel == 2)
                            {
                                totalLevel = 3;
                                hellowBananamamaFlg = false;
                                hellowBluzyFlg = false;
                                hellowEvilsFlg = false;
                                hellowJBFlg = false;
                                hellowJrFlg = false;
                                hellowSainanFlg = false;
                                hellowUhhoFlg = false;
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bluzyState = Kukuku;
                                uhhoState = FirstUhho;
                                nyoroState = FirstNyoro;
                            }
                            jcLevelFlg01 = false;
                        }
                        if (jcLevelFlg04)
                        {
                            jcLevelFlg04 = false;
                            if (totalLevel == 6)
                            {
                                totalLevel = 7;
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bluzyState = Kukuku;
                                uhhoState = FirstUhho;
                                uhhoChangeString = true;
                                nyoroState = FirstNyoro;
                            }
                        }
                        if (totalLevel == 7)
                        {
                            jBState = CandyMode01;
                        }
                        else
                        {
                            this.jBState = FirstCandy;
                        }
                    }
                }
                else if (jBState == CandyMode01)
                {
                    // CandyMode01 exits keep jBState as CandyMode01. The jBLevelFlg10 close and
                    // the axe path both zero jcTime and jBTime, then look up the level in the same
                    // table of steps: 8→9, 11→12, 16→17, 21→22, 26→27, 29→30, 31→32, 33→34 and
                    // 36→37.
                    if (jBExitFlg01)
                    {
                        // 最初のステートに変更
                        this.jBState = CandyMode01;
                        jBExitFlg01 = false;
                    }
                    else if (jBLevelFlg10)
                    {
                        jBLevelFlg10 = false;
                        jcTime = 0;
                        if(jBLevelFlg09)
                        {
                            jBLevelFlg09 = false;
                        }
                        if (jBTime > 0)
                        {
                            jBTime = 0;
                        }
                        // In this close the level only advances if jcLevelFlg06 is set, that is,
                        // if the hit-box panel was opened before B. Closing from the jBLevelFlg09
                        // side alone leaves totalLevel unchanged, as does any level not in the
                        // table.
                        if (totalLevel == 8 && jcLevelFlg06)
                        {
                            totalLevel = 9;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Wahaha;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                        }
                        else if (totalLevel == 11 && jcLevelFlg06)
                        {
                            totalLevel = 12;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Wahaha;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                        }
                        else if (totalLevel == 16 && jcLevelFlg06)
                        {
                            totalLevel = 17;
                            sainanState = EmptySainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            // The 16→17 step sets sainanState to EmptySainan and raises
                            // bmCandyFlg01; the 21→22 step clears bmCandyFlg01 again and raises
                            // dokkanFlg.
                            bmCandyFlg01 = true;
                            bluzyState = Kukuku;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                        }
                        else if (totalLevel == 21 && jcLevelFlg06)
                        {
                            totalLevel = 22;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = EndUhho;
                            nyoroState = FirstNyoro;
                            dokkanFlg = true;
                            if (bmCandyFlg01)
                            {
                                bmCandyFlg01 = false;
                            }
                        }
                        else if (totalLevel == 26 && jcLevelFlg06)
                        {
                            // Level 26 advances only if crossbowFlg01 was set by the level-26 box.
                            // Otherwise totalLevel stays 26 and jcLevelFlg06 is still cleared
                            // below, so the panel has to be opened again on a later visit.
                            if (crossbowFlg01)
                            {
                                totalLevel = 27;
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bluzyState = Wahaha;
                                uhhoState = EndUhho;
                                nyoroState = FirstNyoro;
                            }
                        }
                        else if (totalLevel == 29 && jcLevelFlg06)
                        {
                            totalLevel = 30;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = EndUhho;
                            nyoroState = Battle01;
                        }
                        else if (totalLevel == 31 && jcLevelFlg06)
                        {
                            totalLevel = 32;
                            sainanState = Yabaiyo;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = EndUhho;
                            nyoroState = Battle01;
                        }
                        else if (totalLevel == 33 && jcLevelFlg06)
                        {
                            totalLevel = 34;
                            sainanState = EmptySainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = Soul;
                            nyoroState = Battle01;
                        }
                        else if (totalLevel == 36 && jcLevelFlg06)
                        {
                            totalLevel = 37;
                            // The 36→37 step also sets jrState to SunGlasses and clears
                            // closeSrfuFlg.
                            jrState = SunGlasses;
                            closeSrfuFlg = false;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            jBState = CandyMode01;
                            uhhoState = Soul;
                            nyoroState = Battle01;
                        }
                        if (jcLevelFlg06)
                        {
                            jcLevelFlg06 = false;
                        }
                        // jBState is set to CandyMode01 after every close, so this menu stays in
                        // place for all the levels it covers.
                        this.jBState = CandyMode01;
                    }
                    else if (jBAxFlg05)
                    {
                        // Axe path for CandyMode01. In this menu jBAxFlg01 is set only inside the
                        // jcLevelFlg06 block, so this copy of the level table has no jcLevelFlg06
                        // test; otherwise its steps match the jBLevelFlg10 close. Neither path
                        // clears crossbowFlg01.
                        this.jBState = CandyMode01;
                        jcLevelFlg06 = false;
                        jBAxFlg01 = false;
                        jBAxFlg02 = false;
                        jBAxFlg03 = false;
                        jBAxFlg04 = false;
                        jBAxFlg05 = false;
                        jBAxTime = 0;
                        jcTime = 0;
                        if(jBLevelFlg09)
                        {
                            jBLevelFlg09 = false;
                        }
                        if (jBLevelFlg10)
                        {
                            jBLevelFlg10 = false;
                        }
                        if (jBTime > 0)
                        {
                            jBTime = 0;
                        }
                        if (totalLevel == 8)
                        {
                            totalLevel = 9;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Wahaha;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                        }
                        else if (totalLevel == 11)
                        {
                            totalLevel = 12;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Wahaha;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                        }
                        else if (totalLevel == 16)
                        {
                            totalLevel = 17;
                            sainanState = EmptySainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bmCandyFlg01 = true;
                            bluzyState = Kukuku;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                        }
                        else if (totalLevel == 21)
                        {
                            totalLevel = 22;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = EndUhho;
                            nyoroState = FirstNyoro;
                            dokkanFlg = true;
                            if(bmCandyFlg01)
                            {
                                bmCandyFlg01 = false;
                            }
                        }
                        else if (totalLevel == 26)
                        {
                            // As in the close above, level 26 moves on only when crossbowFlg01 is
                            // set; otherwise the level stays 26.
                            if (crossbowFlg01)
                            {
                                totalLevel = 27;
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bluzyState = Wahaha;
                                uhhoState = EndUhho;
                                nyoroState = FirstNyoro;
                            }
                        }
                        else if (totalLevel == 29)
                        {
                            totalLevel = 30;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = EndUhho;
                            nyoroState = Battle01;
                        }
                        else if (totalLevel == 31)
                        {
                            totalLevel = 32;
                            sainanState = Yabaiyo;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = EndUhho;
                            nyoroState = Battle01;
                        }
                        else if (totalLevel == 33)
                        {
                            totalLevel = 34;
                            sainanState = EmptySainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            uhhoState = Soul;
                            nyoroState = Battle01;
                        }
                        else if (totalLevel == 36)
                        {
                            totalLevel = 37;
                            jrState = SunGlasses;
                            closeSrfuFlg = false;
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            jBState = CandyMode01;
                            uhhoState = Soul;
                            nyoroState = Battle01;
                        }
                    }
                }
                else if (jBState == 3)
                {
                    // The level-40 exit clears jBExitFlg01, jcLevelFlg07 and jBTime, so the
                    // A-driven jBTime count restarts from 0 next time. No level change happens
                    // here.
                    if (jBExitFlg01)
                    {
                        // 最初のステートに変更
                        this.jBState = 3;
                        jBExitFlg01 = false;
                        if(jcLevelFlg07)
                        {
                            jcLevelFlg07 = false;
                        }
                        if (jBTime > 0)
                        {
                            jBTime = 0;
                        }
                    }
                }
            }
        }
    }
}
