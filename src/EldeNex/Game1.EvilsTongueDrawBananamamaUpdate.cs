/*
 * Runs two per-frame routines for the Bananamama scene. EvilsTongueDraw advances a millisecond
 * timer and, in short windows every 4000 ms, draws one of two tongue sprites at a spot chosen by
 * gameState. BananamamaUpdate works in three steps on shared fields: it handles the looping cue
 * and the volume fade-out that ends the scene, then advances the one bmState dialog that is active
 * through flags, fade values read at exactly 0 or 255, and pad presses, and finally clears that
 * dialog's flags once gameState is SeasideMap or SyuruSyuru. A dialog ends by setting bmCueFlg,
 * and that flag drives the fade-out and the scene change in the first step.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace EldeNex
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Uses (tongueX, tongueY) for States Evils, SyuruSyuru and Hermit, for Nyoro, and for
        /// Friend and Ending. Any other state draws at (0, 0). As with any SpriteBatch.Draw, it
        /// must be called between spriteBatch.Begin and End.
        /// </summary>
        private void EvilsTongueDraw(GameTime gameTime)//更新
        {
            int tongueY = 0;
            int tongueX = 0;

            if (gameState == State.Evils || gameState == State.SyuruSyuru || gameState == State.Hermit)
            {
                tongueY = 264;
                tongueX = 672;
            }
            else if (gameState == State.Nyoro)
            {
                tongueY = 240;
                tongueX = 676;
            }
            else if (gameState == State.Friend || gameState == State.Ending)
            {
                tongueY = 240;
                tongueX = 739;
            }

            // ElapsedGameTime.Milliseconds is only the millisecond part of the TimeSpan, so a
            // frame of 1 s or longer adds less than its real length.
            evilsTongueTime += gameTime.ElapsedGameTime.Milliseconds;

            // Wraps the timer back into its last window, so after the first 40.5 s the animation
            // repeats every 4000 ms. Example: 40480 + 40 = 40520 becomes 36500. That value is
            // inside (36400, 36500], so evilsTongue01 is drawn this frame, and the next drawing
            // starts after 40000.
            if (evilsTongueTime >= 40500)
            {
                evilsTongueTime = 36500;
            }

            // Each window starts at a multiple of 4000. Example with 8000: (8000, 8100] draws
            // evilsTongue01, (8100, 8400] draws evilsTongue02, (8400, 8500] draws evilsTongue01,
            // and (8500, 12000] draws nothing. Lower bounds are exclusive and upper bounds
            // inclusive, so a boundary value belongs to the earlier range. Nothing is drawn during
            // the first 4000 ms.
            if (((4000 < evilsTongueTime && evilsTongueTime <= 4100) || (4400 < evilsTongueTime && evilsTongueTime <= 4500)) ||
                ((8000 < evilsTongueTime && evilsTongueTime <= 8100) || (8400 < evilsTongueTime && evilsTongueTime <= 8500)) ||
                ((12000 < evilsTongueTime && evilsTongueTime <= 12100) || (12400 < evilsTongueTime && evilsTongueTime <= 12500)) ||
                ((16000 < evilsTongueTime && evilsTongueTime <= 16100) || (16400 < evilsTongueTime && evilsTongueTime <= 16500)) ||
                ((20000 < evilsTongueTime && evilsTongueTime <= 20100) || (20400 < evilsTongueTime && evilsTongueTime <= 20500)) ||
                ((24000 < evilsTongueTime && evilsTongueTime <= 24100) || (24400 < evilsTongueTime && evilsTongueTime <= 24500)) ||
                ((28000 < evilsTongueTime && evilsTongueTime <= 28100) || (28400 < evilsTongueTime && evilsTongueTime <= 28500)) ||
                ((32000 < evilsTongueTime && evilsTongueTime <= 32100) || (32400 < evilsTongueTime && evilsTongueTime <= 32500)) ||
                ((36000 < evilsTongueTime && evilsTongueTime <= 36100) || (36400 < evilsTongueTime && evilsTongueTime <= 36500)) ||
                ((40000 < evilsTongueTime && evilsTongueTime <= 40100) || (40400 < evilsTongueTime && evilsTongueTime <= 40500)))
            {
                // Both sprites are drawn with fadeInOutColor, the same colour value the rest of
                // the scene's fade uses.
                spriteBatch.Draw(evilsTongue01, new Vector2(tongueX, tongueY), fadeInOutColor);
            }
            else if ((4100 < evilsTongueTime && evilsTongueTime <= 4400) ||
                     (8100 < evilsTongueTime && evilsTongueTime <= 8400) ||
                     (12100 < evilsTongueTime && evilsTongueTime <= 12400) ||
                     (16100 < evilsTongueTime && evilsTongueTime <= 16400) ||
                     (20100 < evilsTongueTime && evilsTongueTime <= 20400) ||
                     (24100 < evilsTongueTime && evilsTongueTime <= 24400) ||
                     (28100 < evilsTongueTime && evilsTongueTime <= 28400) ||
                     (32100 < evilsTongueTime && evilsTongueTime <= 32400) ||
                     (36100 < evilsTongueTime && evilsTongueTime <= 36400) ||
                     (40100 < evilsTongueTime && evilsTongueTime <= 40400))
            {
                spriteBatch.Draw(evilsTongue02, new Vector2(tongueX, tongueY), fadeInOutColor);
            }
        }

        /// <summary>
        /// Handles the cue first, then the active bmState, then the reset. Because of this order, a
        /// gameState change made by the cue step in a frame is acted on by the reset step in that
        /// same frame.
        /// </summary>
        private void BananamamaUpdate(GameTime gameTime)
        {
            //- - -更新- - -
            if (bmCueFlg == false)
            {
                // The null check makes the cue start only once. cue01 is set back to null after
                // the fade-out, so the cue is fetched and played again the next time bmCueFlg is
                // false.
                if (cue01 == null)
                {
                    cue01 = soundBank.GetCue("SingBluse");
                    cue01.Play();
                }
            }

            else if (bmCueFlg == true)
            {
                // VolumeFadeOut is called every frame while bmCueFlg is set. The scene only ends
                // when volumeCue reaches exactly 0.
                VolumeFadeOut(gameTime);
                if (volumeCue == 0)
                {
                    // Stops the cue only if it is still playing, before the category volume is
                    // raised again.
                    if (cue01 != null && cue01.IsPlaying)
                    {
                        cue01.Stop(AudioStopOptions.AsAuthored);
                    }
                    // Sets volumeCue back to 2 and applies it to audioCategory, so later cues in
                    // that category are not left silent after the fade.
                    volumeCue = 2;
                    audioCategory.SetVolume(volumeCue);

                    // Puts the arrow back at (896, 616), the same position every dialog ending in
                    // this file uses.
                    arrowPosX = 896;
                    arrowPosY = 616;
                    cue01 = null;

                    // rnd.Next(6) returns 0 to 5. At totalLevel 38 or below, that gives a 1-in-6
                    // chance of SyuruSyuru, with bmReSyuruFlg set; otherwise the state becomes
                    // SeasideMap. Above 38 it is always SeasideMap.
                    if (totalLevel <= 38)
                    {
                        Random rnd = new Random();
                        int random = rnd.Next(6);

                        if (random == 0)
                        {
                            gameState = State.SyuruSyuru;
                            bmReSyuruFlg = true;
                        }
                        else
                        {
                            gameState = State.SeasideMap;
                        }
                    }
                    else
                    {
                        gameState = State.SeasideMap;
                    }
                }
            }
            //- - -- - -- - -- - -

            switch (bmState)
            {
                // The Haa dialog runs only at totalLevel 40 or below and while bmLevelFlg01 is
                // false.
                case Haa:
                    if (totalLevel <= 40)
                    {
                        if (bmLevelFlg01 == false)
                        {
                            //- - -更新- - -

                            if (bmLevelFlg02 == false)
                            {
                                // These three flags are cleared again every frame while
                                // bmLevelFlg02 is false. The exit block below sets fadeInOutFlg
                                // and bmCueFlg after this point, so in a frame where the player
                                // exits, its values are the ones that remain.
                                bmCueFlg = false;
                                fadeInOutFlg = false;
                                bmArrowFlg01 = false;

                                if (fadeInOutTime == 255)
                                {
                                    //b
                                    if (gamePadState.Buttons.B == ButtonState.Pressed && bananaFlg01 == false && haaFlg01 == false)
                                    {
                                        bmExitFlg = true;
                                    }

                                    // Arrow moves only while every timer and fade is either idle
                                    // at 0 or finished at its end value: 2800, 255, 255, 255, 400
                                    // and 255. Example: bmTime01 = 1200 in the middle of the
                                    // banana talk freezes the arrow.
                                    if (bmTime01 == 0 || bmTime01 >= 2800)
                                    {
                                        if (bmTime02 == 0 || bmTime02 >= 255)
                                        {
                                            if (fadeHelpTime == 0 || fadeHelpTime == 255)
                                            {
                                                if (fadeStringTime == 0 || fadeStringTime == 255)
                                                {
                                                    if (bmTime03 == 0 || bmTime03 >= 400)
                                                    {
                                                        if (fadePleaseTime == 0 || fadePleaseTime == 255)
                                                        {
                                                            Arrow(gameTime);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The exit turns on the cue fade-out, which changes gameState once
                            // volumeCue hits 0. bmArrowFlg01 is set only after fadeInOutTime has
                            // come down to 0.
                            if (bmExitFlg == true)
                            {
                                fadeInOutFlg = true;
                                bmCueFlg = true;

                                if (fadeInOutTime == 0)
                                {
                                    bmArrowFlg01 = true;
                                }
                            }

                            //aボタンで話しかけてくる
                            if (fadeInOutTime == 255)
                            {
                                // 25 * 33 = 825. An arrow at x ≥ 825 with y from 240 to 380 starts
                                // the Bananamama talk. An A press at any other position starts the
                                // H.A.A talk instead.
                                if (25 * 33 <= arrowPosX && 240 <= arrowPosY && arrowPosY <= 380)//バナナまま
                                {
                                    if (haaFlg01 == false && bmExitFlg == false)
                                    {
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            bananaFlg01 = true;
                                        }
                                    }
                                }
                                else if (bananaFlg01 == false && bmExitFlg == false)//H.A.A
                                {
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        haaFlg01 = true;
                                    }
                                }
                            }

                            // The banana talk lasts 2800 ms on bmTime01. It then resets to 0 so
                            // the Arrow gate opens again, and bananaFlg02 is latched true until
                            // the reset step at the end clears it.
                            if (bananaFlg01 == true && haaFlg01 == false)
                            {
                                bmTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (bmTime01 >= 2800)
                                {
                                    bmTime01 = 0;
                                    bananaFlg01 = false;
                                    if (bananaFlg02 == false)
                                    {
                                        bananaFlg02 = true;
                                    }
                                }
                            }

                            else if (haaFlg01 == true && bananaFlg01 == false)
                            {
                                // Replies to the first prompt are read only after fadePleaseTime
                                // reaches exactly 255.
                                fadePleaseFlg = false;

                                //fadePleaseの終了が「4」へ
                                //HELPＹＥＳ NOの終了が「5」へ
                                if (fadePleaseTime == 255)
                                {
                                    //aボタン「4」へ
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        bmLevelFlg03 = true;
                                    }
                                    //bボタン「4」へ
                                    else if (bmTime03 == 0 && gamePadState.Buttons.B == ButtonState.Pressed && bmLevelFlg03 == false)
                                    {
                                        bmLevelFlg04 = true;
                                    }
                                }

                                // Once A is taken, fadeHelpFlg is cleared, and the next replies
                                // wait for fadeHelpTime to reach 255.
                                if (bmLevelFlg03 == true)
                                {
                                    fadeHelpFlg = false;
                                }

                                //「5」へ
                                if (fadeHelpTime == 255)
                                {
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        haaFlg02 = true;
                                    }
                                    else if (bmTime03 == 0 && gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        bmLevelFlg04 = true;
                                    }

                                }

                            }

                            // bmTime03 counts up to 400 and is clamped there. The Arrow gate above
                            // needs a value ≥ 400, and the B checks elsewhere need 0, so the clamp
                            // keeps both tests stable.
                            if (haaFlg02 == true && bmLevelFlg04 == false)
                            {
                                bmTime03 += gameTime.ElapsedGameTime.Milliseconds;

                                if (bmTime03 >= 400)
                                {
                                    bmTime03 = 400;
                                    fadeStringFlg = false;
                                    //bボタン押したら「6」へ
                                    if (fadeStringTime == 255)
                                    {
                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            bmLevelFlg04 = true;
                                        }
                                    }
                                }
                            }

                            // Ending the Haa dialog sets all four fade flags every frame until the
                            // transition completes.
                            if (bmLevelFlg04 == true)
                            {
                                fadeStringFlg = true;
                                fadeInOutFlg = true;
                                fadeHelpFlg = true;
                                fadePleaseFlg = true;

                                // dieUhhoBmFlg is latched only when the dialog ends at totalLevel
                                // 23.
                                if (totalLevel == 23 && dieUhhoBmFlg == false)
                                {
                                    dieUhhoBmFlg = true;
                                }

                                // Once serumBMFlg has been set by an earlier Serum or BmCandy
                                // visit, ending Haa fades the cue out and leaves the scene instead
                                // of moving on to another dialog.
                                if (serumBMFlg == true)
                                {
                                    bmCueFlg = true;

                                    if (fadeInOutTime == 0)
                                    {
                                        bmArrowFlg01 = true;
                                    }
                                }

                                else if (serumBMFlg == false && fadeInOutTime == 0)
                                {
                                    bmArrowFlg01 = true;
                                    arrowPosX = 896;
                                    arrowPosY = 616;
                                    if (totalLevel == 39 || totalLevel == 40)
                                    {
                                        bmState = thanksBm;
                                    }
                                    else
                                    {
                                        bmState = Serum;
                                    }
                                }
                            }

                        }
                        //- - -- - -- - -- - -
                    }
                    break;

                // Serum runs only at totalLevel 38 or below. Its first step clears fadeHelpFlg and
                // waits for fadeHelpTime to reach 255 before reading A.
                case Serum:
                    if (totalLevel <= 38)
                    {
                        //- - -更新- - -
                        if (bmLevelFlg01 == false)
                        {
                            if (bmLevelFlg02 == false && serumFlg02 == false)
                            {
                                fadeHelpFlg = false;
                                //fadePleaseの終了が「4」へ
                                if (fadeHelpTime == 255)
                                {
                                    flashFlg = false;

                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        serumFlg02 = true;
                                    }
                                }
                            }

                            // The second step sets fadeHelpFlg again. Only after fadeHelpTime is
                            // back at 0 is fadeInOutFlg cleared, which was left set by the Haa
                            // ending. A is read at fadeInOutTime 255.
                            if (serumFlg02 == true && serumFlg03 == false)
                            {
                                fadeHelpFlg = true;
                                flashFlg = true;
                                //fadePleaseの終了が「5」へ
                                if (fadeHelpTime == 0)
                                {
                                    fadeInOutFlg = false;
                                }

                                if (fadeInOutTime == 255)
                                {
                                    flashFlg = false;

                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        serumFlg03 = true;
                                    }
                                }
                            }

                            // This step keeps running until both serumFlg04 and bmCandyFlg02 are
                            // true. bmTime04 is clamped at 1260, and only after that the arrow
                            // moves and input is read.
                            if (serumFlg03 == true)
                            {
                                if (serumFlg04 == false || bmCandyFlg02 == false)
                                {
                                    flashFlg = true;

                                    bmTime04 += gameTime.ElapsedGameTime.Milliseconds;

                                    if (bmTime04 >= 1260)
                                    {
                                        bmTime04 = 1260;
                                        Arrow(gameTime);
                                        bmArrowFlg01 = false;

                                        // The candy choice needs the arrow inside x 780 to 820 and
                                        // y 470 to 500, and bmCandyFlg01 set. bmCandyFlg01 is set
                                        // when totalLevel goes from 17 to 18 and cleared when a
                                        // BmCandy dialog ends.
                                        if (780 <= arrowPosX && arrowPosX <= 820 &&
                                            470 <= arrowPosY && arrowPosY <= 500 && bmCandyFlg01 == true)
                                        {
                                            if (gamePadState.Buttons.A == ButtonState.Pressed && bmCandyFlg01 == true)
                                            {
                                                bmCandyFlg02 = true;
                                            }
                                        }

                                        // B, which leaves without candy, is read only while
                                        // bmCandyFlg02 is still false.
                                        if (bmCandyFlg02 == false)
                                        {
                                            if (bmCandyFlg01 == false || (bmCandyFlg01 == true && bmCandyFlg01 == true))
                                            {
                                                if (gamePadState.Buttons.B == ButtonState.Pressed)
                                                {
                                                    serumFlg04 = true;
                                                }
                                            }
                                        }
                                    }
                                }

                            }

                            // Leaving without candy fades the cue out like the Haa exit and
                            // latches hellowBananamamaFlg.
                            if (serumFlg04 == true && bmCandyFlg02 == false)
                            {

                                fadeInOutFlg = true;
                                bmCueFlg = true;

                                if (fadeInOutTime == 0)
                                {
                                    bmArrowFlg01 = true;
                                }

                                if (hellowBananamamaFlg == false)
                                {
                                    hellowBananamamaFlg = true;
                                }
                            }

                            else if (bmCandyFlg02 == true && serumFlg04 == false)
                            {
                                //fadeInOutの終了が「6」へ
                                if (gamePadState.Buttons.B == ButtonState.Pressed)
                                {
                                    bmCandyFlg03 = true;
                                }
                            }

                            // Moving to BmCandy does not set bmCueFlg, so the cue keeps playing
                            // and gameState is unchanged. Only bmState switches, and that happens
                            // after fadeInOutTime reaches 0.
                            if (bmCandyFlg03 == true)
                            {
                                fadeInOutFlg = true;

                                if (fadeInOutTime == 0)
                                {
                                    bmState = BmCandy;
                                    bmArrowFlg01 = true;
                                    arrowPosX = 896;
                                    arrowPosY = 616;
                                }
                            }
                        }
                    }
                    break;

                case BmCandy:
                    // BmCandy runs only at totalLevel 5 and 17 to 21. At any other level this case
                    // does nothing, even when bmState is BmCandy.
                    if (totalLevel == 5 || totalLevel == 17 || totalLevel == 18 || totalLevel == 19 || totalLevel == 20 || totalLevel == 21)
                    {
                        if (bmLevelFlg01 == false)
                        {
                            //- - -更新- - -
                            if (bmLevelFlg02 == false && bmCandyFlg04 == false)
                            {
                                // The first step waits for fadeStringTime to reach 255 with
                                // fadeStringFlg cleared, then takes A.
                                fadeStringFlg = false;
                                //fadeStringの終了が「4」へ
                                if (fadeStringTime == 255)
                                {
                                    flashFlg = false;

                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        bmCandyFlg04 = true;
                                    }
                                }
                            }



                            // fadeInOutFlg is cleared only after the string fade is back at 0. At
                            // fadeInOutTime 255, level 5 needs A and then a timed step, while
                            // levels 17 to 21 move the arrow and accept B at once.
                            if (bmCandyFlg04 == true && bmCandyFlg05 == false)
                            {
                                fadeStringFlg = true;
                                flashFlg = true;
                                //fadeStringの終了が「5」へ
                                if (fadeStringTime == 0)
                                {
                                    fadeInOutFlg = false;
                                }

                                if (fadeInOutTime == 255)
                                {
                                    if (totalLevel == 5)
                                    {
                                        flashFlg = false;

                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            bmCandyFlg05 = true;
                                        }
                                    }

                                    else if (totalLevel == 17 || totalLevel == 18 || totalLevel == 19 ||
                                             totalLevel == 20 || totalLevel == 21)
                                    {
                                        bmArrowFlg01 = false;
                                        Arrow(gameTime);
                                        //「6」へ
                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            bmCandyFlg06 = true;
                                        }
                                    }
                                }
                            }
                            else if (bmCandyFlg05 == true && bmCandyFlg06 == false)
                            {
                                flashFlg = true;

                                bmTime05 += gameTime.ElapsedGameTime.Milliseconds;

                                if (bmTime05 >= 1000)
                                {
                                    bmTime05 = 1000;
                                    bmArrowFlg01 = false;
                                    Arrow(gameTime);

                                    //６へ
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        bmCandyFlg06 = true;
                                    }
                                }

                            }

                            // The ending starts the cue fade-out, clears bmCandyFlg01 (which
                            // closes the candy area in Serum) and latches bmCandyFlg07.
                            if (bmCandyFlg06 == true)
                            {
                                fadeInOutFlg = true;

                                bmCueFlg = true;
                                bmCandyFlg01 = false;//試練
                                bmCandyFlg07 = true;//シリーズへ

                                if (fadeInOutTime == 0)
                                {
                                    bmArrowFlg01 = true;
                                }
                            }


                            //- - -- - -- - -- - -
                        }
                    }
                    break;

                // thanksBm runs only at totalLevel 39 or 40. It uses serumFlg02 for its first
                // step, like Serum, and uses serumFlg05 instead of serumFlg03.
                case thanksBm:
                    if (totalLevel == 39 || totalLevel == 40)
                    {
                        if (bmLevelFlg01 == false)
                        {
                            //- - -更新- - -
                            if (bmLevelFlg02 == false && serumFlg02 == false)
                            {
                                fadeHelpFlg = false;
                                //fadePleaseの終了が「4」へ
                                if (fadeHelpTime == 255)
                                {
                                    flashFlg = false;

                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        serumFlg02 = true;
                                    }
                                }
                            }

                            if (serumFlg02 == true && serumFlg05 == false)
                            {
                                fadeHelpFlg = true;
                                flashFlg = true;
                                //fadePleaseの終了が「5」へ
                                if (fadeHelpTime == 0)
                                {
                                    fadeInOutFlg = false;
                                }

                                // At fadeInOutTime 255 the arrow is enabled, and B alone ends the
                                // dialog.
                                if (fadeInOutTime == 255)
                                {
                                    bmArrowFlg01 = false;
                                    Arrow(gameTime);

                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        serumFlg05 = true;
                                    }
                                }
                            }

                            if (serumFlg05 == true)
                            {
                                bmCueFlg = true;
                                fadeInOutFlg = true;

                                if (fadeInOutTime == 0)
                                {
                                    bmArrowFlg01 = true;
                                }

                                // winBmFlg is latched only when this dialog ends at level 39.
                                if (totalLevel == 39 && winBmFlg == false)
                                {
                                    winBmFlg = true;
                                }
                            }
                            //- - -- - -- - -- - -
                        }
                    }
                    break;
            }

            //更新
            if (gameState == State.SeasideMap || gameState == State.SyuruSyuru)
            {
                angle = 90;
                angleOld = 90;

                changeBananaMamaFlg = false;

                if (bananaFlg02)
                {
                    bananaFlg02 = false;
                }

                if (bmState == Haa)
                {
                    // An exit by B happens only when neither talk has started, so only bmExitFlg
                    // needs clearing.
                    if (bmExitFlg == true)
                    {
                        bmState = Haa;
                        bmExitFlg = false;
                    }

                    else if (bmExitFlg == false)
                    {
                        // Clears the Haa flags and timers so the next visit starts at its first
                        // step.
                        bmState = Haa;
                        haaFlg01 = false;
                        haaFlg02 = false;
                        bmLevelFlg03 = false;
                        bmLevelFlg04 = false;
                        bmTime02 = 0;
                        bmTime03 = 0;
                    }
                }

                else if (bmState == Serum)
                {
                    // Setting serumBMFlg makes a later Haa ending fade out instead of opening
                    // Serum again.
                    serumBMFlg = true;
                    serumSyurFlg = true;
                    bmState = Haa;

                    serumFlg02 = false;
                    serumFlg03 = false;
                    serumFlg04 = false;
                    bmTime04 = 0;
                    haaFlg01 = false;
                    haaFlg02 = false;
                    bmLevelFlg03 = false;
                    bmLevelFlg04 = false;
                    bmTime02 = 0;
                    bmTime03 = 0;
                }

                else if (bmState == BmCandy)
                {
                    // Clears every BmCandy, Serum and Haa flag and timer. bmCandyFlg01 and
                    // bmCandyFlg07 are left as the BmCandy ending set them.
                    serumBMFlg = true;
                    serumSyurFlg = true;

                    bmState = Haa;
                    bmCandyFlg02 = false;
                    bmCandyFlg03 = false;
                    bmCandyFlg04 = false;
                    bmCandyFlg05 = false;
                    bmCandyFlg06 = false;
                    bmTime05 = 0;
                    serumFlg02 = false;
                    serumFlg03 = false;
                    serumFlg04 = false;
                    bmTime04 = 0;
                    haaFlg01 = false;
                    haaFlg02 = false;
                    bmLevelFlg03 = false;
                    bmLevelFlg04 = false;
                    bmTime02 = 0;
                    bmTime03 = 0;


                    // Only levels 5 and 17 advance here, to 6 and 18, and they set the other
                    // characters' states. Levels 18 to 21 leave totalLevel unchanged.
                    if (totalLevel == 5)
                    {
                        totalLevel = 6;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bluzyState = Kukuku;
                        jBState = FirstCandy;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (totalLevel == 17)
                    {
                        totalLevel = 18;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;

                        //7以降で試練内部が起動するようにする
                        if (bmCandyFlg01 == false)
                        {
                            bmCandyFlg01 = true;
                        }
                    }
                }
                else if (bmState == thanksBm)
                {
                    // Clears the thanksBm and Haa step flags. winBmFlg keeps its value.
                    bmState = Haa;

                    serumFlg02 = false;
                    serumFlg05 = false;
                    haaFlg01 = false;
                    haaFlg02 = false;
                    bmLevelFlg03 = false;
                    bmLevelFlg04 = false;
                    bmTime02 = 0;
                    bmTime03 = 0;
                }
            }
        }
    }
}
