/*
 * Runs the underground first-person maze. Each frame, UndergroundUpdate plays or fades the
 * background cue, turns the player and steps them on an integer grid, and raises one of several
 * level flags when D-pad Up is pressed at marked cells. It then rebuilds viewMatrix03 from
 * position, angle and lookingDownTime. UndergroundDraw shows that view with on-screen button
 * hints. The two methods share only Game1 fields: level flags raised by UndergroundUpdate keep
 * ugCueFlg set, which fades the cue and, once volumeCue reaches zero, picks gameState from those
 * same flags. The flags are cleared only in the gameState blocks at the end, so the order of
 * regions matters.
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
        #region 地下UpdateとDraw

        /// <summary>
        /// The regions run in a fixed order each frame. The cue section first reads level flags
        /// raised on earlier frames. Movement and input then update position and angle. The
        /// dispatch re-raises transition setup for any set flag, the gameState blocks clear flags
        /// after a switch, and the view matrix is built last from the final position and angle.
        /// </summary>
        void UndergroundUpdate(GameTime gameTime)
        {
            #region CueのPlayとStop

            // While no transition is pending, the cue is started once. The null check stops it
            // being restarted every frame, and setting cue02 to null after a fade lets it start
            // afresh on the next entry.
            if (ugCueFlg == false)
            {
                if (cue02 == null)
                {
                    // cue02 keeps the fetched cue so the fade-out branch can stop it later.
                    cue02 = soundBank.GetCue("Ima");
                    cue02.Play();
                }
            }
            else if (ugCueFlg == true)
            {
                // ugCueFlg is set by the flag dispatch on an earlier frame. VolumeFadeOut is
                // called every frame while it stays set, and the rest of this branch waits until
                // volumeCue compares equal to zero.
                VolumeFadeOut(gameTime);

                if (volumeCue == 0)
                {
                    // Stop is attempted only on a cue that exists and is still playing.
                    if (cue02 != null && cue02.IsPlaying == true)
                    {
                        cue02.Stop(AudioStopOptions.AsAuthored);
                    }

                    // volumeCue is set back to 2 and pushed to audioCategory, so the next cue
                    // played through that category starts at 2 rather than at the faded value.
                    volumeCue = 2;

                    audioCategory.SetVolume(volumeCue);

                    cue02 = null;

                    // The destination comes from whichever level flags are still set. Flags 01,
                    // 02, 04, 05, 07 and 08 lead to Hermit, 03 and 06 to Friend, and
                    // cloudChangeFlg to Cloud. Hermit is tested first, so it wins if flags from
                    // both groups are set.
                    if (ugLevelFlg01 == true || ugLevelFlg02 == true || ugLevelFlg04 == true ||
                        ugLevelFlg05 == true || ugLevelFlg07 == true || ugLevelFlg08 == true)
                    {
                        gameState = State.Hermit;
                    }
                    else if (ugLevelFlg03 == true || ugLevelFlg06 == true)
                    {
                        gameState = State.Friend;
                    }
                    else if (cloudChangeFlg == true)
                    {
                        gameState = State.Cloud;
                    }
                }
            }
            #endregion
            #region movement
            // Turning, walking, falling and looking down are handled only on levels 43 and 45; the
            // flag checks after this block run on every level.
            if (totalLevel == 43 || totalLevel == 45)
            {
                // These are cleared every frame on these levels, but the dispatch further down
                // sets them again for as long as a level flag stays raised. So the cue section at
                // the top of the next frame still sees ugCueFlg as true once a transition has
                // begun.
                ugCueFlg = false;
                fadeInOutFlg = false;

                // Turns are refused while angleFlg is set (during a step or a pending transition)
                // and once the player has dropped below height 1.5.
                if (angleFlg == false && position.Y >= 1.5)
                {
                    // A left press is accepted only while no right turn is animating. The target
                    // angleOld moves by 90 only when angle rests exactly on a quarter turn, so
                    // holding the button through an animation does not stack extra turns.
                    if (gamePadState.DPad.Left == ButtonState.Pressed &&
                        angleRightFlg == false)
                    {
                        angleLeftFlg = true;

                        if (angle == 0 || angle == 90 || angle == 180 || angle == 270)
                        {
                            angleOld += 90;
                        }
                    }

                    if (angleLeftFlg == true)
                    {
                        // Turn speed is 0.075 degrees per millisecond, so a quarter turn takes
                        // 1200 ms; on a 16 ms frame angle grows by 1.2.
                        angle += gameTime.ElapsedGameTime.Milliseconds * 0.075f;

                        // Clamping to angleOld makes angle land exactly on a multiple of 90, which
                        // the exact equality tests on angle throughout this method rely on.
                        if (angle >= angleOld)
                        {
                            angle = angleOld;
                            angleLeftFlg = false;
                        }

                        // Both values shift together so their difference is kept. Example: turning
                        // from 270 toward 360, angle is clamped to 360 and then both become 0.
                        if (angle >= 360)
                        {
                            angle -= 360;
                            angleOld -= 360;
                        }
                    }

                    // A right press lowers the target by 90 under the same rules and is ignored
                    // while a left turn is animating.
                    if (gamePadState.DPad.Right == ButtonState.Pressed &&
                        angleLeftFlg == false)
                    {
                        angleRightFlg = true;

                        if (angle == 0 || angle == 90 || angle == 180 || angle == 270)
                        {
                            angleOld -= 90;
                        }
                    }

                    if (angleRightFlg == true)
                    {
                        angle -= gameTime.ElapsedGameTime.Milliseconds * 0.075f;

                        if (angle <= angleOld)
                        {
                            angle = angleOld;
                            angleRightFlg = false;
                        }

                        // Wrapping below zero shifts both values by 360. Example: from 0 the
                        // target becomes -90; after a 16 ms frame angle is -1.2, so angle becomes
                        // 358.8 and angleOld 270, and the turn carries on down to 270.
                        if (angle < 0)
                        {
                            angle += 360;
                            angleOld += 360;
                        }
                    }
                }

                // At angle 0 the view matrix looks along +Z (sin 0 = 0, cos 0 = 1), so steps here
                // move position.Z forward by one.
                if (angle == 0)
                {
                    if (position.X == -4 || position.X == -3 || position.X == -2 ||
                        position.X == -1 || position.X == 0 || position.X == 1 ||
                        position.X == 2 || position.X == 3 || position.X == 4)
                    {
                        // An Up press starts a step attempt: angleFlg blocks turning, warkFlg
                        // animates the walk and fallFlg arms a possible drop. If warkOldZ is not
                        // advanced below, it still equals position.Z from the last clamp, so the
                        // walk clamps at once and ends in the same frame.
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            angleFlg = true;
                            warkFlg = true;
                            fallFlg = true;

                            // Only these X and Z combinations allow a +Z step; from any other cell
                            // the target stays put.
                            if (position.X == -4 || position.X == -3 || position.X == -1 ||
                                position.X == 1 || position.X == 3 || position.X == 4)
                            {
                                if (position.Z == -3)
                                {
                                    warkOldZ++;
                                }
                            }
                            else if (position.X == -2 || position.X == 2)
                            {
                                if (position.Z == -3 || position.Z == 0 || position.Z == 1)
                                {
                                    warkOldZ++;
                                }
                            }
                            else if (position.X == 0)
                            {
                                if (position.Z == -2 || position.Z == -1 || position.Z == 2 ||
                                    position.Z == 3)
                                {
                                    warkOldZ++;
                                }
                            }

                            // The floor target drops one level only when the player is already on
                            // it at height 4.5, 3.5, 2.5 or 1.5, so falls stop at 0.5. It is
                            // lowered on the press itself, even when the step is refused; the drop
                            // then happens only inside the mid-step window below.
                            if (position.Y == fallOldY && (position.Y == 4.5f || position.Y == 3.5f || position.Y == 2.5f || position.Y == 1.5f))
                            {
                                fallOldY--;
                            }
                        }

                        if (warkFlg == true)
                        {
                            // Walk speed is 0.0005 units per millisecond, so one cell takes 2000
                            // ms. The clamp leaves position.Z an exact integer for the equality
                            // tests.
                            position.Z += gameTime.ElapsedGameTime.Milliseconds * 0.0005f;

                            if (position.Z >= warkOldZ)
                            {
                                position.Z = warkOldZ;
                                warkFlg = false;
                                angleFlg = false;
                            }
                        }

                        // The drop runs only while Z is between 0.75 and 0.25 short of the target.
                        // The walk covers that 0.5-unit stretch in 1000 ms, and falling at 0.001
                        // units per millisecond covers exactly one unit in that time. If fallOldY
                        // was not lowered, Y already equals it and the fall ends on its first
                        // frame.
                        if (fallFlg == true && position.Z >= warkOldZ - 0.75f && position.Z <= warkOldZ - 0.25f)
                        {
                            position.Y -= gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                            if (position.Y <= fallOldY)
                            {
                                position.Y = fallOldY;
                                fallFlg = false;
                            }
                        }
                    }

                    // ugUpStringFlg marks the cells where UndergroundDraw shows the D-pad up
                    // prompt while facing 0; it is recomputed from the exact position every frame.
                    if (position.Z == -4 && (position.X == -4 || position.X == -2 ||
                        position.X == 0 || position.X == 2 || position.X == 4) || (position.Z == -3 &&
                        (position.X == -4 || position.X == -3 || position.X == -2 || position.X == -1 ||
                        position.X == 0 || position.X == 1 || position.X == 2 || position.X == 3 ||
                        position.X == 4) || (position.Z == -2 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == -1 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == 0 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == 1 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == 2 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == 3 && position.X == 0 || position.Z == 4 && position.X == 0))))))))
                    {
                        ugUpStringFlg = true;
                    }
                    else
                    {
                        ugUpStringFlg = false;
                    }
                }
                else if (angle == 180)
                {
                    // Facing 180 mirrors the 0 case: the view looks along -Z, so warkOldZ is
                    // decreased and the clamp and drop window are measured from above the target.
                    if (position.X == -4 || position.X == -3 || position.X == -2 ||
                        position.X == -1 || position.X == 0 || position.X == 1 ||
                        position.X == 2 || position.X == 3 || position.X == 4)
                    {
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            angleFlg = true;
                            warkFlg = true;
                            fallFlg = true;

                            if (position.X == -4 || position.X == -3 || position.X == -1 ||
                                position.X == 1 || position.X == 3 || position.X == 4)
                            {
                                if (position.Z == -3)
                                {
                                    warkOldZ--;
                                }
                            }
                            else if (position.X == -2 || position.X == 2)
                            {
                                if (position.Z == -3 || position.Z == -1 || position.Z == 0)
                                {
                                    warkOldZ--;
                                }
                            }
                            else if (position.X == 0)
                            {
                                if (position.Z == -3 || position.Z == -2 || position.Z == 1 ||
                                    position.Z == 2 || position.Z == 4)
                                {
                                    warkOldZ--;
                                }
                            }

                            if (position.Y == fallOldY && (position.Y == 4.5f || position.Y == 3.5f || position.Y == 2.5f || position.Y == 1.5f))
                            {
                                fallOldY--;
                            }
                        }

                        if (warkFlg == true)
                        {
                            position.Z -= gameTime.ElapsedGameTime.Milliseconds * 0.0005f;

                            if (position.Z <= warkOldZ)
                            {
                                position.Z = warkOldZ;
                                warkFlg = false;
                                angleFlg = false;
                            }
                        }

                        // The drop window is mirrored here. Example: stepping from Z 1 toward 0,
                        // the drop runs while Z goes from 0.75 down to 0.25.
                        if (fallFlg == true && position.Z <= warkOldZ + 0.75f && position.Z >= warkOldZ + 0.25f)
                        {
                            position.Y -= gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                            if (position.Y <= fallOldY)
                            {
                                position.Y = fallOldY;
                                fallFlg = false;
                            }
                        }
                    }

                    if (position.Z == -4 && (position.X == -4 || position.X == -2 ||
                        position.X == 0 || position.X == 2 || position.X == 4) || (position.Z == -3 &&
                        (position.X == -4 || position.X == -3 || position.X == -2 || position.X == -1 ||
                        position.X == 0 || position.X == 1 || position.X == 2 || position.X == 3 ||
                        position.X == 4) || (position.Z == -2 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == -1 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == 0 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == 1 && (position.X == -2 || position.X == 0 ||
                        position.X == 2) || (position.Z == 2 && (position.X == -2 || position.X == 0 ||
                        position.X == 2))))))))
                    {
                        ugUpStringFlg = true;
                    }
                    else
                    {
                        ugUpStringFlg = false;
                    }
                }
                else if (angle == 90)
                {
                    // Facing 90 looks along +X (sin 90 = 1), so steps change X, and they are tried
                    // only from rows Z -4, -3, -2, 0 and 2.
                    if(position.Z == -4 || position.Z == -3 || position.Z == -2 ||
                        position.Z == 0 || position.Z == 2)
                    {
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            angleFlg = true;
                            warkFlg = true;
                            fallFlg = true;

                            if (position.Z == -4 || position.Z == -3)
                            {
                                if (position.X == -3 || position.X == -1 || position.X == 1 ||
                                    position.X == 3)
                                {
                                    warkOldX++;
                                }
                            }
                            else if (position.Z == -2)
                            {
                                if (position.X == -3 || position.X == 0 || position.X == 1 ||
                                    position.X == 3)
                                {
                                    warkOldX++;
                                }
                            }
                            else if (position.Z == 0)
                            {
                                if (position.X == -2 || position.X == -1 || position.X == 2 ||
                                    position.X == 3)
                                {
                                    warkOldX++;
                                }
                            }
                            else if (position.Z == 2)
                            {
                                if (position.X == 0 || position.X == 1)
                                {
                                    warkOldX++;
                                }
                            }

                            // On the X axis the floor target is lowered only from heights 4.5 and
                            // 3.5.
                            if (position.Y == fallOldY && (position.Y == 4.5f || position.Y == 3.5f))
                            {
                                fallOldY--;
                            }
                        }

                        if (warkFlg == true)
                        {
                            position.X += gameTime.ElapsedGameTime.Milliseconds * 0.0005f;

                            if (position.X >= warkOldX)
                            {
                                position.X = warkOldX;
                                warkFlg = false;
                                angleFlg = false;
                            }
                        }

                        // Same timing as the Z case: the 0.5-unit window takes 1000 ms at walk
                        // speed, enough for a one-unit drop.
                        if (fallFlg == true && position.X >= warkOldX - 0.75f && position.X <= warkOldX - 0.25f)
                        {
                            position.Y -= gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                            if (position.Y <= fallOldY)
                            {
                                position.Y = fallOldY;
                                fallFlg = false;
                            }
                        }
                    }

                    // The prompt cells for facing 90 differ from the Z-facing lists, so each
                    // facing keeps its own table.
                    if (position.Z == -4 && (position.X == -4 || position.X == -3 || position.X == -2 ||
                        position.X == -1 || position.X == 0 || position.X == 1 || position.X == 2 ||
                        position.X == 3 || position.X == 4) || (position.Z == -3 && (position.X == -3 ||
                        position.X == -1 || position.X == 1 || position.X == 3) || (position.Z == -2 &&
                        (position.X == -3 || position.X == -2 || position.X == -1 || position.X == 0 ||
                        position.X == 1 || position.X == 2 || position.X == 3 || position.X == 4) ||
                        (position.Z == 0 && (position.X == -3 || position.X == -2 || position.X == -1 ||
                        position.X == 0 || position.X == 1 || position.X == 2 || position.X == 3 || position.X == 4) || position.Z == 2 && 
                        (position.X == -2 || position.X == -1 || position.X == 0 || position.X == 1 || position.X == 2)))))
                    {
                        ugUpStringFlg = true;
                    }
                    else
                    {
                        ugUpStringFlg = false;
                    }
                }
                else if (angle == 270)
                {
                    // Facing 270 looks along -X and mirrors the 90 case, with warkOldX decreased
                    // and the drop window measured from above the target.
                    if (position.Z == -4 || position.Z == -3 || position.Z == -2 ||
                        position.Z == 0 || position.Z == 2)
                    {
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            angleFlg = true;
                            warkFlg = true;
                            fallFlg = true;

                            if (position.Z == -4 || position.Z == -3)
                            {
                                if (position.X == -3 || position.X == -1 || position.X == 1 ||
                                    position.X == 3)
                                {
                                    warkOldX--;
                                }
                            }
                            else if (position.Z == -2)
                            {
                                if (position.X == -3 || position.X == -1 || position.X == 0 ||
                                    position.X == 3)
                                {
                                    warkOldX--;
                                }
                            }
                            else if (position.Z == 0)
                            {
                                if (position.X == -3 || position.X == -2 || position.X == 1 ||
                                    position.X == 2)
                                {
                                    warkOldX--;
                                }
                            }
                            else if (position.Z == 2)
                            {
                                if (position.X == -1 || position.X == 0)
                                {
                                    warkOldX--;
                                }
                            }

                            if (position.Y == fallOldY && (position.Y == 4.5f || position.Y == 3.5f))
                            {
                                fallOldY--;
                            }
                        }

                        if (warkFlg == true)
                        {
                            position.X -= gameTime.ElapsedGameTime.Milliseconds * 0.0005f;

                            if (position.X <= warkOldX)
                            {
                                position.X = warkOldX;
                                warkFlg = false;
                                angleFlg = false;
                            }
                        }

                        if (fallFlg == true && position.X <= warkOldX + 0.75f && position.X >= warkOldX + 0.25f)
                        {
                            position.Y -= gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                            if (position.Y <= fallOldY)
                            {
                                position.Y = fallOldY;
                                fallFlg = false;
                            }
                        }
                    }

                    if (position.Z == -4 && (position.X == -4 || position.X == -3 || position.X == -2 ||
                        position.X == -1 || position.X == 0 || position.X == 1 || position.X == 2 ||
                        position.X == 3 || position.X == 4) || (position.Z == -3 && (position.X == -3 ||
                        position.X == -1 || position.X == 1 || position.X == 3) || (position.Z == -2 &&
                        (position.X == -4 || position.X == -3 || position.X == -2 || position.X == -1 ||
                        position.X == 0 || position.X == 1 || position.X == 2 || position.X == 3) ||
                        (position.Z == 0 && (position.X == -4 || position.X == -3 || position.X == -2 ||
                        position.X == -1 || position.X == 0 || position.X == 1 || position.X == 2 || position.X == 3) || position.Z == 2 &&
                        (position.X == -2 || position.X == -1 || position.X == 0 || position.X == 1 || position.X == 2)))))
                    {
                        ugUpStringFlg = true;
                    }
                    else
                    {
                        ugUpStringFlg = false;
                    }
                }

                // Holding A tilts the view down. lookingDownTime is the vertical part of the look
                // direction; it falls at 0.001 per millisecond to -0.8, reached after 800 ms, and
                // rises back to 0 at the same rate when A is released. flashFlg follows the
                // button, so UndergroundDraw skips FlashString while A is held.
                if (gamePadState.Buttons.A == ButtonState.Pressed)
                {
                    flashFlg = true;
                    lookingDownTime -= gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                    if (lookingDownTime <= -0.8f)
                    {
                        lookingDownTime = -0.8f;
                    }
                }
                else
                {
                    flashFlg = false;
                    lookingDownTime += gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                    if (lookingDownTime >= 0)
                    {
                        lookingDownTime = 0;
                    }
                }
            }
            #endregion
            #region flgTrue
            // Each branch tests a set of cells and facings; only the first matching branch is
            // considered, and its flag is raised only while D-pad Up is pressed. Position and
            // angle are compared exactly, so matches happen only at rest on a cell at a
            // quarter-turn facing. These checks sit outside the level 43/45 block and run whatever
            // totalLevel is.
            if (angle == 0 && (position.Z == -1 && position.X == -2 || position.Z == -1 && position.X == 2 ||
                position.Z == -3 && position.X == 0 || position.Z == 1 && position.X == 0) || angle == 180 &&
                (position.Z == 1 && position.X == -2 || position.Z == 1 && position.X == 2 ||
                position.Z == -1 && position.X == 0) || (angle == 90 && (position.Z == 0 && position.X == -3 ||
                position.Z == 0 && position.X == 1 || position.Z == -2 && position.X == -1 || position.Z == 2 && position.X == -1) ||
                angle == 270 && (position.Z == 0 && position.X == -1 || position.Z == 0 && position.X == 3 || position.Z == -2 && position.X == 1 ||
                position.Z == 2 && position.X == 1)))
            {
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    ugLevelFlg01 = true;
                }
            }
            else if (angle == 0 && (position.Z == 2 && position.X == -2 || position.Z == -2 && position.X == -2 ||
                position.Z == -2 && position.X == 2 || position.Z == 0 && position.X == 0) || angle == 180 &&
                (position.Z == 2 && position.X == -2 || position.Z == -2 && position.X == -2 || position.Z == -2 && position.X == 2 ||
                position.Z == 0 && position.X == 0) || (angle == 90 && (position.Z == 2 && position.X == -2 || position.Z == -2 && position.X == -2 || position.Z == -2 && position.X == 2 ||
                position.Z == 0 && position.X == 0) || angle == 270 && (position.Z == 2 && position.X == -2 || position.Z == -2 && position.X == -2 || position.Z == -2 && position.X == 2 ||
                position.Z == 0 && position.X == 0)))
            {
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    ugLevelFlg02 = true;
                }
            }
            else if (angle == 270 && ((position.Z == 0 || position.Z == -2) && position.X == -4) ||
                angle == 90 && (position.Z == 0 || position.Z == -2) && position.X == 4)
            {
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    ugLevelFlg03 = true;

                    // friendEvilsCount records which end was used: Z 0 X -4 gives 0, Z -2 X 4
                    // gives 1, Z -2 X -4 gives 2, and Z 0 X 4 gives 3.
                    if (position.Z == 0 && position.X == -4)
                    {
                        friendEvilsCount = 0;
                    }
                    else if (position.Z == -2 && position.X == 4)
                    {
                        friendEvilsCount = 1;
                    }
                    else if (position.Z == -2 && position.X == -4)
                    {
                        friendEvilsCount = 2;
                    }
                    else if (position.Z == 0 && position.X == 4)
                    {
                        friendEvilsCount = 3;
                    }
                }
            }
            else if ((angle == 90 || angle == 270) && position.Z == -4 && (position.X == -4 || position.X == -2 || position.X == 0 || position.X == 2 || position.X == 4) ||
                (angle == 0 || angle == 90 || angle == 180 || angle == 270) && position.Z == 2 && position.X == 2)
            {
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    ugLevelFlg04 = true;
                }
            }
            else if (angle == 0 && position.Z == -4 && (position.X == -4 || position.X == -2 || position.X == 0 || position.X == 2 || position.X == 4))
            {
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    ugLevelFlg05 = true;
                }
            }
            else if (angle == 180 && position.Z == -4 && (position.X == 0 || position.X == 2 || position.X == 4 || position.X == -2))
            {
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    ugLevelFlg06 = true;

                    if (position.X == 0)
                    {
                        friendSoulCount = 0;
                    }
                    else if (position.X == 2)
                    {
                        friendSoulCount = 1;
                    }
                    else if (position.X == 4)
                    {
                        friendSoulCount = 2;
                    }
                    else if (position.X == -2)
                    {
                        friendSoulCount = 3;
                    }
                }
            }
            else if (angle == 180 && position.Z == -4 && position.X == -4)
            {
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    ugLevelFlg07 = true;
                }
            }
            else if (angle == 0 && position.Z == 4 && position.X == 0)
            {
                if (position.Y >= 2.5f)
                {
                    if (gamePadState.DPad.Up == ButtonState.Pressed)
                    {
                        cloudChangeFlg = true;
                    }
                }
                else if (position.Y <= 1f)
                {
                    if (gamePadState.DPad.Up == ButtonState.Pressed)
                    {
                        ugLevelFlg08 = true;
                    }
                }
            }

            // A raised flag is turned into transition setup on every frame it stays set. ugCueFlg
            // starts the cue fade, angleFlg blocks turning, flashFlg suppresses FlashString, and
            // hermitState or friendState is set for the state the cue section will pick. Only the
            // first set flag in this order is applied.
            if (ugLevelFlg01 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                hermitState = Basic;
                basicStringFlg01 = true;
                angleFlg = true;
            }
            else if (ugLevelFlg02 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                hermitState = Kuwa;
                kuwaStringFlg01 = true;
                angleFlg = true;
            }
            else if (ugLevelFlg03 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                friendState = UgEvils;
                angleFlg = true;
            }
            else if (ugLevelFlg04 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                hermitState = Kuwa;
                kuwaStringFlg02 = true;
                angleFlg = true;
            }
            else if (ugLevelFlg05 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                hermitState = Basic;
                basicStringFlg02 = true;
                angleFlg = true;
            }
            else if (ugLevelFlg06 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                friendState = UgSoul;
                angleFlg = true;
            }
            else if (ugLevelFlg07 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                angleFlg = true;

                // Flag 07 depends on totalLevel: on level 45 it selects Kuwa and sets
                // goToTram3DFlg, on any other level it selects Tram2D.
                if (totalLevel == 45)
                {
                    hermitState = Kuwa;
                    goToTram3DFlg = true;
                }
                else
                {
                    hermitState = Tram2D;
                }
            }
            else if (cloudChangeFlg == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                angleFlg = true;
            }
            else if (ugLevelFlg08 == true)
            {
                ugCueFlg = true;
                fadeInOutFlg = true;
                flashFlg = true;
                hermitState = Tram2D;
                angleFlg = true;
            }
            #endregion
            #region Fog
            // The Y button starts a fog sweep only while matchFlg is set, and the sweep clears
            // matchFlg, so each match allows one sweep.
            if (matchFlg == true)
            {
                if (gamePadState.Buttons.Y == ButtonState.Pressed)
                {
                    fogSpeed = 15;
                    fogFlg = true;
                }
            }

            if (fogFlg == true)
            {
                matchFlg = false;
                // fogSpeed falls from 15 by 0.0025 per millisecond and stops at 2.5, so a full
                // sweep takes 5000 ms.
                fogSpeed -= gameTime.ElapsedGameTime.Milliseconds * 0.0025f;

                if (fogSpeed <= 2.5)
                {
                    fogSpeed = 2.5f;
                    fogFlg = false;
                }
            }
            #endregion
            // These blocks run in the same frame that the cue section switches gameState. Clearing
            // the level flags here stops the dispatch from setting up the same transition again.
            if (gameState == State.Hermit)
            {
                #region HermitFlgFalse
                if (ugLevelFlg01 == true)
                {
                    ugLevelFlg01 = false;
                }

                if (ugLevelFlg02 == true)
                {
                    ugLevelFlg02 = false;
                }

                if (ugLevelFlg04 == true)
                {
                    ugLevelFlg04 = false;
                }

                if (ugLevelFlg05 == true)
                {
                    ugLevelFlg05 = false;
                }

                // Leaving through flag 07 on level 43 advances totalLevel to 44, sets tramNomber
                // to 550 and uses up any held match; on level 45 the flag is simply cleared.
                if (ugLevelFlg07 == true)
                {
                    if (totalLevel == 43)
                    {
                        totalLevel = 44;
                        tramNomber = 550;

                        if (matchFlg == true)
                        {
                            matchFlg = false;
                        }
                    }

                    ugLevelFlg07 = false;
                }

                // Flag 08 on level 45 advances to level 46 with tramNomber 1000.
                if (ugLevelFlg08 == true)
                {
                    if (totalLevel == 45)
                    {
                        totalLevel = 46;
                        tramNomber = 1000;
                    }

                    ugLevelFlg08 = false;
                }
                #endregion
                // angleFlg was held by the dispatch; releasing it lets turning resume when the
                // underground is entered again.
                angleFlg = false;

                #region Fog
                // Any fog sweep still in progress is cut short by snapping fogSpeed to 2.5, the
                // value where a sweep ends.
                if (fogSpeed >= 2.5)
                {
                    fogSpeed = 2.5f;
                }

                if (fogFlg == true)
                {
                    fogFlg = false;
                }
                #endregion
            }
            else if (gameState == State.Friend)
            {
                #region FriendFlgFalse
                if (ugLevelFlg03 == true)
                {
                    ugLevelFlg03 = false;
                }

                if (ugLevelFlg06 == true)
                {
                    ugLevelFlg06 = false;
                }
                #endregion
                // Only flags 03 and 06 are cleared here; friendState and the friend counts set
                // earlier are left in place.
                angleFlg = false;

                #region Fog
                if (fogSpeed >= 2.5)
                {
                    fogSpeed = 2.5f;
                }

                if (fogFlg == true)
                {
                    fogFlg = false;
                }
                #endregion
            }
            else if (gameState == State.Cloud)
            {
                #region PlayerStatusInitialize
                // Entering Cloud puts the player back on the centre cell at height 0.5 facing 0.
                // The walk, turn and floor targets are set to match, so the next step or turn
                // starts from a consistent state.
                cloudChangeFlg = false;
                position = new Vector3(0, 0.5f, 0);
                angle = 0;
                angleOld = 0;
                warkOldX = 0;
                warkOldZ = 0;
                fallOldY = 0.5f;

                if (matchFlg == true)
                {
                    matchFlg = false;
                }

                if (fallFlg == true)
                {
                    fallFlg = false;
                }
                #endregion
                angleFlg = false;

                #region Fog
                if (fogSpeed >= 2.5)
                {
                    fogSpeed = 2.5f;
                }

                if (fogFlg == true)
                {
                    fogFlg = false;
                }
                #endregion
            }

            // The look target is one unit ahead horizontally at the current facing, plus
            // lookingDownTime vertically. Angle 0 looks toward +Z, 90 toward +X, 180 toward -Z and
            // 270 toward -X, matching the axes the steps above move along.
            viewMatrix03 = Matrix.CreateLookAt(position, position + new Vector3((float)Math.Sin(MathHelper.ToRadians(angle)),
                   lookingDownTime, (float)Math.Cos(MathHelper.ToRadians(angle))), Vector3.Up);
        }

        /// <summary>
        /// The 3D scene from renderTarget03 is scaled into a 512 by 512 square at (384, 104), and
        /// the hints are drawn around it, all tinted by fadeInOutColor.
        /// </summary>
        void UndergroundDraw(GameTime gameTime)
        {
            // The scene is rendered into renderTarget03 before the sprite batch begins, because
            // the batch then draws that target as a texture.
            RenderToRenderTarget03(Color.Black);
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spriteBatch.Draw(renderTarget03, new Rectangle(384, 104, 512, 512), fadeInOutColor);

            // The left and right labels are drawn one character per line just outside the square
            // (x near 352 and 900; the square spans 384 to 896). They show only while no turn or
            // walk is animating and the player is at height 1.5 or above, the same height limit
            // UndergroundUpdate uses for turns.
            if (angleLeftFlg == false && angleRightFlg == false && warkFlg == false && position.Y >= 1.5f)
            {
                #region Direction
                spriteBatch.DrawString(font, "方", new Vector2(351, 275), fadeInOutColor);
                spriteBatch.DrawString(font, "向", new Vector2(352, 308), fadeInOutColor);
                spriteBatch.DrawString(font, "パ", new Vector2(352, 341), fadeInOutColor);
                spriteBatch.DrawString(font, "ッ", new Vector2(357, 367), fadeInOutColor);
                spriteBatch.DrawString(font, "ド", new Vector2(359, 399), fadeInOutColor);
                spriteBatch.DrawString(font, "左", new Vector2(352, 431), fadeInOutColor);

                spriteBatch.DrawString(font, "方", new Vector2(899, 275), fadeInOutColor);
                spriteBatch.DrawString(font, "向", new Vector2(900, 308), fadeInOutColor);
                spriteBatch.DrawString(font, "パ", new Vector2(900, 341), fadeInOutColor);
                spriteBatch.DrawString(font, "ッ", new Vector2(905, 367), fadeInOutColor);
                spriteBatch.DrawString(font, "ド", new Vector2(907, 399), fadeInOutColor);
                spriteBatch.DrawString(font, "右", new Vector2(900, 431), fadeInOutColor);
                #endregion
            }

            // The up prompt is drawn above the view at cells flagged by ugUpStringFlg, and only
            // while the player is at rest.
            if(ugUpStringFlg == true && warkFlg == false && angleLeftFlg == false &&
               angleRightFlg == false)
            {
                spriteBatch.DrawString(font, "方向パッド上", new Vector2(570, 70), fadeInOutColor);
            }

            // FlashString is skipped while flashFlg is set, which UndergroundUpdate does while A
            // is held and while a transition flag is raised.
            if(flashFlg == false)
            {
                FlashString(gameTime);
            }

            spriteBatch.End();
        }
        #endregion
    }
}
