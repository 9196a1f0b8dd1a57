/*
 * Renders the opening sequence one frame at a time. The screen is cleared to black, one sprite
 * batch is opened, and a chain of flag tests picks a single scene whose images and text lines are
 * drawn before the batch is closed. The flags, fade colors, vectors and rectangles are shared
 * Game1 fields that are only read here, so which scene appears and how it is tinted depend on that
 * state. Each test needs one flag set and the next one unset, so the sequence moves forward as
 * those fields become true in order.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace EldeNex
{
    /// <summary>
    /// これがゲームのメイン クラスです。
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// gameTime is used only to pass it on to FlashString in whichever branch is taken.
        /// </summary>
        void OpeningDraw(GameTime gameTime)
        {
            // Clearing first means that when no branch condition matches, or a branch draws
            // little, the rest of the screen shows plain black rather than the previous frame.
            GraphicsDevice.Clear(Color.Black);

            // Deferred mode keeps draws in the order they are issued, so later calls in a branch
            // sit on top of earlier ones. NonPremultiplied blending treats the alpha of the tint
            // colors as straight alpha, which lets the fade colors make images and text partly
            // transparent.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // The first test that holds wins and the rest are skipped, so the order of this chain
            // matters; this opening line shows only while both opFlg00 and opFlg01 are unset.
            if (!opFlg00 && !opFlg01)
            {
                // FlashString is called ahead of the draws in every branch, so any state it
                // changes is in place before the colors below are read.
                FlashString(gameTime);
                spriteBatch.DrawString(font, "今日僕は中学校を卒業した", new Vector2(125, 070), fadeInOutColor);
            }
            else if (opFlg00 && !opFlg01)
            {
                FlashString(gameTime);
                // Pictures share the origin (384, 104). Text goes in a left column at x 125 and
                // moves down 50 pixels per line.
                spriteBatch.Draw(opening01, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "大好きな", new Vector2(125, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "あの娘や悪友達に", new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "しばしの別れを告げ", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "急いで家へと向かった", new Vector2(125, 255), fadeInOutColor);
            }
            else if (opFlg01 && !opFlg02)
            {
                FlashString(gameTime);
                // opening02 is placed at x 512 instead of 384, and the same texture returns at
                // this spot in the later scenes. The lines at x 920 form a right-hand column.
                spriteBatch.Draw(opening02, new Vector2(512, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "おじいちゃんに", new Vector2(125, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "さずかった", new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "お守りを開けるために", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "おじいちゃんの事を", new Vector2(920, 505), fadeInOutColor);
                spriteBatch.DrawString(font, "少し話しておこう", new Vector2(920, 555), fadeInOutColor);
            }
            else if (opFlg02 && !opFlg03)
            {
                FlashString(gameTime);
                spriteBatch.Draw(opening03, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "おじいちゃんは冒険家", new Vector2(125, 105), fadeInOutColor);
                // The jump from y 105 to 205 skips one 50-pixel slot, which reads as a blank line.
                spriteBatch.DrawString(font, "冒険の途中", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "世界史を変える", new Vector2(125, 255), fadeInOutColor);
                spriteBatch.DrawString(font, "大発見を何度もした", new Vector2(125, 305), fadeInOutColor);
            }
            else if (opFlg03 && !opFlg04)
            {
                FlashString(gameTime);
                spriteBatch.Draw(opening04, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "マスタ一ツクモ", new Vector2(125, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "と言えば世界で",  new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "最も知られている", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "日本人の一人だろう", new Vector2(125, 255), fadeInOutColor);
                spriteBatch.DrawString(font, "そんなおじいちゃんの", new Vector2(920, 455), fadeInOutColor);
                spriteBatch.DrawString(font, "影響か", new Vector2(920, 505), fadeInOutColor);
                spriteBatch.DrawString(font, "僕の父も冒険家だった", new Vector2(920, 555), fadeInOutColor);
            }
            else if (opFlg04 && !opFlg05)
            {
                FlashString(gameTime);
                spriteBatch.Draw(opening05, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "おじいちゃんを越える", new Vector2(125, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "若き冒険家として", new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "期待されていたが", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "二度目の北極横断で", new Vector2(125, 255), fadeInOutColor);
                spriteBatch.DrawString(font, "帰らぬ人となった", new Vector2(125, 305), fadeInOutColor);
                spriteBatch.DrawString(font, "僕が二歳の頃で", new Vector2(920, 505), fadeInOutColor);
                spriteBatch.DrawString(font, "父の記憶は無い", new Vector2(920, 555), fadeInOutColor);
            }
            else if (opFlg05 && !opFlg06)
            {
                FlashString(gameTime);
                spriteBatch.Draw(opening06, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "おじいちゃんは", new Vector2(125, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "暇を見つけては", new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "僕を連れ出し", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "山を登り", new Vector2(125, 255), fadeInOutColor);
                spriteBatch.DrawString(font, "獣道を歩き", new Vector2(125, 305), fadeInOutColor);
                spriteBatch.DrawString(font, "洞窟を探索したり", new Vector2(125, 355), fadeInOutColor);
            }
            else if (opFlg06 && !opFlg07)
            {
                FlashString(gameTime);
                spriteBatch.Draw(opening07, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "イカダを造り", new Vector2(920, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "川を下り", new Vector2(920, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "大海原を漂流したり", new Vector2(920, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "小学生だった僕には", new Vector2(920, 255), fadeInOutColor);
                spriteBatch.DrawString(font, "大冒険だった", new Vector2(920, 305), fadeInOutColor);
            }
            else if (opFlg07 && !opFlg08)
            {
                FlashString(gameTime);
                spriteBatch.Draw(opening08, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "そんなおじいちゃんに", new Vector2(125, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "三年前のある晴れた朝", new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "お守りをさずかった", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "「中学校を卒業したら", new Vector2(920, 505), fadeInOutColor);
                spriteBatch.DrawString(font, "開けてみなさい」", new Vector2(920, 555), fadeInOutColor);
            }
            else if (opFlg08 && !opFlg09)
            {
                // This is the longest scene. The left column runs from y 105 to 505 and the right
                // from 105 to 555, with skipped slots used as blank lines.
                FlashString(gameTime);
                spriteBatch.Draw(opening09, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "なんと", new Vector2(125, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "明くる日", new Vector2(125, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "おじいちゃんは", new Vector2(125, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "亡くなった...", new Vector2(125, 255), fadeInOutColor);
                spriteBatch.DrawString(font, "突然だった...", new Vector2(125, 355), fadeInOutColor);
                spriteBatch.DrawString(font, "頭の中が", new Vector2(125, 455), fadeInOutColor);
                spriteBatch.DrawString(font, "真っ白になった...", new Vector2(125, 505), fadeInOutColor);
                spriteBatch.DrawString(font, "おじちゃんは", new Vector2(920, 105), fadeInOutColor);
                spriteBatch.DrawString(font, "自分の死期を悟って", new Vector2(920, 155), fadeInOutColor);
                spriteBatch.DrawString(font, "いたのだろうか...", new Vector2(920, 205), fadeInOutColor);
                spriteBatch.DrawString(font, "参列者の多さに", new Vector2(920, 305), fadeInOutColor);
                spriteBatch.DrawString(font, "おじいちゃんの", new Vector2(920, 355), fadeInOutColor);
                spriteBatch.DrawString(font, "偉大さを", new Vector2(920, 405), fadeInOutColor);
                spriteBatch.DrawString(font, "あらためて感じた事を", new Vector2(920, 455), fadeInOutColor);
                spriteBatch.DrawString(font, "覚えている", new Vector2(920, 505), fadeInOutColor);
                spriteBatch.DrawString(font, "南無...", new Vector2(920, 555), fadeInOutColor);
            }
            else if (opFlg09 && !opFlg10 || opFlg10 && !opFlg11)
            {
                // Because && binds tighter than ||, the test above reads (opFlg09 && !opFlg10) ||
                // (opFlg10 && !opFlg11). This one scene therefore stays up across both steps, from
                // opFlg09 until opFlg11. The picture uses fadeInOutColor while the text uses
                // fadeStringColor, so the two can fade separately.
                FlashString(gameTime);
                spriteBatch.Draw(opening02, new Vector2(512, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "あれから三年", new Vector2(125, 105), fadeStringColor);
                spriteBatch.DrawString(font, "物凄く", new Vector2(125, 155), fadeStringColor);
                spriteBatch.DrawString(font, "楽しみにしていた", new Vector2(125, 205), fadeStringColor);
                spriteBatch.DrawString(font, "おじいちゃんの", new Vector2(125, 255), fadeStringColor);
                spriteBatch.DrawString(font, "お守りを", new Vector2(125, 355), fadeStringColor);
                spriteBatch.DrawString(font, "今", new Vector2(125, 455), fadeStringColor);
                spriteBatch.DrawString(font, "開ける", new Vector2(125, 555), fadeStringColor);
            }
            else if (opFlg11 && !titleFlg01)
            {
                FlashString(gameTime);
                // The background is drawn at full White here, so only the three tegami layers and
                // baan fade, each with its own tint. baan is scaled into a 980 by 400 rectangle at
                // (150, 160) rather than drawn at its own size.
                spriteBatch.Draw(opening02, new Vector2(512, 104), Color.White);
                spriteBatch.Draw(tegami01, new Vector2(384, 104), tegamiFadeInColor01);
                spriteBatch.Draw(tegami02, new Vector2(384, 104), tegamiFadeInColor02);
                spriteBatch.Draw(tegami03, new Vector2(384, 104), tegamiFadeInColor03);
                spriteBatch.Draw(baan, new Rectangle(150, 160, 980, 400), fadeStringColor);
            }
            else if (baanFlg && !titleFlg03)
            {
                // This test does not check opFlg11 or titleFlg01. It is reached whenever baanFlg
                // is set and titleFlg03 is not, as long as no earlier branch matched. tegami02 is
                // not drawn here, and tegami01 and tegami03 stay at full White beneath title01.
                FlashString(gameTime);
                spriteBatch.Draw(opening02, new Vector2(512, 104), Color.White);
                spriteBatch.Draw(tegami01, new Vector2(384, 104), Color.White);
                spriteBatch.Draw(tegami03, new Vector2(384, 104), Color.White);
                spriteBatch.Draw(title01, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.DrawString(font, "心配する母をよそに", new Vector2(125, 105), fadeStringColor);
                spriteBatch.DrawString(font, "高一の夏休み", new Vector2(125, 155), fadeStringColor);
                spriteBatch.DrawString(font, "僕はその島へ向かった", new Vector2(125, 205), fadeStringColor);
            }
            else if(titleFlg03 && !hazimariFlg01)
            {
                FlashString(gameTime);
                // title01 is now solid, and title02 is drawn over it at the same origin with the
                // string fade tint.
                spriteBatch.Draw(title01, new Vector2(384, 104), Color.White);
                spriteBatch.Draw(title02, new Vector2(384, 104), fadeStringColor);
            }
            else if (hazimariFlg01 && !kaizokuFlg01)
            {
                FlashString(gameTime);
                // Both title layers share fadeStringColor, while info and hazimari use
                // fadeInOutColor at the positions held in infoVec and hazimariVec.
                spriteBatch.Draw(title01, new Vector2(384, 104), fadeStringColor);
                spriteBatch.Draw(title02, new Vector2(384, 104), fadeStringColor);
                spriteBatch.Draw(info, infoVec, fadeInOutColor);
                spriteBatch.Draw(hazimari, hazimariVec, fadeInOutColor);
            }
            else if (kaizokuFlg01 && !kaizokuFlg04)
            {
                FlashString(gameTime);

                spriteBatch.Draw(kaizokuBack, new Vector2(384, 104), fadeInOutColor);

                // kaizokuTime01 picks a one-pixel vertical offset for the same 512-pixel source
                // region. Below 2 the sprite sits at y 103; from 2 to 3 and from 5 to 6 at y 104;
                // from 3 to 5 at y 105, with the source trimmed to 511 rows. For example, a value
                // of 4 falls in [3, 5) and gives y 105. From 6 upward no range matches, and
                // kaizokuBasic is not drawn in this branch.
                if (kaizokuTime01 < 2)
                {
                    spriteBatch.Draw(kaizokuBasic, new Vector2(384, 103), new Rectangle(0, 0, 512, 512), fadeInOutColor);
                }
                else if (2 <= kaizokuTime01 && kaizokuTime01 < 3 || 5 <= kaizokuTime01 && kaizokuTime01 < 6)
                {
                    spriteBatch.Draw(kaizokuBasic, new Vector2(384, 104), new Rectangle(0, 0, 512, 512), fadeInOutColor);
                }
                else if (3 <= kaizokuTime01 && kaizokuTime01 < 5)
                {
                    spriteBatch.Draw(kaizokuBasic, new Vector2(384, 105), new Rectangle(0, 0, 512, 511), fadeInOutColor);
                }

                // The pier is drawn after kaizokuBasic, so where the two overlap the pier is on
                // top.
                spriteBatch.Draw(kaizokuPier, new Vector2(384, 360), fadeInOutColor);
                // The speaker label sits at y 70, above the y 105 start used by the dialogue lines
                // below it.
                spriteBatch.DrawString(font, "「元海賊」", new Vector2(125, 70), fadeStringColor);
                spriteBatch.DrawString(font, "着いたぜっ!", new Vector2(125, 105), fadeStringColor);
                spriteBatch.DrawString(font, "この島はなぁ", new Vector2(125, 155), fadeStringColor);
                spriteBatch.DrawString(font, "何年か前に毒蛇が", new Vector2(125, 205), fadeStringColor);
                spriteBatch.DrawString(font, "大発生してなぁ", new Vector2(125, 255), fadeStringColor);
                spriteBatch.DrawString(font, "島は毒蛇だらけ", new Vector2(125, 305), fadeStringColor);
                spriteBatch.DrawString(font, "呪われた島", new Vector2(125, 355), fadeStringColor);
                spriteBatch.DrawString(font, "とか言われてなぁ", new Vector2(125, 405), fadeStringColor);
                spriteBatch.DrawString(font, "誰も寄り付かなく", new Vector2(125, 455), fadeStringColor);
                spriteBatch.DrawString(font, "なったとさ...", new Vector2(125, 505), fadeStringColor);
                spriteBatch.DrawString(font, "美しい島なのになぁ", new Vector2(920, 105), fadeStringColor);
                spriteBatch.DrawString(font, "もったい無い...", new Vector2(920, 155), fadeStringColor);
                spriteBatch.DrawString(font, "さあっ!", new Vector2(920, 255), fadeStringColor);
                spriteBatch.DrawString(font, "毒蛇にヤラレル前に", new Vector2(920, 305), fadeStringColor);
                spriteBatch.DrawString(font, "俺はさっさと帰るぜい", new Vector2(920, 355), fadeStringColor);
                spriteBatch.DrawString(font, "くわばら　くわばら", new Vector2(920, 455), fadeStringColor);
                spriteBatch.DrawString(font, "グットラック!!", new Vector2(920, 555), fadeStringColor);
            }
            else if (kaizokuFlg04)
            {
                FlashString(gameTime);
                // This test checks only kaizokuFlg04, so once that flag is set this scene is
                // chosen whenever no earlier branch matches.
                spriteBatch.Draw(kaizokuBack, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.Draw(dododo, new Vector2(485, 240), fadeStringColor);
                // kaizokuBasic takes its position and source frame from the kaizokuVec and
                // kaizokuRec fields and is drawn at full White, so it does not fade with the
                // background and pier around it.
                spriteBatch.Draw(kaizokuBasic, kaizokuVec , kaizokuRec , Color.White);
                spriteBatch.Draw(kaizokuPier, new Vector2(384, 360), fadeInOutColor);
            }

            // Every branch falls through to this single End, which submits the batched sprites; it
            // must stay paired with the Begin above on every frame.
            spriteBatch.End();
        }
    }
}
