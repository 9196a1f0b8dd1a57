#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace EldeNex
{
    public partial class Game1 : Game
    {
        // ジョニ一ビ一の家描画処理
        private void JhonneyBDraw(GameTime gameTime)
        {
            // The screen is cleared to black first, so any area the background texture at
            // (384,104) doesn't cover shows black. Nothing from the previous frame survives. When
            // a layout's gate skips its sprites, only this black and the later text and helper
            // drawing remain.
            GraphicsDevice.Clear(Color.Black);

            // Deferred mode keeps submission order, so later calls paint over earlier ones: back,
            // then body, then arm and props, then text. NonPremultiplied blends a color's alpha
            // directly, so a color like new Color(0,255,0,a) fades purely by a. The fade colors
            // and alpha values below rely on this.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            #region < JBステート0 >
            // The four state branches form one else-if chain, so one layout is drawn per frame, or
            // none if jBState matches no branch. The ax, flash and arrow drawing after the chain
            // runs whatever the state is.
            if (jBState == FirstJB)
            {
                // While jBLevelFlg01 is true, this whole layout is skipped, sprites and dialogue
                // alike. Only the black clear and the calls after the chain show.
                if (jBLevelFlg01 == false)
                {
                    // The back, body and arm layers all use the origin (384,104), so they line up
                    // as stacked layers. Reordering these calls would put the background over the
                    // body.
                    spriteBatch.Draw(jBBack, new Vector2(384, 104), fadeInOutColor);
                    spriteBatch.Draw(jBBasic, new Vector2(384, 104), fadeInOutColor);
                    spriteBatch.Draw(jBArm01, new Vector2(384, 104), fadeInOutColor);

                    // Only levels 1 and 39 have dialogue in this state. For any other totalLevel,
                    // only the three sprites above are drawn.
                    if (totalLevel == 1)
                    {
                        // ジョニ一セリフ
                        if (jBLevelFlg03 == true)
                        {
                            // In this state the right column (x 920) uses fadeStringColor and the
                            // left column uses fadeHelpColor. The later states swap these, so a
                            // change to either fade field affects different columns per state. The
                            // header sits at y 70, body lines start at 105 and step by 50, and
                            // 100-pixel jumps (255 to 455 here) mark paragraph breaks.
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(929, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "あ一あ一", new Vector2(920, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "外は毒蛇だらけ", new Vector2(920, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "仕事も", new Vector2(920, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ままならねえ...", new Vector2(920, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "カンバンの前で", new Vector2(920, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "方向パッド上を押すと", new Vector2(920, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "セ一ブで出来るぜ", new Vector2(920, 555), fadeStringColor);
                        }

                        // サリ一セリフ
                        if (jBLevelFlg04 == true)
                        {
                            // jBLevelFlg03 and jBLevelFlg04 are tested independently, so both
                            // columns can be visible at the same time: one at x 920 and this one
                            // at x 125.
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(125, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "うちの娘ったら", new Vector2(125, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "外で遊んでも", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "一度も蛇に", new Vector2(125, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "咬まれた事が", new Vector2(125, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "無いのよ", new Vector2(125, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "動物とお話しでも", new Vector2(125, 405), fadeHelpColor);
                            spriteBatch.DrawString(font, "出来るのかしら...", new Vector2(125, 455), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 39)
                    {
                        // ジョニ一セリフ
                        if (jBLevelFlg03 == true)
                        {
                            // Here the body starts at y 155 instead of 105, which leaves one empty
                            // 50-pixel row under the header.
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "これから", new Vector2(920, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "家族のため...", new Vector2(920, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "愛のために...", new Vector2(920, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "ガンガン働くぜ!", new Vector2(920, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "忙しくなるぞ!!", new Vector2(920, 355), fadeStringColor);
                        }

                        // サリ一セリフ
                        if (jBLevelFlg04 == true)
                        {
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(125, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "ラブ", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "アンド", new Vector2(125, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "ピ一ス", new Vector2(125, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "愛し合ってます!!", new Vector2(125, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "子供が増えちゃいそう", new Vector2(125, 405), fadeHelpColor);
                        }
                    }
                }
            }
            #endregion

            #region < JBステート1 >
            else if (jBState == FirstCandy)
            {
                // This is the same gate as in state 0. With jBLevelFlg01 true, nothing in this
                // state draws, including the dialogue further down.
                if (jBLevelFlg01 == false)
                {
                    // Once jBAxTime passes 860, the back, body and item sprites stop drawing, but
                    // JBAxDraw and the dialogue below still run. For example, at jBAxTime 861 only
                    // the ax layer and any active text remain over black.
                    if (jBAxTime <= 860)
                    {
                        spriteBatch.Draw(jBBack, new Vector2(384, 104), fadeInOutColor);
                        spriteBatch.Draw(jBBasic, new Vector2(384, 104), fadeInOutColor);

                        // The arm layer shows only while jBAxTime is 100 or less. After that the
                        // body is drawn without it.
                        if (jBAxTime <= 100)
                        {
                            spriteBatch.Draw(jBArm01, new Vector2(384, 104), fadeInOutColor);
                        }

                        // キャンディ一描画
                        if (jcTime <= 200)
                        {
                            // The test splits at 200 with no gap, so exactly one of jCBandana or
                            // jCBasic is drawn for every jcTime. Zero and negative values fall
                            // into the jCBandana case.
                            spriteBatch.Draw(jCBandana, new Vector2(384, 360), fadeInOutColor);
                        }
                        else if (jcTime > 200)
                        {
                            spriteBatch.Draw(jCBasic, new Vector2(384, 360), fadeInOutColor);
                        }

                        // These windows are half-open: (0,100], (100,200], (200,300] and above
                        // 300. At jcTime 0 or below, no effect sprite is drawn at all. For
                        // example, jcTime 150 draws jCDuun02 at (384,360) over the jCBandana
                        // layer, and jcTime 250 draws jCDuun03 at y 552 over jCBasic.
                        if (0 < jcTime && jcTime <= 100)
                        {
                            // The effect sprites use Color.White rather than fadeInOutColor, so
                            // they stay fully opaque while the scene fades. Each has its own
                            // vertical offset: 488, 360 or 552.
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), Color.White);
                        }
                        else if (100 < jcTime && jcTime <= 200)
                        {
                            spriteBatch.Draw(jCDuun02, new Vector2(384, 360), Color.White);
                        }
                        else if (200 < jcTime && jcTime <= 300)
                        {
                            spriteBatch.Draw(jCDuun03, new Vector2(384, 552), Color.White);
                        }
                        else if (300 < jcTime)
                        {
                            // Past jcTime 300 the held item becomes jCCandy. The duun overlay is
                            // tinted pure green, with its alpha taken from fadeStringTime
                            // truncated to int. For example, fadeStringTime 127.6 gives alpha 127,
                            // which is about half opacity under the non-premultiplied blend.
                            spriteBatch.Draw(jCCandy, new Vector2(384, 488), fadeInOutColor);
                            spriteBatch.Draw(duun, new Vector2(384, 330), new Color(0, 255, 0, (int)fadeStringTime));
                        }
                    }

                    // JBAxDraw is issued after the character sprites and before the text, so under
                    // deferred ordering anything it submits covers the characters but lies beneath
                    // the dialogue. It runs even when jBAxTime is over 860.
                    JBAxDraw();

                    // キャンディ一セリフ
                    if (jcLevelFlg01 == true || jcLevelFlg02 == true)
                    {
                        // The greeting header is held back while jcLevelFlg03 is set, because the
                        // exchange block below prints its own header and greeting at the same
                        // (125,70) and (125,105) positions. A set jBAxFlg03 also hides it.
                        if (jBAxFlg03 == false && jcLevelFlg03 == false)
                        {
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一!", new Vector2(125, 105), fadeStringColor);
                        }
                    }

                    // jcLevelFlg01 alone opens the request text, but the text still needs
                    // jBAxFlg03 to be clear, like the header above.
                    if (jcLevelFlg01 == true && jBAxFlg03 == false)
                    {
                        spriteBatch.DrawString(font, "バンダナが欲しいの?", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "アメチャン持ってる?", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "アメチャンとなら", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "交換してあげるよ", new Vector2(125, 305), fadeStringColor);
                    }

                    // ジョニ一セリフ
                    if (jBLevelFlg07 == true && jBAxFlg03 == false)
                    {
                        // The right column stacks two speaker headers here. The second header is
                        // at y 305, 150 pixels below the first body line. Everything in this block
                        // uses fadeHelpColor.
                        spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                        spriteBatch.DrawString(font, "自慢のオノも", new Vector2(920, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "錆ついちまうぜ", new Vector2(920, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 305), fadeHelpColor);
                        spriteBatch.DrawString(font, "オ一\u3000ノ一", new Vector2(920, 355), fadeHelpColor);
                    }

                    // バンダナとアメチャン交換
                    if (jcLevelFlg03 == true)
                    {
                        // This block does not check jBAxFlg03, so unlike the blocks above it still
                        // draws when that flag is set. Its ten body lines run from y 105 to 555 in
                        // steps of 50.
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "ヤッホ一!", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "約束通りバンダナと", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "アメチャン", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "交換してあげるね", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "このバンダナをすると", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "動物とおしゃべり", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "出来るから", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "本当は渡したくない", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "けどアメチャンには", new Vector2(125, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "敵わないよね!", new Vector2(125, 555), fadeStringColor);
                    }
                }
            }
            #endregion

            #region < JBステート2 >
            else if (jBState == CandyMode01)
            {
                // Here the gate combines jcLevelFlg01 with the jBAxTime limit. Once jBAxTime
                // passes 860, all of this state's dialogue is skipped along with the sprites,
                // unlike state 1 where the text keeps drawing.
                if (jcLevelFlg01 == false && jBAxTime <= 860)
                {
                    spriteBatch.Draw(jBBack, new Vector2(384, 104), fadeInOutColor);
                    spriteBatch.Draw(jBBasic, new Vector2(384, 104), fadeInOutColor);

                    if (jBAxTime <= 100)
                    {
                        spriteBatch.Draw(jBArm01, new Vector2(384, 104), fadeInOutColor);
                    }

                    // jCBasic is always drawn at (384,360) in this state. The held item is chosen
                    // by totalLevel in the chain below, which covers levels 6 to 38 in groups.
                    // Levels below 6 or above 38 get no item and no dialogue.
                    spriteBatch.Draw(jCBasic, new Vector2(384, 360), fadeInOutColor);

                    // キャンディ一の持ち物描画
                    if (totalLevel == 6 || totalLevel == 7 || totalLevel == 8 || totalLevel == 9 || totalLevel == 10)
                    {
                        // For levels 6 to 15 the held item appears only after jcTime passes 100.
                        // At 100 or below, only jCBasic shows.
                        if (100 < jcTime)
                        {
                            spriteBatch.Draw(jCCandy, new Vector2(384, 488), fadeInOutColor);
                        }
                    }
                    else if (totalLevel == 11 || totalLevel == 12 || totalLevel == 13 || totalLevel == 14 || totalLevel == 15)
                    {
                        if (100 < jcTime)
                        {
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), fadeInOutColor);
                        }
                    }
                    else if (totalLevel == 16 || totalLevel == 17 || totalLevel == 18 || totalLevel == 19 || totalLevel == 20)
                    {
                        // jCDuun01 shows while jBTime is in (80,160], or at any time jBAxFlg01 is
                        // set. jCDuun02 draws only past 160 with the flag clear. At jBTime 80 or
                        // below with the flag clear, nothing is held. For example, jBTime 120
                        // gives jCDuun01 in plain white, and jBTime 200 gives jCDuun02 with the
                        // fade.
                        if ((80 < jBTime && jBTime <= 160) || jBAxFlg01 == true)
                        {
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), Color.White);
                        }
                        else if (160 < jBTime && jBAxFlg01 == false)
                        {
                            spriteBatch.Draw(jCDuun02, new Vector2(384, 360), fadeInOutColor);
                        }

                        // In three 50-unit windows, the same sprite is drawn a second time at x
                        // 385, over the first draw at 384, so it appears doubled with a one-pixel
                        // offset. For example, jBTime 275 draws it twice, while jBTime 320 draws
                        // it once. A set jBAxFlg01 suppresses the extra draw.
                        if ((250 < jBTime && jBTime <= 300) || (350 < jBTime && jBTime <= 400) || (450 < jBTime && jBTime <= 500))
                        {
                            if (jBAxFlg01 == false)
                            {
                                spriteBatch.Draw(jCDuun02, new Vector2(385, 360), fadeInOutColor);
                            }
                        }

                        if (jcLevelFlg06 == true)
                        {
                            // The overlay and the left-column text share the jcLevelFlg06 gate, so
                            // they appear and disappear together. The overlay is drawn before the
                            // text, so the text lies on top.
                            spriteBatch.Draw(amecyanAmecyan, new Vector2(350, 330), new Color(0, 255, 0, (int)fadeStringTime));
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一!", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャン", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "切れてきた...", new Vector2(125, 355), fadeStringColor);
                        }

                        // jBLevelFlg09 controls the right column for every level group in this
                        // state, independently of jcLevelFlg06.
                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "しかし", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "これだけ仕事が", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "出来無いとなると", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "オマンマも", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "食い上げだな", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 455), fadeHelpColor);
                            spriteBatch.DrawString(font, "オ一\u3000マンマミ一ア", new Vector2(920, 505), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 21 || totalLevel == 22 || totalLevel == 24 || totalLevel == 25)
                    {
                        // The timing rules match the 16–20 group, but past 160 the held sprite is
                        // jCPlease at y 488, and the offset redraw also uses jCPlease. Level 23 is
                        // left out of this list and handled by its own branch below.
                        if ((80 < jBTime && jBTime <= 160) || jBAxFlg01 == true)
                        {
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), Color.White);
                        }
                        else if (160 < jBTime && jBAxFlg01 == false)
                        {
                            spriteBatch.Draw(jCPlease, new Vector2(384, 488), fadeInOutColor);
                        }

                        if ((250 < jBTime && jBTime <= 300) || (350 < jBTime && jBTime <= 400) || (450 < jBTime && jBTime <= 500))
                        {
                            if (jBAxFlg01 == false)
                            {
                                spriteBatch.Draw(jCPlease, new Vector2(385, 488), fadeInOutColor);
                            }
                        }

                        if (jcLevelFlg06 == true)
                        {
                            // The overlay here is amecyanPlease instead of amecyanAmecyan. Its
                            // position and fadeStringTime-based green alpha are the same as in
                            // levels 16–20.
                            spriteBatch.Draw(amecyanPlease, new Vector2(350, 330), new Color(0, 255, 0, (int)fadeStringTime));
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャン", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "なにとぞ", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "よろしゅう", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "たのんますう", new Vector2(125, 405), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);

                            // Levels 21–22 and 24–25 share every line of this block except the
                            // first body line at y 105, which is picked here by level. A level
                            // outside both pairs cannot reach this point.
                            if (totalLevel == 21 || totalLevel == 22)
                            {
                                spriteBatch.DrawString(font, "仕事が出来無くとも", new Vector2(920, 105), fadeHelpColor);
                            }
                            else if (totalLevel == 24 || totalLevel == 25)
                            {
                                spriteBatch.DrawString(font, "悲しい事もあるけれど", new Vector2(920, 105), fadeHelpColor);
                            }

                            spriteBatch.DrawString(font, "家は愛で溢れてるぜ!", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "アイアイサ一", new Vector2(920, 350), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 23)
                    {
                        // Level 23 uses the same held-sprite timing as its neighbours. It has no
                        // one-pixel redraw windows and no overlay sprite, and its left column is
                        // only three lines.
                        if ((80 < jBTime && jBTime <= 160) || jBAxFlg01 == true)
                        {
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), Color.White);
                        }
                        else if (160 < jBTime && jBAxFlg01 == false)
                        {
                            spriteBatch.Draw(jCPlease, new Vector2(384, 488), fadeInOutColor);
                        }

                        if (jcLevelFlg06 == true)
                        {
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "ア一メンチャン", new Vector2(125, 205), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "天国から森を", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "お守り下さい", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "ウッホ番長...", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "ア一メン...", new Vector2(920, 405), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 26 || totalLevel == 27 || totalLevel == 28)
                    {
                        // In levels 26–28, jCDuun01 depends only on jBAxFlg01, with no jBTime
                        // window. The crossbow sprite appears past jBTime 160 while the flag is
                        // clear. At 160 or below with the flag clear, nothing is held.
                        if (jBAxFlg01 == true)
                        {
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), Color.White);
                        }
                        else if (160 < jBTime && jBAxFlg01 == false)
                        {
                            spriteBatch.Draw(jCCrossbow, new Vector2(384, 488), fadeInOutColor);
                        }

                        if (jcLevelFlg06 == true)
                        {
                            if (160 < jBTime && jBAxFlg03 == false)
                            {
                                // This overlay is tinted orange-red (255,50,0) and takes its alpha
                                // from fadePleaseTime rather than fadeStringTime, so it follows a
                                // different field. It also needs jBTime past 160 and jBAxFlg03
                                // clear, while the text below needs only jcLevelFlg06.
                                spriteBatch.Draw(killYou, new Vector2(350, 330), new Color(255, 50, 0, (int)fadePleaseTime));
                            }

                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "サッサと", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャン", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "持って来い!!", new Vector2(125, 305), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "森に毒蛇増えたけど", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "家は愛で溢れてるぜ!", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "アイアイサ一", new Vector2(920, 355), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 29)
                    {
                        // Level 29 switches items at jBTime 80: jCCrossbow at 80 or below and
                        // jCCandy02 after, so exactly one is drawn for every jBTime. The green
                        // duun overlay is added over the candy period only while jBAxFlg03 is
                        // clear, with its alpha from fadePleaseTime.
                        if (jBTime <= 80)
                        {
                            spriteBatch.Draw(jCCrossbow, new Vector2(384, 488), fadeInOutColor);
                        }
                        else if (80 < jBTime)
                        {
                            if (jBAxFlg03 == false)
                            {
                                // The overlay is submitted before jCCandy02, so under deferred
                                // ordering the candy sprite is painted on top of it where they
                                // overlap.
                                spriteBatch.Draw(duun, new Vector2(384, 330), new Color(0, 255, 0, (int)fadePleaseTime));
                            }

                            spriteBatch.Draw(jCCandy02, new Vector2(384, 488), fadeInOutColor);
                        }

                        if (jcLevelFlg06 == true)
                        {
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "変な色の", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャンゲット!", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "お礼に", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "物置で見つけた", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "クロスボウ", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "プレゼントしちゃうね", new Vector2(125, 405), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "森に毒蛇増えたけど", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "家は愛で溢れてるぜ!", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "アイアイサ一", new Vector2(920, 355), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 30 || totalLevel == 31 || totalLevel == 32)
                    {
                        if (80 < jBTime)
                        {
                            // Levels 30–32 show jCCandy02 only after jBTime 80 and hold nothing
                            // before that. There is no overlay sprite in this group.
                            spriteBatch.Draw(jCCandy02, new Vector2(384, 488), fadeInOutColor);
                        }

                        if (jcLevelFlg06 == true)
                        {
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "ぺッ!", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "マズイ!!", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "オエッ!", new Vector2(125, 405), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "娘に", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "変なアメあげたのは", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "お前か!?", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "病気にでもなったら", new Vector2(920, 405), fadeHelpColor);
                            spriteBatch.DrawString(font, "どうするつもり!?", new Vector2(920, 455), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 33 || totalLevel == 34 || totalLevel == 35)
                    {
                        if (80 < jBTime)
                        {
                            // Levels 33–38 hold jCDuun01 after jBTime 80, drawn with
                            // fadeInOutColor. The 16–28 groups draw the same texture in plain
                            // Color.White, so here it fades with the scene.
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), fadeInOutColor);
                        }

                        if (jcLevelFlg06 == true)
                        {
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "森でウッホちゃんの", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "声が聞こえるの...", new Vector2(125, 255), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "クソアメ食ったせいか", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "娘が変な事", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "言ってるぞ...!?", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "大丈夫かしら...?", new Vector2(920, 405), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 36 || totalLevel == 37 || totalLevel == 38)
                    {
                        if (80 < jBTime)
                        {
                            spriteBatch.Draw(jCDuun01, new Vector2(384, 488), fadeInOutColor);
                        }

                        if (jcLevelFlg06 == true)
                        {
                            // This is the longest left column of the state: a header plus ten body
                            // lines ending at y 555.
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "ニョロちゃんに", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "あそぼう!", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "って言っても", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "動こうとしないの", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "あの場所に何か", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "隠してるのかなぁ?", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャンかも?", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "私には解るのよ...", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "女のカンよ...", new Vector2(125, 555), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "娘がまだ変な事", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "言ってるぞ...!?", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "病院に連れて", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "行こうかしら...", new Vector2(920, 405), fadeHelpColor);
                        }
                    }

                    // アメチャン後のセリフ
                    if (totalLevel == 6 || totalLevel == 7 || totalLevel == 8 || totalLevel == 9 || totalLevel == 10)
                    {
                        // This second chain re-tests levels 6–15 only to choose their dialogue.
                        // Their item sprites were already chosen in the first chain, and all other
                        // levels pass through this chain without drawing.
                        if (jcLevelFlg06 == true)
                        {
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一!", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "うまい!!", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ありがとう", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "ウッホちゃんが", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "もうすぐお迎えが来る", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "って言ってたけど...", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "誰か来るの?", new Vector2(125, 555), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            // For levels 6–10 the right column repeats the text that jBLevelFlg07
                            // shows in state 1, but here it is switched by jBLevelFlg09.
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "自慢のオノも", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "錆ついちまうぜ", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "オ一\u3000ノ一", new Vector2(920, 355), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 11 || totalLevel == 12 || totalLevel == 13 || totalLevel == 14 || totalLevel == 15)
                    {
                        if (jcLevelFlg06 == true)
                        {
                            // Levels 11–15 use the same gates and columns as the 6–10 block,
                            // differing only in their lines.
                            spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤッホ一!", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "ウッホちゃんが", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "コウモンがユルイ", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "って言ってたけど...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "どう言う事?", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "ネエネエ...", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャン", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "もう無いの?", new Vector2(125, 555), fadeStringColor);
                        }

                        if (jBLevelFlg09 == true)
                        {
                            spriteBatch.DrawString(font, "「ジョニ一ビ一」", new Vector2(920, 70), fadeHelpColor);
                            spriteBatch.DrawString(font, "ここはめげずに", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "自慢のオノでも", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "磨くとするか", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "「サリ一」", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "オ一\u3000イエス...", new Vector2(920, 405), fadeHelpColor);
                        }
                    }
                }
            }
            #endregion

            #region < JBステート3 >
            else if (jBState == 3)
            {
                // State 3 has no gating flag. It draws the back, jCBasic at x 450 instead of 384,
                // and its whole left column every frame while the state lasts. jBBasic and the arm
                // layer are not drawn here.
                spriteBatch.Draw(jBBack, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.Draw(jCBasic, new Vector2(450, 360), fadeInOutColor);

                if (jBTime > 100)
                {
                    // Past jBTime 100, jCPeropero is laid over jCBasic at the same position, so it
                    // acts as an overlay rather than a replacement. At 100 or below, only jCBasic
                    // shows.
                    spriteBatch.Draw(jCPeropero, new Vector2(450, 360), fadeInOutColor);
                }

                // The text draws after the sprites and does not depend on jBTime, so it is visible
                // from the first frame of the state.
                spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                spriteBatch.DrawString(font, "パパもママも", new Vector2(125, 155), fadeStringColor);
                spriteBatch.DrawString(font, "お仕事です", new Vector2(125, 205), fadeStringColor);
                spriteBatch.DrawString(font, "さんちょう...?", new Vector2(125, 305), fadeStringColor);
                spriteBatch.DrawString(font, "せんにん...?", new Vector2(125, 355), fadeStringColor);
                spriteBatch.DrawString(font, "森で知らない", new Vector2(125, 405), fadeStringColor);
                spriteBatch.DrawString(font, "オジちゃんが", new Vector2(125, 455), fadeStringColor);
                spriteBatch.DrawString(font, "走っているのを", new Vector2(125, 505), fadeStringColor);
                spriteBatch.DrawString(font, "見た事あるよ...", new Vector2(125, 555), fadeStringColor);
            }
            #endregion

            // This call runs for every state after the state branch, so the ax layer sits above
            // all layout sprites and dialogue drawn so far. In state 1 it has already run once at
            // the ax step inside that branch.
            JBAxDraw();

            // The flash text is drawn only while flashFlg is false. FlashString receives the
            // frame's GameTime.
            if (flashFlg == false)
            {
                FlashString(gameTime);
            }

            if (jBArrowFlg01 == false)
            {
                // ArrowStringDraw runs only while jBArrowFlg01 is false. It is the last call
                // before End, so anything it submits to the batch covers everything else this
                // frame.
                ArrowStringDraw();
            }

            // Ending the batch flushes all queued draws in their call order. Any helper that draws
            // through spriteBatch must run before this line.
            spriteBatch.End();
        }
    }
}
