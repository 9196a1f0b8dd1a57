/*
 * Draws the Junior character screen each frame and advances that screen's animation timers while
 * drawing. JrDraw clears the screen, opens one sprite batch and picks a branch by jrState
 * (FirstJr, GlassSun2000 or SunGlasses). In each branch, totalLevel, the jrLevelFlg fields and
 * jrTime01 choose which body layers and dialogue lines appear, and the fade colours set their
 * alpha. JrKickDraw and JrTongueDraw add the frame's elapsed milliseconds to jrKickTime and
 * jrTongueTime, so calling them also moves their animations forward. They must run while the batch
 * opened here is still open, which is why JrDraw calls them before spriteBatch.End.
 */
#region using
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace EldeNex {
    public partial class Game1 : Game {
        #region JrDraw
        /// <summary>
        /// ジュニア
        /// </summary>
        void JrDraw(GameTime gameTime) {
            // The whole screen is cleared and rebuilt every frame, so any layer that is not drawn
            // in this call simply disappears.
            GraphicsDevice.Clear(Color.Black);
            // Deferred sorting draws sprites in call order, so each later Draw lands on top of
            // earlier ones: background, body, arm, glasses, leg, tongue, then the kick frames.
            // NonPremultiplied blending applies each colour's alpha directly, which is what makes
            // the fade colours and the alpha on the blue glasses take effect.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // In the FirstJr state, the figure is drawn only on totalLevel 1, 23 or 39; on any
            // other level this branch draws nothing.
            if (jrState == FirstJr) {
                if (totalLevel == 1 || totalLevel == 23 || totalLevel == 39) {
                    // jrLevelFlg04 swaps the whole figure for the single dogottu image.
                    // jrLevelFlg01 hides the figure even if jrLevelFlg04 is false, but it does not
                    // hide dogottu, because that branch ignores jrLevelFlg01.
                    if (jrLevelFlg01 == false && jrLevelFlg04 == false) {
                        spriteBatch.Draw(jrBack, new Vector2(384, 104), fadeInOutColor);
                        spriteBatch.Draw(jrBasic, new Vector2(384, 104), fadeInOutColor);
                        spriteBatch.Draw(jrArm01, new Vector2(384, 360), fadeInOutColor);
                        if (totalLevel == 39) {
                            // On level 39 the glasses are tinted pure blue, with an alpha taken
                            // from fadeInOutTime truncated to an int. On levels 1 and 23 they use
                            // the shared fade colour instead.
                            spriteBatch.Draw(sunGlasses01, new Vector2(448, 232), new Color(0, 0, 255, (int)fadeInOutTime));
                        } else {
                            spriteBatch.Draw(sunGlasses01, new Vector2(448, 232), fadeInOutColor);
                        }
                        // The idle leg is left out while a kick runs, because JrKickDraw then
                        // draws the leg frames itself at its own positions.
                        if (jrKickFlg == false) {
                            spriteBatch.Draw(jrLeg01, new Vector2(512, 552), fadeInOutColor);
                        }
                        JrTongueDraw(gameTime);
                        // JrKickDraw is called on every frame here, but it draws and advances
                        // jrKickTime only while jrKickFlg is true.
                        JrKickDraw(gameTime);
                    } else if (jrLevelFlg04 == true) {
                        spriteBatch.Draw(dogottu, new Vector2(384, 104), fadeInOutColor);
                    }
                }

                // The dialogue is chosen apart from the figure, so it still shows when
                // jrLevelFlg04 has replaced the figure with dogottu. Text sits in a left column at
                // x 125 and a right column at x 920, with rows 50 apart; a 100 gap acts as a blank
                // line.
                if (totalLevel == 1 && jrLevelFlg01 == false) {
                    spriteBatch.DrawString(font, "「ジュニア」", new Vector2(125, 70), fadeStringColor);
                    spriteBatch.DrawString(font, "何だい...?", new Vector2(125, 105), fadeStringColor);
                    spriteBatch.DrawString(font, "何か用かい...?", new Vector2(125, 205), fadeStringColor);
                    spriteBatch.DrawString(font, "欲しい物でも", new Vector2(125, 305), fadeStringColor);
                    spriteBatch.DrawString(font, "あるのかい...?", new Vector2(125, 355), fadeStringColor);
                    spriteBatch.DrawString(font, "金は持って", new Vector2(125, 455), fadeStringColor);
                    spriteBatch.DrawString(font, "いるのかい...?", new Vector2(125, 505), fadeStringColor);
                    spriteBatch.DrawString(font, "ひやかしかい...", new Vector2(920, 355), fadeStringColor);
                    spriteBatch.DrawString(font, "帰ってハナクソでも", new Vector2(920, 455), fadeStringColor);
                    spriteBatch.DrawString(font, "ほじってな!", new Vector2(920, 505), fadeStringColor);
                    spriteBatch.DrawString(font, "このハナタレ小僧!!", new Vector2(920, 555), fadeStringColor);
                } else if (totalLevel == 23 && jrLevelFlg01 == false) {
                    spriteBatch.DrawString(font, "「ジュニア」", new Vector2(125, 70), fadeStringColor);
                    spriteBatch.DrawString(font, "ウッホの事で", new Vector2(125, 155), fadeStringColor);
                    spriteBatch.DrawString(font, "忙しいんだよ", new Vector2(125, 205), fadeStringColor);
                    spriteBatch.DrawString(font, "空気読め", new Vector2(920, 505), fadeStringColor);
                    spriteBatch.DrawString(font, "このヘッポコ小僧!!", new Vector2(920, 555), fadeStringColor);
                } else if (totalLevel == 39 && jrLevelFlg01 == false) {
                    spriteBatch.DrawString(font, "「ジュニア」", new Vector2(125, 70), fadeStringColor);
                    spriteBatch.DrawString(font, "やれば出来んじゃん", new Vector2(125, 105), fadeStringColor);
                    spriteBatch.DrawString(font, "見直したぜ!", new Vector2(125, 155), fadeStringColor);
                    spriteBatch.DrawString(font, "ビ一チの蛇も", new Vector2(125, 205), fadeStringColor);
                    spriteBatch.DrawString(font, "居無くなったし", new Vector2(125, 255), fadeStringColor);
                    spriteBatch.DrawString(font, "これからは", new Vector2(125, 305), fadeStringColor);
                    spriteBatch.DrawString(font, "サ一フィンざんまい!", new Vector2(125, 355), fadeStringColor);
                    spriteBatch.DrawString(font, "今日もイイ波が", new Vector2(125, 405), fadeStringColor);
                    spriteBatch.DrawString(font, "来てるぜ", new Vector2(125, 455), fadeStringColor);
                    spriteBatch.DrawString(font, "早速出かけよう!", new Vector2(125, 505), fadeStringColor);
                    spriteBatch.DrawString(font, "あれ...", new Vector2(920, 255), fadeStringColor);
                    spriteBatch.DrawString(font, "聞こえ無かった...?", new Vector2(920, 355), fadeStringColor);
                    spriteBatch.DrawString(font, "出かけるんだよ...", new Vector2(920, 455), fadeStringColor);
                    spriteBatch.DrawString(font, "さっさと消えな", new Vector2(920, 505), fadeStringColor);
                    spriteBatch.DrawString(font, "このス一パ一スタ一!!", new Vector2(920, 555), fadeStringColor);
                }
            } else if (jrState == GlassSun2000) {
                // In the GlassSun2000 state, jrLevelFlg09 replaces the figure with dogottu, and
                // jrLevelFlg01 hides everything in this branch, dialogue included.
                if (jrLevelFlg01 == false && jrLevelFlg09 == false) {
                    spriteBatch.Draw(jrBack, new Vector2(384, 104), fadeInOutColor);
                    spriteBatch.Draw(jrBasic, new Vector2(384, 104), fadeInOutColor);
                    spriteBatch.Draw(sunGlasses01, new Vector2(448, 232), fadeInOutColor);
                    JrTongueDraw(gameTime);
                    // This method only reads jrTime01 to pick the arm frame: 0 to 100 gives
                    // jrArm01, 101 to 200 gives jrArm02, 201 to 300 gives jrArm03, and above 300
                    // gives jrArm04. For example, jrTime01 = 150 selects jrArm02 at (512, 360).
                    if (jrTime01 <= 100) {
                        spriteBatch.Draw(jrArm01, new Vector2(384, 360), fadeInOutColor);
                    } else if (100 < jrTime01 && jrTime01 <= 200) {
                        // The two middle arm frames use opaque White instead of the fade colour,
                        // so they stay fully visible during a fade.
                        spriteBatch.Draw(jrArm02, new Vector2(512, 360), Color.White);
                    } else if (200 < jrTime01 && jrTime01 <= 300) {
                        spriteBatch.Draw(jrArm03, new Vector2(512, 360), Color.White);
                    } else if (300 < jrTime01) {
                        spriteBatch.Draw(jrArm04, new Vector2(384, 360), fadeInOutColor);
                    }
                    // The idle leg and the kick animation exclude each other here: the leg is
                    // drawn while not kicking, and JrKickDraw is called only while kicking.
                    if (jrKickFlg == false) {
                        spriteBatch.Draw(jrLeg01, new Vector2(512, 552), fadeInOutColor);
                    } else if (jrKickFlg == true) {
                        JrKickDraw(gameTime);
                    }
                } else if (jrLevelFlg09 == true) {
                    spriteBatch.Draw(dogottu, new Vector2(384, 104), fadeInOutColor);
                }

                // The three dialogue blocks below are separate ifs, not else-ifs, so several can
                // draw at once. Each block has its own fade colour (string, help, please) so it
                // can fade apart from the others. With jrLevelFlg07 set, all three blocks draw
                // together.
                if (jrLevelFlg01 == false) {
                    if (jrLevelFlg05 == true || jrLevelFlg06 == true || jrLevelFlg07 == true) {
                        spriteBatch.DrawString(font, "「ジュニア」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "この間は", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "すまなかったな", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "噂は聞いてるぜ", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "ニョロを", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "ヤッちゃうんだって!", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "イイネェ", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "お詫びのしるしに...", new Vector2(125, 505), fadeStringColor);
                    }
                    if (jrLevelFlg06 == true || jrLevelFlg07 == true) {
                        // The right column uses fadeHelpColor, so this offer can fade in after the
                        // apology above it, which uses fadeStringColor.
                        spriteBatch.DrawString(font, "この2000年限定", new Vector2(920, 355), fadeHelpColor);
                        spriteBatch.DrawString(font, "プレミア", new Vector2(920, 405), fadeHelpColor);
                        spriteBatch.DrawString(font, "売れ残り", new Vector2(920, 455), fadeHelpColor);
                        spriteBatch.DrawString(font, "ダサダサグラサンを", new Vector2(920, 505), fadeHelpColor);
                        spriteBatch.DrawString(font, "プレゼントするぜ!", new Vector2(920, 555), fadeHelpColor);
                    }
                    if (jrLevelFlg07 == true || jrLevelFlg08 == true || jrLevelFlg09 == true) {
                        // The rejection text uses fadePleaseColor, and it stays on screen through
                        // jrLevelFlg08 and jrLevelFlg09, even after dogottu replaces the figure.
                        spriteBatch.DrawString(font, "何だと...", new Vector2(125, 155), fadePleaseColor);
                        spriteBatch.DrawString(font, "ダサイから", new Vector2(125, 255), fadePleaseColor);
                        spriteBatch.DrawString(font, "いらねえだと...", new Vector2(125, 305), fadePleaseColor);
                        spriteBatch.DrawString(font, "人の好意を何だと", new Vector2(125, 405), fadePleaseColor);
                        spriteBatch.DrawString(font, "思ってるんだい...", new Vector2(125, 455), fadePleaseColor);
                        spriteBatch.DrawString(font, "青いねえ...", new Vector2(125, 555), fadePleaseColor);
                        spriteBatch.DrawString(font, "俺もいらねえんだよ!", new Vector2(920, 355), fadePleaseColor);
                        spriteBatch.DrawString(font, "帰って便器でも", new Vector2(920, 455), fadePleaseColor);
                        spriteBatch.DrawString(font, "磨いてな!", new Vector2(920, 505), fadePleaseColor);
                        spriteBatch.DrawString(font, "このションベン小僧!!", new Vector2(920, 555), fadePleaseColor);
                    }
                }
            } else if (jrState == SunGlasses) {
                // In the SunGlasses state, the figure is drawn only while jrKickTime is below
                // 1000, which is the value JrKickDraw clamps to. After a full kick, the only image
                // left is the dogottu frame that JrKickDraw draws at the end of this branch.
                if (jrLevelFlg01 == false && jrKickTime < 1000) {
                    spriteBatch.Draw(jrBack, new Vector2(384, 104), fadeInOutColor);
                    spriteBatch.Draw(jrBasic, new Vector2(384, 104), fadeInOutColor);
                    JrTongueDraw(gameTime);
                    if (jrKickFlg == false) {
                        spriteBatch.Draw(jrLeg01, new Vector2(512, 552), fadeInOutColor);
                    }
                    // The worn glasses show only while jrTime01 is 300 or less. After that, the
                    // full-frame sunGlasses02 to 12 images take over.
                    if (jrTime01 <= 300) {
                        spriteBatch.Draw(sunGlasses01, new Vector2(448, 232), fadeInOutColor);
                    }
                    // Up to 1120, jrTime01 steps through the arm frames and then the glasses
                    // frames. Arm frames change every 100, and from 400 on the glasses frames
                    // change every 80. For example, jrTime01 = 700 falls in 640 to 720 and draws
                    // sunGlasses06.
                    if (jrTime01 <= 100) {
                        spriteBatch.Draw(jrArm01, new Vector2(384, 360), fadeInOutColor);
                    } else if (100 < jrTime01 && jrTime01 <= 200) {
                        spriteBatch.Draw(jrArm05, new Vector2(512, 104), Color.White);
                    } else if (200 < jrTime01 && jrTime01 <= 300) {
                        spriteBatch.Draw(jrArm06, new Vector2(576, 104), fadeInOutColor);
                    } else if (300 < jrTime01 && jrTime01 <= 400) {
                        spriteBatch.Draw(sunGlasses02, new Vector2(384, 104), Color.White);
                    } else if (400 < jrTime01 && jrTime01 <= 480) {
                        spriteBatch.Draw(sunGlasses03, new Vector2(384, 104), Color.White);
                    } else if (480 < jrTime01 && jrTime01 <= 560) {
                        spriteBatch.Draw(sunGlasses04, new Vector2(384, 104), Color.White);
                    } else if (560 < jrTime01 && jrTime01 <= 640) {
                        spriteBatch.Draw(sunGlasses05, new Vector2(384, 104), Color.White);
                    } else if (640 < jrTime01 && jrTime01 <= 720) {
                        spriteBatch.Draw(sunGlasses06, new Vector2(384, 104), Color.White);
                    } else if (720 < jrTime01 && jrTime01 <= 800) {
                        spriteBatch.Draw(sunGlasses07, new Vector2(384, 104), Color.White);
                    } else if (800 < jrTime01 && jrTime01 <= 880) {
                        spriteBatch.Draw(sunGlasses08, new Vector2(384, 104), Color.White);
                    } else if (880 < jrTime01 && jrTime01 <= 960) {
                        spriteBatch.Draw(sunGlasses09, new Vector2(384, 104), Color.White);
                    } else if (960 < jrTime01 && jrTime01 <= 1040) {
                        spriteBatch.Draw(sunGlasses10, new Vector2(384, 104), Color.White);
                    } else if (1040 < jrTime01 && jrTime01 <= 1120) {
                        spriteBatch.Draw(sunGlasses11, new Vector2(384, 104), Color.White);
                    } else if (1120 < jrTime01 && jrTime01 <= 2500) {
                        spriteBatch.Draw(sunGlasses12, new Vector2(384, 104), Color.White);
                    }
                    // sunGlasses13 appears only in two 100-wide windows, 2200 to 2300 and 2400 to
                    // 2500. Because it is drawn after sunGlasses12, it flashes on top of that
                    // image twice.
                    if ((2200 < jrTime01 && jrTime01 <= 2300) || (2400 < jrTime01 && jrTime01 <= 2500)) {
                        spriteBatch.Draw(sunGlasses13, new Vector2(448, 232), fadeInOutColor);
                    }
                }
                // The intro challenge shows when jrLevelFlg10 or jrLevelFlg11 is set, and it is
                // suppressed as soon as any of the outcome flags 12, 13 or 14 is set.
                if (jrLevelFlg10 == true || jrLevelFlg11 == true) {
                    if (jrLevelFlg12 == false && jrLevelFlg13 == false && jrLevelFlg14 == false) {
                        spriteBatch.DrawString(font, "「ジュニア」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "本当に...", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "オメ一が...", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "ニョロを...", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "倒すのかい...?", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "信じられねえな...", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "どうだい...", new Vector2(920, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "ちょっとオメ一を", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "試してやるよ!?", new Vector2(920, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "この中から", new Vector2(920, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "好きなグラサンを", new Vector2(920, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "一つ選びな...", new Vector2(920, 405), fadeStringColor);
                    }
                }
                // The first two outcome branches need exactly one of jrLevelFlg12 and jrLevelFlg13
                // to be true. If both are true, control falls through to the jrLevelFlg14 check.
                if (jrLevelFlg12 == true && jrLevelFlg13 == false) {
                    // jrChangeStringFlg keeps the same two screen positions and only swaps which
                    // pair of taunts is shown.
                    if (jrChangeStringFlg == false) {
                        spriteBatch.DrawString(font, "フザケンナよ!!", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "ポンコツ小僧!!", new Vector2(920, 555), fadeStringColor);
                    } else {
                        spriteBatch.DrawString(font, "逃げるんじゃねえ!!", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "ヘタレ小僧!!", new Vector2(920, 555), fadeStringColor);
                    }
                } else if (jrLevelFlg13 == true && jrLevelFlg12 == false) {
                    spriteBatch.DrawString(font, "ダメだこりゃ...", new Vector2(125, 105), fadeStringColor);
                    spriteBatch.DrawString(font, "オメ一に...", new Vector2(125, 205), fadeStringColor);
                    spriteBatch.DrawString(font, "ニョロは...", new Vector2(125, 255), fadeStringColor);
                    spriteBatch.DrawString(font, "倒せねえよ...", new Vector2(125, 305), fadeStringColor);
                    spriteBatch.DrawString(font, "帰ってママの", new Vector2(920, 405), fadeStringColor);
                    spriteBatch.DrawString(font, "オッパイでも", new Vector2(920, 455), fadeStringColor);
                    spriteBatch.DrawString(font, "シャブてな", new Vector2(920, 505), fadeStringColor);
                    spriteBatch.DrawString(font, "このズリセン小僧!!", new Vector2(920, 555), fadeStringColor);
                } else if (jrLevelFlg14 == true) {
                    spriteBatch.DrawString(font, "うっ!!ヤルじゃん!!", new Vector2(125, 105), fadeHelpColor);
                    spriteBatch.DrawString(font, "ひょっとして", new Vector2(125, 155), fadeHelpColor);
                    spriteBatch.DrawString(font, "オメ一さんなら", new Vector2(125, 205), fadeHelpColor);
                    spriteBatch.DrawString(font, "ヤレルかも...", new Vector2(125, 255), fadeHelpColor);
                    spriteBatch.DrawString(font, "コイツ越しに", new Vector2(125, 305), fadeHelpColor);
                    spriteBatch.DrawString(font, "ニョロを見ると", new Vector2(125, 355), fadeHelpColor);
                    spriteBatch.DrawString(font, "暗号のような物が", new Vector2(125, 405), fadeHelpColor);
                    spriteBatch.DrawString(font, "見えるんだ", new Vector2(125, 455), fadeHelpColor);
                    spriteBatch.DrawString(font, "何かの役に立つかも", new Vector2(125, 505), fadeHelpColor);
                    spriteBatch.DrawString(font, "持って行きな", new Vector2(125, 555), fadeHelpColor);
                }
                // This right-column reply is checked on its own, so it can draw on top of any
                // outcome text that uses the same rows.
                if (jrLevelFlg18 == true) {
                    spriteBatch.DrawString(font, "何だい?", new Vector2(920, 105), fadePleaseColor);
                    spriteBatch.DrawString(font, "俺の顔に", new Vector2(920, 155), fadePleaseColor);
                    spriteBatch.DrawString(font, "何か付いてるかい?", new Vector2(920, 205), fadePleaseColor);
                    spriteBatch.DrawString(font, "ニヤニヤ", new Vector2(920, 405), fadePleaseColor);
                    spriteBatch.DrawString(font, "ヘラヘラ", new Vector2(920, 455), fadePleaseColor);
                    spriteBatch.DrawString(font, "してんじゃねえ!", new Vector2(920, 505), fadePleaseColor);
                    spriteBatch.DrawString(font, "このフニャチン小僧!!", new Vector2(920, 555), fadePleaseColor);
                }
                // The kick is drawn after all the dialogue, so with deferred sorting its frames,
                // and the final dogottu frame, cover any text they overlap.
                JrKickDraw(gameTime);
            }

            // FlashString and ArrowStringDraw run in every jrState, and they run before End, so
            // anything they draw joins this batch and sits on top of everything above.
            if (flashFlg == false) {
                FlashString(gameTime);
            }

            if (jrArrowFlg01 == false) {
                ArrowStringDraw();
            }

            // End sends all the queued sprites and strings to the screen in the order they were
            // queued. Every Begin in JrDraw is paired with this one End.
            spriteBatch.End();
        }
        #endregion

        /// <summary>
        /// キック(ジュニア)
        /// </summary>
        void JrKickDraw(GameTime gameTime) {
            // The kick timer advances only while jrKickFlg is true. It adds
            // ElapsedGameTime.Milliseconds, the millisecond part of the frame's TimeSpan, which
            // matches the full frame time for any frame shorter than one second.
            if (jrKickFlg == true) {
                jrKickTime += gameTime.ElapsedGameTime.Milliseconds;
                // Clamping at 1000 keeps jrKickTime in the final branch, so dogottu stays on
                // screen, and lets JrDraw's SunGlasses check of jrKickTime < 1000 detect a
                // finished kick. This method never resets the timer.
                if (jrKickTime >= 1000) {
                    jrKickTime = 1000;
                }
                // The first five leg frames last 80 ms each and cover 0 to 400. The next eleven
                // last 50 ms each and cover 400 to 950. For example, jrKickTime = 430 falls in 400
                // to 450 and draws jrLeg06 at (512, 104).
                if (jrKickTime < 80) {
                    spriteBatch.Draw(jrLeg01, new Vector2(512, 552), Color.White);
                } else if (80 <= jrKickTime && jrKickTime < 160) {
                    spriteBatch.Draw(jrLeg02, new Vector2(512, 488), Color.White);
                } else if (160 <= jrKickTime && jrKickTime < 240) {
                    spriteBatch.Draw(jrLeg03, new Vector2(384, 360), Color.White);
                } else if (240 <= jrKickTime && jrKickTime < 320) {
                    spriteBatch.Draw(jrLeg04, new Vector2(512, 360), Color.White);
                } else if (320 <= jrKickTime && jrKickTime < 400) {
                    spriteBatch.Draw(jrLeg05, new Vector2(512, 104), Color.White);
                } else if (400 <= jrKickTime && jrKickTime < 450) {
                    spriteBatch.Draw(jrLeg06, new Vector2(512, 104), Color.White);
                } else if (450 <= jrKickTime && jrKickTime < 500) {
                    spriteBatch.Draw(jrLeg07, new Vector2(512, 104), Color.White);
                } else if (500 <= jrKickTime && jrKickTime < 550) {
                    spriteBatch.Draw(jrLeg08, new Vector2(512, 104), Color.White);
                } else if (550 <= jrKickTime && jrKickTime < 600) {
                    spriteBatch.Draw(jrLeg09, new Vector2(384, 104), Color.White);
                } else if (600 <= jrKickTime && jrKickTime < 650) {
                    spriteBatch.Draw(jrLeg10, new Vector2(384, 104), Color.White);
                } else if (650 <= jrKickTime && jrKickTime < 700) {
                    spriteBatch.Draw(jrLeg11, new Vector2(384, 104), Color.White);
                } else if (700 <= jrKickTime && jrKickTime < 750) {
                    spriteBatch.Draw(jrLeg12, new Vector2(384, 104), Color.White);
                } else if (750 <= jrKickTime && jrKickTime < 800) {
                    spriteBatch.Draw(jrLeg13, new Vector2(384, 104), Color.White);
                } else if (800 <= jrKickTime && jrKickTime < 850) {
                    spriteBatch.Draw(jrLeg14, new Vector2(384, 104), Color.White);
                } else if (850 <= jrKickTime && jrKickTime < 900) {
                    spriteBatch.Draw(jrLeg15, new Vector2(384, 104), Color.White);
                } else if (900 <= jrKickTime && jrKickTime < 950) {
                    spriteBatch.Draw(jrLeg16, new Vector2(384, 104), Color.White);
                } else {
                    spriteBatch.Draw(dogottu, new Vector2(384, 104), fadeInOutColor);
                }
            }
        }

        /// <summary>
        /// 舌(ジュニア)
        /// </summary>
        void JrTongueDraw(GameTime gameTime) {
            // The tongue timer advances on every call, but it is called only from branches that
            // draw the full figure, so it pauses whenever the figure is hidden.
            jrTongueTime += gameTime.ElapsedGameTime.Milliseconds;
            // Once the timer passes 3500 it restarts from 0 and drops the excess. For example,
            // 3490 plus a 20 ms frame gives 3510, which becomes 0, so the cycle is a little longer
            // than 3500 ms.
            if (jrTongueTime > 3500) {
                jrTongueTime = 0;
            }
            // The tongue is hidden from 0 to 3000. It then shows jrTongue01 for 80 ms, jrTongue02
            // for 300 ms (3080 to 3380) and jrTongue01 for 80 ms more, and is hidden again until
            // the cycle restarts.
            if ((3000 <= jrTongueTime && jrTongueTime < 3080) || (3380 <= jrTongueTime && jrTongueTime < 3460)) {
                spriteBatch.Draw(jrTongue01, new Vector2(512, 296), fadeInOutColor);
            } else if (3080 <= jrTongueTime && jrTongueTime < 3380) {
                spriteBatch.Draw(jrTongue02 , new Vector2(512, 296), fadeInOutColor);
            }
        }
    }
}
