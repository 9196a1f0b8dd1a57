/*
 * Draws one frame of the Nyoro encounter: it clears the screen to black, opens one deferred,
 * non-premultiplied sprite batch, and picks sprites and dialogue from nyoroState, totalLevel and a
 * set of boolean flags. Four branches cover the FirstNyoro intro, the HelpEvilsNyoro ally
 * dialogue, the Battle01 animation timeline and the BaanCandy scene. Timers and fade colours such
 * as bowTime01, nyoroTime01, fadeHelpTime and fadeInOutColor are only read here and never changed.
 * The helper draw methods are called between Begin and End. They share this batch, so their output
 * layers with the rest in call order.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace EldeNex {
    public partial class Game1 : Microsoft.Xna.Framework.Game {
        /// <summary>
        /// Layering depends entirely on call order, because the batch is deferred: a later Draw
        /// covers an earlier one at the same spot. Reordering any two calls in this method can hide
        /// a sprite or a line of text. NyoroTongueTailDraw, NyoroAttackDraw, EvilsTongueDraw,
        /// FlashString and ArrowStringDraw must only be called while the batch opened here is
        /// active.
        /// </summary>
        private void NyoroDraw(GameTime gameTime) {
            // Clearing to black keeps every area outside the forest background black. Without it
            // the previous frame would show through.
            GraphicsDevice.Clear(Color.Black);
            // With NonPremultiplied blending, the alpha byte passed in each Color works as plain
            // transparency. The fades driven by fadeHelpTime, dokkanFadeOutTime, nyoroTime01 and
            // the hidebu timers depend on this.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            // The intro is drawn only while nyoroLevelFlg01 is false. The same flag also hides the
            // HelpEvilsNyoro and Battle01 content, but not the BaanCandy scene.
            if (nyoroState == FirstNyoro && (nyoroLevelFlg01 == false)) {
                spriteBatch.Draw(forest, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.Draw(nyoroBasic, new Vector2(384, 360), fadeInOutColor);
                // The basic face is left out while attackFlg is true, so NyoroAttackDraw below is
                // the only thing drawn over the body in that case.
                if (attackFlg == false) {
                    spriteBatch.Draw(nyoroFaceBasic, new Vector2(512, 104), fadeInOutColor);
                }
                // The tongue and tail are drawn after the body and face so they sit on top of
                // them.
                NyoroTongueTailDraw(gameTime);
                // The red flash overlay shows only while none of flags 02, 03 and 04 is set. Its
                // alpha comes from fadeHelpTime, so a value of 0 makes it invisible, and it is
                // stretched to a 980x450 rectangle at (150,135).
                if (nyoroLevelFlg02 == false && nyoroLevelFlg03 == false && nyoroLevelFlg04 == false) {
                    spriteBatch.Draw(baan, new Rectangle(150, 135, 980, 450), new Color(255, 0, 0,(int)fadeHelpTime));
                }
                // The attack layer is drawn after the flash, so the flash never covers it.
                NyoroAttackDraw(gameTime);
                // The intro speech is chosen by totalLevel in bands: 1–6, 7–11, 12–16, 17–21, 22,
                // 23, 24–26 and 27–29. Any other level draws no intro text. Inside each band the
                // text appears only once nyoroLevelFlg03 is true. Lines sit at x=125 about 50 px
                // apart, and a skipped 50 px slot leaves a blank line.
                if (totalLevel == 1 || totalLevel == 2 || totalLevel == 3 || totalLevel == 4 || totalLevel == 5 || totalLevel == 6) {
                    if (nyoroLevelFlg03 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "ガララ...", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "ニョロ...", new Vector2(125, 205), fadeStringColor);
                    }
                } else if (totalLevel == 7 || totalLevel == 8 || totalLevel == 9 || totalLevel == 10 || totalLevel == 11) {
                    if (nyoroLevelFlg03 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "人間は毒蛇を", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "悪と言う...", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "毒蛇は人間を", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "悪と言う...", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "ゆえに", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "悪は滅ぼす...", new Vector2(125, 505), fadeStringColor);
                    }
                } else if (totalLevel == 12 || totalLevel == 13 || totalLevel == 14 || totalLevel == 15 || totalLevel == 16) {
                    if (nyoroLevelFlg03 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "この世は人間様の", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "天下なのかい", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "天から覗けば", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "みな平等", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "動物は共存すべし", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "植物も　また　しかり", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "ゆえに", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "悪は滅ぼす...", new Vector2(125, 505), fadeStringColor);
                    }
                } else if (totalLevel == 17 || totalLevel == 18 || totalLevel == 19 || totalLevel == 20 || totalLevel == 21) {
                    if (nyoroLevelFlg03 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "私は醜いかい...", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "本当に醜いのは", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "人の心じゃ", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "無いのかい...", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "醜い悪は滅ぼす...", new Vector2(125, 355), fadeStringColor);
                    }
                } else if (totalLevel == 22) {
                    if (nyoroLevelFlg03 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "ウッホ君が", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "どうかしたかい?", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "まあ...", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "どうでも良いけど", new Vector2(125, 405), fadeStringColor);
                    }
                } else if (totalLevel == 23) {
                    if (nyoroLevelFlg03 == true) {
                        // At level 23 the speech depends on six death flags. It switches to the
                        // alternate text only when all six are true; if any one is false it
                        // repeats the level 22 speech.
                        if (dieUhhoJrFlg == true && dieUhhoSainanFlg == true && dieUhhoEvilsFlg == true && dieUhhoBmFlg == true && dieUhhoBluzyFlg == true && dieUhhoJBFlg == true) {
                            spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "これで森は私の物", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "そして", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "島も海も", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "私の物にしてみせる!", new Vector2(125, 305), fadeStringColor);
                        } else {
                            spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "ウッホ君が", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "どうかしたかい?", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "まあ...", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "どうでも良いけど", new Vector2(125, 405), fadeStringColor);
                        }
                    }
                } else if (totalLevel == 24 || totalLevel == 25 || totalLevel == 26) {
                    if (nyoroLevelFlg03 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "大地の叫び...", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "天空の涙...", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "知らぬそぶりの", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "人間様...", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "必要無い...", new Vector2(125, 405), fadeStringColor);
                    }
                } else if (totalLevel == 27 || totalLevel == 28 || totalLevel == 29) {
                    if (nyoroLevelFlg03 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "天に感謝", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "地に感謝", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "水に感謝は自然界", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "己に感謝の人間様", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "...", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "必要無し...", new Vector2(125, 505), fadeStringColor);
                    }
                }
            }

            // This separate check runs even after the FirstNyoro branch, so its content draws over
            // whatever came before it. The ally scene picks a speaker and text by totalLevel: 1–7,
            // 8–15, 16–22, 23, 24–28, 29–33 and 34–38. Unlike the intro, this text uses
            // fadeInOutColor, so it fades together with the sprites instead of on its own string
            // timer.
            if (nyoroState == HelpEvilsNyoro) {
                if (totalLevel == 1 || totalLevel == 2 || totalLevel == 3 || totalLevel == 4 || totalLevel == 5 || totalLevel == 6 || totalLevel == 7) {
                    if (nyoroLevelFlg01 == false) {
                        spriteBatch.Draw(UGEvils, new Vector2(320, 104), fadeInOutColor);
                        spriteBatch.Draw(shakeHand03, new Vector2(576, 360), fadeInOutColor);
                        // The tongue is drawn after the body and hand sprites so it shows above
                        // them.
                        EvilsTongueDraw(gameTime);
                        spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeInOutColor);
                        spriteBatch.DrawString(font, "どうだい", new Vector2(125, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "ニョロは強えぇだろ", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "毒が抜けるまで", new Vector2(125, 255), fadeInOutColor);
                        spriteBatch.DrawString(font, "サイナンの所で", new Vector2(125, 305), fadeInOutColor);
                        spriteBatch.DrawString(font, "休んでな", new Vector2(125, 355), fadeInOutColor);
                        // This second column at x=920 continues the same speech on the right side
                        // of the screen.
                        spriteBatch.DrawString(font, "けど", new Vector2(920, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "諦めちゃいけねえよ", new Vector2(920, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "なぜなら", new Vector2(920, 255), fadeInOutColor);
                        spriteBatch.DrawString(font, "君こそスタ一だ!", new Vector2(920, 305), fadeInOutColor);
                    }
                } else if (totalLevel == 8 || totalLevel == 9 || totalLevel == 10 || totalLevel == 11 || totalLevel == 12 || totalLevel == 13 || totalLevel == 14 || totalLevel == 15) {
                    if (nyoroLevelFlg01 == false) {
                        // Bands 8–15 and 16–22 draw the same two sprites. They differ only in the
                        // text and in its column: x=125 here and x=920 in the next band.
                        spriteBatch.Draw(uhhoBasic, new Vector2(384, 360), fadeInOutColor);
                        spriteBatch.Draw(uhhoFace02, new Vector2(512, 104), fadeInOutColor);
                        spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125, 70), fadeInOutColor);
                        spriteBatch.DrawString(font, "オヌシの力は", new Vector2(125, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "こんな物なのか?", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "ベストをつくせ!", new Vector2(125, 305), fadeInOutColor);
                    }
                } else if (totalLevel == 16 || totalLevel == 17 || totalLevel == 18 || totalLevel == 19 || totalLevel == 20 || totalLevel == 21 || totalLevel == 22) {
                    if (nyoroLevelFlg01 == false) {
                        spriteBatch.Draw(uhhoBasic, new Vector2(384, 360), fadeInOutColor);
                        spriteBatch.Draw(uhhoFace02, new Vector2(512, 104), fadeInOutColor);
                        spriteBatch.DrawString(font, "「ウッホ」", new Vector2(920, 70), fadeInOutColor);
                        spriteBatch.DrawString(font, "生きてる限り", new Vector2(920, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "今が全てじゃ", new Vector2(920, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "力を出し切れ!", new Vector2(920, 305), fadeInOutColor);
                    }
                } else if (totalLevel == 23) {
                    if (nyoroLevelFlg01 == false) {
                        // Levels 23 and above switch to the jCBasic sprite at (450,360) and leave
                        // out the separate face sprite used by the other speakers.
                        spriteBatch.Draw(jCBasic, new Vector2(450, 360), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeInOutColor);
                        spriteBatch.DrawString(font, "ウッホちゃんが", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "ドッカンに", new Vector2(125, 255), fadeInOutColor);
                        spriteBatch.DrawString(font, "なっちゃった...", new Vector2(125, 305), fadeInOutColor);
                    }
                } else if (totalLevel == 24 || totalLevel == 25 || totalLevel == 26 || totalLevel == 27 || totalLevel == 28) {
                    if (nyoroLevelFlg01 == false) {
                        spriteBatch.Draw(jCBasic, new Vector2(450, 360), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeInOutColor);
                        spriteBatch.DrawString(font, "ニョロちゃんは", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "悪いヤツなの?", new Vector2(125, 255), fadeInOutColor);
                        spriteBatch.DrawString(font, "そうかなぁ...", new Vector2(125, 355), fadeInOutColor);
                    }
                } else if (totalLevel == 29 || totalLevel == 30 || totalLevel == 31 || totalLevel == 32 || totalLevel == 33) {
                    if (nyoroLevelFlg01 == false) {
                        spriteBatch.Draw(jCBasic, new Vector2(450, 360), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeInOutColor);
                        spriteBatch.DrawString(font, "みんな仲良く", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "すれば良いのに...", new Vector2(125, 255), fadeInOutColor);
                    }
                } else if (totalLevel == 34 || totalLevel == 35 || totalLevel == 36 || totalLevel == 37 || totalLevel == 38) {
                    if (nyoroLevelFlg01 == false) {
                        spriteBatch.Draw(jCBasic, new Vector2(450, 360), fadeInOutColor);
                        spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeInOutColor);
                        spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeInOutColor);
                        spriteBatch.DrawString(font, "大きくなったら", new Vector2(125, 155), fadeInOutColor);
                        spriteBatch.DrawString(font, "この島の", new Vector2(125, 205), fadeInOutColor);
                        spriteBatch.DrawString(font, "大統領になって", new Vector2(125, 255), fadeInOutColor);
                        spriteBatch.DrawString(font, "人と動物が仲良く", new Vector2(125, 305), fadeInOutColor);
                        spriteBatch.DrawString(font, "暮らせるようにするの", new Vector2(125, 355), fadeInOutColor);
                        // The last four lines move to x=920 and keep going down the screen, so the
                        // long speech fits beside the first column.
                        spriteBatch.DrawString(font, "木や草やお花も", new Vector2(920, 405), fadeInOutColor);
                        spriteBatch.DrawString(font, "いっぱいあって", new Vector2(920, 455), fadeInOutColor);
                        spriteBatch.DrawString(font, "アメチャンも", new Vector2(920, 505), fadeInOutColor);
                        spriteBatch.DrawString(font, "いっぱいあるの!", new Vector2(920, 555), fadeInOutColor);
                    }
                }
            }

            // The battle is a timeline driven by bowTime01. In order, it shows: bowB frames up to
            // 800, a jitter and tail phase to 1350, bowD frames from 1000 to 1350, the dokkan hit
            // around 1350–1400, bowA frames from 1400, question marks from 4700, a cross-fade from
            // 8200, face frames from 12100, hidebu stages from 12500 and the boom from 17000. For
            // example, at 1250 the frame draws bowD03, then nyoroTail02 and bowB03, but not
            // kiwameDokkan, because 1250 is not below 1200.
            if (nyoroState == Battle01) {
                if (nyoroLevelFlg01 == false) {
                    spriteBatch.Draw(forest, new Vector2(384, 104), fadeInOutColor);
                    // The basic body is dropped from 1400 on. After that point it is redrawn
                    // further down only under the dokkanQuickTime rule, or as a fade-in from 8200.
                    if (bowTime01 < 1400) {
                        spriteBatch.Draw(nyoroBasic, new Vector2(384, 360), fadeInOutColor);
                    }
                    // The bow D idle pose shows at exactly 0 and again from just after 300 through
                    // 1000. It is absent while the bowB frames move between 1 and 300.
                    if (bowTime01 == 0 || (300 < bowTime01 && bowTime01 <= 1000)) {
                        spriteBatch.Draw(bowDBasic, new Vector2(576, 552), fadeInOutColor);
                    }
                    // Because of the OR, the face is always drawn before 1400. After that it is
                    // drawn only while attackFlg is false.
                    if (attackFlg == false || bowTime01 < 1400) {
                        spriteBatch.Draw(nyoroFaceBasic, new Vector2(512, 104), fadeInOutColor);
                    }
                    // Before 8200 the tongue and tail are drawn here. From 8200 on the second call
                    // further down takes over, so within one frame only one of the two calls can
                    // run.
                    if (tongueTeilFlg == false && bowTime01 < 8200) {
                        NyoroTongueTailDraw(gameTime);
                    }
                    // Level 38 adds its own overlays at fixed windows: kiwameBiri below 300,
                    // kiwameDokkan below 1200 and kiwameAtata up to 1700.
                    if (totalLevel == 38 && bowTime01 < 300) {
                        spriteBatch.Draw(kiwameBiri, new Vector2(768, 360), fadeInOutColor);
                    }
                    // In battle the red flash depends on flags 02, 07, 08 and 09 instead of the
                    // intro's 02 to 04.
                    if (nyoroLevelFlg02 == false && nyoroLevelFlg07 == false && nyoroLevelFlg08 == false && nyoroLevelFlg09 == false) {
                        spriteBatch.Draw(baan, new Rectangle(150, 135, 980, 450), new Color(255, 0, 0, (int)fadeHelpTime));
                    }
                    if (nyoroLevelFlg07 == true || nyoroLevelFlg08 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        // Levels 32, 35 and 38 get a different short taunt from all other levels.
                        if (totalLevel == 32 || totalLevel == 35 || totalLevel == 38) {
                            spriteBatch.DrawString(font, "ぬるい!!", new Vector2(125, 155), fadeStringColor);
                        } else {
                            spriteBatch.DrawString(font, "こざかしい!!", new Vector2(125, 155), fadeStringColor);
                        }
                    }

                    // Each range excludes its lower bound and includes its upper bound, so any
                    // bowTime01 value matches at most one bowB frame. A value of 0 matches none.
                    // The first three frames ignore the fade and are drawn fully opaque with
                    // Color.White.
                    if (0 < bowTime01 && bowTime01 <= 100) {
                        spriteBatch.Draw(bowBBasic, new Vector2(640, 488), Color.White);
                    } else if (100 < bowTime01 && bowTime01 <= 200) {
                        spriteBatch.Draw(bowB01, new Vector2(640, 488), Color.White);
                    } else if (200 < bowTime01 && bowTime01 <= 300) {
                        spriteBatch.Draw(bowB02, new Vector2(704, 424), Color.White);
                    } else if (300 < bowTime01 && bowTime01 <= 800) {
                        spriteBatch.Draw(bowB03, new Vector2(640, 360), fadeInOutColor);
                    }
                    // During 800–850 and 900–950 a second copy of the body and face is drawn one
                    // pixel right of the normal position.
                    if ((800 < bowTime01 && bowTime01 <= 850) || (900 < bowTime01 && bowTime01 <= 950)) {
                        spriteBatch.Draw(nyoroBasic, new Vector2(385, 360), fadeInOutColor);
                        spriteBatch.Draw(nyoroFaceBasic, new Vector2(513, 104), fadeInOutColor);
                    }
                    if (totalLevel == 38 && bowTime01 < 1200) {
                        spriteBatch.Draw(kiwameDokkan, new Vector2(576, 360), fadeInOutColor);
                    }
                    // From 800 to 1350 the tail and bowB03 are drawn again. They therefore stay
                    // above the jitter copies drawn just before them.
                    if (800 <= bowTime01 && bowTime01 <= 1350) {
                        spriteBatch.Draw(nyoroTail02, new Vector2(768, 232), fadeInOutColor);
                        spriteBatch.Draw(bowB03, new Vector2(640, 360), fadeInOutColor);
                    }
                    // Flags 09 and 10 choose between two right-hand lines, and dokkanFadeOutTime
                    // decides which one can show. The first needs it above zero. The second needs
                    // it at exactly zero and also stops once bowTime01 reaches 5700.
                    if (nyoroLevelFlg09 == true && dokkanFadeOutTime > 0) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(920, 70), fadeHelpColor);
                        spriteBatch.DrawString(font, "シ.シビレルッ!!", new Vector2(920, 155), fadeHelpColor);
                    }
                    if (nyoroLevelFlg10 == true && dokkanFadeOutTime == 0 && bowTime01 < 5700) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(920, 70), fadeHelpColor);
                        spriteBatch.DrawString(font, "マ.マズイ!!", new Vector2(920, 155), fadeHelpColor);
                    }
                    // The bowD frames advance every 100 units, with the last frame lasting 50.
                    // Because this is one else-if chain, the dokkan branch below runs only when
                    // bowTime01 is outside all of these windows.
                    if (1000 < bowTime01 && bowTime01 <= 1100) {
                        spriteBatch.Draw(bowD01, new Vector2(576, 488), Color.White);
                    } else if (1100 < bowTime01 && bowTime01 <= 1200) {
                        spriteBatch.Draw(bowD02, new Vector2(576, 424), Color.White);
                    } else if (1200 < bowTime01 && bowTime01 <= 1300) {
                        spriteBatch.Draw(bowD03, new Vector2(576, 360), Color.White);
                    } else if (1300 < bowTime01 && bowTime01 <= 1350) {
                        spriteBatch.Draw(bowD04, new Vector2(512, 104), Color.White);
                    } else if ((1350 < bowTime01 && bowTime01 <= 1400 && dokkanQuickTime < 1400) || (atataFlg == true && dokkanQuickTime <= 2400)) {
                        // Below 8200 the hit face and dokkan sprite are drawn here at full fade.
                        // From 8200 on they are drawn only by the fading versions further down,
                        // which avoids two copies.
                        if (bowTime01 < 8200) {
                            spriteBatch.Draw(nyoroFace01, new Vector2(512, 104), fadeInOutColor);
                            spriteBatch.Draw(dokkanBasic, new Vector2(384, 104), fadeInOutColor);
                            if (atataFlg == false) {
                                spriteBatch.Draw(atata, new Vector2(576, 424), fadeInOutColor);
                            }
                            // bowD05 and the dokkan text share dokkanFadeOutTime as their alpha,
                            // so both vanish together when it reaches 0.
                            spriteBatch.Draw(bowD05, new Vector2(384, 104), new Color(255, 255, 255, dokkanFadeOutTime));
                            spriteBatch.Draw(dokkanString, new Rectangle(290, 10, 700, 700), new Color(255, 255, 255, dokkanFadeOutTime));
                        }
                    }
                    // The bowABasic pose shows at exactly 1400, and only when atataFlg is set. The
                    // frames then advance every 100 units until bowA04, which holds from 1700 on
                    // with the fadePleaseColor tint.
                    if (atataFlg == true && bowTime01 == 1400) {
                        spriteBatch.Draw(bowABasic, new Vector2(576, 552), fadeInOutColor);
                    } else if (1400 < bowTime01 && bowTime01 <= 1500) {
                        spriteBatch.Draw(bowA01, new Vector2(576, 424), Color.White);
                    } else if (1500 < bowTime01 && bowTime01 <= 1600) {
                        spriteBatch.Draw(bowA02, new Vector2(576, 360), Color.White);
                    } else if (1600 < bowTime01 && bowTime01 <= 1700) {
                        spriteBatch.Draw(bowA03, new Vector2(576, 296), Color.White);
                    } else if (1700 < bowTime01) {
                        spriteBatch.Draw(bowA04, new Vector2(512, 104), fadePleaseColor);
                    }
                    if (totalLevel == 38 && bowTime01 <= 1700) {
                        spriteBatch.Draw(kiwameAtata, new Vector2(576, 225), fadeInOutColor);
                    }

                    // From 8200 on, the hit face and dokkan sprite use an alpha of 255 −
                    // nyoroTime01. The returning body and face below use nyoroTime01 itself. While
                    // nyoroTime01 stays between 0 and 255 the two alphas add up to 255, which
                    // gives a cross-fade. For example, at nyoroTime01 = 100 the old sprites have
                    // alpha 155 and the new ones 100.
                    if (bowTime01 >= 8200) {
                        spriteBatch.Draw(nyoroFace01, new Vector2(512, 104), new Color(255, 255, 255, (int)(byte)(255 - nyoroTime01)));
                        spriteBatch.Draw(dokkanBasic, new Vector2(384, 104), new Color(255, 255, 255, (int)(byte)(255 - nyoroTime01)));
                    }
                    // The question marks build up over time: the first appears at 4700 (40 px),
                    // the second at 6200 (45 px) and the third at 7500 (50 px). Once shown, each
                    // stays for the rest of the battle.
                    if (bowTime01 > 4700) {
                        spriteBatch.Draw(question, new Rectangle(550, 90, 40, 40), fadePleaseColor);
                    }
                    if (bowTime01 > 6200) {
                        spriteBatch.Draw(question, new Rectangle(700, 110, 45, 45), fadePleaseColor);
                    }
                    if (bowTime01 > 7500) {
                        spriteBatch.Draw(question, new Rectangle(620, 50, 50, 50), fadePleaseColor);
                    }

                    // After the hit, the body comes back in two cases: when atataFlg is false and
                    // dokkanQuickTime has reached 1400, or in any case once dokkanQuickTime passes
                    // 2400.
                    if ((atataFlg == false && dokkanQuickTime >= 1400) || (dokkanQuickTime > 2400)) {
                        spriteBatch.Draw(nyoroBasic, new Vector2(384, 360), fadeInOutColor);
                    }
                    // The attack layer is drawn after the restored body, so the body never covers
                    // it.
                    NyoroAttackDraw(gameTime);
                    if (bowTime01 >= 8200) {
                        spriteBatch.Draw(nyoroBasic, new Vector2(384, 360), new Color(255, 255, 255, (int)(byte)nyoroTime01));
                    }
                    // The face fades in with nyoroTime01 until 12100. After that it steps through
                    // nyoroFace01, 02 and 03 every 100 units and holds nyoroFace03 from just after
                    // 12300.
                    if (8200 <= bowTime01 && bowTime01 <= 12100) {
                        spriteBatch.Draw(nyoroFaceBasic, new Vector2(512, 104), new Color(255, 255, 255,(int)(byte)nyoroTime01));
                    } else if (12100 < bowTime01 && bowTime01 <= 12200) {
                        spriteBatch.Draw(nyoroFace01, new Vector2(512, 104), Color.White);
                    } else if (12200 < bowTime01 && bowTime01 <= 12300) {
                        spriteBatch.Draw(nyoroFace02, new Vector2(512, 104), Color.White);
                    } else if (12300 < bowTime01) {
                        spriteBatch.Draw(nyoroFace03, new Vector2(512, 104), Color.White);
                    }
                    if (bowTime01 >= 8200) {
                        // The tail is left out only when bowTime01 is exactly 12000. Every other
                        // value from 8200 on draws it.
                        if (bowTime01 < 12000 || bowTime01 > 12000) {
                            spriteBatch.Draw(nyoroTail01, new Vector2(768, 232), new Color(255, 255, 255, (int)(byte)nyoroTime01));
                        }
                        if (tongueTeilFlg == false) {
                            NyoroTongueTailDraw(gameTime);
                        }
                        // From 8200 the flash overlay turns dark blue, still with fadeHelpTime as
                        // its alpha. It is drawn after the tail and tongue, so it covers them.
                        spriteBatch.Draw(baan, new Rectangle(150, 135, 980, 450), new Color(0, 0, 120, (int)fadeHelpTime));
                    }
                    // The three hidebu stages start at 12500, 14000 and 15500. Each has its own
                    // alpha timer, so each fades in separately. The third stage's glyph rectangle
                    // is 612x356 instead of 356x612.
                    if (12500 < bowTime01) {
                        spriteBatch.Draw(hidebu01, new Vector2(384, 104), new Color(255, 255, 255, hidebuTime01));
                        spriteBatch.Draw(hi, new Rectangle(284, 104, 356, 612), new Color(255, 255, 255, hidebuTime01));
                    }
                    if (14000 < bowTime01) {
                        spriteBatch.Draw(hidebu02, new Vector2(512, 104), new Color(255, 255, 255, hidebuTime02));
                        spriteBatch.Draw(de, new Rectangle(640, 4, 356, 612), new Color(255, 255, 255, hidebuTime02));
                    }
                    if (15500 < bowTime01) {
                        spriteBatch.Draw(hidebu03, new Vector2(512, 232), new Color(255, 255, 255, hidebuTime03));
                        spriteBatch.Draw(bu, new Rectangle(384, 360, 612, 356), new Color(255, 255, 255, hidebuTime03));
                    }
                    if (17000 < bowTime01) {
                        // The boom rectangle stays centred on (640,360) and grows with boomTime.
                        // For example, boomTime = 100 gives Rectangle(540, 260, 200, 200).
                        spriteBatch.Draw(boom, new Rectangle((640 - boomTime), (360 - boomTime), (boomTime * 2), (boomTime * 2)), Color.White);
                    }
                    // This speech appears when either flag 11 or flag 12 is set. The right-hand
                    // lines at x=920 start at y=105, alongside the left column.
                    if (nyoroLevelFlg11 == true || nyoroLevelFlg12 == true) {
                        spriteBatch.DrawString(font, "「ニョロ」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "幻の三草...", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "この私には", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "無意味のようですね", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "もう", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "恐れる物は何も無し", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "私の天下が", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "待っている...", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "君は少々ウザイ...", new Vector2(920, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "よって", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "いつもの", new Vector2(920, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "三倍の毒を", new Vector2(920, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "注入しよう...", new Vector2(920, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "いざ覚悟!!", new Vector2(920, 405), fadeStringColor);
                    }
                }
            } else if (nyoroState == BaanCandy) {
                spriteBatch.Draw(forest, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.Draw(jCBasic, new Vector2(450, 360), fadeInOutColor);
                // After 100 units jCPeropero is drawn over the base sprite, along with a green
                // duun mark whose alpha comes from fadeInOutTime.
                if (bowTime01 > 100) {
                    spriteBatch.Draw(jCPeropero, new Vector2(450, 360), fadeInOutColor);
                    spriteBatch.Draw(duun, new Vector2(450, 330), new Color(0, 255, 0, (int)fadeInOutTime));
                }
                // This flash is yellow-green and placed 50 px lower than the battle flash, at
                // y=185.
                spriteBatch.Draw(baan, new Rectangle(150, 185, 980, 450), new Color(170, 255, 50, (int)fadeHelpTime));
                spriteBatch.DrawString(font, "「キャンディ一」", new Vector2(125, 70), fadeStringColor);
                spriteBatch.DrawString(font, "ヤッホ一", new Vector2(125, 105), fadeStringColor);
                spriteBatch.DrawString(font, "私は", new Vector2(125, 155), fadeStringColor);
                spriteBatch.DrawString(font, "二代目", new Vector2(125, 205), fadeStringColor);
                spriteBatch.DrawString(font, "森の番長", new Vector2(125, 255), fadeStringColor);
                spriteBatch.DrawString(font, "キャンディ一様よ", new Vector2(125, 305), fadeStringColor);
                spriteBatch.DrawString(font, "この裏道を通るには", new Vector2(125, 355), fadeStringColor);
                spriteBatch.DrawString(font, "アメチャンを", new Vector2(125, 405), fadeStringColor);
                spriteBatch.DrawString(font, "持って来なさい...", new Vector2(125, 455), fadeStringColor);
                // The right-column follow-up text appears only when winNyoroFlg is set. The
                // left-column speech always shows in this state.
                if (winNyoroFlg == true) {
                    spriteBatch.DrawString(font, "なんてね...!", new Vector2(920, 255), fadeStringColor);
                    spriteBatch.DrawString(font, "またクソアメ", new Vector2(920, 355), fadeStringColor);
                    spriteBatch.DrawString(font, "持って来られても", new Vector2(920, 405), fadeStringColor);
                    spriteBatch.DrawString(font, "困るから...", new Vector2(920, 455), fadeStringColor);
                    spriteBatch.DrawString(font, "ただ今より", new Vector2(920, 505), fadeStringColor);
                    spriteBatch.DrawString(font, "裏道を開通します!", new Vector2(920, 555), fadeStringColor);
                }
            }
            // FlashString and ArrowStringDraw run after every state branch, so their output sits
            // above everything else in the frame. Each one draws only while its flag is false.
            if (flashFlg == false) {
                FlashString(gameTime);
            }
            if (nyoroArrowFlg01 == false) {
                ArrowStringDraw();
            }
            // End submits every draw queued since Begin in the order they were issued. Nothing may
            // be drawn through spriteBatch after this point until it is opened again.
            spriteBatch.End();
        }
    }
}
