/*
 * Draws the Bananamama room scene and advances the Bluzy stage, both as members of the game class.
 * BananamamaDraw picks its sprites and dialogue from bmState, a few timers and totalLevel, and
 * only reads that state. BluzyUpdate runs a per-frame state machine for the Bluzy scene: gamepad
 * input and the fade counters fadeInOutTime and fadeStringTime move a chain of flags forward, and
 * setting bluzyCueFlg starts a music fade-out. When the volume reaches 0, the music block picks
 * the next gameState, and the block at the end of the same call resets the scene flags and may
 * advance totalLevel and other characters' states.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Bananamama描画メソッド
        /// </summary>
        /// <param name="gameTime"></param>
        private void BananamamaDraw(GameTime gameTime)
        {
            // Clears to black first, so any screen area the room textures don't cover stays black.
            GraphicsDevice.Clear(Color.Black);

            // Deferred sorting draws sprites in call order, so later calls layer on top: room,
            // then character, then props, then text. NonPremultiplied blending makes the alpha in
            // fadeInOutColor and in the tinted Color values act as plain transparency.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // The room is drawn before any state check, so it shows under every bmState, including
            // a state none of the blocks below handle.
            spriteBatch.Draw(bmBack, new Vector2(384, 104), fadeInOutColor);   //←部屋

            // The Haa scene draws only while bmLevelFlg01 is false. Two independent timers drive
            // it: bmTime01 runs the banana and shelf frames, and bmTime03 runs the arm frames.
            if (bmState == Haa && !bmLevelFlg01)
            {
                spriteBatch.Draw(bmBasic, new Vector2(384, 104), fadeInOutColor);   //←バナナママだけ

                // Each range is open at the bottom and closed at the top, so any bmTime01 value
                // selects at most one image. For example, 100 still shows the banana and 101 shows
                // the shelf. Above 2800 none of this chain draws.
                if (bmTime01 <= 100)
                {
                    // Within the first window, bananaFlg02 picks which banana image is shown.
                    if (!bananaFlg02)
                    {
                        spriteBatch.Draw(bmBanana01, new Vector2(640, 232), fadeInOutColor);    //←バナナだけ
                    }
                    else
                    {
                        spriteBatch.Draw(bmBanana04, new Vector2(640, 232), fadeInOutColor);    //←ばなな
                    }
                }
                else if (100 < bmTime01 && bmTime01 <= 200)
                {
                    // From this frame on, the chain uses Color.White instead of fadeInOutColor, so
                    // these frames ignore the scene fade.
                    spriteBatch.Draw(bmBanana02, new Vector2(640, 104), Color.White);   //←棚
                }
                else if (200 < bmTime01 && bmTime01 <= 800)
                {
                    spriteBatch.Draw(bmBanana03, new Vector2(384, 104), Color.White);   //←バナナの食べた参照
                }
                else if (800 < bmTime01 && bmTime01 <= 900)
                {
                    spriteBatch.Draw(bmBanana02, new Vector2(640, 104), Color.White);   //←棚
                }
                else if (900 < bmTime01 && bmTime01 <= 2800)
                {
                    spriteBatch.Draw(bmBanana04, new Vector2(640, 232), Color.White);   //←ばなな
                }

                //口
                if ((1000 < bmTime01 && bmTime01 <= 1200) || (1400 < bmTime01 && bmTime01 <= 1600) || 
                    (1800 < bmTime01 && bmTime01 <= 2000) || (2200 < bmTime01 && bmTime01 <= 2400) || 
                    (2600 < bmTime01 && bmTime01 <= 2800))
                {
                    // The mouth overlay blinks in 200-unit windows that start at 1000, 1400, 1800,
                    // 2200 and 2600, with gaps between them. For example, bmTime01 = 1300 draws no
                    // mouth and 1500 draws it. It is tested apart from the chain above, so it
                    // lands on top of bmBanana04 during 900–2800.
                    spriteBatch.Draw(bmMouth, new Vector2(384, 104), Color.White);  //←オエッってる
                }

                //うるさい
                if (800 < bmTime01 && bmTime01 < 2800)
                {
                    // The top bound is strict here, unlike the banana chain. At exactly 2800 the
                    // banana and mouth still draw but fugafuga does not.
                    spriteBatch.Draw(fugafuga, new Vector2(512, 104), Color.White);   //←うるさい
                }

                //an arm
                if (bmTime03 <= 100)
                {
                    // The arm frames follow bmTime03, not bmTime01, so they can be at any step
                    // while the banana sequence runs. Above 400 no arm image is drawn.
                    spriteBatch.Draw(bmArmBasic, new Vector2(384, 360), fadeInOutColor);    //←腕だけ
                }
                else if (100 < bmTime03 && bmTime03 <= 200)
                {
                    spriteBatch.Draw(bmHaa01, new Vector2(384, 360), Color.White);   //←はぁ
                }
                else if (200 < bmTime03 && bmTime03 <= 300)
                {
                    // This arm frame is placed at (512, 104), not at the (384, 360) the other arm
                    // frames use.
                    spriteBatch.Draw(bmHaa02, new Vector2(512, 104), Color.White);   //←はぁと
                }
                else if (300 < bmTime03 && bmTime03 <= 400)
                {
                    spriteBatch.Draw(bmHaa03, new Vector2(384, 104), fadeInOutColor);   //←はぁと
                }

                // The name and the two dialogue lines use fadePleaseColor and fadeHelpColor, so
                // the second line can fade on its own schedule.
                if (haaFlg01)
                {
                    spriteBatch.DrawString(font, "「バナナママ」", new Vector2(125, 70), fadePleaseColor);
                    // Level 23 shows worded lines; every other level shows only dots in the same
                    // slots.
                    if (totalLevel == 23)
                    {
                        spriteBatch.DrawString(font, "うぅ...", new Vector2(125, 155), fadePleaseColor);
                        spriteBatch.DrawString(font, "ううぅ...", new Vector2(125, 255), fadeHelpColor);
                    }
                    else
                    {
                        spriteBatch.DrawString(font, "...", new Vector2(125, 155), fadePleaseColor);
                        spriteBatch.DrawString(font, "......", new Vector2(125, 255), fadeHelpColor);
                    }
                }
                // The haaFlg02 lines sit at rows 355–505, below the haaFlg01 rows, so both blocks
                // can be on screen together.
                if (haaFlg02)
                {
                    spriteBatch.DrawString(font, "ハァッ?", new Vector2(125, 355), fadeStringColor);
                    spriteBatch.DrawString(font, "アタシゃ一", new Vector2(125, 405), fadeStringColor);
                    spriteBatch.DrawString(font, "ミミが", new Vector2(125, 455), fadeStringColor);
                    spriteBatch.DrawString(font, "ト一イ一だ一よ一", new Vector2(125, 505), fadeStringColor);
                }
            }

            if (bmState == Serum && !bmLevelFlg01)
            {
                // The waitAMinute image is tinted sky blue, and its alpha comes from fadeHelpTime,
                // so it fades in step with that counter.
                spriteBatch.Draw(waitAMinute, new Rectangle(515, 235, 250, 250), new Color(135, 206, 235, (int)fadeHelpTime));   //←棚
                spriteBatch.Draw(bmBasic, new Vector2(384, 104), fadeInOutColor);   //←バナナママ

                // The plain arm stays up to 1300, which is past the 1260 end of the frame chain
                // below. After 1260 the arm therefore shows with no serum frame.
                if (bmTime04 <= 1300)
                {
                    spriteBatch.Draw(bmArmBasic, new Vector2(384, 360), fadeInOutColor);    //←腕だけ
                }
                // The chain steps every 90 units. bmSerum01 shows at 0–90 and again at 360–450,
                // and bmSerum02 at 90–180 and 270–360, so the egg frames play 01, 02, 03, 02, 01
                // before the later frames run one per window until 1260.
                if (bmTime04 <= 90 || (360 < bmTime04 && bmTime04 <= 450))
                {
                    spriteBatch.Draw(bmSerum01, new Vector2(704, 104), fadeInOutColor); //←血清タマゴ割る
                }
                else if ((90 < bmTime04 && bmTime04 <= 180) || (270 < bmTime04 && bmTime04 <= 360))
                {
                    spriteBatch.Draw(bmSerum02, new Vector2(704, 104), Color.White);   //←血清タマゴ割れた
                }
                else if (180 < bmTime04 && bmTime04 <= 270)
                {
                    spriteBatch.Draw(bmSerum03, new Vector2(704, 104), Color.White);   //←血清タマゴ割れた見て
                }
                else if (450 < bmTime04 && bmTime04 <= 540)
                {
                    spriteBatch.Draw(bmSerum04, new Vector2(640, 104), Color.White);   //←バナナはかんだ
                }
                else if (540 < bmTime04 && bmTime04 <= 630)
                {
                    spriteBatch.Draw(bmSerum05, new Vector2(640, 104), Color.White);   //←アメチャンはかんだ
                }
                else if (630 < bmTime04 && bmTime04 <= 720)
                {
                    spriteBatch.Draw(bmSerum06, new Vector2(640, 104), Color.White);   //←アメチャンを棚にもどした
                }
                else if (720 < bmTime04 && bmTime04 <= 810)
                {
                    spriteBatch.Draw(bmSerum07, new Vector2(384, 104), Color.White);   //←パンチ一発
                }
                else if (810 < bmTime04 && bmTime04 <= 900)
                {
                    spriteBatch.Draw(bmSerum08, new Vector2(384, 104), Color.White);   //←ゴトン
                }
                else if (900 < bmTime04 && bmTime04 <= 990)
                {
                    spriteBatch.Draw(bmSerum09, new Vector2(384, 104), Color.White);   //←ゴトン見て
                }
                else if (990 < bmTime04 && bmTime04 <= 1080)
                {
                    // The banana shelf comes back from 990 onward and is drawn under the bmSerum10
                    // and bmSerum11 frames.
                    spriteBatch.Draw(bmBanana01, new Vector2(640, 232), Color.White);   //←バナナの棚
                    spriteBatch.Draw(bmSerum10, new Vector2(384, 104), Color.White);   //←さぁどうぞ
                }
                else if (1080 < bmTime04 && bmTime04 <= 1170)
                {
                    spriteBatch.Draw(bmBanana01, new Vector2(640, 232), Color.White);   //←バナナの棚
                    spriteBatch.Draw(bmSerum11, new Vector2(384, 360), Color.White);   //←さぁどうぞ見て
                }
                else if (1170 < bmTime04 && bmTime04 <= 1260)
                {
                    spriteBatch.Draw(bmBanana01, new Vector2(640, 232), fadeInOutColor);   //←バナナの棚
                    // In the last window, the arm holds candy only when bmCandyFlg01 is set.
                    // BluzyUpdate sets that flag when it moves totalLevel from 4 to 5.
                    if (!bmCandyFlg01)
                    {
                        spriteBatch.Draw(bmArmBasic, new Vector2(384, 360), fadeInOutColor);    //←腕だけ
                    }
                    else
                    {
                        spriteBatch.Draw(bmCandy01, new Vector2(384, 360), fadeInOutColor);   //←アメチャン持つ
                    }
                }

                // The serum dialogue shows when serumFlg02 is set, or while bmCandyFlg02 is set
                // and bmCandyFlg04 is not.
                if (serumFlg02 || (bmCandyFlg02 && !bmCandyFlg04))
                {
                    spriteBatch.DrawString(font, "「バナナママ」", new Vector2(125, 70), fadeInOutColor);
                    spriteBatch.DrawString(font, "外は毒蛇だらけだよ", new Vector2(125, 155), fadeInOutColor);
                    spriteBatch.DrawString(font, "血清を持ってお行き", new Vector2(125, 205), fadeInOutColor);
                }
            }

            if (bmState == BmCandy && !bmLevelFlg01)
            {
                // Same image as in the Serum scene, but tinted orange, with its alpha taken from
                // fadeStringTime instead of fadeHelpTime.
                spriteBatch.Draw(waitAMinute, new Rectangle(515, 235, 250, 250), new Color(255, 165, 0, (int)fadeStringTime));   //←棚
                spriteBatch.Draw(bmBasic, new Vector2(384, 104), fadeInOutColor);   //←バナナママ
                spriteBatch.Draw(bmBanana01, new Vector2(640, 232), fadeInOutColor);    //←バナナの棚

                spriteBatch.DrawString(font, "「バナナママ」", new Vector2(125, 70), fadeInOutColor);
                spriteBatch.DrawString(font, "アメチャンが", new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "欲しいのかい?", new Vector2(125, 205), fadeInOutColor);
                // The right-hand answer column at x = 920 appears only on level 5 (a gift) or
                // levels 17 through 21 inclusive (a refusal). Other levels show only the question.
                if (totalLevel == 5)
                {
                    spriteBatch.DrawString(font, "持ってお行き", new Vector2(920, 155), fadeInOutColor);
                }
                else if (totalLevel == 17 || totalLevel == 18 || totalLevel == 19 || totalLevel == 20 || totalLevel == 21)
                {
                    spriteBatch.DrawString(font, "アタイの分が", new Vector2(920, 155), fadeInOutColor);
                    spriteBatch.DrawString(font, "無くなるから", new Vector2(920, 205), fadeInOutColor);
                    spriteBatch.DrawString(font, "あげないよ...", new Vector2(920, 255), fadeInOutColor);
                }

                // bmTime05 selects at most one arm step. Above 1000 nothing draws here, so the arm
                // disappears entirely.
                if (bmTime05 <= 100)
                {
                    spriteBatch.Draw(bmCandy01, new Vector2(384, 360), fadeInOutColor);   //←アメチャン持つ
                }
                else if (100 < bmTime05 && bmTime05 <= 200)
                {
                    // In this window, the loose candy and the arm looking at it are drawn
                    // together.
                    spriteBatch.Draw(bmCandyOnly, new Vector2(736, 486), Color.White);    //←アメチャンだけ
                    spriteBatch.Draw(bmCandy02, new Vector2(384, 360), Color.White);    //←アメチャン見て
                }
                else if (200 < bmTime05 && bmTime05 <= 800)
                {
                    spriteBatch.Draw(bmCandy03, new Vector2(512, 360), Color.White);    //←アメチャンの動き
                }
                else if (800 < bmTime05 && bmTime05 <= 900)
                {
                    spriteBatch.Draw(bmCandy02, new Vector2(384, 360), Color.White);    //←アメチャン見て
                }
                else if (900 < bmTime05 && bmTime05 <= 1000)
                {
                    spriteBatch.Draw(bmArmBasic, new Vector2(384, 360), fadeInOutColor);    //←腕だけ
                }
            }

            // Unlike the three scenes above, thanksBm is not gated by bmLevelFlg01.
            if (bmState == thanksBm)
            {
                spriteBatch.Draw(waitAMinute, new Rectangle(515, 235, 250, 250), new Color(255, 190, 200, (int)fadeHelpTime));   //←棚
                spriteBatch.Draw(bmBasic, new Vector2(384, 104), fadeInOutColor);   //←バナナママ
                spriteBatch.Draw(bmBanana01, new Vector2(640, 232), fadeInOutColor);    //←バナナの棚
                spriteBatch.Draw(bmArmBasic, new Vector2(384, 360), fadeInOutColor);    //←腕だけ

                spriteBatch.DrawString(font, "「バナナママ」", new Vector2(125, 70), fadeInOutColor);
                // Only levels 39 and 40 add body text. On any other level this scene shows just
                // the name line.
                if (totalLevel == 39)
                {
                    spriteBatch.DrawString(font, "ありがとう", new Vector2(125, 155), fadeInOutColor);
                    spriteBatch.DrawString(font, "好きだよ...", new Vector2(125, 255), fadeInOutColor);
                }
                else if (totalLevel == 40)
                {
                    spriteBatch.DrawString(font, "仙人なら", new Vector2(125, 105), fadeInOutColor);
                    spriteBatch.DrawString(font, "たまに", new Vector2(125, 155), fadeInOutColor);
                    spriteBatch.DrawString(font, "バナナとアメチャン", new Vector2(125, 205), fadeInOutColor);
                    spriteBatch.DrawString(font, "持って遊びに来るよ", new Vector2(125, 255), fadeInOutColor);
                    spriteBatch.DrawString(font, "何処だかに山への", new Vector2(125, 305), fadeInOutColor);
                    spriteBatch.DrawString(font, "出入り口があって", new Vector2(125, 355), fadeInOutColor);
                    spriteBatch.DrawString(font, "なんだかすると", new Vector2(125, 405), fadeInOutColor);
                    spriteBatch.DrawString(font, "開くとか", new Vector2(125, 455), fadeInOutColor);
                    spriteBatch.DrawString(font, "言ってたっけ...", new Vector2(125, 505), fadeInOutColor);
                    spriteBatch.DrawString(font, "忘れちゃった...", new Vector2(125, 555), fadeInOutColor);
                    spriteBatch.DrawString(font, "えへへ...", new Vector2(920, 505), fadeInOutColor);
                    spriteBatch.DrawString(font, "好きだよ...", new Vector2(920, 555), fadeInOutColor);
                }
            }

            // FlashString and the arrow are drawn after the scene, so they sit on top, and before
            // End, so they go in the same batch.
            FlashString(gameTime);

            // While bmArrowFlg01 is true, the arrow is hidden.
            if (!bmArrowFlg01)
            {
                ArrowStringDraw();
            }
            
            // End flushes the deferred batch. Any Draw call added after this line would fail until
            // a new Begin.
            spriteBatch.End();
        }

        /// <summary>
        /// BluzyStage更新メソッド
        /// </summary>
        /// <param name="gameTime"></param>
        private void BluzyUpdate(GameTime gameTime)
        {
            // The music block runs before the state switch. A bluzyCueFlg change made in the
            // switch therefore only takes effect on the next call.
            if (!bluzyCueFlg)
            {
                // The null check makes the cue get fetched and played once, not every frame. It is
                // nulled again when the fade-out finishes.
                if (cue01 == null)
                {
                    cue01 = soundBank.GetCue("SingBluse");
                    cue01.Play();
                }
            }
            else if (bluzyCueFlg)
            {
                // While bluzyCueFlg is set, the volume is faded every frame, and the exit runs
                // only once volumeCue has reached 0.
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
                    // The category volume is set back to 2.0 after the cue stops, so audio in the
                    // next scene is not silent.
                    volumeCue = 2.0f;
                    audioCategory.SetVolume(volumeCue);

                    // Clearing cue01 lets the null check above fetch and play a fresh cue the next
                    // time the scene starts.
                    cue01 = null;

                    arrowPosX = 896;
                    arrowPosY = 616;

                    // rnd.Next(2) returns 0 or 1. Through level 38, the exit therefore goes to
                    // SyuruSyuru (also setting bluzyReSyuruFlg) or to SeasideMap with even odds.
                    // From level 39 on it always goes to SeasideMap.
                    if (totalLevel <= 38)
                    {
                        Random rnd = new Random();
                        int random = rnd.Next(2);

                        if (random == 0)
                        {
                            gameState = State.SyuruSyuru;

                            bluzyReSyuruFlg = true;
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

            // Per-scene logic. Each case moves a flag chain forward, and each step waits until a
            // fade counter is at its full (255) or empty (0) value.
            switch (bluzyState)
            {
                case Wahaha:
                    // Wahaha only responds on these seven levels. On any other level this case
                    // does nothing, so input is ignored.
                    if (totalLevel == 1 || totalLevel == 4 || totalLevel == 9 || totalLevel == 12 || totalLevel == 27 || 
                        totalLevel == 39 || totalLevel == 40)
                    {
                        if (!bluzyLevelFlg01)
                        {
                            // Menu step: the music and fade-in are requested and the arrow is
                            // shown. Buttons are read only once fadeInOutTime is 255. B is checked
                            // before A, so pressing both exits.
                            if (!bluzyLevelFlg02 && !bluzyLevelFlg03)
                            {
                                bluzyCueFlg = false;
                                fadeInOutFlg = false;
                                bluzyArrowFlg01 = false;

                                if (fadeInOutTime == 255)
                                {
                                    Arrow(gameTime);

                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        bluzyExitFlg01 = true;
                                    }
                                    else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        bluzyLevelFlg03 = true;
                                    }
                                }
                            }

                            // The exit fades the scene and the music. The arrow hides once
                            // fadeInOutTime is 0. The state change itself happens in the music
                            // block when volumeCue reaches 0.
                            if (bluzyExitFlg01 && !bluzyLevelFlg03)
                            {
                                fadeInOutFlg = true;
                                bluzyCueFlg = true;

                                if (fadeInOutTime == 0)
                                {
                                    bluzyArrowFlg01 = true;
                                }
                            }

                            // The conversation moves strictly through bluzyLevelFlg03 → 04 → 05 →
                            // 06. Here the text fades in, the arrow is parked at (896, 616), and A
                            // is accepted only once fadeStringTime is 255.
                            if (bluzyLevelFlg03 && !bluzyLevelFlg04)
                            {
                                bluzyArrowFlg01 = true;

                                fadeStringFlg = false;
                                if (fadeStringTime == 255)
                                {
                                    flashFlg = false;

                                    arrowPosX = 896;
                                    arrowPosY = 616;

                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        bluzyLevelFlg04 = true;
                                    }
                                }
                            }
                            else if (bluzyLevelFlg04 && !bluzyLevelFlg05)
                            {
                                // The text fades out with flashing on. The stage advances to
                                // bluzyLevelFlg05 only after fadeStringTime reaches 0.
                                fadeStringFlg = true;
                                flashFlg = true;

                                if (fadeStringTime == 0)
                                {
                                    bluzyLevelFlg05 = true;
                                }
                            }
                            else if (bluzyLevelFlg05 && !bluzyLevelFlg06)
                            {
                                // bluzyTime01 adds the milliseconds part of each frame's elapsed
                                // time and is the clock for the rest of this stage.
                                bluzyTime01 += gameTime.ElapsedGameTime.Milliseconds;

                                // Text is shown and A is accepted only in the 800–1200 window. The
                                // first 800 ms after entering the stage pass with no prompt.
                                if (800 <= bluzyTime01 && bluzyTime01 <= 1200)
                                {
                                    fadeStringFlg = false;

                                    if (fadeStringTime == 255)
                                    {
                                        flashFlg = false;

                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            bluzyRepeatFlg = true;
                                        }
                                    }
                                }

                                // Until A is pressed, the timer is pulled back into the window.
                                // For example, 1190 plus a 16 ms frame gives 1206, which resets to
                                // 800, so the prompt holds.
                                if (!bluzyRepeatFlg)
                                {
                                    if (bluzyTime01 >= 1200)
                                    {
                                        bluzyTime01 = 800;
                                    }
                                }
                                else if (bluzyRepeatFlg)
                                {
                                    // After A, the timer runs on with flashing. It is clamped at
                                    // 4400, where the arrow appears and B ends the conversation.
                                    flashFlg = true;

                                    if (bluzyTime01 >= 4400)
                                    {
                                        bluzyTime01 = 4400;
                                        bluzyArrowFlg01 = false;

                                        Arrow(gameTime);

                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            bluzyLevelFlg06 = true;
                                        }
                                    }
                                }
                            }
                            else if (bluzyLevelFlg06)
                            {
                                // Closing step: everything fades and the music fade starts.
                                // hellowBluzyFlg and winBluzyFlg record finishing this talk on
                                // level 1 or level 39.
                                fadeInOutFlg = true;
                                fadeStringFlg = true;
                                bluzyCueFlg = true;

                                if (fadeInOutTime == 0)
                                {
                                    bluzyArrowFlg01 = true;
                                }

                                if (totalLevel == 1 && !hellowBluzyFlg)
                                {
                                    hellowBluzyFlg = true;
                                }

                                if (totalLevel == 39 && !winBluzyFlg)
                                {
                                    winBluzyFlg = true;
                                }
                            }
                        }
                    }
                    break;

                #region BluzyState 1

                case Kukuku:
                    // Kukuku acts on any level up to 40 while bluzyLevelFlg01 is false.
                    if (totalLevel <= 40 && !bluzyLevelFlg01)
                    {
                        // The menu is active only when no sub-step (level step, talk, drink) is
                        // running. Clearing drankFlg01 below brings it back.
                        if (!bluzyLevelFlg02 && !bluzyLevelFlg07 && !drankFlg01)
                        {
                            bluzyCueFlg = false;
                            fadeInOutFlg = false;
                            bluzyArrowFlg01 = false;

                            if (fadeInOutTime == 255)
                            {
                                Arrow(gameTime);

                                // On level 23, A goes straight to Harp wherever the arrow is.
                                if (totalLevel == 23)
                                {
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        bluzyState = Harp;
                                    }
                                    else if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        bluzyExitFlg01 = true;
                                    }
                                }
                                else
                                {
                                    // On other levels, B exits; otherwise the arrow position
                                    // decides what A does. Inside x 760–800 and y 330–450 it goes
                                    // to Harp; inside x 730–800 and y 480–616 it starts the drink;
                                    // anywhere else it starts the talk. Bounds are strict, so the
                                    // parked position (896, 616) starts the talk and (780, 400)
                                    // goes to Harp.
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        bluzyExitFlg01 = true;
                                    }
                                    else if (760 < arrowPosX && arrowPosX < 800 && 330 < arrowPosY && arrowPosY < 450)
                                    {
                                        if(gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            bluzyState = Harp;
                                        }
                                    }
                                    else if (730 < arrowPosX && arrowPosX < 800 && 480 < arrowPosY && arrowPosY < 616)
                                    {
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            drankFlg01 = true;
                                        }
                                    }
                                    else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        bluzyLevelFlg07 = true;
                                    }
                                }
                            }
                        }

                        // In this else-if chain the exit takes priority over the drink and the
                        // talk.
                        if (bluzyExitFlg01 && !bluzyLevelFlg07)
                        {
                            fadeInOutFlg = true;
                            bluzyCueFlg = true;

                            if (fadeInOutTime == 0)
                            {
                                bluzyArrowFlg01 = true;
                            }
                        }
                        else if (drankFlg01)
                        {
                            // The drink lasts 2900 ms of accumulated frame time. Then the flag and
                            // its timer clear, and the menu above takes over again.
                            bluzyTime02 += gameTime.ElapsedGameTime.Milliseconds;
                            if (bluzyTime02 >= 2900)
                            {
                                drankFlg01 = false;

                                bluzyTime02 = 0;
                            }
                        }
                        else if (bluzyLevelFlg07 && !bluzyLevelFlg08)
                        {
                            // The talk hides the arrow. Its timer loops between 600 and 1000, so
                            // from 0 it waits 600 ms and then stays in the window until B is
                            // pressed.
                            bluzyArrowFlg01 = true;

                            bluzyTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            if (bluzyTime01 >= 1000)
                            {
                                bluzyTime01 = 600;
                            }

                            if (600 <= bluzyTime01 && bluzyTime01 <= 1000)
                            {
                                fadeStringFlg = false;

                                // B is read only once the text has fully faded in (fadeStringTime
                                // 255), and then the arrow is shown.
                                if (fadeStringTime == 255)
                                {
                                    bluzyArrowFlg01 = false;
                                    Arrow(gameTime);

                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        bluzyLevelFlg08 = true;
                                    }
                                }
                            }
                        }

                        // This closing check sits outside the chain above, so it runs every frame
                        // once bluzyLevelFlg08 is set.
                        if (bluzyLevelFlg08)
                        {
                            fadeInOutFlg = true;
                            fadeStringFlg = true;
                            bluzyCueFlg = true;

                            if (fadeInOutTime == 0)
                            {
                                bluzyArrowFlg01 = true;
                            }
                        }
                    }
                    break;

                #endregion

                #region BluzyState 2

                case Harp:
                    if (totalLevel <= 40 && !bluzyLevelFlg01)
                    {
                        // Harp intro: the arrow is hidden and parked. A is accepted once the text
                        // has fully faded in.
                        if (!bluzyLevelFlg02 && !harpFlg01)
                        {
                            bluzyArrowFlg01 = true;
                            arrowPosX = 896;
                            arrowPosY = 616;

                            fadeStringFlg = false;
                            if (fadeStringTime == 255)
                            {
                                flashFlg = false;
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    harpFlg01 = true;
                                }
                            }
                        }
                        else if (harpFlg01 && !harpFlg02)
                        {
                            // The text fades out with flashing. bluzyTime01 only advances after
                            // fadeStringTime reaches 0, and is then clamped at 2900 to start the
                            // next step.
                            fadeStringFlg = true;
                            flashFlg = true;

                            if (fadeStringTime == 0)
                            {
                                bluzyTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                if (bluzyTime01 >= 2900)
                                {
                                    bluzyTime01 = 2900;

                                    harpFlg02 = true;
                                }
                            }
                        }
                        else if (harpFlg02 && !harpFlg03)
                        {
                            // The text fades back in, and once fully shown, the arrow appears and
                            // B finishes.
                            fadeStringFlg = false;
                            if (fadeStringTime == 255)
                            {
                                Arrow(gameTime);

                                bluzyArrowFlg01 = false;

                                if (gamePadState.Buttons.B == ButtonState.Pressed)
                                {
                                    harpFlg03 = true;
                                }
                            }
                        }
                        else if (harpFlg03)
                        {
                            // Closing: fade and music fade-out. On level 23, dieUhhoBluzyFlg
                            // records that this Harp scene was completed.
                            fadeInOutFlg = true;
                            fadeStringFlg = true;
                            bluzyCueFlg = true;

                            if (fadeInOutTime == 0)
                            {
                                bluzyArrowFlg01 = true;
                            }

                            if (totalLevel == 23 && !dieUhhoBluzyFlg)
                            {
                                dieUhhoBluzyFlg = true;
                            }
                        }
                    }
                    break;
                #endregion
            }

            // This cleanup runs in the same call where the music block set the next gameState, and
            // it resets the scene so the next visit starts from its menu.
            if (gameState == State.SeasideMap || gameState == State.SyuruSyuru)
            {
                changeBluzyFlg = false;

                if(gameState == State.SeasideMap)
                {
                    // Only a return to the seaside map resets the facing angle to 180.
                    angle = 180;
                    angleOld = 180;
                }

                switch (bluzyState)
                {
                    case Wahaha:
                        // After a plain exit only the exit flag is cleared. bluzyState stays
                        // Wahaha, so the menu shows again next time.
                        if (bluzyExitFlg01)
                        {
                            bluzyState = Wahaha;
                            bluzyExitFlg01 = false;
                        }
                        else if (bluzyLevelFlg06)
                        {
                            // After the conversation, level 39 stays in Wahaha so it can be
                            // replayed, and other levels move on to Kukuku. The talk flags and
                            // timer are cleared either way.
                            if (totalLevel == 39)
                            {
                                bluzyState = Wahaha;
                            }
                            else
                            {
                                bluzyState = Kukuku;
                            }

                            bluzyLevelFlg03 = false;
                            bluzyLevelFlg04 = false;
                            bluzyLevelFlg05 = false;
                            bluzyLevelFlg06 = false;
                            bluzyRepeatFlg = false;

                            bluzyTime01 = 0;

                            // Only levels 4, 9, 12 and 27 advance totalLevel here, each also
                            // setting the other characters' states for the new level. Levels 1, 39
                            // and 40 keep their level.
                            if (totalLevel == 4)
                            {
                                totalLevel = 5;

                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bmCandyFlg01 = true;
                                jBState = FirstCandy;
                                uhhoState = FirstUhho;
                                nyoroState = FirstNyoro;
                            }
                            else if (totalLevel == 9)
                            {
                                totalLevel = 10;
                                jrState = GlassSun2000;
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                jBState = CandyMode01;
                                uhhoState = FirstUhho;
                                nyoroState = FirstNyoro;
                                // closeSrfuFlg is cleared as part of moving to level 10.
                                if (totalLevel == 10)
                                {
                                    closeSrfuFlg = false;
                                }
                            }
                            else if (totalLevel == 12)
                            {
                                totalLevel = 13;
                                sainanState = Yabaiyo;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                jBState = CandyMode01;
                                uhhoState = FirstUhho;
                                nyoroState = FirstNyoro;
                            }
                            else if (totalLevel == 27)
                            {
                                totalLevel = 28;
                                sainanState = BandageSainan;
                                evilsState = Pero;
                                bmState = Haa;
                                jBState = CandyMode01;
                                uhhoState = EndUhho;
                                nyoroState = FirstNyoro;
                            }
                        }
                        break;

                    case Kukuku:
                        // After an exit the flag is cleared, so the next check also passes. Both
                        // the exit and the talk paths therefore clear bluzyLevelFlg07,
                        // bluzyLevelFlg08 and the timer.
                        if (bluzyExitFlg01)
                        {
                            bluzyState = Kukuku;
                            bluzyExitFlg01 = false;
                        }

                        if (!bluzyExitFlg01)
                        {
                            bluzyState = Kukuku;
                            bluzyLevelFlg07 = false;
                            bluzyLevelFlg08 = false;

                            bluzyTime01 = 0;
                        }
                        break;

                    case Harp:
                        // Leaving from Harp always returns the scene to Kukuku, with the three
                        // harp flags and the timer cleared.
                        bluzyState = Kukuku;
                        harpFlg01 = false;
                        harpFlg02 = false;
                        harpFlg03 = false;

                        bluzyTime01 = 0;
                        break;
                }
            }
        }
    }
}
