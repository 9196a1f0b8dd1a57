/*
 * Runs one frame of a seaside event scene: it keeps the "SingBluse" cue playing, advances one of
 * three staged sequences picked by evilsState and gated by totalLevel, and returns to
 * State.SeasideMap after an exit. Each stage reads gamepad A and B, the shared millisecond counter
 * evilsTime01 and the fade values fadeInOutTime, fadeStringTime, fadeHelpTime and fadePleaseTime,
 * and waits for a fade value to reach 0 or 255 before moving on. A stage that ends sets
 * evilsCueFlg, so the audio fade-out at the top of later calls runs. When that fade reaches zero,
 * the closing block of the same call resets stage flags and may move totalLevel and evilsState on.
 */
#region Using Statements
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace EldeNex
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region 全シーン
        /// <summary>
        /// エビルスの更新処理
        /// </summary>
        void EvilsUpdate(GameTime gameTime)
        {
            // evilsCueFlg is read at the start of a call but written by the stages further down,
            // so a value set in one call takes effect in the next one.
            if (!evilsCueFlg)
            {
                // The cue is created and played only while cue01 is null, so it starts once per
                // visit instead of restarting every frame.
                if (cue01 == null)
                {
                    // サウンドキューの作成
                    cue01 = soundBank.GetCue("SingBluse");
                    cue01.Play();
                }
            }
            else if (evilsCueFlg)
            {
                // VolumeFadeOut is called on every call of the exit, and the scene only ends on
                // the call where volumeCue equals exactly 0.
                VolumeFadeOut(gameTime);
                if (volumeCue == 0)
                {
                    if (cue01 != null)
                    {
                        if (cue01.IsPlaying == true)
                        {
                            // The cue is stopped only if it is still playing, with AsAuthored so
                            // it ends the way it was authored.
                            cue01.Stop(AudioStopOptions.AsAuthored);
                        }
                    }
                    // The category volume is put back to 2.0 after the fade, and cue01 is cleared
                    // so the null check above builds a fresh cue on the next visit.
                    volumeCue = 2.0f;
                    audioCategory.SetVolume(volumeCue);
                    cue01 = null;
                    // The arrow is parked at (896, 616), the same spot the stage code pins it to.
                    arrowPosX = 896;
                    arrowPosY = 616;
                    // Switching gameState here means the reset block at the end of this method
                    // runs in this same call.
                    gameState = State.SeasideMap;
                }
            }
            // Each case first checks totalLevel. At any other level the case does nothing, but the
            // cue and exit handling above still runs.
            switch (evilsState)
            {
                // Runs at levels 1, 39 and 40 while evilsLevelFlg01 is false. Stages go idle, then
                // evilsLevelFlg02, evilsLevelFlg03, evilsLevelFlg04, the counter-at-700 stage and
                // evilsLevelFlg05, and only one stage of the else-if chain runs per call.
                case FirstEvils: //普通のビーチ
                    if (totalLevel == 1 || totalLevel == 39 || totalLevel == 40)
                    {
                        if (!evilsLevelFlg01)
                        {
                            // In the idle stage the music, fade and arrow flags are written false
                            // on every call until a button is taken. Buttons are read only once
                            // fadeInOutTime is exactly 255.
                            if (evilsLevelFlg02 == false)
                            {
                                evilsCueFlg = false;
                                fadeInOutFlg = false;
                                evilsArrowFlg01 = false;
                                if (fadeInOutTime == 255.0f)
                                {
                                    Arrow(gameTime);
                                    // Buttons are read as their current state, so a held button is
                                    // seen on each call. If both are held, A wins because it is
                                    // tested first.
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        evilsLevelFlg02 = true;
                                    }
                                    else if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        evilsExitFlg = true;
                                    }
                                }
                            }
                            // This block comes after the idle block, so its true values overwrite
                            // the false ones written just above in the same call. evilsCueFlg ends
                            // the call true and the next call starts the audio fade-out.
                            if (evilsExitFlg == true && evilsLevelFlg02 == false)
                            {
                                fadeInOutFlg = true;
                                evilsCueFlg = true;
                                if (fadeInOutTime == 0)
                                {
                                    evilsArrowFlg01 = true;
                                }
                            }
                            if (evilsLevelFlg02 == true && evilsLevelFlg03 == false)
                            {
                                evilsArrowFlg01 = true;
                                // With 16 ms frames the counter goes 288 → 304 and is clamped to
                                // 300, so the exact test for 300 below holds.
                                evilsTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (evilsTime01 >= 300)
                                {
                                    evilsTime01 = 300;
                                }
                                if (evilsTime01 == 300)
                                {
                                    fadeStringFlg = false;
                                    // A only counts after the string fade has fully reached 255.
                                    if (fadeStringTime == 255.0f)
                                    {
                                        flashFlg = false;
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            evilsLevelFlg03 = true;
                                        }
                                    }
                                }
                                // The arrow is pinned to (896, 616) on every call of this stage.
                                arrowPosX = 896;
                                arrowPosY = 616;
                            }
                            else if (evilsLevelFlg03 == true && evilsLevelFlg04 == false)
                            {
                                // The counter starts this stage at 300 and only grows on calls
                                // where fadeStringTime is 0. The 200 ms up to 500 therefore start
                                // only after the string has faded out, and the stage then waits
                                // for the fade back to 255 and A, as before.
                                fadeStringFlg = true;
                                flashFlg = true;
                                if (fadeStringTime == 0)
                                {
                                    evilsTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                }
                                if (evilsTime01 >= 500)
                                {
                                    evilsTime01 = 500;
                                }
                                if (evilsTime01 == 500)
                                {
                                    fadeStringFlg = false;
                                    if (fadeStringTime == 255.0f)
                                    {
                                        flashFlg = false;
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            evilsLevelFlg04 = true;
                                        }
                                    }
                                }
                            }
                            else if (evilsLevelFlg04 == true && evilsTime01 < 700)
                            {
                                // This stage runs while evilsLevelFlg04 is set and the counter is
                                // below 700. It again counts only while fadeStringTime is 0, takes
                                // 200 ms from 500, and clamps at 700, which ends the stage and
                                // clears evilsArrowFlg01.
                                fadeStringFlg = true;
                                flashFlg = true;
                                if (fadeStringTime == 0)
                                {
                                    evilsTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (evilsTime01 >= 700)
                                    {
                                        evilsTime01 = 700;
                                        evilsArrowFlg01 = false;
                                    }
                                }
                            }
                            else if (evilsTime01 == 700 && evilsLevelFlg05 == false)
                            {
                                // At 700 the arrow is driven only while the help fade rests at 0
                                // or 255. A sets fadeHelpFlg false, and B, accepted only while the
                                // help fade is at rest, finishes the sequence.
                                if (fadeHelpTime == 0 || fadeHelpTime == 255.0f)
                                {
                                    Arrow(gameTime);
                                }
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    fadeHelpFlg = false;
                                }
                                else if (gamePadState.Buttons.B == ButtonState.Pressed
                                    && (fadeHelpTime == 0 || fadeHelpTime == 255.0f))
                                {
                                    evilsLevelFlg05 = true;
                                }
                            }
                            else if (evilsLevelFlg05 == true)
                            {
                                // The closing stage fades the screen and help out and starts the
                                // music fade. It records the outcome in hellowEvilsFlg at level 1
                                // or winEvilsFlg at level 39, and in neither at level 40.
                                fadeHelpFlg = true;
                                fadeInOutFlg = true;
                                evilsCueFlg = true;
                                if (fadeInOutTime == 0)
                                {
                                    evilsArrowFlg01 = true;
                                }
                                if (totalLevel == 1 && hellowEvilsFlg == false)
                                {
                                    hellowEvilsFlg = true;
                                }
                                if (totalLevel == 39 && winEvilsFlg == false)
                                {
                                    winEvilsFlg = true;
                                }
                            }
                        }

                    }
                    break;
                case RunAndSave: //クブッタが出るビーチ
                    // Runs at levels up to 27, at 29 through 38 and at 40, leaving out 28, 39 and
                    // levels above 40. Stages go idle, then evilsLevelFlg06, then evilsLevelFlg07.
                    if (totalLevel <= 27 || totalLevel == 29
                        || totalLevel == 30 || totalLevel == 31 || totalLevel == 32 || totalLevel == 33
                        || totalLevel == 34 || totalLevel == 35 || totalLevel == 36 || totalLevel == 37
                        || totalLevel == 38 || totalLevel == 40)
                    {
                        // The idle stage needs both evilsLevelFlg01 and evilsLevelFlg06 false. A
                        // starts the sequence and B asks to leave.
                        if (evilsLevelFlg01 == false && evilsLevelFlg06 == false)
                        {
                            evilsCueFlg = false;
                            fadeInOutFlg = false;
                            evilsArrowFlg01 = false;
                            if (fadeInOutTime == 255.0f)
                            {
                                Arrow(gameTime);
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    evilsLevelFlg06 = true;
                                }
                                else if (gamePadState.Buttons.B == ButtonState.Pressed)
                                {
                                    evilsExitFlg = true;
                                }
                            }
                        }
                        // The exit is the head of this else-if chain, so while evilsExitFlg is
                        // set, neither later stage runs. Placed after the idle block, it overrides
                        // the false values written there in the same call.
                        if (evilsExitFlg == true)
                        {
                            fadeInOutFlg = true;
                            evilsCueFlg = true;
                            if (fadeInOutTime == 0)
                            {
                                evilsArrowFlg01 = true;
                            }
                        }
                        else if (evilsLevelFlg06 == true && evilsLevelFlg07 == false)
                        {
                            // The counter climbs to 300 and is clamped there, and then the help
                            // fade-in is started. Here B, not A, confirms once fadeHelpTime is
                            // 255.
                            evilsTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            if (evilsTime01 >= 300)
                            {
                                evilsTime01 = 300;
                                fadeHelpFlg = false;
                                if (fadeHelpTime == 255.0f)
                                {
                                    Arrow(gameTime);
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        evilsLevelFlg07 = true;
                                    }
                                }
                            }
                        }
                        else if (evilsLevelFlg07 == true)
                        {
                            // This closes like the FirstEvils sequence, and at level 23 it also
                            // sets dieUhhoEvilsFlg once.
                            fadeHelpFlg = true;
                            fadeInOutFlg = true;
                            evilsCueFlg = true;
                            if (fadeInOutTime == 0)
                            {
                                evilsArrowFlg01 = true;
                            }
                            if (totalLevel == 23 && dieUhhoEvilsFlg == false)
                            {
                                dieUhhoEvilsFlg = true;
                            }
                        }
                    }
                    break;
                case Pero:
                    // Runs only at level 28 while evilsLevelFlg01 is false. The chain goes
                    // evilsLevelFlg09, evilsLevelFlg10, peroFlg02 to peroFlg05, then
                    // evilsLevelFlg11, and B in the evilsLevelFlg10 stage can jump straight to
                    // evilsLevelFlg11.
                    if (totalLevel == 28 && evilsLevelFlg01 == false)
                    {
                        // The idle stage needs both evilsLevelFlg08 and evilsLevelFlg09 clear.
                        // evilsLevelFlg08 is set in the peroFlg04 stage and cleared only by the
                        // reset at the end.
                        if (!evilsLevelFlg08 && !evilsLevelFlg09)
                        {
                            evilsCueFlg = false;
                            fadeInOutFlg = false;
                            evilsArrowFlg01 = false;
                            if (fadeInOutTime == 255.0f)
                            {
                                Arrow(gameTime);
                                // B is tested before A here, so B wins if both are held.
                                if (gamePadState.Buttons.B == ButtonState.Pressed)
                                {
                                    evilsExitFlg = true;
                                }
                                else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    evilsLevelFlg09 = true;
                                }
                            }
                        }
                        if (evilsExitFlg == true)
                        {
                            evilsCueFlg = true;
                            fadeInOutFlg = true;
                            if (fadeInOutTime == 0)
                            {
                                evilsArrowFlg01 = true;
                            }
                        }
                        else if (evilsLevelFlg09 == true && evilsLevelFlg10 == false)
                        {
                            // This mirrors the FirstEvils evilsLevelFlg02 stage: the arrow is
                            // pinned, the counter is clamped at 300, and A is taken after the
                            // string fade reaches 255.
                            evilsArrowFlg01 = true;
                            arrowPosX = 896;
                            arrowPosY = 616;
                            evilsTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            if (evilsTime01 >= 300)
                            {
                                evilsTime01 = 300;
                                fadeStringFlg = false;
                                if (fadeStringTime == 255.0f)
                                {
                                    flashFlg = false;
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        evilsLevelFlg10 = true;
                                    }
                                }
                            }
                        }
                        else if (evilsLevelFlg10 == true && evilsLevelFlg11 == false && peroFlg02 == false)
                        {
                            fadeStringFlg = true;
                            flashFlg = true;
                            if (fadeStringTime == 0)
                            {
                                // The counter continues from 300 only while fadeStringTime is 0,
                                // up to 600. The help text then fades in, and at 255 peroFlg01 is
                                // set and the arrow is freed.
                                evilsTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (evilsTime01 >= 600)
                                {
                                    evilsTime01 = 600;
                                    fadeHelpFlg = false;
                                    if (fadeHelpTime == 255.0f)
                                    {
                                        peroFlg01 = true;
                                        evilsArrowFlg01 = false;
                                        Arrow(gameTime);
                                        // B leaves by the short route. A counts only when the
                                        // arrow is strictly inside 680–720 by 290–330 and
                                        // evilsTongueTime is in (40100, 41400]. For example, an
                                        // arrow at (700, 310) with a time of 41000 sets peroFlg02,
                                        // while x = 680 or a time of 41401 is ignored.
                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            evilsLevelFlg11 = true;
                                        }
                                        else if (680 < arrowPosX && arrowPosX < 720 && 290 < arrowPosY && arrowPosY < 330
                                            && 40100 < evilsTongueTime && evilsTongueTime <= 41400)
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                peroFlg02 = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else if (peroFlg02 == true && peroFlg03 == false)
                        {
                            // With peroFlg02 set, the arrow moves freely until B is pressed.
                            Arrow(gameTime);
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                peroFlg03 = true;
                            }
                        }
                        else if (peroFlg03 == true && peroFlg04 == false)
                        {
                            // The screen and help fade out. At 0 the please text fades in, and at
                            // 255 the counter is zeroed on each call, so the 1200 ms wait later
                            // counts from zero.
                            fadeInOutFlg = true;
                            fadeHelpFlg = true;
                            if (fadeInOutTime == 0)
                            {
                                evilsArrowFlg01 = true;
                                fadePleaseFlg = false;
                                if (fadePleaseTime == 255.0f)
                                {
                                    flashFlg = false;
                                    evilsTime01 = 0;
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        peroFlg04 = true;
                                    }
                                }
                            }
                        }
                        else if (peroFlg04 == true && peroFlg05 == false)
                        {
                            // The please text fades out. Once it reaches 0 the screen fades back
                            // in, and A is accepted at 255.
                            evilsLevelFlg08 = true;
                            fadePleaseFlg = true;
                            flashFlg = true;
                            if (fadePleaseTime == 0)
                            {
                                fadeInOutFlg = false;
                                if (fadeInOutTime == 255.0f)
                                {
                                    flashFlg = false;
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        peroFlg05 = true;
                                    }
                                }
                            }
                        }
                        else if (peroFlg05 == true && evilsLevelFlg11 == false)
                        {
                            flashFlg = true;
                            // The counter runs from 0 to 1200 ms and is clamped there. Then the
                            // arrow is freed and B ends the sequence.
                            evilsTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            if (evilsTime01 >= 1200)
                            {
                                evilsTime01 = 1200;
                                evilsArrowFlg01 = false;
                                Arrow(gameTime);
                                if (gamePadState.Buttons.B == ButtonState.Pressed)
                                {
                                    evilsLevelFlg11 = true;
                                }
                            }

                        }
                        else if (evilsLevelFlg11 == true)
                        {
                            // This is the shared Pero ending: screen and music fade out, and
                            // fadeHelpFlg is forced true if it was still false.
                            fadeInOutFlg = true;
                            evilsCueFlg = true;
                            if (fadeHelpFlg == false)
                            {
                                fadeHelpFlg = true;
                            }
                            if (fadeInOutTime == 0)
                            {
                                evilsArrowFlg01 = true;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            // This runs on any call that finds gameState at SeasideMap, including the call in
            // which the top of this method switched it. The angle values, changeEvilsFlg and the
            // counter are cleared whatever the state.
            if (gameState == State.SeasideMap)
            {
                angle = 0.0f;
                angleOld = 0;
                changeEvilsFlg = false;
                evilsTime01 = 0;
                if (evilsState == FirstEvils)
                {
                    // An exit can only start from the idle stage, so the FirstEvils stage flags
                    // are still false, and clearing evilsExitFlg makes the next visit start at
                    // idle again.
                    if (evilsExitFlg == true)
                    {
                        evilsState = FirstEvils;
                        evilsExitFlg = false;
                    }
                    else
                    {
                        // On completion the stage flags and counters are cleared. Level 1 or 40
                        // moves on to RunAndSave, level 39 replays FirstEvils, and any other level
                        // leaves evilsState as it is.
                        evilsTongueTime = 0;
                        evilsTime01 = 0;
                        evilsLevelFlg02 = false;
                        evilsLevelFlg03 = false;
                        evilsLevelFlg04 = false;
                        evilsLevelFlg05 = false;
                        if (totalLevel == 1 || totalLevel == 40)
                        {
                            evilsState = RunAndSave;
                        }
                        else if (totalLevel == 39)
                        {
                            evilsState = FirstEvils;
                        }
                    }
                }
                else if (evilsState == RunAndSave)
                {
                    // Progress happens only after a completed run, never after an exit. Level 20
                    // becomes 21 with uhhoState FirstUhho and bmCandyFlg01 set, and level 24
                    // becomes 25 with uhhoState EndUhho.
                    if (evilsLevelFlg07 == true)
                    {
                        if (totalLevel == 20)
                        {
                            totalLevel = 21;
                            sainanState = BandageSainan;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            jBState = CandyMode01;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                            if (bmCandyFlg01 == false)
                            {
                                bmCandyFlg01 = true;
                            }
                        }
                        else if (totalLevel == 24)
                        {
                            totalLevel = 25;
                            sainanState = BandageSainan;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            jBState = CandyMode01;
                            uhhoState = EndUhho;
                            nyoroState = FirstNyoro;
                        }
                    }
                    // Exit and completion both clear the stage flags, the tongue time and the exit
                    // flag, and the state stays RunAndSave.
                    evilsLevelFlg06 = false;
                    evilsLevelFlg07 = false;
                    evilsTongueTime = 0;
                    evilsState = RunAndSave;
                    evilsExitFlg = false;
                    // runsaveCountFlg flips on every call that reaches here: false becomes true on
                    // one return and goes back to false on the next.
                    if (runsaveCountFlg == false)
                    {
                        runsaveCountFlg = true;
                    }
                    else
                    {
                        runsaveCountFlg = false;
                    }
                }
                else if (evilsState == Pero)
                {
                    // After an exit the state stays Pero and the idle stage replays on the next
                    // visit.
                    if (evilsExitFlg == true)
                    {
                        evilsState = Pero;
                        evilsExitFlg = false;
                        if (evilsTime01 > 0)
                        {
                            evilsTime01 = 0;
                        }
                    }
                    else if (evilsLevelFlg11 == true)
                    {
                        // Every Pero stage flag is cleared. Only if peroFlg05 was set, meaning the
                        // full A route through the target window, does the state move to
                        // RunAndSave and level 28 become 29. Leaving by B keeps Pero at level 28.
                        evilsLevelFlg09 = false;
                        evilsLevelFlg10 = false;
                        evilsLevelFlg11 = false;
                        evilsTime01 = 0;
                        evilsTongueTime = 0;
                        if (evilsLevelFlg08 == true)
                        {
                            evilsLevelFlg08 = false;
                        }
                        if (peroFlg01 == true)
                        {
                            peroFlg01 = false;
                        }
                        if (peroFlg02 == true)
                        {
                            peroFlg02 = false;
                        }
                        if (peroFlg03 == true)
                        {
                            peroFlg03 = false;
                        }
                        if (peroFlg04 == true)
                        {
                            peroFlg04 = false;
                        }
                        if (peroFlg05 == true)
                        {
                            peroFlg05 = false;
                            evilsState = RunAndSave;
                            if (totalLevel == 28)
                            {
                                totalLevel = 29;
                                sainanState = BandageSainan;
                                bmState = Haa;
                                bluzyState = Kukuku;
                                jBState = CandyMode01;
                                uhhoState = EndUhho;
                                nyoroState = FirstNyoro;
                            }
                        }
                        else
                        {
                            evilsState = Pero;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
