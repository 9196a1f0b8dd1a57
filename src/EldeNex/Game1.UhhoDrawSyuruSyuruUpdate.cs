/*
 * Draws one scene whose textures and text depend on uhhoState, totalLevel and the timer fields
 * uhhoTime01 and uhhoTime02. It also advances a second scene's state machine, syuruState, which
 * steps through A-button prompts and fades and then returns gameState to the seaside map. UhhoDraw
 * only reads shared fields: the fade colors, fadeHelpTime, the timers and several flags, all set
 * outside it. SyuruSyuruUpdate adds the frame's elapsed time to syuruTime, plays a sound cue once,
 * and sets fade and flash flags. It then waits for the fade counters fadeHelpTime, fadeInOutTime
 * and fadeStringTime to reach exactly 0 or 255 before moving on. In the call that sets gameState
 * to SeasideMap, it stops the cue and resets position, angle and phase flags for the next visit.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace EldeNex {
    /// <summary>
    /// これは、主ゲーム クラスです。
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game {
        #region ウッホメソッド
        /// <summary>
        /// このメソッドは、ウッホを描画させます。
        /// </summary>
        /// <param name="gameTime">アプリケーションの時間を指定する、<see cref="GameTime"/>のスナップショット</param>
        void UhhoDraw(GameTime gameTime) {
            // The screen is cleared to black before the sprite batch opens, so only this frame's
            // draws show, and black fills every area the textures below leave uncovered.
            GraphicsDevice.Clear(Color.Black);
            /*2D描画開始*/
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                /*0以備考。1予備考。2備考。*/
                if(uhhoState == FirstUhho && uhhoLevelFlg01 == false) {                                    //uhhoStateが0 && uhhoLevelFlg01がfalse時
                    // In the first state, while uhhoLevelFlg01 is false, the forest, arm shadow
                    // and body are drawn in this order. SpriteSortMode.Deferred keeps call order,
                    // so each later draw, including the face textures below, lands on top of the
                    // earlier ones.
                    spriteBatch.Draw(forest, new Vector2(384, 104), fadeInOutColor);                       //描画。
                    // The shadow is drawn before the body, so wherever the two textures overlap
                    // the body covers the shadow.
                    spriteBatch.Draw(uhhoArmShadow, new Vector2(512, 552), fadeInOutColor);                //描画。
                    // Every layer here uses fadeInOutColor, so the whole base picture fades
                    // together as that color's alpha changes.
                    spriteBatch.Draw(uhhoBasic, new Vector2(384, 360), fadeInOutColor);                    //描画。
                    // This is the only case that draws a face while uhhoTime01 is exactly 0. For
                    // example, uhhoTime01 = 0 and uhhoTime02 = 300 draws uhhoFace01 here, and the
                    // check further down also adds uhhoBu. If uhhoTime02 is above 600, this face
                    // is not drawn.
                    if(uhhoTime01 == 0 && uhhoTime02 <= 600) {                                             //uhhoTime01が0後、uhhoTime02が600以下時
                        spriteBatch.Draw(uhhoFace01, new Vector2(512, 360), fadeInOutColor);               //描画。
                    }
                    // These ranges exclude 0, so they never double-draw with the check above. For
                    // example, uhhoTime01 = 50 or 700 draws uhhoFace01, while 350 falls to the
                    // else branch.
                    if((0 < uhhoTime01 && uhhoTime01 <= 100) || uhhoTime01 > 600) {                        //uhhoTime01が0を超え&&uhhoTime01が100以下、uhhoTime01が600を超え時
                        spriteBatch.Draw(uhhoFace01, new Vector2(512, 360), fadeInOutColor);               //描画。
                    } else if(100 < uhhoTime01 && uhhoTime01 <= 600) {                                     //uhhoTime01が100を超え&&uhhoTime01が600以下時
                        // uhhoFace02 is drawn with Color.White, so it stays fully opaque whatever
                        // the scene fade is. chira still follows fadeInOutColor, so the two layers
                        // can differ in opacity during a fade.
                        spriteBatch.Draw(uhhoFace02, new Vector2(512, 104), Color.White);                  //描画。
                        spriteBatch.Draw(chira, new Vector2(512, 232), fadeInOutColor);                    //描画。
                    }
                    // The second timer chooses an overlay on its own, after the face from
                    // uhhoTime01. The range (100,600] gives uhhoBu, and (600,1100] gives
                    // uhhoFace02 with chira. Values of 100 or less, or above 1100, add nothing.
                    // For example, uhhoTime02 = 800 draws face02 and chira over whatever the first
                    // timer chose.
                    if(100 < uhhoTime02 && uhhoTime02 <= 600) {                                            //uhhoTime02が100を超え&&uhhoTime02が600以下時
                        spriteBatch.Draw(uhhoBu, new Vector2(640, 104), Color.White);                      //描画。
                    } else if(600 < uhhoTime02 && uhhoTime02 <= 1100) {                                    //uhhoTime02が600を超え&&uhhoTime02が1100以下時
                        // Both timers can draw uhhoFace02 and chira at the same spot on one frame,
                        // for example uhhoTime01 = 300 with uhhoTime02 = 800. The second draw then
                        // sits exactly over the first.
                        spriteBatch.Draw(uhhoFace02, new Vector2(512, 104), Color.White);                  //描画。
                        spriteBatch.Draw(chira, new Vector2(512, 232), fadeInOutColor);                    //描画。
                    }
                    // The dialogue is chosen by bands of totalLevel: 1–6, 7–14, 15–18 and 19–21.
                    // Any other level draws no text in this state. Every band draws only on frames
                    // where uhhoTime01 equals exactly 700, so the text vanishes as soon as that
                    // timer leaves 700.
                    if(totalLevel == 1 || totalLevel == 2 || totalLevel == 3 || totalLevel == 4 ||         //ステージが1 || 2 || 3 || 4 || 5 || 6時
                       totalLevel == 5 || totalLevel == 6) {
                        if(uhhoTime01 == 700) {                                                            //uhhoTime01が700時
                            // All dialogue uses fadeStringColor, so its alpha follows the string
                            // fade rather than the scene fade. The left column sits at x 125, with
                            // the name header at y 70 and lines stepping by 50 from 105 or 155.
                            spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125, 70), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "ウッホ...", new Vector2(125, 155), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "ウホウホ...", new Vector2(125, 205), fadeStringColor);         //描画。
                            spriteBatch.DrawString(font, "ウッホッホ...", new Vector2(125, 255), fadeStringColor);       //描画。
                        }
                    } else if(totalLevel == 7 || totalLevel == 8 || totalLevel == 9 ||                     //ステージが7 || 8 || 9 || 10 || 11 || 12 || 13 || 14時
                              totalLevel == 10 || totalLevel == 11 || totalLevel == 12 ||
                              totalLevel == 13 || totalLevel == 14) {
                        // In levels 7–14, uhhoChangeString picks the long two-column speech when
                        // true and a short line when false. If uhhoTime01 is not 700, neither
                        // branch draws anything.
                        if(uhhoChangeString == true && uhhoTime01 == 700) {                                //uhhoChangeStringがtrueかつuhhoTime01が700時
                            spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125, 70), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "おいでなすったかい", new Vector2(125, 105), fadeStringColor); //描画。
                            spriteBatch.DrawString(font, "早速じゃが", new Vector2(125, 155), fadeStringColor);         //描画。
                            spriteBatch.DrawString(font, "ワシには", new Vector2(125, 205), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "もう時間が無い...", new Vector2(125, 255), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "歳を取り過ぎた...", new Vector2(125, 305), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "もう少し若けリぁ", new Vector2(125, 355), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "ニョロなんて", new Vector2(125, 405), fadeStringColor);       //描画。
                            spriteBatch.DrawString(font, "ブッ飛ばして", new Vector2(125, 455), fadeStringColor);       //描画。
                            spriteBatch.DrawString(font, "やるんだけどな", new Vector2(125, 505), fadeStringColor);     //描画。
                            // The right-hand column at x 920 continues the speech from the left
                            // column and starts again from y 105.
                            spriteBatch.DrawString(font, "とにかく", new Vector2(920, 105), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "幻の三草", new Vector2(920, 155), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "シビレ草ビリビリ", new Vector2(920, 205), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "バクハツ草ドッカン", new Vector2(920, 255), fadeStringColor); //描画。
                            spriteBatch.DrawString(font, "ホクト草アタアッ", new Vector2(920, 305), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "を集めるのじゃ", new Vector2(920, 355), fadeStringColor);     //描画。
                            spriteBatch.DrawString(font, "まずは", new Vector2(920, 405), fadeStringColor);             //描画。
                            spriteBatch.DrawString(font, "シビレ草ビリビリを", new Vector2(920, 455), fadeStringColor); //描画。
                            spriteBatch.DrawString(font, "探すのじゃ", new Vector2(920, 505), fadeStringColor);         //描画。
                            spriteBatch.DrawString(font, "頼んだぞ", new Vector2(920, 555), fadeStringColor);           //描画。
                        } else if(uhhoChangeString == false && uhhoTime01 == 700) {                        //uhhoChangeStringがfalseかつuhhoTime01が700時
                            spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125, 70), fadeStringColor);           //描画。
                            // Once the header is drawn, uhhoTakeCount chooses the following line:
                            // false gives one line, true gives a two-line question. The inner
                            // check on uhhoTime01 is already guaranteed by the enclosing branch.
                            if(uhhoTakeCount == false) {                                                   //uhhoTakeCountがfalse時
                                spriteBatch.DrawString(font, "身体に力が入らん...", new Vector2(125, 155), fadeStringColor); //描画。
                            } else if(uhhoTakeCount == true && uhhoTime01 == 700) {                        //uhhoTakeCountがtrueかつuhhoTime01が700時
                                spriteBatch.DrawString(font, "ビリビリは", new Vector2(125, 155), fadeStringColor);     //描画。
                                spriteBatch.DrawString(font, "見つかったかい?", new Vector2(125, 205), fadeStringColor); //描画。
                            }
                        }
                    } else if(totalLevel == 15 || totalLevel == 16 ||                                      //ステージが15 || 16 || 17 || 18時
                              totalLevel == 17 || totalLevel == 18) {
                        // Levels 15–18 follow the same pattern as 7–14: a long two-column speech
                        // when uhhoChangeString is true, and shorter lines chosen by uhhoTakeCount
                        // when it is false.
                        if(uhhoChangeString == true && uhhoTime01 == 700) {                                //uhhoChangeStringがtrueかつuhhoTime01が700時
                            spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125, 70), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "おおっ!", new Vector2(125, 105), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "ビリビリを", new Vector2(125, 155), fadeStringColor);         //描画。
                            spriteBatch.DrawString(font, "手に入れたか", new Vector2(125, 205), fadeStringColor);       //描画。
                            spriteBatch.DrawString(font, "さすが", new Vector2(125, 255), fadeStringColor);             //描画。
                            spriteBatch.DrawString(font, "ツクモブラッド!", new Vector2(125, 305), fadeStringColor);   //描画。
                            // The jump from y 305 to 455 leaves two empty rows, which splits the
                            // left column into two paragraphs.
                            spriteBatch.DrawString(font, "バクハツ草ドッカン", new Vector2(125, 455), fadeStringColor); //描画。
                            spriteBatch.DrawString(font, "ワシに", new Vector2(125, 505), fadeStringColor);             //描画。
                            spriteBatch.DrawString(font, "心当たりがある", new Vector2(125, 555), fadeStringColor);     //描画。
                            spriteBatch.DrawString(font, "問題は", new Vector2(920, 105), fadeStringColor);             //描画。
                            spriteBatch.DrawString(font, "ホクト草アタアッ", new Vector2(920, 155), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "愛のクロスボウ", new Vector2(920, 205), fadeStringColor);     //描画。
                            spriteBatch.DrawString(font, "どちらも", new Vector2(920, 255), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "手掛りが全く無い", new Vector2(920, 305), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "地道に聞き込みを", new Vector2(920, 355), fadeStringColor);   //描画。
                            spriteBatch.DrawString(font, "続けるしか無いな...", new Vector2(920, 405), fadeStringColor); //描画。
                        } else if(uhhoChangeString == false && uhhoTime01 == 700) {                        //uhhoChangeStringがfalseかつuhhoTime01が700時
                            spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125, 70), fadeStringColor);            //描画。
                            // With uhhoChangeString false, uhhoTakeCount false gives a six-line
                            // hint starting at y 105, and true gives a three-line hint starting at
                            // y 155.
                            if(uhhoTakeCount == false) {                                                   //uhhoTakeCountがfalse時
                                spriteBatch.DrawString(font, "ホクト草アタアッ", new Vector2(125, 105), fadeStringColor);  //描画。
                                spriteBatch.DrawString(font, "ニョロは触れる事が", new Vector2(125, 155), fadeStringColor);//描画。
                                spriteBatch.DrawString(font, "出来無いはず", new Vector2(125, 205), fadeStringColor);      //描画。
                                spriteBatch.DrawString(font, "ならば", new Vector2(125, 255), fadeStringColor);            //描画。
                                spriteBatch.DrawString(font, "見つけ出せそうな", new Vector2(125, 305), fadeStringColor);  //描画。
                                spriteBatch.DrawString(font, "物だが...", new Vector2(125, 355), fadeStringColor);         //描画。
                            } else if(uhhoTakeCount == true) {                                             //uhhoTakeCountがtrue時
                                spriteBatch.DrawString(font, "愛のクロスボウ", new Vector2(125, 155), fadeStringColor);    //描画。
                                spriteBatch.DrawString(font, "愛が溢れてる所に", new Vector2(125, 205), fadeStringColor);  //描画。
                                spriteBatch.DrawString(font, "あるのだろうか...", new Vector2(125, 255), fadeStringColor); //描画。
                            }
                        }
                    } else if(totalLevel == 19 || totalLevel == 20 || totalLevel == 21) {                  //ステージが19 || 20 || 21時
                        // Levels 19–21 ignore uhhoChangeString and uhhoTakeCount, so the same
                        // lines always appear at uhhoTime01 = 700. The y steps of 100 leave blank
                        // rows between the final lines.
                        if(uhhoTime01 == 700) {                                                            //uhhoTime01が700時
                            spriteBatch.DrawString(font, "「ウッホ」", new Vector2(125, 70), fadeStringColor);           //描画。
                            spriteBatch.DrawString(font, "三途の向こうで", new Vector2(125, 105), fadeStringColor);    //描画。
                            spriteBatch.DrawString(font, "呼ぶ声が聞こえる...", new Vector2(125, 155), fadeStringColor);//描画。
                            spriteBatch.DrawString(font, "そろそろのようだ...", new Vector2(125, 205), fadeStringColor);//描画。
                            spriteBatch.DrawString(font, "後は任せたぞ!", new Vector2(125, 305), fadeStringColor);     //描画。
                            spriteBatch.DrawString(font, "森に平和を!!", new Vector2(125, 405), fadeStringColor);      //描画。
                            spriteBatch.DrawString(font, "島に愛を!!", new Vector2(125, 505), fadeStringColor);        //描画。
                        }
                    }
                }
                // In this state there is no text at all, only pictures. Levels 22–24 show the
                // forest, 25–33 show the forest with the grave, and every other level draws
                // nothing here.
                if(uhhoState == EndUhho) {                                                                 //uhhoStateが1時
                    if(totalLevel == 22 || totalLevel == 23 || totalLevel == 24) {                         //ステージが22 || 23 || 24時
                        spriteBatch.Draw(forest, new Vector2(384, 104), fadeInOutColor);                   //描画。
                        // dokkan is drawn after the forest, so it shows on top of it only while
                        // dokkanFlg is set.
                        if(dokkanFlg == true) {                                                            //dokkanFlgがtrue時
                            spriteBatch.Draw(dokkan, new Vector2(512, 360), fadeInOutColor);               //描画。
                        }
                    } else if(totalLevel == 25 || totalLevel == 26 || totalLevel == 27 ||                  //ステージが25 || 26 || 27 || 28 || 29 || 30 || 31 || 32 || 33時
                              totalLevel == 28 || totalLevel == 29 || totalLevel == 30 ||
                              totalLevel == 31 || totalLevel == 32 || totalLevel == 33) {
                        spriteBatch.Draw(forest, new Vector2(384, 104), fadeInOutColor);                   //描画。
                        // The grave base and its sign are layered left to right at x 512 and 640,
                        // over the forest drawn just before.
                        spriteBatch.Draw(graveBasic, new Vector2(512, 104), fadeInOutColor);               //描画。
                        spriteBatch.Draw(graveSleepString, new Vector2(640, 104), fadeInOutColor);         //描画。
                    }
                }
                // In this state the forest and grave are always drawn first, then the floating
                // soul, then the header and the level's lines. Only level 40 draws the grave sign
                // with fadePleaseColor, so that sign can fade separately from the rest of the
                // scene.
                if(uhhoState == Soul) {                                                                    //uhhoStateが2時
                    spriteBatch.Draw(forest, new Vector2(384, 104), fadeInOutColor);                       //描画。
                    spriteBatch.Draw(graveBasic, new Vector2(512, 104), fadeInOutColor);                   //描画。
                    if(totalLevel == 40) {                                                                 //ステージが40時
                        // At level 40, graveRunString is also drawn at this same spot further
                        // down, after this sign, so it covers it.
                        spriteBatch.Draw(graveSleepString, new Vector2(640, 104), fadePleaseColor);        //描画。
                    } else {                                                                               //それ以外
                        spriteBatch.Draw(graveSleepString, new Vector2(640, 104), fadeInOutColor);         //描画。
                    }
                    // The soul bobs by one pixel as uhhoTime01 moves through 100-wide bands. Up to
                    // 100 gives y 162, (100,200] gives 161, (200,300] gives 162 again, and
                    // (300,400] gives 163. Above 400 no soul is drawn; for example 250 gives y
                    // 162.
                    if(uhhoTime01 <= 100 || (200 < uhhoTime01 && uhhoTime01 <= 300)) {                     //uhhoTime01が100以下 || 200を超え&&uhhoTime01が300以下時
                        // The soul's alpha is fadeHelpTime halved and cast to int. With
                        // fadeHelpTime at 255 this gives 127, so the soul is at most about half
                        // opaque, and it disappears as fadeHelpTime approaches 0.
                        spriteBatch.Draw(soul, new Vector2(535, 162), new Color(255, 255, 255,             //描画。
                                                (int)(fadeHelpTime / 2)));
                    } else if(100 < uhhoTime01 && uhhoTime01 <= 200) {                                     //uhhoTime01が100を超え&&uhhoTime01が200以下時
                        spriteBatch.Draw(soul, new Vector2(535, 161), new Color(255, 255, 255,             //描画。
                                             (int)(fadeHelpTime / 2)));
                    } else if(300 < uhhoTime01 && uhhoTime01 <= 400) {                                     //uhhoTime01が300を超え&&uhhoTime01が400以下時
                        spriteBatch.Draw(soul, new Vector2(535, 163), new Color(255, 255, 255,             //描画。
                                             (int)(fadeHelpTime / 2)));
                    }
                    // The header is drawn for every level while in this state, including levels
                    // with no matching lines below, which then show only the header.
                    spriteBatch.DrawString(font, "「ウッホ魂」", new Vector2(125, 70), fadeStringColor);       //描画。
                    // Level 34 has the longest speech, filling both columns. Its left column skips
                    // y 355 and 455 to split it into paragraphs.
                    if(totalLevel == 34) {                                                                 //ステージが34時
                        spriteBatch.DrawString(font, "...", new Vector2(125, 155), fadeStringColor);       //描画。
                        spriteBatch.DrawString(font, "驚くでない...", new Vector2(125, 205), fadeStringColor);//描画。
                        spriteBatch.DrawString(font, "島の事が気になって", new Vector2(125, 255), fadeStringColor); //描画。
                        spriteBatch.DrawString(font, "死ぬに死ねん...", new Vector2(125, 305), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "黙って聞いてくれ", new Vector2(125, 405), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "思い出した事が", new Vector2(125, 505), fadeStringColor);    //描画。
                        spriteBatch.DrawString(font, "一つある...", new Vector2(125, 555), fadeStringColor);       //描画。
                        spriteBatch.DrawString(font, "幻の三草は", new Vector2(920, 105), fadeStringColor);        //描画。
                        spriteBatch.DrawString(font, "使う順番があり", new Vector2(920, 155), fadeStringColor);    //描画。
                        spriteBatch.DrawString(font, "クロスボウは急所を", new Vector2(920, 205), fadeStringColor);//描画。
                        spriteBatch.DrawString(font, "捕らえる事", new Vector2(920, 255), fadeStringColor);        //描画。
                        spriteBatch.DrawString(font, "それらを見極める", new Vector2(920, 305), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "極メガネなる物が", new Vector2(920, 355), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "存在すると聞く", new Vector2(920, 405), fadeStringColor);     //描画。
                        spriteBatch.DrawString(font, "事実かどうか", new Vector2(920, 455), fadeStringColor);      //描画。
                        spriteBatch.DrawString(font, "それを当たって", new Vector2(920, 505), fadeStringColor);     //描画。
                        spriteBatch.DrawString(font, "見てはどうじゃ...", new Vector2(920, 555), fadeStringColor);  //描画。
                    } else if(totalLevel == 35 || totalLevel == 36 ||                                      //ステージが35 || 36 || 37時
                              totalLevel == 37) {
                        // Levels 35–37 share one short two-line question.
                        spriteBatch.DrawString(font, "極メガネは", new Vector2(125, 155), fadeStringColor);        //描画。
                        spriteBatch.DrawString(font, "実在したか?", new Vector2(125, 205), fadeStringColor);       //描画。
                    } else if(totalLevel == 38) {                                                          //ステージが38時
                        spriteBatch.DrawString(font, "おおっ!", new Vector2(125, 105), fadeStringColor);           //描画。
                        spriteBatch.DrawString(font, "それが極メガネか!", new Vector2(125, 155), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "残るは", new Vector2(125, 205), fadeStringColor);             //描画。
                        spriteBatch.DrawString(font, "ホクト草アタアッ", new Vector2(125, 255), fadeStringColor);   //描画。
                        spriteBatch.DrawString(font, "何処にあるのやら...", new Vector2(125, 305), fadeStringColor); //描画。
                    } else if(totalLevel == 39) {                                                          //ステージが39時
                        // Level 39 uses both columns: nine rows on the left, with y 455 left
                        // blank, and three rows on the right at x 920.
                        spriteBatch.DrawString(font, "やったな!", new Vector2(125, 105), fadeStringColor);         //描画。
                        spriteBatch.DrawString(font, "素晴らしい!!", new Vector2(125, 155), fadeStringColor);      //描画。
                        spriteBatch.DrawString(font, "オヌシじゃないと", new Vector2(125, 205), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "やり遂げれ", new Vector2(125, 255), fadeStringColor);        //描画。
                        spriteBatch.DrawString(font, "無かったかも...", new Vector2(125, 305), fadeStringColor);   //描画。
                        spriteBatch.DrawString(font, "まったく", new Vector2(125, 355), fadeStringColor);          //描画。
                        spriteBatch.DrawString(font, "たいしたもんじゃ", new Vector2(125, 405), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "これでワシも", new Vector2(125, 505), fadeStringColor);      //描画。
                        spriteBatch.DrawString(font, "成仏出来るかな...", new Vector2(125, 555), fadeStringColor); //描画。
                        spriteBatch.DrawString(font, "借りが出来たな", new Vector2(920, 105), fadeStringColor);     //描画。
                        spriteBatch.DrawString(font, "山頂を目指すなら", new Vector2(920, 155), fadeStringColor);  //描画。
                        spriteBatch.DrawString(font, "力になろう!", new Vector2(920, 205), fadeStringColor);       //描画。
                    } else if(totalLevel == 40) {                                                          //ステージが40時
                        // graveRunString is drawn at the same spot as the grave sign above and
                        // after it, so it covers that sign. It uses fadeStringColor, so it fades
                        // with the text rather than with fadePleaseColor.
                        spriteBatch.Draw(graveRunString, new Vector2(640, 104), fadeStringColor);          //描画。
                        spriteBatch.DrawString(font, "山頂への入り口...", new Vector2(125, 155), fadeStringColor); //描画。
                        spriteBatch.DrawString(font, "ワシには", new Vector2(125, 255), fadeStringColor);          //描画。
                        spriteBatch.DrawString(font, "ハッキリと", new Vector2(125, 305), fadeStringColor);        //描画。
                        spriteBatch.DrawString(font, "見えとるぞ!", new Vector2(125, 355), fadeStringColor);       //描画。
                    }
                }
                // These run while the batch is still open and after all scene draws, so anything
                // they draw through spriteBatch lies on top. SyuruSyuruUpdate clears flashFlg in
                // the phases where it waits for the A button and sets it during fades and
                // transitions.
                if(flashFlg == false) {                                                                    //flashFlgがfalse時
                    FlashString(gameTime);                                                                 //描画。
                }
                // The arrow prompt depends only on uhhoArrowFlg01 and does not depend on uhhoState
                // or totalLevel.
                if(uhhoArrowFlg01 == false) {                                                              //uhhoArrowFlg01がfalse時
                    ArrowStringDraw();                                                                     //描画。
                }
            // Ending the batch submits all the deferred draws of this frame in call order. It must
            // pair with the Begin above, or the next Begin would fail.
            spriteBatch.End();
        }
        #endregion
        #region シュルシュルメソッド
        /// <summary>
        /// このメソッドは、シュルシュルを更新処理します。
        /// </summary>
        /// <param name="gameTime">アプリケーションの時間を指定する、<see cref="GameTime"/>のスナップショット</param>
        void SyuruSyuruUpdate(GameTime gameTime) {
            // Only the two handled values of syuruState do anything. For any other value the
            // switch does nothing, and only the seaside-map reset below can run.
            switch(syuruState) {                                                                         //syuruStateの値で分岐
                // The phase flags are checked in sequence within one call, so a flag set by an
                // earlier block is acted on by a later block in the same frame. For example,
                // pressing A at syuruTime 1600 with serumSyurFlg true sets syuruLevelFlg02, and
                // the next block immediately clears fadeHelpFlg and sets flashFlg.
                case Snake:                                                                              //0時
                    if(syuruLevelFlg01 == false && syuruLevelFlg02 == false) {                           //syuruLevelFlg01がfalse && syuruLevelFlg02がfalse時
                        // While syuruLevelFlg05 is set, this block still runs every frame and
                        // clears fadeStringFlg. The block for syuruLevelFlg05 further down then
                        // sets it true again, so that block must stay after this one.
                        fadeStringFlg = false;                                                           //変数fadeStringFlgにfalseを代入。
                        // ElapsedGameTime.Milliseconds is only the millisecond part of the frame's
                        // elapsed time, from 0 to 999. At 16 ms a frame, syuruTime reaches 1400
                        // after 88 frames and 1600 after 100.
                        syuruTime += gameTime.ElapsedGameTime.Milliseconds;                              //変数syuruTimeに前フレームからの経過時間を足して代入。
                        // The null check makes the cue start only once per visit. cue03 is set
                        // back to null on return to the map, so the next visit plays it again.
                        if(syuruTime >= 1400 && cue03 == null) {                                         //変数syuruTimeが1400以上 && cue03がnullの時
                            cue03 = soundBank.GetCue("End");                                             //変数cue03にGetCueを返却して代入。
                            cue03.Play();                                                                //再生。
                        }
                        // Clamping at 1600 stops syuruTime from growing while the scene waits for
                        // input. Clearing flashFlg turns the prompt on.
                        if(syuruTime >= 1600) {                                                          //変数syuruTimeが1600以上時
                            syuruTime = 1600;                                                            //変数syuruTimeに1600を代入。
                            flashFlg = false;                                                            //変数flashFlgにfalseを代入。
                            // serumSyurFlg chooses the route taken by the next A press. False sets
                            // syuruLevelFlg05, which leads to the HelpEvilsSyuru state. True sets
                            // syuruLevelFlg02, which leads to the help fade and then the map.
                            if(serumSyurFlg == false) {                                                  //serumSyurFlgがfalse時
                                // This compares the button's current state only, so the button
                                // being down on any frame after the clamp is enough, including a
                                // press that began earlier.
                                if(gamePadState.Buttons.A == ButtonState.Pressed) {                      //Aボタンが押されたら
                                    syuruLevelFlg05 = true;                                              //syuruLevelFlg05をtrueにする。
                                }
                            } else if(serumSyurFlg == true) {                                            //serumSyurFlgがtrue時
                                if(gamePadState.Buttons.A == ButtonState.Pressed) {                      //Aボタンが押されたら
                                    syuruLevelFlg02 = true;                                              //syuruLevelFlg02をtrueにする。
                                }
                            }
                        }
                    }
                    if(syuruLevelFlg02 == true && syuruLevelFlg03 == false) {                            //syuruLevelFlg02がtrue && syuruLevelFlg03がfalse時
                        // fadeHelpTime is changed outside this method. This block only waits for
                        // it to equal exactly 255, then shows the prompt and accepts A.
                        fadeHelpFlg = false;                                                             //変数fadeHelpFlgにfalseを代入。
                        flashFlg = true;                                                                 //変数flashFlgにtrueを代入。
                        if(fadeHelpTime == 255) {                                                        //変数fadeHelpTimeが255時
                            flashFlg = false;                                                            //変数flashFlgにfalseを代入。
                            if(gamePadState.Buttons.A == ButtonState.Pressed) {                          //Aボタンが押されたら
                                syuruLevelFlg03 = true;                                                  //syuruLevelFlg03をtrueにする。
                            }
                        }
                    }
                    // Once set, syuruLevelFlg03 stays true until the map reset. The block requests
                    // both fades and switches gameState only when fadeHelpTime equals exactly 0;
                    // the reset below runs in that same call.
                    if(syuruLevelFlg03 == true) {                                                        //syuruLevelFlg03がtrue時
                        fadeHelpFlg = true;                                                              //変数fadeHelpFlgにtrueを代入。
                        fadeStringFlg = true;                                                            //変数fadeStringFlgにtrueを代入。
                        flashFlg = true;                                                                 //変数flashFlgにtrueを代入。
                        if(fadeHelpTime == 0) {                                                          //変数fadeHelpTimeが0時
                            gameState = State.SeasideMap;                                                //変数gameStateにState.SeasideMapを代入。
                        }
                    }
                    // The scene changes state only after fadeStringTime reaches exactly 0.
                    // syuruLevelFlg05 stays set until the HelpEvilsSyuru exit clears it.
                    if(syuruLevelFlg05 == true) {                                                        //syuruLevelFlg05がtrue時
                        fadeStringFlg = true;                                                            //変数fadeStringFlgにtrueを代入。
                        flashFlg = true;                                                                 //変数flashFlgにtrueを代入。
                        if(fadeStringTime == 0) {                                                        //変数fadeStringTimeが0時
                            // syuruTime is left clamped at 1600, and it is reset only when the
                            // scene returns to the map.
                            syuruState = HelpEvilsSyuru;                                                 //変数syuruStateに1を代入。
                        }
                    }
                    break;
                // This state has two phases. First it clears fadeInOutFlg and waits for
                // fadeInOutTime to reach 255, then A sets syuruLevelFlg04. Next it sets
                // fadeInOutFlg, waits for fadeInOutTime to reach exactly 0, and leaves for the
                // map.
                case HelpEvilsSyuru:                                                                     //1時
                    if(syuruLevelFlg01 == false && syuruLevelFlg04 == false) {                           //変数syuruLevelFlg01がfalse && 変数syuruLevelFlg04がfalse時
                        fadeInOutFlg = false;                                                            //変数fadeInOutFlgにfalseを代入。
                        // Input is accepted only once the fade value is exactly 255. Until then
                        // the prompt stays off, because flashFlg keeps any earlier true value.
                        if(fadeInOutTime == 255) {                                                       //変数fadeInOutTimeが255 時
                            flashFlg = false;                                                            //変数flashFlgにfalseを代入。
                            if(gamePadState.Buttons.A == ButtonState.Pressed) {                          //Aボタンが押されたら
                                syuruLevelFlg04 = true;                                                  //syuruLevelFlg04をtrueにする。
                            }
                        }
                    }
                    if(syuruLevelFlg04 == true) {                                                        //変数syuruLevelFlg04がtrue時
                        fadeInOutFlg = true;                                                             //変数fadeInOutFlgにtrueを代入。
                        flashFlg = true;                                                                 //変数flashFlgにtrueを代入。
                        // When fadeInOutTime reaches 0, gameState switches here and the reset
                        // below runs in the same call, while syuruState is still HelpEvilsSyuru.
                        if(fadeInOutTime == 0) {                                                         //変数fadeInOutTimeが0時
                            gameState = State.SeasideMap;                                                //変数gameStateにState.SeasideMapを代入。
                            // helpSyuruCount flips on each exit through this state. False becomes
                            // true on the first exit and returns to false on the second, so it
                            // records whether the number of such exits is odd.
                            if(helpSyuruCount == false) {                                                //helpSyuruCountがfalse時
                                helpSyuruCount = true;                                                   //helpSyuruCountにtrueを代入。
                            } else if(helpSyuruCount == true) {                                          //helpSyuruCountがtrue時
                                helpSyuruCount = false;                                                  //helpSyuruCountにfalseを代入。
                            }
                        }
                    }
                    break;
            }
            // This runs after the switch, so it catches the frame on which either state set
            // SeasideMap. It also runs if gameState was already SeasideMap when this method is
            // called.
            if(gameState == State.SeasideMap) {                                                          //変数gameStateがState.SeasideMap時 
                // cue03 may still be null if no cue was started this visit.
                // AudioStopOptions.AsAuthored ends the cue as its sound bank defines rather than
                // cutting it off at once.
                if(cue03 != null && cue03.IsPlaying) {                                                   //cue03がnull ではない && 現在再生中時
                    cue03.Stop(AudioStopOptions.AsAuthored);                                             //現在再生中のサウンドを停止。
                }
                // Clearing the cue reference lets the guard at the cue start play the sound again
                // on the next visit.
                cue03 = null;                                                                            //cue03にnullを代入。
                // The return spot on the map depends on which single re-entry flag is set. With
                // none set, only the angle is reset and position is kept. If more than one is set,
                // no branch matches and angle, position and those flags stay as they are.
                if(syuruState == Snake) {
                    if(jBReSyuruFlg == false && bluzyReSyuruFlg == false && bmReSyuruFlg == false) {     //どれもfalst時
                        angle = 90;
                        angleOld = 90;
                    } else if(jBReSyuruFlg == true && bluzyReSyuruFlg == false && bmReSyuruFlg == false) {//jBReSyuruFlgがtrue && 他がfalst時
                        // angle and angleOld are set to the same value, and warkOldX and warkOldZ
                        // copy the new position's X and Z. For example, position (-3, 0.5, 0)
                        // gives warkOldX -3 and warkOldZ 0.
                        angle = 270;
                        angleOld = 270;
                        jBReSyuruFlg = false;
                        // Only the re-entry flag that matched is cleared, so each return spot is
                        // used once until that flag is set again.
                        position = new Vector3(-3.0f, 0.5f, 0);
                        warkOldX = -3;
                        warkOldZ = 0;
                    } else if(bluzyReSyuruFlg == true && jBReSyuruFlg == false && bmReSyuruFlg == false) {//bluzyReSyuruFlgがtrue && 他がfalst時
                        angle = 180;
                        angleOld = 180;
                        bluzyReSyuruFlg = false;
                        // Same as the branch above, with the facing 180 and the spot at X -6, Z 0.
                        position = new Vector3(-6.0f, 0.5f, 0);
                        warkOldX = -6;
                        warkOldZ = 0;
                    } else if(bmReSyuruFlg == true && jBReSyuruFlg == false && bluzyReSyuruFlg == false) {//bmReSyuruFlgがtrue && 他がfalst時
                        angle = 90;
                        angleOld = 90;
                        bmReSyuruFlg = false;
                        // This flag shares X -6 with the branch above but moves Z to -4, and angle
                        // 90 matches the default facing.
                        position = new Vector3(-6.0f, 0.5f, -4);
                        warkOldX = -6;
                        warkOldZ = -4;
                    }
                    syuruState = Snake;                                                                  //変数syuruStateに0を代入。
                    // The timer and phase flags are reset so the next visit starts again from the
                    // intro timer. syuruLevelFlg05 is not cleared in this branch.
                    syuruTime = 0;                                                                       //変数syuruTimeに0を代入。
                    // Both serum flags are cleared, so the syuruLevelFlg02 route is not taken on
                    // the next visit unless serumSyurFlg is set again.
                    serumSyurFlg = false;                                                                //変数serumSyurFlgにfalseを代入。
                    serumBMFlg = false;                                                                  //変数serumBMFlgにfalseを代入。
                    syuruLevelFlg02 = false;                                                             //変数syuruLevelFlg02にfalseを代入。
                    syuruLevelFlg03 = false;                                                             //変数syuruLevelFlg03にfalseを代入。
                    // closeSrfuFlg is cleared only when the map is reached at totalLevel 37; at
                    // other levels it keeps its value.
                    if(totalLevel == 37 && closeSrfuFlg == true) {                                       //totalLevelが37 &&  closeSrfuFlgがtrue時
                        closeSrfuFlg = false;                                                            //変数closeSrfuFlgにfalseを代入。
                    }
                } else if(syuruState == HelpEvilsSyuru) {
                    // Leaving from HelpEvilsSyuru always puts the player at the origin facing
                    // angle 0, with the previous values matching, whatever re-entry flags were
                    // set.
                    angle = 0;                                                                           //変数angleに0を代入。
                    angleOld = 0;                                                                        //変数angleOldに0を代入。
                    position = new Vector3(0.0f, 0.5f, 0);                                               //変数positionに新しくVector3を作り、渡した引数を代入。
                    warkOldX = 0;                                                                        //変数warkOldXに0を代入。
                    warkOldZ = 0;                                                                        //変数warkOldZに0を代入。
                    // syuruState goes back to Snake and syuruLevelFlg04, syuruLevelFlg05 and
                    // syuruTime are cleared, so the next visit starts from the intro timer.
                    // syuruLevelFlg02 and syuruLevelFlg03 are not cleared here.
                    syuruState = Snake;                                                                  //変数syuruStateに0を代入。
                    syuruLevelFlg04 = false;                                                             //変数syuruLevelFlg04にfalseを代入。
                    syuruLevelFlg05 = false;                                                             //変数syuruLevelFlg05にfalseを代入。
                    syuruTime = 0;                                                                       //変数syuruTimeに0を代入。
                    // All three re-entry flags are cleared in this branch, unlike the Snake exit,
                    // which clears only the one that matched.
                    if(jBReSyuruFlg == true) {                                                           //jBReSyuruFlgがtrue時
                        jBReSyuruFlg = false;                                                            //変数jBReSyuruFlgにfalseを代入。
                    }
                    if(bluzyReSyuruFlg == true) {                                                        //bluzyReSyuruFlgがtrue時
                        bluzyReSyuruFlg = false;                                                         //変数bluzyReSyuruFlgにfalseを代入。
                    }
                    if(bmReSyuruFlg == true) {                                                           //bmReSyuruFlgがtrue時
                        bmReSyuruFlg = false;                                                            //変数bmReSyuruFlgにfalseを代入。
                    }
                    // As in the Snake exit, closeSrfuFlg is cleared only at totalLevel 37.
                    if(totalLevel == 37 && closeSrfuFlg == true) {                                       //totalLevelが37 &&  closeSrfuFlgがtrue時
                        closeSrfuFlg = false;                                                            //変数closeSrfuFlgにfalseを代入。
                    }
                }
            }
        }
        #endregion
    }
}
