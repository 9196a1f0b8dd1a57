/*
 * Draws the hermit conversation screen for one frame. It clears to black, opens a single sprite
 * batch, and picks a portrait, props and dialogue lines by checking hermitState first, then
 * totalLevel, then loss counts, timers, hermitRandom and flag fields. The method assigns no fields
 * itself, so what appears depends entirely on values set before the call. Sprites and strings go
 * into one deferred batch, so each later call sits on top of earlier ones. Separate colour fields
 * tint sprites, dialogue, soul lines and the small effect sprite, so each can fade on its own. The
 * flash-text and arrow helpers run last, then the batch is closed.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.GamerServices;
#endregion

namespace EldeNex
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// The frame's GameTime is passed on only to EvilsTongueDraw and FlashString. Every other
        /// choice below is made from fields, so calling this twice with the same field values draws
        /// the same picture.
        /// </summary>
        private void HermitDraw(GameTime gameTime)
        {
            // Every piece of the scene is redrawn from scratch on each call. Clearing first keeps
            // the previous frame's dialogue, which sits at different rows per branch, from showing
            // through.
            GraphicsDevice.Clear(Color.Black);

            // With Deferred sorting, nothing reaches the device until End, and sprites appear in
            // the order of their Draw calls, so later calls cover earlier ones. NonPremultiplied
            // makes alpha in colours such as new Color(255, 255, 255, a) act as straight
            // transparency on unmodified textures.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            //仙人デフォルト文章
            if (hermitState == Normal)
            {
                // In the Normal state only level 41 draws anything. At any other level only the
                // flash and arrow helpers at the end can put something on screen.
                if(totalLevel == 41 )
                {
                    // The portrait is built in layers: body at 512,104, face 64 pixels to its
                    // right, then the cane at the body's origin. The cane is drawn after the body,
                    // so it appears in front of it.
                    spriteBatch.Draw(hermitNormalBasic, new Vector2(512, 104), fadeInOutColor);
                    spriteBatch.Draw(hermitNormalFace, new Vector2(576, 104), fadeInOutColor);
                    spriteBatch.Draw(hermitCane01, new Vector2(512, 104), fadeInOutColor);
                    // The speaker label sits at 125,70 in every state, and the dialogue rows start
                    // below it from y 105 or 155.
                    spriteBatch.DrawString(font, "「仙人」", new Vector2(125, 70), fadeInOutColor);
                    // pX5Count selects one of three speeches. Any other value, including 0, leaves
                    // the portrait and label with no dialogue. The first speech uses both text
                    // columns, x 125 on the left and x 920 on the right.
                    if (pX5Count == 1)
                    {
                        spriteBatch.DrawString(font, "私の山に", new Vector2(125, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "何か用事でも...?", new Vector2(125, 255), fadeInOutColor);
                        spriteBatch.DrawString(font, "なんと...", new Vector2(920, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "山頂を", new Vector2(920, 255), fadeInOutColor);
                        spriteBatch.DrawString(font, "目指したいですと...", new Vector2(920, 305), fadeInOutColor);             
                        spriteBatch.DrawString(font, "いやはや...", new Vector2(920, 405), fadeInOutColor);
                        spriteBatch.DrawString(font, "君には無理です...", new Vector2(920, 505), fadeInOutColor);
                    }
                    else if(pX5Count == 2)
                    {
                        // Rows step 50 pixels apart, and a 100-pixel step leaves a blank row
                        // between phrases. For example, 155 and 205 form one phrase, and the next
                        // phrase starts at 305.
                        spriteBatch.DrawString(font, "ヤル気満々", new Vector2(125, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "のようですが...", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "山を甘く見てたら", new Vector2(125, 305), fadeInOutColor);
                        spriteBatch.DrawString(font, "死に目を見ますよ", new Vector2(125, 355), fadeInOutColor);
                        spriteBatch.DrawString(font, "帰りなさい...", new Vector2(125, 455), fadeInOutColor);
                    }
                    else if(pX5Count == 3)
                    {
                        spriteBatch.DrawString(font, "どうしても", new Vector2(125, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤルと言うのですか?", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "うぅ一ん...", new Vector2(125, 305), fadeInOutColor);
                        spriteBatch.DrawString(font, "道は険し過ぎます...", new Vector2(125, 405), fadeInOutColor);
                        spriteBatch.DrawString(font, "諦めなさい...", new Vector2(125, 505), fadeInOutColor);
                    }
                }
            }
            //ウホ魂
            else if (hermitState == Tram2D)
            {
                // In the Tram2D state, levels 42 and 44 share one layout and level 46 has its own.
                // Any other level draws nothing in this state.
                if (totalLevel == 42 || totalLevel == 44)
                {
                    // && binds tighter than ||, so this reads as (level 42 with at least 1 loss)
                    // or (level 44 with at least 10 losses). For example, level 44 with 5 losses
                    // shows no soul, while level 42 with 1 loss does.
                    if(totalLevel == 42 && tramLossCount >= 1 || totalLevel == 44 && tramLossCount >= 10)
                    {
                        // hermitTime01 picks a vertical offset in bands of 100, so the sprite bobs
                        // by one pixel: y 104 up to 100 and again for 201–300, y 105 for 101–200,
                        // and y 103 for 301–400. For example, 250 gives y 104. Above 400 no band
                        // matches and the soul is skipped for that frame.
                        if((hermitTime01 <= 100) || (200 < hermitTime01 && hermitTime01 <= 300))
                        {
                            // The alpha is half of fadeInOutTime, truncated to int, so 200 gives
                            // alpha 100 out of 255. The destination rectangle forces a 200×200
                            // size whatever the texture's own size.
                            spriteBatch.Draw(soul, new Rectangle(384, 104, 200, 200), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                        }
                        else if(100 < hermitTime01 && hermitTime01 <= 200)
                        {
                            spriteBatch.Draw(soul, new Rectangle(384, 105, 200, 200), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                        }
                        else if (300 < hermitTime01 && hermitTime01 <= 400)
                        {
                            spriteBatch.Draw(soul, new Rectangle(384, 103, 200, 200), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                        }
                        // The soul's label depends only on the outer condition, not on the time
                        // bands, so it stays visible even on frames where hermitTime01 is above
                        // 400 and the sprite is skipped.
                        spriteBatch.DrawString(font, "「ウッホ魂」", new Vector2(920, 70), fadePleaseColor);
                    }
                    // These are the same two cases as the condition above, split so each level
                    // gets its own three lines in the right column at rows 155–255.
                    if (totalLevel == 42 && tramLossCount >= 1)
                    {
                        spriteBatch.DrawString(font, "オヌシが", new Vector2(920, 155), fadePleaseColor);
                        spriteBatch.DrawString(font, "この島に居る限り", new Vector2(920, 205), fadePleaseColor);
                        spriteBatch.DrawString(font, "いつでもそばに居るぞ", new Vector2(920, 255), fadePleaseColor);
                    }
                    else if (totalLevel == 44 && tramLossCount >= 10)
                    {
                        spriteBatch.DrawString(font, "一難去ってまた一難", new Vector2(920, 155), fadePleaseColor);
                        spriteBatch.DrawString(font, "とは", new Vector2(920, 205), fadePleaseColor);
                        spriteBatch.DrawString(font, "この事よ...", new Vector2(920, 255), fadePleaseColor);
                    }
                    // The extra lines at 25 or more losses fill rows 355–555 below the soul's
                    // remark. Any count of 25 or more has already passed both levels' thresholds
                    // of 1 and 10, so this text is always preceded by a remark.
                    if (totalLevel == 42 || totalLevel == 44)
                    {
                        if (tramLossCount >= 25)
                        {
                            spriteBatch.DrawString(font, "しかし", new Vector2(920, 355), fadePleaseColor);
                            spriteBatch.DrawString(font, "オヌシの国の言葉は", new Vector2(920, 405), fadePleaseColor);
                            spriteBatch.DrawString(font, "いろいろな読み方が", new Vector2(920, 455), fadePleaseColor);
                            spriteBatch.DrawString(font, "あるから", new Vector2(920, 505), fadePleaseColor);
                            spriteBatch.DrawString(font, "難しいのぉ...", new Vector2(920, 555), fadePleaseColor);
                        }
                    }

                    // The tram body shares the soul's origin of 384,104 and is drawn after it, so
                    // in deferred order it covers the soul wherever they overlap.
                    spriteBatch.Draw(tramBasic, new Vector2(384, 104), fadeInOutColor);
                    // The level-specific part goes under the body: level 42 places its sprite at y
                    // 424 and level 44 places its sprite at y 360.
                    if (totalLevel == 42)
                    {
                        spriteBatch.Draw(leftMinusrigth, new Vector2(384, 424), fadeInOutColor);
                    }
                    else if (totalLevel == 44)
                    {
                        spriteBatch.Draw(leftPlusrigth, new Vector2(384, 360), fadeInOutColor);
                    }
                    // The leg sprite changes with the loss count: up to 10 uses tramLeg01, 11–20
                    // uses tramLeg02, and anything above 20 uses tramLeg03. For example, 15 losses
                    // selects tramLeg02.
                    if (tramLossCount <= 10)
                    {
                        spriteBatch.Draw(tramLeg01, new Vector2(384, 232), fadeInOutColor);
                    }
                    else if (10 < tramLossCount && tramLossCount <= 20)
                    {
                        spriteBatch.Draw(tramLeg02, new Vector2(384, 232), fadeInOutColor);
                    }
                    else
                    {
                        spriteBatch.Draw(tramLeg03, new Vector2(384, 232), fadeInOutColor);
                    }

                    // tramNomber chooses a number sprite at 512,488. Each sprite covers two
                    // values, n and n + 500, so 52 and 552 both draw tram52. Any value outside
                    // these ten pairs draws no number.
                    if (tramNomber == 50 || tramNomber == 550)
                    {
                        spriteBatch.Draw(tram50, new Vector2(512, 488), fadeInOutColor);
                    }
                    else if (tramNomber == 52 || tramNomber == 552)
                    {
                        spriteBatch.Draw(tram52, new Vector2(512, 488), fadeInOutColor);
                    }
                    else if (tramNomber == 54 || tramNomber == 554)
                    {
                        spriteBatch.Draw(tram54, new Vector2(512, 488), fadeInOutColor);
                    }
                    else if (tramNomber == 56 || tramNomber == 556)
                    {
                        spriteBatch.Draw(tram56, new Vector2(512, 488), fadeInOutColor);
                    }
                    else if (tramNomber == 58 || tramNomber == 558)
                    {
                        spriteBatch.Draw(tram58, new Vector2(512, 488), fadeInOutColor);
                    }
                    // tuun is drawn after the tram parts, so it overlays them at 440,230. It uses
                    // fadeHelpColor rather than the sprites' fadeInOutColor.
                    spriteBatch.Draw(tuun, new Vector2(440, 230), fadeHelpColor);

                    // Dialogue uses fadeStringColor, so text can fade in or out separately from
                    // the portrait.
                    spriteBatch.DrawString(font, "「仙人」", new Vector2(125, 70), fadeStringColor);

                    if (totalLevel == 42)
                    {
                        // At exactly 0 losses an extra opening line appears on row 105. Since 0
                        // also falls in the 0–5 range below, both are drawn together.
                        if (tramLossCount == 0)
                        {
                            spriteBatch.DrawString(font, "しょうが無い...", new Vector2(125, 105), fadeStringColor);
                        }
                        if (0 <= tramLossCount && tramLossCount <= 5)
                        {
                            spriteBatch.DrawString(font, "チュ一チュ一トロッコ", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "にでも", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "チャレンジ", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "してみますか...", new Vector2(125, 305), fadeStringColor);
                            // In this branch the save reminder sits in the left column at rows
                            // 405–555. Other opening pages put the same four lines at x 920.
                            spriteBatch.DrawString(font, "山では", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "私がいる時に", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "スタ一トボタンで", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "セ一ブ出来ます", new Vector2(125, 555), fadeStringColor);
                        }
                        else if (5 < tramLossCount && tramLossCount <= 10)
                        {
                            spriteBatch.DrawString(font, "ニョロを倒したそうで", new Vector2(125, 155), fadeStringColor);                          
                            spriteBatch.DrawString(font, "もう少し", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "ホネのある方だと", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "思いきや...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "なんとまあ...", new Vector2(125, 405), fadeStringColor);
                        }
                        else if (10 < tramLossCount)
                        {
                            // Above 10 losses, stringChangeFlg switches between two speeches. The
                            // flag is only read here.
                            if (!stringChangeFlg)
                            {
                                spriteBatch.DrawString(font, "本当に", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "あのニョロを", new Vector2(125, 205), fadeStringColor);
                                spriteBatch.DrawString(font, "倒したのですか...?", new Vector2(125, 255), fadeStringColor);
                                spriteBatch.DrawString(font, "アンビリ一バボ一", new Vector2(125, 355), fadeStringColor);                                
                            }
                            else
                            {
                                spriteBatch.DrawString(font, "けがれ無き道険し", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "ここをクリア", new Vector2(125, 255), fadeStringColor);
                                spriteBatch.DrawString(font, "出来無いとなると...", new Vector2(125, 305), fadeStringColor);
                                spriteBatch.DrawString(font, "お先真っ暗ですね...", new Vector2(125, 355), fadeStringColor);                                
                            }
                        }
                    }
                    else if (totalLevel == 44)
                    {
                        // Level 44 uses wider bands than level 42: up to 5, 6–15, and above 15,
                        // against 42's up to 5, 6–10, and above 10. For example, 12 losses shows
                        // the second page here but the flag-switched page at level 42.
                        if (tramLossCount <= 5)
                        {                            
                            spriteBatch.DrawString(font, "ジャンピング", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "ジャック", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "フラッシュ", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ステ一ジを", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "抜けるとは...", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "驚きです...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "次は", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "チュ一チュ一トロッコ", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "ボリュ一ム2に", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "チャレンジです", new Vector2(125, 555), fadeStringColor);
                            // The four right-column lines from row 405 to 555 are the same save
                            // reminder that also appears on the level 43, 45 and 46 opening pages.
                            spriteBatch.DrawString(font, "山では", new Vector2(920, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "私がいる時に", new Vector2(920, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "スタ一トボタンで", new Vector2(920, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "セ一ブ出来ます", new Vector2(920, 555), fadeStringColor);
                        }
                        else if (5 < tramLossCount && tramLossCount <= 15)
                        {
                            spriteBatch.DrawString(font, "難易度が", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "上がってます", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "前回のようには", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "行かないでしょう...", new Vector2(125, 305), fadeStringColor);
                        }
                        else if (15 < tramLossCount)
                        {
                            // Above 15 losses, stringChangeFlg toggles between two speeches, using
                            // the same flag as level 42's final band.
                            if (!stringChangeFlg)
                            {
                                spriteBatch.DrawString(font, "行くも", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "行かぬも", new Vector2(125, 205), fadeStringColor);
                                spriteBatch.DrawString(font, "己しだい...", new Vector2(125, 255), fadeStringColor);
                                spriteBatch.DrawString(font, "みなの思いは...", new Vector2(125, 355), fadeStringColor);
                                spriteBatch.DrawString(font, "どうするやら...", new Vector2(125, 405), fadeStringColor);
                            }
                            else
                            {
                                spriteBatch.DrawString(font, "君には", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "少しの可能性を", new Vector2(125, 205), fadeStringColor);
                                spriteBatch.DrawString(font, "感じていますが...", new Vector2(125, 255), fadeStringColor);
                                spriteBatch.DrawString(font, "勘違いだった", new Vector2(125, 355), fadeStringColor);
                                spriteBatch.DrawString(font, "ようで...", new Vector2(125, 405), fadeStringColor);
                            }
                        }
                    }
                }
                else if (totalLevel == 46)
                {
                    // Level 46 splits at 20 losses. Up to 20 shows the tram with the thousand part
                    // and the hermit's words. From 21 on, hermitRandom chooses among three
                    // speakers.
                    if (tramLossCount <= 20)
                    {
                        spriteBatch.Draw(tramBasic, new Vector2(384, 104), fadeInOutColor);
                        spriteBatch.Draw(thousand, new Vector2(384, 360), fadeInOutColor);
                        // The leg sprite uses the same 10 and 20 thresholds as levels 42 and 44.
                        if (tramLossCount <= 10)
                        {
                            spriteBatch.Draw(tramLeg01, new Vector2(384, 232), fadeInOutColor);
                        }
                        else if (10 < tramLossCount && tramLossCount <= 20)
                        {
                            spriteBatch.Draw(tramLeg02, new Vector2(384, 232), fadeInOutColor);
                        }
                        else
                        {
                            spriteBatch.Draw(tramLeg03, new Vector2(384, 232), fadeInOutColor);
                        }
                        spriteBatch.Draw(tuun, new Vector2(440, 230), fadeHelpColor);

                        spriteBatch.DrawString(font, "「仙人」", new Vector2(125, 70), fadeStringColor);
                        // The dialogue changes from the opening page to the second page once
                        // losses pass 10.
                        if (tramLossCount <= 10)
                        {
                            spriteBatch.DrawString(font, "よくぞここまで", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "ラストステ一ジです", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "チュ一チュ一トロッコ", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "マックス", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "を抜けると", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "山頂が広がる", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "事でしょう...", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "山では", new Vector2(920, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "私がいる時に", new Vector2(920, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "スタ一トボタンで", new Vector2(920, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "セ一ブ出来ます", new Vector2(920, 555), fadeStringColor);
                        }
                        else if (10 < tramLossCount)
                        {
                            spriteBatch.DrawString(font, "人は...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "運に左右される事が", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "しばしばあります...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "ここでは...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "運の無い者の", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "クリアは", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "難しいでしょう...", new Vector2(125, 505), fadeStringColor);
                        }
                    }
                    else if (21 <= tramLossCount)
                    {
                        // hermitRandom values 0–2 show the tram and hermit, 3 shows another
                        // character with an overlay, and 4 shows only the soul. Any other value
                        // draws nothing here, leaving just the helpers at the end.
                        if (hermitRandom == 0 || hermitRandom == 1 || hermitRandom == 2)
                        {
                            spriteBatch.Draw(tramBasic, new Vector2(384, 104), fadeInOutColor);
                            spriteBatch.Draw(thousand, new Vector2(384, 360), fadeInOutColor);
                            // Past 20 losses the leg is fixed to tramLeg03, matching the above-20
                            // rule used elsewhere.
                            spriteBatch.Draw(tramLeg03, new Vector2(384, 232), fadeInOutColor);
                            spriteBatch.Draw(tuun, new Vector2(440, 230), fadeHelpColor);
                            spriteBatch.DrawString(font, "「仙人」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "成功か...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "失敗か...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "一寸先は闇...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "しかし...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "今", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "動き出さなければ", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "成功はありえ無い...", new Vector2(125, 555), fadeStringColor);
                        }
                        else if(hermitRandom == 3)
                        {
                            // This character reuses the tram's anchor points: the base at 384,104
                            // and the arm at 384,360.
                            spriteBatch.Draw(evilsBasic, new Vector2(384, 104), fadeInOutColor);
                            spriteBatch.Draw(evilsArmBasic, new Vector2(384, 360), fadeInOutColor);
                            // This call sits between the arm and the overlay, so anything it
                            // queues on this batch lands above the arm and below baan in deferred
                            // order.
                            EvilsTongueDraw(gameTime);
                            // baan is stretched to 980×450 from 150,135, covering most of the text
                            // area. It is tinted mid grey, and its alpha is fadeHelpTime truncated
                            // to int, so it fades with the help timer.
                            spriteBatch.Draw(baan, new Rectangle(150, 135, 980, 450), new Color(125, 125, 125, (int)fadeHelpTime));
                            // The text is drawn after the overlay, so it stays on top of it and
                            // remains readable.
                            spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "まいどうっ!", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "ブッちぎれ一っ!!", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "ここまで来たんだ", new Vector2(920, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "もう", new Vector2(920, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "怖い物は無い!", new Vector2(920, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ガンガン行こうぜ!!", new Vector2(920, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "絶対出来る!", new Vector2(920, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "なぜなら", new Vector2(920, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "君は", new Vector2(920, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "ス一パ一スタ一だ!!", new Vector2(920, 555), fadeStringColor);
                        }
                        else if(hermitRandom == 4)
                        {
                            if ((hermitTime01 <= 100) || (200 < hermitTime01 && hermitTime01 <= 300))
                            {
                                spriteBatch.Draw(soul, new Vector2(512, 232), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                            }
                            else if (100 < hermitTime01 && hermitTime01 <= 200)
                            {
                                spriteBatch.Draw(soul, new Vector2(512, 233), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                            }
                            else if (300 < hermitTime01 && hermitTime01 <= 400)
                            {
                                spriteBatch.Draw(soul, new Vector2(512, 231), new Color(255, 255, 255, (int)(fadeInOutTime / 2)));
                            }
                            // Unlike levels 42 and 44, the soul's label is in the left column here
                            // and uses fadeStringColor instead of fadePleaseColor.
                            spriteBatch.DrawString(font, "「ウッホ魂」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "とらわれるな...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "心を無に...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "流れのまま...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "しなやかに...", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "かろやかに...", new Vector2(125, 555), fadeStringColor);
                            // The right column repeats the five lines that levels 42 and 44 show
                            // at 25 or more losses.
                            spriteBatch.DrawString(font, "しかし", new Vector2(920, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "オヌシの国の言葉は", new Vector2(920, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "いろいろな読み方が", new Vector2(920, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "あるから", new Vector2(920, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "難しいのぉ...", new Vector2(920, 555), fadeStringColor);
                        }
                    }                   
                }
            }
            //エラーク
            else if (hermitState == Kuwa)
            {
                // In the Kuwa state the portrait is animated by hermitTime01: the face swaps after
                // 2400, the cane frame changes after 100 and 200, tuun appears after 400, and
                // kuwaString appears after 2400. For example, 500 gives the normal face, cane
                // frame 3 and tuun; 2500 adds the hermitKuwa face and kuwaString.
                spriteBatch.Draw(hermitNormalBasic, new Vector2(512, 104), fadeInOutColor);
                if (hermitTime01 <= 2400)
                {
                    spriteBatch.Draw(hermitNormalFace, new Vector2(576, 104), fadeInOutColor);
                }
                else
                {
                    // hermitKuwa is placed at x 575, one pixel left of the normal face's 576.
                    spriteBatch.Draw(hermitKuwa, new Vector2(575, 104), fadeInOutColor);
                }
                if (hermitTime01 <= 100)
                {
                    spriteBatch.Draw(hermitCane01, new Vector2(512, 104), fadeInOutColor);
                }
                else if (100 < hermitTime01 && hermitTime01 <= 200)
                {
                    spriteBatch.Draw(hermitCane02, new Vector2(512, 104), fadeInOutColor);
                }
                else if (200 < hermitTime01)
                {
                    // The third cane frame is drawn at y 360, lower than the first two frames at
                    // 104.
                    spriteBatch.Draw(hermitCane03, new Vector2(512, 360), fadeInOutColor);
                }
                if (400 < hermitTime01)
                {
                    spriteBatch.Draw(tuun, new Vector2(512, 360), fadeHelpColor);
                }
                if (2400 < hermitTime01)
                {
                    // kuwaString is drawn after every portrait piece, so where it overlaps them it
                    // appears on top.
                    spriteBatch.Draw(kuwaString, new Vector2(384, 104), fadeInOutColor);
                }


                spriteBatch.DrawString(font, "「仙人」", new Vector2(125, 70), fadeStringColor);

                // Dialogue in this state exists only for levels 43 and 45. Other levels show just
                // the portrait and label.
                if (totalLevel == 43)
                {
                    // This is a three-way choice. A cleared kuwaChangeStringFlg shows the opening
                    // page. A set flag with kuwaStringFlg01 shows the first pair of speeches.
                    // Otherwise kuwaStringFlg02 shows the second pair, which can only happen when
                    // the change flag is set and kuwaStringFlg01 is clear. If both sub-flags are
                    // clear, no dialogue appears.
                    if (!kuwaChangeStringFlg)
                    {
                        spriteBatch.DrawString(font, "それでは", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "ジャンピング", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "ジャック", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "フラッシュ", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "ステ一ジに", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "チャレンジ", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "してもらいます", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "ここからが", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "本当の試練ですぞ...", new Vector2(920, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "山では", new Vector2(920, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "私がいる時に", new Vector2(920, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "スタ一トボタンで", new Vector2(920, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "セ一ブ出来ます", new Vector2(920, 555), fadeStringColor);
                    }
                    else if(kuwaChangeStringFlg && kuwaStringFlg01)
                    {
                        // hermitChangeStringFlg picks one speech of each pair. The same flag also
                        // splits the Basic state's pages.
                        if (hermitChangeStringFlg)
                        {
                            spriteBatch.DrawString(font, "何ですと...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "エビルスが", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "仲良く島を", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "支え合おうですと...", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "バカもほどほどに...", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "勝手な事ばかり...", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "キンニクオバケめ...", new Vector2(125, 555), fadeStringColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "私は福耳と", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "思われがちですが...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "子供の頃", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "キンニクオバケに", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "耳たぶを", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "毎日毎日引っぱられ", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "こんなに", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "伸びたんです...", new Vector2(125, 555), fadeStringColor);
                            spriteBatch.DrawString(font, "そんな", new Vector2(920, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "私の気持ち...", new Vector2(920, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "誰にも分らない...", new Vector2(920, 555), fadeStringColor);
                        }
                    }
                    else if (kuwaStringFlg02)
                    {
                        if (hermitChangeStringFlg)
                        {
                            spriteBatch.DrawString(font, "自然界のバランス...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "島への愛情...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ですと...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "笑っちゃいます", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "カレの場合は", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "ホルモンのバランス", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "愛情なんて言葉は", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "世界一似合わ無い", new Vector2(125, 555), fadeStringColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "知ってますか...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "私のオデコが", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "広いのは...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "キンニクオバケに", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "毎日毎日", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "ヘッドロック", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "されましたが...", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "生まれつきです...", new Vector2(125, 555), fadeStringColor);
                        }
                    }
                }
                else if(totalLevel == 45)
                {
                    // Level 45 uses the same flag scheme as level 43, with its own lines.
                    if (!kuwaChangeStringFlg)
                    {
                        spriteBatch.DrawString(font, "チュ一チュ一トロッコ", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "ボリュ一ム2も", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "抜けたようですね", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "何だか", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "ワクワクしてきました", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "次は", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "ジャンピング", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "ジャック", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "フラッシュ", new Vector2(125, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "セカンドステ一ジです", new Vector2(125, 555), fadeStringColor);
                        spriteBatch.DrawString(font, "山では", new Vector2(920, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "私がいる時に", new Vector2(920, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "スタ一トボタンで", new Vector2(920, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "セ一ブ出来ます", new Vector2(920, 555), fadeStringColor);
                    }                    
                    else if (kuwaChangeStringFlg && kuwaStringFlg01)
                    {
                        if (hermitChangeStringFlg)
                        {
                            spriteBatch.DrawString(font, "エビルスが", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "みなの相談役に", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "なっていた事を", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "いつも遠くから", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "見てました...", new Vector2(125, 355), fadeStringColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "エビルスが", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "ウッホを影で", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "支えていた事を", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "いつも遠くから", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "見ていました...", new Vector2(125, 355), fadeStringColor);
                        }
                    }
                    else if(kuwaStringFlg02)
                    {
                        if (hermitChangeStringFlg)
                        {
                            spriteBatch.DrawString(font, "昔の事はいざ知らず", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "この歳になっても", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "なかなか", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "一歩が", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "踏み出せ無い", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "ものですね...", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "お互いに...", new Vector2(125, 555), fadeStringColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "エビルスも", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "少しは", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "成長してるようで...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "大人気無いのは", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "私なんですかね...", new Vector2(125, 355), fadeStringColor);
                        }
                    }
                    // This block is independent of the flag-selected text above. When
                    // goToTram3DFlg is set, these lines are drawn as well, starting on the same
                    // row 155, so both sets are queued in the same frame.
                    if (goToTram3DFlg)
                    {
                        // cloudCount bands are 0, 1–5, 6–20, 21–44 and 45 or more. For example, 30
                        // falls in the fourth band. A negative count matches none of them.
                        if (cloudCount == 0)
                        {
                            spriteBatch.DrawString(font, "このステ一ジにも", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "慣れて来たようで...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "末恐ろしや...", new Vector2(125, 305), fadeStringColor);
                        }
                        else if (1 <= cloudCount && cloudCount <= 5)
                        {
                            spriteBatch.DrawString(font, "天国への階段に", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "足を踏み入れた", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ようですね...", new Vector2(125, 255), fadeStringColor);
                        }
                        else if (6 <= cloudCount && cloudCount <= 20)
                        {
                            spriteBatch.DrawString(font, "天国への階段は", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "幻想的ステ一ジ", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "幻を見てるようで...", new Vector2(125, 255), fadeStringColor);
                        }
                        else if (21 <= cloudCount && cloudCount <= 44)
                        {
                            spriteBatch.DrawString(font, "天国への階段にも", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "そろそろ", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "飽きてきたのでは...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "無理も無い...", new Vector2(125, 355), fadeStringColor);
                        }
                        else if (45 <= cloudCount)
                        {
                            spriteBatch.DrawString(font, "天国への階段...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "出口は", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "見つかりましたか...", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "見つかる訳が無い...", new Vector2(125, 405), fadeStringColor);
                        }
                    }
                }
            }
            //ティーチング
            else if(hermitState == Basic)
            {
                // The Basic state uses the same fixed three-layer portrait as Normal level 41,
                // with no time-driven frames.
                spriteBatch.Draw(hermitNormalBasic, new Vector2(512, 104), fadeInOutColor);
                spriteBatch.Draw(hermitNormalFace, new Vector2(576, 104), fadeInOutColor);
                spriteBatch.Draw(hermitCane01, new Vector2(512, 104), fadeInOutColor);
                // Here tuun appears only while hermitLevelFlg07 is set, at 450,360, which differs
                // from the tram layout's 440,230.
                if (hermitLevelFlg07)
                {
                    spriteBatch.Draw(tuun, new Vector2(450, 360), fadeHelpColor);
                }
                spriteBatch.DrawString(font, "「仙人」", new Vector2(125, 70), fadeStringColor);

                // For levels 43 and 45, basicStringFlg01 takes precedence over basicStringFlg02.
                // If neither is set, no dialogue is drawn. Only the Flg01 pages carry the save
                // reminder in the right column.
                if (totalLevel == 43)
                {
                    if (basicStringFlg01)
                    {
                        // hermitChangeStringFlg selects one of two first pages, while the save
                        // reminder below is shared by both.
                        if (hermitChangeStringFlg)
                        {
                            spriteBatch.DrawString(font, "暗闇を...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "手探りで...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "少しづつ...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "しかし", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "何も掴めず...", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "ってとこですか...", new Vector2(125, 555), fadeStringColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "ここでは", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "誰もが", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "迷える子羊...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "人生のようですね...", new Vector2(125, 355), fadeStringColor);
                        }
                        spriteBatch.DrawString(font, "山では", new Vector2(920, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "私がいる時に", new Vector2(920, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "スタ一トボタンで", new Vector2(920, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "セ一ブ出来ます", new Vector2(920, 555), fadeStringColor);
                    }
                    else if (basicStringFlg02)
                    {
                        spriteBatch.DrawString(font, "やり直せるなら", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "何度でも", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "やり直しなさい", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "それで", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "見えて来る物も", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "あるじゃろうて...", new Vector2(125, 455), fadeStringColor);
                    }
                }
                else if (totalLevel == 45)
                {
                    // Level 45 follows the same structure as level 43, with its own lines.
                    if (basicStringFlg01)
                    {
                        if (hermitChangeStringFlg)
                        {
                            spriteBatch.DrawString(font, "君のガンバリを", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "見ていると", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "心が洗われます...", new Vector2(125, 255), fadeStringColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "島の未来のため", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "しがらみを断ち", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "私達も", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "変わらなければ", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "いけないようで...", new Vector2(125, 355), fadeStringColor);
                        }
                        spriteBatch.DrawString(font, "山では", new Vector2(920, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "私がいる時に", new Vector2(920, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "スタ一トボタンで", new Vector2(920, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "セ一ブ出来ます", new Vector2(920, 555), fadeStringColor);
                    }
                    else if (basicStringFlg02)
                    {
                        spriteBatch.DrawString(font, "キャンディ一", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "世代のため", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "大人達の権力", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "エゴ", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "ミエを断ち", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "私達が", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "つながり", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "つなげなければ...", new Vector2(125, 505), fadeStringColor);
                    }
                }
            }

            // These helpers run after every state branch and before End, so anything they queue on
            // this batch is drawn above the scene. They run in every state, including states where
            // nothing else was drawn, and only when their flag is clear.
            if (!flashFlg)
            {
                FlashString(gameTime);
            }
            if (!hermitArrowFlg)
            {
                ArrowStringDraw();
            }

            // End submits the deferred batch to the device. It must pair with the Begin above,
            // because XNA throws if Begin is called again before End.
            spriteBatch.End();
        }

    }

}
