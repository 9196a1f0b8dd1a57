/*
 * Runs the tram sequence of levels 42, 44, 46 and 47. Each frame Tram3DUpdate moves a 3D camera
 * position forward along Z, reads the D-pad during a window in each tunnel, counts turns toward a
 * target, raises speed with that count, and switches gameState when a run ends. Flags set in one
 * frame, such as tramCueFlg and fadeInOutFlg, are read by the audio block at the top of the next
 * frame, so the audio fade-out and state change follow the movement by a frame. Tram3DDraw then
 * layers renderTarget02 over a background image and draws the left and right prompts chosen by
 * Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace EldeNex
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Called once per frame. It handles audio first, then movement for the current level, then
        /// resets tied to any new gameState, and finally rebuilds viewMatrix02 from the updated
        /// position.
        /// </summary>
        void Tram3DUpdate(GameTime gameTime)
        {

            // While tramCueFlg is clear, the "Ima" cue is started once. The null check keeps it
            // from restarting every frame, and cue02 goes back to null only after a fade-out, so
            // the next ride starts it again.
            if (tramCueFlg == false)
            {
                if (cue02 == null)
                {
                    cue02 = soundBank.GetCue("Ima");
                    cue02.Play();
                }
            }
            else
            {
                // Once a ride sets tramCueFlg, the volume is faded each frame until volumeCue
                // reaches 0. Setting tramStopCueFlg then keeps this block from running again until
                // a state reset clears it.
                if (tramCueFlg == true && tramStopCueFlg == false)
                {
                    VolumeFadeOut(gameTime);

                    if (volumeCue == 0)
                    {
                        if (cue02 != null && cue02.IsPlaying)
                        {
                            cue02.Stop(AudioStopOptions.AsAuthored);
                        }
                        volumeCue = 2;
                        // Restores the category volume to the value volumeCue now holds, so the
                        // next cue is not left silent after the fade.
                        audioCategory.SetVolume(2);
                        cue02 = null;
                        tramStopCueFlg = true;
                        // Chooses the next state from how the ride ended. The timer below clamps
                        // tramTime to exactly 5000, and level 47 clamps position.Z to exactly 100,
                        // so these equality tests match those clamped values.
                        if (tramTime == 5000)
                        {
                            gameState = State.Hey;
                        }
                        if (position.Z == 100)
                        {
                            gameState = State.Ending;
                        }
                    }
                }
            }

            // Level 47 is one straight ride. For example, at tramSpeed 0.002 and a 16 ms frame, Z
            // gains 0.032 and fogSpeed loses 0.0032, one tenth of the step. Z is clamped to 100
            // and fogSpeed is kept at 1 or more.
            if (totalLevel == 47)
            {
                tramCueFlg = false;
                fadeInOutFlg = false;
                position.Z += gameTime.ElapsedGameTime.Milliseconds * tramSpeed;
                fogSpeed -= gameTime.ElapsedGameTime.Milliseconds * tramSpeed / 10;
                if (position.Z >= 100)
                {
                    position.Z = 100;
                }
                if (fogSpeed <= 1)
                {
                    fogSpeed = 1;
                }
                // Between Z 80 and 90, fadeStringFlg is cleared. Past 90, all three flags are set,
                // which starts the picture fade and the audio fade; once Z is clamped at 100, that
                // fade leads to State.Ending.
                if (80 <= position.Z && position.Z <= 90)
                {
                    fadeStringFlg = false;
                }
                else if (position.Z > 90)
                {
                    tramCueFlg = true;
                    fadeInOutFlg = true;
                    fadeStringFlg = true;
                }
            }
            else if (totalLevel == 42 || totalLevel == 44 || totalLevel == 46)
            {
                // Outside straight mode, the tram moves forward along Z each frame. tramCueFlg and
                // fadeInOutFlg are held clear so the music keeps playing.
                if (straightFlg == false)
                {
                    tramCueFlg = false;
                    fadeInOutFlg = false;
                    position.Z += gameTime.ElapsedGameTime.Milliseconds * tramSpeed;

                    // Reaching Z 7 ends one tunnel. The tram goes back to the start, including X 0
                    // after a turn. While the count is below tramNomber, the next tunnel's layout
                    // is drawn from 0 to 5; at or above it, tunnelRandom is 0, a tunnel with no
                    // prompts.
                    if (position.Z >= 7)
                    {
                        position = new Vector3(0, 0.5f, 0);
                        if (tramTotalCount < tramNomber)
                        {
                            Random r = new System.Random();
                            tunnelRandom = r.Next(6);
                        }
                        else
                        {
                            tunnelRandom = 0;
                        }
                    }

                    // This is the turn window between Z 3.5 and 4.2. Layouts 1, 3 and 5 offer both
                    // sides, 2 offers only left, 4 only right, and 0 neither. onlyPushFlg stays
                    // set while a sideways move runs, so a press is ignored until that move
                    // finishes. Outside the window both prompts are cleared.
                    if (3.5 < position.Z && position.Z < 4.2)
                    {
                        if (tunnelRandom == 1 || tunnelRandom == 2 || tunnelRandom == 3 || tunnelRandom == 5)
                        {
                            LStringFlg = true;//左の文字 
                            if (onlyPushFlg == false)
                            {
                                if (gamePadState.DPad.Left == ButtonState.Pressed)
                                {
                                    tramLeftFlg = true;
                                }
                            }
                        }

                        if (tunnelRandom == 1 || tunnelRandom == 3 || tunnelRandom == 4 || tunnelRandom == 5)
                        {
                            RStringFlg = true;//右の文字
                            if (onlyPushFlg == false)
                            { 
                                if (gamePadState.DPad.Right == ButtonState.Pressed)
                                {
                                    tramRightFlg = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        LStringFlg = false;
                        RStringFlg = false;
                    }
                }
                else if (straightFlg == true)
                {
                    // Straight mode starts when the tram passes Z 4.7 still centred. The tram
                    // drifts backward at 0.0002 per ms, stops showing prompts, and starts the
                    // audio fade by setting tramCueFlg. Going from 4.7 down to 3.8 takes about
                    // 4500 ms.
                    tramCueFlg = true;
                    position.Z -= (float)(gameTime.ElapsedGameTime.Milliseconds * 0.0002);
                    LStringFlg = false;
                    RStringFlg = false;
                    // The "End" cue starts once when Z falls to 4. At 3.8 the picture fade starts,
                    // and State.Hermit follows when fadeInOutTime reaches 0.
                    if (position.Z <= 4 && cue03 == null)
                    {
                        cue03 = soundBank.GetCue("End");
                        cue03.Play();
                    }
                    if (position.Z <= 3.8)
                    {
                        fadeInOutFlg = true;
                        if (fadeInOutTime == 0)
                        {
                            gameState = State.Hermit;
                        }
                    }
                }
                // A left press slides X toward +1 at half the forward speed. On arrival it adds 2
                // to the count unless the count already equals tramNomber. The level test repeats
                // the enclosing one, so it always holds here.
                if (tramLeftFlg == true)
                {
                    onlyPushFlg = true;
                    position.X += gameTime.ElapsedGameTime.Milliseconds * (tramSpeed / 2);
                    if (position.X >= 1)
                    {
                        position.X = 1;
                        onlyPushFlg = false;
                        tramLeftFlg = false;
                        if ((totalLevel == 42 || totalLevel == 44 || totalLevel == 46) && tramTotalCount != tramNomber)//操作回数　　
                        {
                            tramTotalCount += 2;
                        }

                    }
                }
                else if (tramRightFlg == true)
                {
                    // A right press mirrors the left one toward X -1. It adds 1 on level 42 and 10
                    // on levels 44 and 46. Example: on level 44 with tramNomber 550, a count of
                    // 548 plus a right turn gives 558, which passes the target.
                    onlyPushFlg = true;
                    position.X -= gameTime.ElapsedGameTime.Milliseconds * (tramSpeed / 2);
                    if (position.X <= -1)
                    {
                        position.X = -1;
                        onlyPushFlg = false;
                        tramRightFlg = false;
                        if (totalLevel == 42)
                        {
                            if (tramTotalCount != tramNomber)//操作回数
                            {
                                tramTotalCount += 1;
                            }
                        }
                        else if(totalLevel == 44 || totalLevel == 46)
                        {
                            if (tramTotalCount != tramNomber)
                            {
                                tramTotalCount += 10;
                            }
                        }
                    }
                }

                // Speed follows bands of the count. On level 42 it rises by 0.0005 every 5 counts,
                // from 0.0025 up to 0.0070 above 45. A count of 0 matches no band, so the reset
                // value 0.002 stays. Example: a count of 12 gives 0.0035, so a 16 ms frame moves
                // 0.056 along Z.
                if (totalLevel == 42)
                {
                    if (0 < tramTotalCount && tramTotalCount <= 5)
                    {
                        tramSpeed = 0.0025f;
                    }
                    else if (5 < tramTotalCount && tramTotalCount <= 10)
                    {
                        tramSpeed = 0.0030f;
                    }
                    else  if (10 < tramTotalCount && tramTotalCount <= 15)
                    {
                        tramSpeed = 0.0035f;
                    }
                    else if (15 < tramTotalCount && tramTotalCount <= 20)
                    {
                        tramSpeed = 0.0040f;
                    }
                    else if (20 < tramTotalCount && tramTotalCount <= 25)
                    {
                        tramSpeed = 0.0045f;
                    }
                    else if (25 < tramTotalCount && tramTotalCount <= 30)
                    {
                        tramSpeed = 0.0050f;
                    }
                    else if (30 < tramTotalCount && tramTotalCount <= 35)
                    {
                        tramSpeed = 0.0055f;
                    }
                    else if (35 < tramTotalCount && tramTotalCount <= 40)
                    {
                        tramSpeed = 0.0060f;
                    }
                    else if (40 < tramTotalCount && tramTotalCount <= 45)
                    {
                        tramSpeed = 0.0065f;
                    }
                    else if (45 < tramTotalCount)
                    {
                        tramSpeed = 0.0070f;
                    }
                }
                else if (totalLevel == 44)
                {
                    // Level 44 uses bands 50 wide, from 0.0025 up to 0.0075 above 500.
                    if (0 < tramTotalCount && tramTotalCount <= 50)
                    {
                        tramSpeed = 0.0025f;
                    }
                    else if (50 < tramTotalCount && tramTotalCount <= 100)
                    {
                        tramSpeed = 0.0030f;
                    }
                    else if (100 < tramTotalCount && tramTotalCount <= 150)
                    {
                        tramSpeed = 0.0035f;
                    }
                    else if (150 < tramTotalCount && tramTotalCount <= 200)
                    {
                        tramSpeed = 0.0040f;
                    }
                    else if (200 < tramTotalCount && tramTotalCount <= 250)
                    {
                        tramSpeed = 0.0045f;
                    }
                    else if (250 < tramTotalCount && tramTotalCount <= 300)
                    {
                        tramSpeed = 0.0050f;
                    }
                    else if (300 < tramTotalCount && tramTotalCount <= 350)
                    {
                        tramSpeed = 0.0055f;
                    }
                    else if (350 < tramTotalCount && tramTotalCount <= 400)
                    {
                        tramSpeed = 0.0060f;
                    }
                    else if (400 < tramTotalCount && tramTotalCount <= 450)
                    {
                        tramSpeed = 0.0065f;
                    }
                    else if (450 < tramTotalCount && tramTotalCount <= 500)
                    {
                        tramSpeed = 0.0070f;
                    }
                    else if (500 < tramTotalCount)
                    {
                        tramSpeed = 0.0075f;
                    }
                }
                else if (totalLevel == 46)
                {
                    // Level 46 uses bands 100 wide between 50 and 850, then 50 wide, reaching
                    // 0.0080 above 950.
                    if (0 < tramTotalCount && tramTotalCount <= 50)
                    {
                        tramSpeed = 0.0025f;
                    }
                    else if (50 < tramTotalCount && tramTotalCount <= 150)
                    {
                        tramSpeed = 0.0030f;
                    }
                    else if (150 < tramTotalCount && tramTotalCount <= 250)
                    {
                        tramSpeed = 0.0035f;
                    }
                    else if (250 < tramTotalCount && tramTotalCount <= 350)
                    {
                        tramSpeed = 0.0040f;
                    }
                    else if (350 < tramTotalCount && tramTotalCount <= 450)
                    {
                        tramSpeed = 0.0045f;
                    }
                    else if (450 < tramTotalCount && tramTotalCount <= 550)
                    {
                        tramSpeed = 0.0050f;
                    }
                    else if (550 < tramTotalCount && tramTotalCount <= 650)
                    {
                        tramSpeed = 0.0055f;
                    }
                    else if (650 < tramTotalCount && tramTotalCount <= 750)
                    {
                        tramSpeed = 0.0060f;
                    }
                    else if (750 < tramTotalCount && tramTotalCount <= 850)
                    {
                        tramSpeed = 0.0065f;
                    }
                    else if (850 < tramTotalCount && tramTotalCount <= 900)
                    {
                        tramSpeed = 0.0070f;
                    }
                    else if (900 < tramTotalCount && tramTotalCount <= 950)
                    {
                        tramSpeed = 0.0075f;
                    }
                    else if (950 < tramTotalCount)
                    {
                        tramSpeed = 0.0080f;
                    }
                }

                // A tram still at X 0 past Z 4.7 made no turn. If the tunnel had a layout, or the
                // count has passed tramNomber, straight mode starts and leads to State.Hermit.
                // Example: with tramNomber 50 and a count of 49, a left turn gives 51. From then
                // on every tunnel is layout 0 with no prompts, so the tram passes 4.7 centred and
                // goes straight.
                if (tunnelRandom != 0 || tramTotalCount > tramNomber)
                {
                    if (position.Z >= 4.7 && position.X == 0)
                    {
                        straightFlg = true;
                    }
                }
                else if (tramTotalCount == tramNomber)
                {
                    // When the count equals tramNomber exactly, every tunnel is layout 0 and
                    // tramTime gathers elapsed milliseconds. At 5000 it is clamped and the fades
                    // start, which the audio block turns into State.Hey.
                    tramTime += gameTime.ElapsedGameTime.Milliseconds;
                    if (tramTime >= 5000)
                    {
                        tramTime = 5000;
                        tramCueFlg = true;
                        fadeInOutFlg = true;
                    }
                }
            }

            // Hermit resets the turn state for a new attempt and picks a new target. On level 42
            // the target is one of 50, 52, 54, 56 or 58; on level 44 it is 550 to 558 in steps of
            // 2; on level 46 it is always 1000.
            if (gameState == State.Hermit)
            { 
                straightFlg = false;
                tramStopCueFlg = false;
                tramTotalCount = 0;
                tunnelRandom = 0;
                tramSpeed = 0.002f;
                // Stops the "End" cue and clears cue03 so straight mode can start it again on the
                // next run.
                if (cue03 != null && cue03.IsPlaying)
                {
                    cue03.Stop(AudioStopOptions.AsAuthored);
                }
                cue03 = null;
                Random r = new System.Random();
                hermitRandom = r.Next(5);

                if (totalLevel == 42)
                {
                    if (hermitRandom == 0)
                    {
                        tramNomber = 50;
                    }
                    else if (hermitRandom == 1)
                    {
                        tramNomber = 52;
                    }
                    else if (hermitRandom == 2)
                    {
                        tramNomber = 54;
                    }
                    else if (hermitRandom == 3)
                    {
                        tramNomber = 56;
                    }
                    else if (hermitRandom == 4)
                    {
                        tramNomber = 58;
                    }
                }
                else if (totalLevel == 44)
                {
                    if (hermitRandom == 0)
                    {
                        tramNomber = 550;
                    }
                    else if (hermitRandom == 1)
                    {
                        tramNomber = 552;
                    }
                    else if (hermitRandom == 2)
                    {
                        tramNomber = 554;
                    }
                    else if (hermitRandom == 3)
                    {
                        tramNomber = 556;
                    }
                    else if (hermitRandom == 4)
                    {
                        tramNomber = 558;
                    }
                }
                else if (totalLevel == 46)
                {
                    tramNomber = 1000;
                }
            }
            else if (gameState == State.Hey)
            {
                // Hey is a full reset for the next ride, including the position back to the start,
                // tramTime and tramLossCount.
                straightFlg = false;
                tramTotalCount = 0;
                tunnelRandom = 0;
                tramTime = 0;
                tramSpeed = 0.002f;
                position = new Vector3(0, 0.5f, 0);
                tramLossCount = 0;
                tramStopCueFlg = false;
            }
            else if (gameState == State.Ending)
            {
                tramStopCueFlg = false;
                // Ending stores treasure into endingState and clears tramStopCueFlg so the audio
                // block can run again later.
                endingState = treasure;
            }


            // The camera sits 0.4 behind position on Z and looks at it with Y up, so the view
            // follows the tram both forward and sideways.
            viewMatrix02 = Matrix.CreateLookAt(position + new Vector3(0, 0.0f, -0.4f), position, Vector3.Up);
        }

        void Tram3DDraw(GameTime gameTime)
        {
            // RenderToRenderTarget02 is called before the back buffer is cleared and the sprite
            // batch begins, so whatever it draws is done before this frame's clear and sprite
            // pass.
            RenderToRenderTarget02();

            GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // The background kumo is drawn first, tinted by fadeStringColor, in the same 512
            // square at 384,104 that the render target covers. Past Z 90 the render target is no
            // longer drawn, leaving only kumo during level 47's last stretch.
            spriteBatch.Draw(kumo, new Rectangle(384, 104, 512, 512),fadeStringColor );

            if (position.Z <= 90)
            {
                spriteBatch.Draw(renderTarget02, new Rectangle(384, 104, 512, 512), fadeInOutColor);
            }

            // Each prompt is written as a vertical column of single glyphs left of the picture,
            // spelling the D-pad direction. Small per-glyph x and y offsets allow for their
            // widths. fadeInOutColor makes the prompts fade with the picture.
            if (LStringFlg == true)
            {
                spriteBatch.DrawString(font, "方", new Vector2(351, 275), fadeInOutColor);
                spriteBatch.DrawString(font, "向", new Vector2(352, 308), fadeInOutColor);
                spriteBatch.DrawString(font, "パ", new Vector2(352, 341), fadeInOutColor);
                spriteBatch.DrawString(font, "ッ", new Vector2(357, 367), fadeInOutColor);
                spriteBatch.DrawString(font, "ド", new Vector2(359, 399), fadeInOutColor);
                spriteBatch.DrawString(font, "左", new Vector2(352, 431), fadeInOutColor);
            }
            if (RStringFlg == true)
            {
                // The right prompt mirrors the left column at about x 899, ending in the
                // right-hand character.
                spriteBatch.DrawString(font, "方", new Vector2(899, 275), fadeInOutColor);
                spriteBatch.DrawString(font, "向", new Vector2(900, 308), fadeInOutColor);
                spriteBatch.DrawString(font, "パ", new Vector2(900, 341), fadeInOutColor);
                spriteBatch.DrawString(font, "ッ", new Vector2(905, 367), fadeInOutColor);
                spriteBatch.DrawString(font, "ド", new Vector2(907, 399), fadeInOutColor);
                spriteBatch.DrawString(font, "右", new Vector2(900, 431), fadeInOutColor);
            }

            // With deferred sorting, every queued sprite and string is drawn here, in the order
            // queued, so the render target lands over kumo.
            spriteBatch.End();
        }
    }
}
