/*
 * Draws the ending sequence and runs the save screen's input loop. EndingDraw opens one sprite
 * batch, picks one of four scenes by endingState, and builds each scene from fade colours and
 * timers that it only reads. SavingUpdate is polled once per update: a fresh Start press asks the
 * player for a storage device, and later calls poll that request until it finishes and record the
 * outcome in dataStatus. The previous pad state is saved before the B and Back checks, so the next
 * call can tell a new Start press from a held one. B leaves to a map chosen by totalLevel, and
 * Back exits the game.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// エンディングの描画
        /// </summary>
        /// <param name="gameTime"></param>
        void EndingDraw(GameTime gameTime)
        {
            // Clearing to black first gives every scene the same background. NonPremultiplied
            // blending is used because each fade here is made only by changing a colour's alpha
            // over unchanged RGB. With Deferred sorting, sprites are drawn in call order, so later
            // calls in a branch sit on top of earlier ones.
            GraphicsDevice.Clear(Color.Black);
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            //0はエンディングの白い部分
            if (endingState == treasure)
            {
                //苦労さまご覧くださりありがとうございました
                spriteBatch.Draw(endingBack, new Vector2(384, 104), fadeStringColor);

                // The treasure layers all share the position (384, 104) and each has its own flag.
                // A later layer covers the ones before it once its flag is set, and its timer
                // value is used directly as alpha. For example, with treasureTime02 at 128,
                // treasure03 is drawn about half transparent over treasure02.
                spriteBatch.Draw(treasure01, new Vector2(512, 369), fadePleaseColor);
                if (treasureFlg01)
                {
                    spriteBatch.Draw(treasure02, new Vector2(384, 104), new Color(255, 255, 255, (int)treasureTime01));
                }
                if (treasureFlg02)
                {
                    spriteBatch.Draw(treasure03, new Vector2(384, 104), new Color(255, 255, 255, (int)treasureTime02));
                }
                if (treasureFlg03)
                {
                    spriteBatch.Draw(treasure04, new Vector2(384, 104), new Color(255, 255, 255, (int)treasureTime03));
                }
                //背景
                spriteBatch.Draw(baan, new Rectangle(150, 135, 980, 450), new Color(255, 200, 0, (int)fadeHelpTime));
            }
            //1はエンディングのUG文章
            else if (endingState == letter)
            {
                // The text is vertical: each string puts one character per line, joined by "\r\n".
                // Columns are placed 100 px apart, moving leftward from letterTime01, so changing
                // that value moves the whole block together. Most columns are two strings 5 px
                // apart, such as -50 and -45. Full-width spaces in each string leave gaps that the
                // other string's characters fill, so the two overlap into one column. For example,
                // with letterTime01 at 1000, this pair lands at x = 950 and 955.
                spriteBatch.DrawString(fontEnd01, "　\r\n苦\r\n労\r\n様", new Vector2(letterTime01, 104) + new Vector2(-50, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "ご", new Vector2(letterTime01, 104) + new Vector2(-45, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "私\r\n　\r\n　\r\n宝", new Vector2(letterTime01, 104) + new Vector2(-150, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\nお", new Vector2(letterTime01, 104) + new Vector2(-145, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "そ\r\nれ\r\nは", new Vector2(letterTime01, 104) + new Vector2(-245, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "冒\r\n険", new Vector2(letterTime01, 104) + new Vector2(-350, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "大\r\n自\r\n然\r\n　\r\n向\r\n　\r\n合", new Vector2(letterTime01, 104) + new Vector2(-450, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n　\r\nと\r\n　\r\nき\r\n　\r\nい", new Vector2(letterTime01, 104) + new Vector2(-445, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "待\r\n　\r\n受", new Vector2(letterTime01, 104) + new Vector2(-550, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nち\r\n　\r\nけ\r\nる\r\nは", new Vector2(letterTime01, 104) + new Vector2(-545, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "困\r\n難\r\n　\r\n次\r\n　\r\n困\r\n難", new Vector2(letterTime01, 104) + new Vector2(-650, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nに\r\n　\r\nぐ", new Vector2(letterTime01, 104) + new Vector2(-645, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "一\r\n人\r\n　\r\n　\r\n力\r\n", new Vector2(letterTime01, 104) + new Vector2(-750, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nで\r\nは\r\n　\r\nお\r\nよ\r\nば\r\nず", new Vector2(letterTime01, 104) + new Vector2(-745, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "誰\r\n　\r\n　\r\n力\r\n　\r\n借", new Vector2(letterTime01, 104) + new Vector2(-850, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nか\r\nの\r\n　\r\nを\r\n　\r\nり", new Vector2(letterTime01, 104) + new Vector2(-845, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "誰\r\n　\r\n　\r\n知\r\n恵\r\n　\r\n借", new Vector2(letterTime01, 104) + new Vector2(-950, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nか\r\nの\r\n　\r\n　\r\nを\r\n　\r\nり\r\nる", new Vector2(letterTime01, 104) + new Vector2(-945, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "時\r\n　\r\n　\r\n動\r\n物", new Vector2(letterTime01, 104) + new Vector2(-1050, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nに\r\nは\r\n　\r\n　\r\nだ\r\n　\r\nた\r\nり", new Vector2(letterTime01, 104) + new Vector2(-1045, 0), Color.White);
                // This third string at -1035, 15 px right of its column, adds one character on the
                // seventh row. That row is left blank in the two strings at -1050 and -1045.
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n　\r\n　\r\n　\r\n　\r\nっ", new Vector2(letterTime01, 104) + new Vector2(-1035, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "植\r\n物", new Vector2(letterTime01, 104) + new Vector2(-1150, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nだ\r\n　\r\nた\r\nり\r\nも\r\nす\r\nる", new Vector2(letterTime01, 104) + new Vector2(-1145, 0), Color.White);
                // Like the -1035 overlay, this third string adds one character, here on the fourth
                // row of the column at -1150 and -1145.
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n　\r\nっ", new Vector2(letterTime01, 104) + new Vector2(-1135, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n　\r\n中", new Vector2(letterTime01, 104) + new Vector2(-1250, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "そ\r\nん\r\nな", new Vector2(letterTime01, 104) + new Vector2(-1245, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "自\r\n分\r\n　\r\n無\r\n力\r\n　\r\n　\r\n悟", new Vector2(letterTime01, 104) + new Vector2(-1350, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nの\r\n　\r\n　\r\nさ\r\nを\r\n　\r\nる", new Vector2(letterTime01, 104) + new Vector2(-1345, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "天\r\n　\r\n　\r\n覗", new Vector2(letterTime01, 104) + new Vector2(-1450, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nか\r\nら\r\n　\r\nけ\r\nば", new Vector2(letterTime01, 104) + new Vector2(-1445, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "人\r\n　\r\n一\r\n生", new Vector2(letterTime01, 104) + new Vector2(-1550, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\n　\r\n　\r\nな\r\nん\r\nて", new Vector2(letterTime01, 104) + new Vector2(-1545, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "一\r\n瞬", new Vector2(letterTime01, 104) + new Vector2(-1650, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nの\r\nま\r\nば\r\nた\r\nき", new Vector2(letterTime01, 104) + new Vector2(-1645, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "人\r\n　\r\n力", new Vector2(letterTime01, 104) + new Vector2(-1750, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\n　\r\nは", new Vector2(letterTime01, 104) + new Vector2(-1745, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "無\r\n　\r\n等", new Vector2(letterTime01, 104) + new Vector2(-1850, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nに\r\n　\r\nし\r\nい", new Vector2(letterTime01, 104) + new Vector2(-1845, 0), Color.White);
                // A column can also be a single string when it has nothing to interleave. A single
                // string also keeps the 100 px step, so the next column is at -2050.
                spriteBatch.DrawString(fontEnd01, "無", new Vector2(letterTime01, 104) + new Vector2(-1950, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nゆ\r\nえ\r\nに", new Vector2(letterTime01, 104) + new Vector2(-1945, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "人\r\n　\r\n可\r\n能\r\n性", new Vector2(letterTime01, 104) + new Vector2(-2050, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\n　\r\n　\r\n　\r\nは", new Vector2(letterTime01, 104) + new Vector2(-2045, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "無\r\n限\r\n　\r\n拡", new Vector2(letterTime01, 104) + new Vector2(-2150, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nの\r\n　\r\nが\r\nり", new Vector2(letterTime01, 104) + new Vector2(-2145, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "人\r\n　\r\n夢", new Vector2(letterTime01, 104) + new Vector2(-2250, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\n　\r\nは", new Vector2(letterTime01, 104) + new Vector2(-2245, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "果\r\n　\r\n無", new Vector2(letterTime01, 104) + new Vector2(-2350, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nて\r\n　\r\nく", new Vector2(letterTime01, 104) + new Vector2(-2345, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "何\r\n処", new Vector2(letterTime01, 104) + new Vector2(-2450, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nま\r\nで\r\nも", new Vector2(letterTime01, 104) + new Vector2(-2445, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "残\r\n念\r\n　\r\n　\r\n　\r\n限\r\n　\r\n有\r\n　\r\n命", new Vector2(letterTime01, 104) + new Vector2(-2550, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nな\r\nが\r\nら\r\n　\r\nり\r\n　\r\nる", new Vector2(letterTime01, 104) + new Vector2(-2545, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "私\r\n　\r\n身\r\n体\r\n　\r\n　\r\n　\r\n世\r\n　\r\n無", new Vector2(letterTime01, 104) + new Vector2(-2650, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\n　\r\n　\r\nは\r\nこ\r\nの\r\n　\r\nに\r\n　\r\nい", new Vector2(letterTime01, 104) + new Vector2(-2645, 0), Color.White);
                // This column sits at -2745, with no -2750 partner string. The 100 px rhythm picks
                // up again at -2850.
                spriteBatch.DrawString(fontEnd01, "し\r\nか\r\nし", new Vector2(letterTime01, 104) + new Vector2(-2745, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "君\r\n　\r\n私\r\n　\r\n想", new Vector2(letterTime01, 104) + new Vector2(-2850, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nが\r\n　\r\nを\r\n　\r\nう\r\nな\r\nら", new Vector2(letterTime01, 104) + new Vector2(-2845, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "私\r\n　\r\n魂", new Vector2(letterTime01, 104) + new Vector2(-2950, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\n　\r\nは", new Vector2(letterTime01, 104) + new Vector2(-2945, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "君\r\n　\r\n中\r\n　\r\n有\r\n　\r\n続", new Vector2(letterTime01, 104) + new Vector2(-3050, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nの\r\n　\r\nに\r\n　\r\nり\r\n　\r\nけ\r\nる", new Vector2(letterTime01, 104) + new Vector2(-3045, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n　\r\n日", new Vector2(letterTime01, 104) + new Vector2(-3150, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "い\r\nつ\r\nの\r\n　\r\nか", new Vector2(letterTime01, 104) + new Vector2(-3145, 0), Color.White);
                // The single-character column at -3250 has no partner. The next column skips ahead
                // to -3350.
                spriteBatch.DrawString(fontEnd01, "又", new Vector2(letterTime01, 104) + new Vector2(-3250, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "一\r\n緒\r\n　\r\n冒\r\n険", new Vector2(letterTime01, 104) + new Vector2(-3350, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\nに\r\n　\r\n　\r\nを", new Vector2(letterTime01, 104) + new Vector2(-3345, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "遥\r\n　\r\n　\r\n　\r\n高\r\n　\r\n　\r\n目\r\n指", new Vector2(letterTime01, 104) + new Vector2(-3450, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nか\r\nな\r\nる\r\n　\r\nみ\r\nを\r\n　\r\n　\r\nし", new Vector2(letterTime01, 104) + new Vector2(-3445, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "凍\r\n　\r\n付\r\n　\r\n風\r\n　\r\n吹", new Vector2(letterTime01, 104) + new Vector2(-3550, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nて\r\n　\r\nく\r\n　\r\nに\r\n　\r\nか\r\nれ", new Vector2(letterTime01, 104) + new Vector2(-3545, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "心\r\n地\r\n良\r\n　\r\n風\r\n　\r\n吹", new Vector2(letterTime01, 104) + new Vector2(-3650, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n　\r\nい\r\n　\r\nに\r\n　\r\nか\r\nれ", new Vector2(letterTime01, 104) + new Vector2(-3645, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "新\r\n　\r\n　\r\n何", new Vector2(letterTime01, 104) + new Vector2(-3750, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nし\r\nい\r\n　\r\nか\r\nを", new Vector2(letterTime01, 104) + new Vector2(-3745, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "感\r\n　\r\n合", new Vector2(letterTime01, 104) + new Vector2(-3850, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\nじ\r\n　\r\nえ\r\nる", new Vector2(letterTime01, 104) + new Vector2(-3845, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n日", new Vector2(letterTime01, 104) + new Vector2(-3950, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "そ\r\nの\r\n　\r\nま\r\nで", new Vector2(letterTime01, 104) + new Vector2(-3945, 0), Color.White);
                // The last two columns are single strings at -4050 and -4150. With letterTime01 at
                // 1000, the last one is at x = -3150, so letterTime01 must reach well over 4000
                // before the whole block can be on screen.
                spriteBatch.DrawString(fontEnd01, "昭\r\n和\r\n四\r\n十\r\n一\r\n年\r\n十\r\n二\r\n月\r\n二\r\n十\r\n日", new Vector2(letterTime01, 104) + new Vector2(-4050, 0), Color.White);
                spriteBatch.DrawString(fontEnd01, "　\r\n　\r\n　\r\n　\r\n　\r\n九\r\n十\r\n九\r\n　\r\n百", new Vector2(letterTime01, 104) + new Vector2(-4150, 0), Color.White);
            }
            //UGが出てきた場合
            else if (endingState == theEnd)
            {
                // The background, the tongue drawn by EvilsTongueDraw and the handshake all share
                // fadeInOutColor, so they fade together. The lettering on top uses fadeStringColor
                // and can fade on its own schedule.
                spriteBatch.Draw(UGEvils, new Vector2(384, 104), fadeInOutColor);
                //UG悪魔の舌部分
                EvilsTongueDraw(gameTime);
                //握手
                spriteBatch.Draw(shakeHand01, new Vector2(384, 360), fadeInOutColor);
                //クミールの文字
                spriteBatch.Draw(endHermit, new Vector2(384, 104), fadeStringColor);
                //魂
                if (treasureTime01 <= 100 || (200 < treasureTime01 && treasureTime01 <= 300))
                {
                    // The soul moves by one pixel according to treasureTime01. It is at y 104 up
                    // to 100 and again from 200 to 300, at 105 from 100 to 200, and at 103 from
                    // 300 to 400. Above 400, none of the three branches match and the soul is not
                    // drawn. Its alpha is half of fadeStringTime, so 200 gives 100.
                    spriteBatch.Draw(soul, new Rectangle(474, 104, 200, 200), new Color(255, 255, 255, (int)(fadeStringTime / 2)));
                }
                else if (100 < treasureTime01 && treasureTime01 <= 200)
                {
                    spriteBatch.Draw(soul, new Rectangle(474, 105, 200, 200), new Color(255, 255, 255, (int)(fadeStringTime / 2)));
                }
                else if (300 < treasureTime01 && treasureTime01 <= 400)
                {
                    spriteBatch.Draw(soul, new Rectangle(474, 103, 200, 200), new Color(255, 255, 255, (int)(fadeStringTime / 2)));
                }
                //背景
                spriteBatch.Draw(baan, new Rectangle(150, 135, 980, 450), new Color(255, 255, 255, (int)treasureTime03));
                //ありがと
                spriteBatch.Draw(arigatou, new Vector2(140, 104), fadeHelpColor);
                //さよなら
                spriteBatch.Draw(sayounara, new Vector2(896, 104), fadePleaseColor);
            }
            else if (endingState == CR)
            {
                // The credit lines are stacked 50 px apart, from y 250 to 450, at x 480. All of
                // them share fadeInOutColor, so they appear and fade as one block.
                spriteBatch.DrawString(font, "2012年", new Vector2(480, 250), fadeInOutColor);
                spriteBatch.DrawString(font, "シ一マイナ一ル一キ一作品", new Vector2(480, 300), fadeInOutColor);
                spriteBatch.DrawString(font, "最後までお付き合いいただき", new Vector2(480, 350), fadeInOutColor);
                spriteBatch.DrawString(font, "真にありがとうございました", new Vector2(480, 400), fadeInOutColor);
                spriteBatch.DrawString(font, "また　お会いしましょう", new Vector2(480, 450), fadeInOutColor);
            }

            // FlashString runs only while flashFlg is false. It is called inside the same
            // Begin/End pair, so its drawing goes into this batch and sits on top of the scene.
            if (flashFlg == false)
            {
                FlashString(gameTime);
            }

            // End sends the deferred batch to the screen. Any drawing added to this method must
            // come before this call.
            spriteBatch.End();
        }

        /// <summary>
        /// セーブを選ぶとすぐ
        /// </summary>
        void SavingUpdate()
        {
            // A request starts only on the frame Start goes from released to pressed. Holding
            // Start therefore opens the selector once, not every frame.
            if (gamePadState.Buttons.Start == ButtonState.Pressed)
            {
                if (prevGamePade.Buttons.Start == ButtonState.Released)
                {
                    // The selector is only requested while the system Guide is hidden. Checking
                    // dataStatus stops a second request from starting while one is still waiting.
                    if (!Guide.IsVisible && dataStatus != "save")
                    {
                        dataStatus = "save";
                        // BeginShowSelector returns at once with an IAsyncResult and does not
                        // block this update. The result is kept in a field so that later calls can
                        // poll it.
                        result = StorageDevice.BeginShowSelector(null, null);
                    }
                }
            }
            // Within this method, dataStatus is set to "save" only when result is assigned. So
            // result has been set whenever this test passes, and it is checked on every call until
            // it reports completion.
            if (dataStatus == "save" && result.IsCompleted)
            {
                // EndShowSelector gives the chosen device. A null device, or one that is not
                // connected, is recorded as "error" and nothing is written.
                StorageDevice device = StorageDevice.EndShowSelector(result);
                if (device != null && device.IsConnected)
                {
                    SaveGameData(device);
                    // "saved" is set only after SaveGameData returns. After a "saved" or "error"
                    // outcome, the status is no longer "save", so a new Start press can request
                    // another save.
                    dataStatus = "saved";
                }
                else
                {
                    dataStatus = "error";
                }
            }
            // The pad state is stored here, before the B and Back checks, because the B branch
            // returns early. Storing it later would leave a stale state and break the Start edge
            // test on the next call.
            this.prevGamePade = gamePadState;
            ///以下オリジナル----------------------------------------------------------
            //Bボタンでその場に戻る
            if (gamePadState.Buttons.B == ButtonState.Pressed)
            {
                // B is tested by level, not by edge, so it acts on any frame it is held. Levels 42
                // to 46 go back to the Hermit state and clear changeSaveHermitFlg. Every other
                // level goes to SeasideMap and clears changeSaveFlg. In both cases dataStatus is
                // reset to "", so a selector request that is still pending is no longer polled,
                // and the next visit starts idle.
                if (totalLevel == 42 || totalLevel == 43 || totalLevel == 44 || totalLevel == 45 || totalLevel == 46)
                {
                    gameState = State.Hermit;
                    changeSaveHermitFlg = false;
                    dataStatus = "";
                }
                else
                {
                    gameState = State.SeasideMap;
                    changeSaveFlg = false;
                    dataStatus = "";
                }
                // Returning here means Back is not tested on the same call that B leaves the
                // screen.
                return;
            }
            //Backボタンでゲームを終了する
            if (gamePadState.Buttons.Back == ButtonState.Pressed)
            {
                // Exit ends the game loop. Like B, Back acts on any frame it is held, with no edge
                // test.
                this.Exit();
            }
        }
    }
}
