/*
 * Draws one frame of the SyuruSyuru scene: the screen is cleared, a single sprite batch is opened,
 * and the content depends on syuruState. In the Snake state, syuruTime selects frames of a timed
 * animation with overlays and ends on blood sprites. In the HelpEvilsSyuru state, totalLevel picks
 * a character image and dialogue lines. Timers, flags and fade colours all come from shared fields
 * set elsewhere. EvilsTongueDraw and FlashString are called while the batch is open, so Begin and
 * End must keep bracketing every draw call here.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
#endregion

namespace EldeNex
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region シュルシュルメソッド
        /// <summary>
        /// Called once per frame; it only reads state and issues draw calls, so the fields it reads
        /// decide everything it shows.
        /// </summary>
        private void SyuruSyuruDraw(GameTime gameTime)
        {
            // Clearing to black every frame stops the previous frame's sprites from showing
            // through where nothing is drawn this frame.
            GraphicsDevice.Clear(Color.Black);
            // Deferred mode layers sprites in call order, so later calls appear on top.
            // NonPremultiplied applies the fade colours' alpha directly, which lets those colours
            // fade sprites in and out.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // The animation only runs while syuruLevelFlg01 is false; the serum text at the end of
            // this block is also inside that condition.
            if (syuruState == Snake && syuruLevelFlg01 == false)
            {
                // Each frame covers 70 units of syuruTime, with the upper bound inclusive. For
                // example, 200 falls in 140–210 and shows syuru03 at (576,360). Values of 0 or
                // below show syuru01. Frames 4 to 9 move to (512,104), and after 630 only bloodM
                // remains, stretched into a 256×256 rectangle and tinted fadeStringColor.
                if (syuruTime <= 70)
                    spriteBatch.Draw(syuru01, new Vector2(576.0f, 360.0f), Color.White);
                else if (70 < syuruTime && syuruTime <= 140)
                    spriteBatch.Draw(syuru02, new Vector2(576.0f, 360.0f), Color.White);
                else if (140 < syuruTime && syuruTime <= 210)
                    spriteBatch.Draw(syuru03, new Vector2(576.0f, 360.0f), Color.White);
                else if (210 < syuruTime && syuruTime <= 280)
                    spriteBatch.Draw(syuru04, new Vector2(512.0f, 104.0f), Color.White);
                else if (280 < syuruTime && syuruTime <= 350)
                    spriteBatch.Draw(syuru05, new Vector2(512.0f, 104.0f), Color.White);
                else if (350 < syuruTime && syuruTime <= 420)
                    spriteBatch.Draw(syuru06, new Vector2(512.0f, 104.0f), Color.White);
                else if (420 < syuruTime && syuruTime <= 490)
                    spriteBatch.Draw(syuru07, new Vector2(512.0f, 104.0f), Color.White);
                else if (490 < syuruTime && syuruTime <= 560)
                    spriteBatch.Draw(syuru08, new Vector2(512.0f, 104.0f), Color.White);
                else if (560 < syuruTime && syuruTime <= 630)
                    spriteBatch.Draw(syuru09, new Vector2(512.0f, 104.0f), Color.White);
                else if (630 < syuruTime)
                    spriteBatch.Draw(bloodM, new Rectangle(520, 240, 256, 256), fadeStringColor);
                // bloodS starts at 701 and is drawn after bloodM, so it lies on top. Its
                // rectangle, x 630–758 and y 350–478, sits inside bloodM's x 520–776 and y
                // 240–496.
                if (700 < syuruTime)
                    spriteBatch.Draw(bloodS, new Rectangle(630, 350, 128, 128), fadeStringColor);
                // syuruL is drawn after the frame, so it overlays frames 2 to 9. For example, at
                // syuruTime 100 both syuru02 and syuruL are drawn.
                if (70 < syuruTime && syuruTime <= 630)
                    spriteBatch.Draw(syuruL, new Vector2(384.0f, 104.0f), Color.White);
                // syuruR joins from 351 onward. Between 351 and 630 both side overlays frame the
                // centre image, at x 384 and x 640.
                if (350 < syuruTime && syuruTime <= 630)
                    spriteBatch.Draw(syuruR, new Vector2(640.0f, 104.0f), Color.White);
                // This line ignores syuruTime and appears whenever either flag is set, using
                // fadeHelpColor rather than the fade colour used by the blood sprites.
                if (syuruLevelFlg02 == true || syuruLevelFlg03 == true)
                    spriteBatch.DrawString(font, "血清を使った", new Vector2(575.0f, 615.0f), fadeHelpColor);
            }
            // totalLevel is matched against bands 1–7, 8–15, 16–22, 23, 24–26, 27–29, 30–33 and
            // 34–38. Any other value, such as 0 or 39, draws nothing in this branch.
            if (syuruState == HelpEvilsSyuru)
            {
                if (totalLevel == 1 || totalLevel == 2 || totalLevel == 3 || totalLevel == 4 || totalLevel == 5 || totalLevel == 6
                    || totalLevel == 7)
                {
                    // Every band repeats this check, so setting syuruLevelFlg01 hides the help
                    // screen at every level.
                    if (syuruLevelFlg01 == false)
                    {
                        spriteBatch.Draw(evilsBasic, new Vector2(384.0f, 104.0f), fadeInOutColor);
                        // It is called between the body and the arm, so anything it draws through
                        // the batch appears above evilsBasic and below evilsArmBasic.
                        EvilsTongueDraw(gameTime);
                        spriteBatch.Draw(evilsArmBasic, new Vector2(384.0f, 360.0f), fadeInOutColor);
                        // Text is laid out in a left column at x 125 and a right column at x 920.
                        // The name sits at y 70 and dialogue rows follow 50 pixels apart.
                        spriteBatch.DrawString(font, "「エビルス」", new Vector2(125.0f, 70.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "兵隊蛇にヤラレタかい", new Vector2(125.0f, 155.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "サイナンの所で", new Vector2(125.0f, 205.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "少し休んでな", new Vector2(125.0f, 255.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "しっかりしてくれよ", new Vector2(920.0f, 155.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "なんてったって", new Vector2(920.0f, 205.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "君こそスタ一だ!", new Vector2(920.0f, 255.0f), fadeInOutColor);
                    }
                }
                else if (totalLevel == 8 || totalLevel == 9 || totalLevel == 10 || totalLevel == 11 || totalLevel == 12 || totalLevel == 13
                    || totalLevel == 14 || totalLevel == 15)
                {
                    if (syuruLevelFlg01 == false)
                    {
                        spriteBatch.Draw(uhhoBasic, new Vector2(384.0f, 360.0f), fadeInOutColor);
                        spriteBatch.Draw(uhhoFace01, new Vector2(512.0f, 360.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125.0f, 70.0f), fadeInOutColor);
                        // helpSyuruCount chooses which of the two lines is shown; the images stay
                        // the same either way.
                        if (helpSyuruCount == false)
                            spriteBatch.DrawString(font, "光り輝け!", new Vector2(125.0f, 155.0f), fadeInOutColor);
                        else if (helpSyuruCount == true)
                            spriteBatch.DrawString(font, "流れのままに!", new Vector2(125.0f, 155.0f), fadeInOutColor);
                    }
                }
                else if (totalLevel == 16 || totalLevel == 17 || totalLevel == 18 || totalLevel == 19
                    || totalLevel == 20 || totalLevel == 21 || totalLevel == 22)
                {
                    if (syuruLevelFlg01 == false)
                    {
                        spriteBatch.Draw(uhhoBasic, new Vector2(384.0f, 360.0f), fadeInOutColor);
                        spriteBatch.Draw(uhhoFace01, new Vector2(512.0f, 360.0f), fadeInOutColor);
                        // The images match the 8–15 band, but the name and line move to the right
                        // column at x 920.
                        spriteBatch.DrawString(font, "「ウッホ」", new Vector2(920.0f, 70.0f), fadeInOutColor);
                        if (helpSyuruCount == false)
                            spriteBatch.DrawString(font, "悔いを残すな!", new Vector2(920.0f, 155.0f), fadeInOutColor);
                        else if (helpSyuruCount == true)
                            spriteBatch.DrawString(font, "しなやかに!", new Vector2(920.0f, 155.0f), fadeInOutColor);
                    }
                }
                else if (totalLevel == 23)
                {
                    if (syuruLevelFlg01 == false)
                    {
                        // From level 23 on, jCBasic replaces the previous character at (450,360).
                        // Only the dialogue lines change between the bands that follow.
                        spriteBatch.Draw(jCBasic, new Vector2(450.0f, 360.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125.0f, 70.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125.0f, 105.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ウッホちゃんが", new Vector2(125.0f, 205.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ドッカンに", new Vector2(125.0f, 255.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "なっちゃった...", new Vector2(125.0f, 305.0f), fadeInOutColor);
                    }
                }
                else if (totalLevel == 24 || totalLevel == 25 || totalLevel == 26)
                {
                    if (syuruLevelFlg01 == false)
                    {
                        spriteBatch.Draw(jCBasic, new Vector2(450.0f, 360.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125.0f, 70.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125.0f, 105.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ウッホちゃんには", new Vector2(125.0f, 205.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "もう会えないの?", new Vector2(125.0f, 255.0f), fadeInOutColor);
                    }
                }
                else if (totalLevel == 27 || totalLevel == 28 || totalLevel == 29)
                {
                    if (syuruLevelFlg01 == false)
                    {
                        spriteBatch.Draw(jCBasic, new Vector2(450.0f, 360.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125.0f, 70.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125.0f, 105.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ウッホちゃんが", new Vector2(125.0f, 205.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "いないと", new Vector2(125.0f, 255.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "さびしいなぁ...", new Vector2(125.0f, 305.0f), fadeInOutColor);
                    }
                }
                else if (totalLevel == 30 || totalLevel == 31 || totalLevel == 32 || totalLevel == 33)
                {
                    if (syuruLevelFlg01 == false)
                    {
                        spriteBatch.Draw(jCBasic, new Vector2(450.0f, 360.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125.0f, 70.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125.0f, 105.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "命って大切だね!", new Vector2(125.0f, 205.0f), fadeInOutColor);
                    }
                }
                else if (totalLevel == 34 || totalLevel == 35 || totalLevel == 36 || totalLevel == 37 || totalLevel == 38)
                {
                    if (syuruLevelFlg01 == false)
                    {
                        spriteBatch.Draw(jCBasic, new Vector2(450.0f, 360.0f), fadeInOutColor);
                        // jCPlease is placed 128 pixels below jCBasic and drawn after it, so it
                        // lands on top where they overlap.
                        spriteBatch.Draw(jCPlease, new Vector2(450.0f, 488.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125.0f, 70.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125.0f, 105.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "みんなの幸せ", new Vector2(125.0f, 205.0f), fadeInOutColor);
                        spriteBatch.DrawString(font, "祈ってます", new Vector2(125.0f, 255.0f), fadeInOutColor);
                    }
                }
            }
            // FlashString runs before End, so whatever it draws goes into this same batch and is
            // layered above everything drawn earlier.
            if (flashFlg == false)
                FlashString(gameTime);
            // End submits the deferred sprites to the device. XNA throws if Begin is called again
            // without a matching End, so every path through the method must reach this line.
            spriteBatch.End();
        }
        #endregion
    }
}
