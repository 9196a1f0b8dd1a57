/*
 * Renders one frame of the gem character's screen. It clears to black, draws a fading background,
 * then picks sprites and Japanese text from evilsState, totalLevel, evilsTime01, evilsTongueTime
 * and a set of boolean flags. This method only reads that state, so what appears depends on how
 * other code advances those fields between calls. It handles three scenes: a first meeting whose
 * text is paged by exact timer values, a run-and-save scene of level-dependent hints, and a Pero
 * scene with a candy sequence timed by both timers. The draws here share one spriteBatch Begin/End
 * pair, so later calls layer over earlier ones, and EvilsTongueDraw, FlashString and
 * ArrowStringDraw are called inside that pair.
 */
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;

namespace EldeNex
{
    /// <summary>
    /// これはゲーム クラスのメイン タイプです。
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        // エビルスの宝石ちゃんの色フェードインアウト
        void EvilsDraw(GameTime gameTime)
        {
            // The screen is cleared on every frame, so nothing from the previous frame survives
            // and the background below is drawn onto plain black. As fadeInOutColor's alpha drops,
            // the background blends toward black.
            GraphicsDevice.Clear(Color.Black);

            // Deferred mode queues draws until End and emits them in call order, so each later
            // Draw or DrawString covers earlier ones. NonPremultiplied blending treats the alpha
            // of fadeInOutColor, fadeStringColor and fadeHelpColor as straight transparency, which
            // is what lets these colors fade sprites and text in and out.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // The background goes first so every other sprite lands on top of it. It shares the
            // (384,104) origin with the body sprites.
            spriteBatch.Draw(evilsBack, new Vector2(384, 104), fadeInOutColor);

            // The first-meeting scene runs only while evilsLevelFlg01 is false. With the flag set,
            // this branch and the run-and-save branch are both skipped, and unless evilsState is
            // Pero only the background, FlashString and the arrow text are drawn.
            if (evilsState == FirstEvils && !evilsLevelFlg01)
            {
                // The body is drawn first and the tongue over it. The arm and pose sprites below
                // come after both and so cover them where they overlap.
                spriteBatch.Draw(evilsBasic, new Vector2(384, 104), fadeInOutColor);

                // This is called after the body, so anything it draws through spriteBatch sits
                // above the body and below the arm, pose and glass sprites that follow.
                EvilsTongueDraw(gameTime);

                // evilsTime01 drives a pose cycle in 100-tick bands. Up to 100 shows the resting
                // arm, 101-200 and 301-400 show evilsMaido02, 201-300 shows evilsMaido03, 401-500
                // shows evilsGood02, 501-600 shows evilsGood01, and 601-700 shows the arm again.
                // For example, evilsTime01 = 250 falls in the third band and draws evilsMaido03 at
                // x 640. Above 700 no arm or pose is drawn.
                if (100 >= evilsTime01)
                {
                    // Values of zero or below also land in this band, so the resting arm is what
                    // shows before the cycle starts.
                    spriteBatch.Draw(evilsArmBasic, new Vector2(384, 360), fadeInOutColor);
                }
                else if (100 < evilsTime01 && evilsTime01 <= 200)
                {
                    // Pose sprites use Color.White rather than fadeInOutColor, so they appear at
                    // full opacity even while the body and background are fading.
                    spriteBatch.Draw(evilsMaido02, new Vector2(384, 104), Color.White);
                }
                else if (200 < evilsTime01 && evilsTime01 <= 300)
                {
                    // The 640 x offset places this pose 256 px right of the 384 body origin.
                    // evilsGood02 below uses the same offset.
                    spriteBatch.Draw(evilsMaido03, new Vector2(640, 104), Color.White);
                }
                else if (300 < evilsTime01 && evilsTime01 <= 400)
                {
                    spriteBatch.Draw(evilsMaido02, new Vector2(384, 104), Color.White);
                }
                else if (400 < evilsTime01 && evilsTime01 <= 500)
                {
                    spriteBatch.Draw(evilsGood02, new Vector2(640, 104), Color.White);
                }
                else if (500 < evilsTime01 && evilsTime01 <= 600)
                {
                    // evilsGood01 uses the body origin (384,104), the same spot as evilsMaido02.
                    spriteBatch.Draw(evilsGood01, new Vector2(384, 104), Color.White);
                }
                else if (600 < evilsTime01 && evilsTime01 <= 700)
                {
                    // The same resting arm as the first band closes the cycle, so the pose is back
                    // at rest before the help page that appears at exactly 700.
                    spriteBatch.Draw(evilsArmBasic, new Vector2(384, 360), fadeInOutColor);
                }

                // In this scene the glass is added only for levels 39 and 40. It is drawn after
                // the pose, so it sits above it.
                if (totalLevel == 39 || totalLevel == 40)
                {
                    // The glass goes at (512,104), 128 px right of the body origin.
                    spriteBatch.Draw(evilsGlass, new Vector2(512, 104), fadeInOutColor);
                }

                // Dialogue is paged by the timer. The first page shows for 0 < evilsTime01 < 500,
                // the second only on frames where evilsTime01 is exactly 500, and the help text
                // only at exactly 700. Values such as 0, 600 or 800 show no text, so a page stays
                // up only while the timer rests on that value.
                if (totalLevel == 1)// 【エビルスの宝石ちゃんの会話】
                {
                    if (0 < evilsTime01 && evilsTime01 < 500)
                    {
                        // The left column is at x 125 and the right at x 920. The speaker name
                        // sits on a header row at y 70, and lines step 50 px down from y 105 to y
                        // 555, with skipped rows leaving gaps between sentences.
                        spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "ウェルカム!", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "待ってたぜ!!", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "ツクモブラッド!", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "毒蛇の話は", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "聞いているだろう", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "40年前にも", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "毒蛇が大発生して", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "島の住人も", new Vector2(125, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "困り果てていた...", new Vector2(125, 555), fadeStringColor);

                        // The right column uses the same y grid as the left one. Here rows 205,
                        // 255, 455 and 505 are left empty as breaks.
                        spriteBatch.DrawString(font, "そこに現れたのが", new Vector2(920, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "マスタ一ツクモよ!", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "幻の三草と言う秘草と", new Vector2(920, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "愛のクロスボウを使い", new Vector2(920, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "大蛇ガララを退治!", new Vector2(920, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "一躍　島の英雄よ!", new Vector2(920, 555), fadeStringColor);
                    }
                    else if (500 == evilsTime01)
                    {
                        // The second page is shown only when evilsTime01 equals 500. It starts at
                        // y 105 with no name header.
                        spriteBatch.DrawString(font, "そのガララの血を引く", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "ニョロって大蛇が", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "出現してよ", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "何とか島の住人で", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "退治しようと", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "試みたが...", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "幻の三草は", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "見つけられず...", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "愛のクロスボウの", new Vector2(125, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "ありかも解らず...", new Vector2(125, 555), fadeStringColor);

                        // This is the right half of the second page. Rows y 255 and y 405 are
                        // skipped as paragraph breaks.
                        spriteBatch.DrawString(font, "しかし　今　現れし", new Vector2(920, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "ツクモブラット!", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "因縁を感じるねえ", new Vector2(920, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "ニョロ退治は", new Vector2(920, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "任せたぜ!!", new Vector2(920, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "まずは挨拶がてら", new Vector2(920, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "住人の話でも", new Vector2(920, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "聞いてみてくれ", new Vector2(920, 555), fadeStringColor);
                    }
                    else if (700 == evilsTime01)
                    {
                        // Help text uses fadeHelpColor instead of fadeStringColor, so it can fade
                        // on its own schedule. It appears only when evilsTime01 is exactly 700.
                        spriteBatch.DrawString(font, "カンバンの前で", new Vector2(125, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "方向パッド上を押すと", new Vector2(125, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "セ一ブで出来るぜ", new Vector2(125, 205), fadeHelpColor);
                    }
                }
                else if (totalLevel == 39)// 【1回目と2回目のガララ撃破】
                {
                    // Level 39 uses the same timer paging as level 1: the first page for 0 <
                    // evilsTime01 < 500, the second page at exactly 500, and the help lines at
                    // exactly 700.
                    if (0 < evilsTime01 && evilsTime01 < 500)
                    {
                        spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "まいどうっ!", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "ヤッてくれたねえ!", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "イカシテルぜ!", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "シビレルぜ!", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "また涙が出そうだ...", new Vector2(125, 505), fadeStringColor);
                    }
                    else if (evilsTime01 == 500)
                    {
                        // This page uses only the right column, so the left column is blank while
                        // evilsTime01 == 500.
                        spriteBatch.DrawString(font, "これでウッホも", new Vector2(920, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "浮かばれるぜ!", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "何より...", new Vector2(920, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "この島が...", new Vector2(920, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "平和で...", new Vector2(920, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "美しくいられる", new Vector2(920, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "って事が最高よ!!", new Vector2(920, 405), fadeStringColor);
                    }
                    else if (evilsTime01 == 700)
                    {
                        // These short closing lines are split across both columns and drawn in
                        // fadeHelpColor.
                        spriteBatch.DrawString(font, "感謝", new Vector2(125, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "いよいよ", new Vector2(920, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "次は", new Vector2(920, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "山頂を目指すのかい?", new Vector2(920, 205), fadeHelpColor);
                    }
                }
                else if (totalLevel == 40)// 【エビルスからのメッセージ】
                {
                    // Level 40 uses the same three timer pages as levels 1 and 39.
                    if (0 < evilsTime01 && evilsTime01 < 500)
                    {
                        spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "まいどうっ!", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "山頂を目指すかぁ...", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "山はなぁ...", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "仙人と呼ばれる", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "男が仕切っている", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "幼なじみでよ...", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "イジメられっ子で...", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "逃げ出してよ...", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "山に引きこもった", new Vector2(125, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "訳よ...", new Vector2(125, 555), fadeStringColor);

                        // The right column of the first page is filled down to y 555, matching the
                        // left one.
                        spriteBatch.DrawString(font, "山で", new Vector2(920, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "先代仙人と出会い", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "修行し認められ", new Vector2(920, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "代を引き継いだ訳", new Vector2(920, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "ウッホが森を", new Vector2(920, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "まとめ上げてたように", new Vector2(920, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "仙人は山の実力者", new Vector2(920, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "今じゃ", new Vector2(920, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "ヤツが居無いと", new Vector2(920, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "島は成り立たねえ", new Vector2(920, 555), fadeStringColor);

                    }
                    else if (evilsTime01 == 500)
                    {
                        // The second page fills the left column from y 105 to y 555 and the right
                        // from y 105 to y 505.
                        spriteBatch.DrawString(font, "けどなぁ...", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "イジメた俺達を", new Vector2(125, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "そうとう怨んで", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "近づきもしねえ訳", new Vector2(125, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "山や森や海の", new Vector2(125, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "バランスが悪いから", new Vector2(125, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "ニョロのような", new Vector2(125, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "ヤカラがはびこる", new Vector2(125, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "んじゃねえかと", new Vector2(125, 505), fadeStringColor);
                        spriteBatch.DrawString(font, "俺は思う...", new Vector2(125, 555), fadeStringColor);

                        spriteBatch.DrawString(font, "山頂を目指すなら", new Vector2(920, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "仙人に", new Vector2(920, 155), fadeStringColor);
                        spriteBatch.DrawString(font, "俺達の", new Vector2(920, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "島を思う気持や", new Vector2(920, 255), fadeStringColor);
                        spriteBatch.DrawString(font, "今さらだが...", new Vector2(920, 305), fadeStringColor);
                        spriteBatch.DrawString(font, "仲良く", new Vector2(920, 355), fadeStringColor);
                        spriteBatch.DrawString(font, "バランス良く", new Vector2(920, 405), fadeStringColor);
                        spriteBatch.DrawString(font, "島を支え合わねえか", new Vector2(920, 455), fadeStringColor);
                        spriteBatch.DrawString(font, "と伝えてくれ...", new Vector2(920, 505), fadeStringColor);
                    }
                    else if (700 == evilsTime01)
                    {
                        // The last page, shown at exactly 700, is two lines in fadeHelpColor.
                        spriteBatch.DrawString(font, "期待してるぜ", new Vector2(125, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "ス一パ一スタ一!!", new Vector2(125, 155), fadeHelpColor);
                    }
                }
            }
            else if (evilsState == RunAndSave && !evilsLevelFlg01)
            {
                // The run-and-save scene is also gated by evilsLevelFlg01 being false. It draws
                // the body and tongue in the same order as the first scene.
                spriteBatch.Draw(evilsBasic, new Vector2(384, 104), fadeInOutColor);

                EvilsTongueDraw(gameTime);
                
                // From level 29 on, the glass is drawn on every frame of this scene. It comes
                // before the arm here, so the arm and pose sprites cover it where they overlap.
                if (totalLevel >= 29)
                {
                    spriteBatch.Draw(evilsGlass, new Vector2(512, 104), fadeInOutColor);
                }

                // Levels 23 to 26 pin the arm at rest whatever evilsTime01 is, so no pose
                // animation plays on those levels.
                if (totalLevel == 23 || totalLevel == 24 || totalLevel == 25 || totalLevel == 26)// 【ウッホの墓】
                {
                    spriteBatch.Draw(evilsArmBasic, new Vector2(384, 360), fadeInOutColor);
                }
                else if (evilsTime01 <= 100)
                {
                    // Other levels get a shorter pose cycle than the first scene: up to 100 the
                    // arm, 101-200 evilsMaido02, 201-300 evilsMaido03, and above 300 neither arm
                    // nor pose. Level 27 is outside the pinned range, so it animates.
                    spriteBatch.Draw(evilsArmBasic, new Vector2(384, 360), fadeInOutColor);
                }
                else if (100 < evilsTime01 && evilsTime01 <= 200)
                {
                    spriteBatch.Draw(evilsMaido02, new Vector2(384, 104), Color.White);
                }
                else if (200 < evilsTime01 && evilsTime01 <= 300)
                {
                    // Unlike the first scene, evilsMaido03 is tinted with fadeInOutColor here. It
                    // fades with the body, while evilsMaido02 above stays at full opacity.
                    spriteBatch.Draw(evilsMaido03, new Vector2(640, 104), fadeInOutColor);
                }

                // Hint text appears only when evilsLevelFlg06 or evilsLevelFlg07 is set, and all
                // of it is drawn in fadeHelpColor. The name and greeting are drawn for every
                // level, so levels with no matching branch below, such as 28 or 39, show only
                // these two lines.
                if (evilsLevelFlg06 || evilsLevelFlg07)// 【攻略ヒント】
                {
                    spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeHelpColor);
                    spriteBatch.DrawString(font, "まいどうっ!", new Vector2(125, 105), fadeHelpColor);


                    // Each group below picks its text from totalLevel. Most use runsaveCountFlg to
                    // choose between two variants, and the left-column row at y 155 holds a
                    // greeting that changes with the group.
                    if (totalLevel == 1)
                    {
                        spriteBatch.DrawString(font, "調子はどうだい?!", new Vector2(125, 155), fadeHelpColor);
                        // At level 1 the flag swaps the right-column hint between a running tip
                        // and a saving tip. The greeting stays the same.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "方向パッド上", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "長押しで走り出すぜ", new Vector2(920, 155), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "カンバンの前で", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "方向パッド上を押すと", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "セ一ブ出来るぜ", new Vector2(920, 205), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 2 || totalLevel == 3 || totalLevel == 4 || totalLevel == 5)
                    {
                        // Levels 2 to 5 change both the greeting and the right-column text with
                        // runsaveCountFlg.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "毒は抜けたかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "森は毒蛇だらけ", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "ランバ一ジャック", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "親バカ", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "ジョニ一ビ一も大変だ", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "家族も多いしな", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "カワイイ", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "娘には会ったかい?", new Vector2(920, 405), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "ゴキゲンかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "ホラ吹きブル一ジ一", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "みんな言うけど", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "ヤツの話は", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "まんざらでも", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "無いんだぜ", new Vector2(920, 305), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 6 || totalLevel == 7 || totalLevel == 8 || totalLevel == 9)
                    {
                        // Levels 6 to 9 keep the two-variant layout, with the greeting at y 155
                        // and the hint in the right column.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "ヤッテルかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "心配性なバナナママ", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "昔は誰もが振り返る", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "イイ女だったんだぜ!", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "マスタ一ツクモと", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "...", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "ムフフフ...", new Vector2(920, 455), fadeHelpColor);
                            spriteBatch.DrawString(font, "大人の話し...", new Vector2(920, 555), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "ゴキゲンかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "オシャレなサイナン", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "...", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "...?", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "......", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "それだけだな...", new Vector2(920, 305), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 10 || totalLevel == 11 || totalLevel == 12 || totalLevel == 13)
                    {
                        // Levels 10 to 13 follow the same two-variant pattern.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "ノッテルかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "ジュニアは", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "あんな感じだが...", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "本当は頼りに", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "なるんだぜ!", new Vector2(920, 255), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "ヤッテルかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "マスタ一ツクモが", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "去った後", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "森を守り続けた", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "ウッホは", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "森の番長よ!", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "言葉は通じねえけど", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "ヤツとは", new Vector2(920, 405), fadeHelpColor);
                            spriteBatch.DrawString(font, "分かり合えるんだ!", new Vector2(920, 455), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 14 || totalLevel == 15 || totalLevel == 16 || totalLevel == 17)
                    {
                        // Levels 14 to 17 follow the same pattern, with the right column running
                        // down to y 405 in both variants.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "ノッテルかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "ニョロは史上最強よ!", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "デケえし", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "速えし", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "毒も強えぇ", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "それより", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "アイツ", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "頭がキレるんだ", new Vector2(920, 405), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "ギンギンかい?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "サイナンの所の", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "壁に飾ってある", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "マスタ一ツクモの勇姿", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "あれは全て", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "意味のある物だから", new Vector2(920, 305), fadeHelpColor);
                            spriteBatch.DrawString(font, "一度良く", new Vector2(920, 355), fadeHelpColor);
                            spriteBatch.DrawString(font, "見ておくんだな!", new Vector2(920, 405), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 18 || totalLevel == 19)
                    {
                        // For levels 18 and 19 the flag selects only the greeting. The
                        // right-column text below is drawn in both cases.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "イケテルかい?", new Vector2(125, 155), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "ギンギンかい?", new Vector2(125, 155), fadeHelpColor);
                        }
                        spriteBatch.DrawString(font, "ニョロなんて", new Vector2(920, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "ピストルでズドンッ!", new Vector2(920, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "一発かも知れねえが", new Vector2(920, 205), fadeHelpColor);
                        spriteBatch.DrawString(font, "この島にはこの島の", new Vector2(920, 255), fadeHelpColor);
                        spriteBatch.DrawString(font, "伝統や文化って", new Vector2(920, 305), fadeHelpColor);
                        spriteBatch.DrawString(font, "もんがあるんだ", new Vector2(920, 355), fadeHelpColor);
                        spriteBatch.DrawString(font, "それらを重んじ", new Vector2(920, 405), fadeHelpColor);
                        spriteBatch.DrawString(font, "受け継がなきゃなぁ", new Vector2(920, 455), fadeHelpColor);
                        spriteBatch.DrawString(font, "若いお前さんにゃ", new Vector2(920, 505), fadeHelpColor);
                        spriteBatch.DrawString(font, "解るめえ...", new Vector2(920, 555), fadeHelpColor);
                    }
                    else if (totalLevel == 20 || totalLevel == 21 || totalLevel == 22)
                    {
                        // Levels 20 to 22 ignore runsaveCountFlg. They place their right-column
                        // lines low, from y 455 down.
                        spriteBatch.DrawString(font, "...", new Vector2(125, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "ウッホがヤバイな...", new Vector2(920, 455), fadeHelpColor);
                        spriteBatch.DrawString(font, "感じるぜ...", new Vector2(920, 505), fadeHelpColor);
                        spriteBatch.DrawString(font, "自分の事のように...", new Vector2(920, 555), fadeHelpColor);
                    }
                    else if (totalLevel == 23)
                    {
                        // Levels 23 to 27 add the tear sprite at (512,200). It is drawn after the
                        // body, arm and glass, so it lies over them, and it is faded with
                        // fadeHelpColor like the text rather than with fadeInOutColor.
                        spriteBatch.Draw(tear, new Vector2(512,200), fadeHelpColor);
                        spriteBatch.DrawString(font, "...", new Vector2(125, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "ううっ...", new Vector2(920, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "...", new Vector2(920, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "先に逝くんじゃねえ!", new Vector2(920, 255), fadeHelpColor);
                        spriteBatch.DrawString(font, "オメ一とは", new Vector2(920, 305), fadeHelpColor);
                        spriteBatch.DrawString(font, "まだ勝負が", new Vector2(920, 355), fadeHelpColor);
                        spriteBatch.DrawString(font, "付いてねえんだよ!", new Vector2(920, 405), fadeHelpColor);
                        spriteBatch.DrawString(font, "うおぉぉぉぉぉっ!!", new Vector2(920, 505), fadeHelpColor);
                    }
                    else if (totalLevel == 24)
                    {
                        // Level 24 has one fixed text and does not check runsaveCountFlg.
                        spriteBatch.Draw(tear, new Vector2(512,200), fadeHelpColor);
                        spriteBatch.DrawString(font, "...", new Vector2(125, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "ウッホの墓を", new Vector2(920, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "作ったぜ...", new Vector2(920, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "しかし...", new Vector2(920, 255), fadeHelpColor);
                        spriteBatch.DrawString(font, "俺は...", new Vector2(920, 305), fadeHelpColor);
                        spriteBatch.DrawString(font, "まだ...", new Vector2(920, 355), fadeHelpColor);
                        spriteBatch.DrawString(font, "うおぉぉぉぉぉっ!!", new Vector2(920, 405), fadeHelpColor);
                    }
                    else if (totalLevel == 25 || totalLevel == 26 || totalLevel == 27)
                    {
                        // Levels 25 to 27 keep the tear and the blank greeting. The flag chooses
                        // between two short lines at y 205 on the left and at the bottom of the
                        // right column.
                        spriteBatch.Draw(tear, new Vector2(512,200), fadeHelpColor);
                        spriteBatch.DrawString(font, "...", new Vector2(125, 155), fadeHelpColor);
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "めそめそ...", new Vector2(125, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "ううっ...", new Vector2(920, 505), fadeHelpColor);
                            spriteBatch.DrawString(font, "そっとしておいて...", new Vector2(920, 555), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "うじうじ...", new Vector2(125, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "ぐすん...", new Vector2(920, 505), fadeHelpColor);
                            spriteBatch.DrawString(font, "ほっといてくれ...", new Vector2(920, 555), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 29 || totalLevel == 30 || totalLevel == 31 || totalLevel == 32)
                    {
                        // Levels 29 to 32 return to the two-variant pattern. Level 28 has no
                        // branch, so only the name and greeting show there.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "ギンギンかい!?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "クソアメ欲しいなら", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "まだあるぜ!", new Vector2(920, 155), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "ギラギラかい!?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "ウッホは", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "俺の中で", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "生き続ける!!", new Vector2(920, 205), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 33 || totalLevel == 34 || totalLevel == 35 || totalLevel == 36 || totalLevel == 37)
                    {
                        // Levels 33 to 37 share one group with the same two-variant pattern.
                        if (!runsaveCountFlg)
                        {
                            spriteBatch.DrawString(font, "ギンギラギンかい!?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "ニョロに", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "クソアメ食わしたら", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "イッちゃうかもよ!?", new Vector2(920, 205), fadeHelpColor);
                        }
                        else
                        {
                            spriteBatch.DrawString(font, "メラメラかい!?", new Vector2(125, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "係わり合った者が", new Vector2(920, 105), fadeHelpColor);
                            spriteBatch.DrawString(font, "いる限り", new Vector2(920, 155), fadeHelpColor);
                            spriteBatch.DrawString(font, "魂は生き続ける!", new Vector2(920, 205), fadeHelpColor);
                            spriteBatch.DrawString(font, "この歳になっても", new Vector2(920, 255), fadeHelpColor);
                            spriteBatch.DrawString(font, "学ぶ事が多いぜ!", new Vector2(920, 305), fadeHelpColor);
                        }
                    }
                    else if (totalLevel == 38)// 【締め括りのエビルス】
                    {
                        // Level 38 has a single text with no flag check.
                        spriteBatch.DrawString(font, "ヤッちまおうぜ!!", new Vector2(125, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "決戦の時が近づいてる", new Vector2(920, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "勝利を確信してるぜ!", new Vector2(920, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "なぜなら", new Vector2(920, 205), fadeHelpColor);
                        spriteBatch.DrawString(font, "君こそスタ一だ!!", new Vector2(920, 255), fadeHelpColor);
                        spriteBatch.DrawString(font, "いや...", new Vector2(920, 355), fadeHelpColor);
                        spriteBatch.DrawString(font, "ス一パ一スタ一だ!!", new Vector2(920, 455), fadeHelpColor);
                    }
                    else if (totalLevel == 40)// 【がらんどう山頂】
                    {
                        // Level 40's text sits entirely in the left column below the greeting,
                        // while level 39 has no branch in this scene.
                        spriteBatch.DrawString(font, "うぅ一ん...", new Vector2(125, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "仙人に", new Vector2(125, 205), fadeHelpColor);
                        spriteBatch.DrawString(font, "嫌われてるせいか", new Vector2(125, 255), fadeHelpColor);
                        spriteBatch.DrawString(font, "ヤツの情報が", new Vector2(125, 305), fadeHelpColor);
                        spriteBatch.DrawString(font, "俺には全く無い...", new Vector2(125, 355), fadeHelpColor);
                    }
                }
            }
            else if (evilsState == Pero)
            {
                // The Pero scene does not check evilsLevelFlg01, so it draws whenever evilsState
                // is Pero. The glass comes before the tongue here, so the tongue is drawn over the
                // glass, unlike the other scenes where the glass follows the tongue.
                spriteBatch.Draw(evilsBasic, new Vector2(384, 104), fadeInOutColor);
                spriteBatch.Draw(evilsGlass, new Vector2(512, 104), fadeInOutColor);

                EvilsTongueDraw(gameTime);
                
                // While evilsLevelFlg08 is set, the arm, pose, message and candy-on-teeth drawing
                // in this block is skipped. The overlay and candy sequence further down still run.
                if (!evilsLevelFlg08)
                {
                    // The resting arm shows only outside the 101-500 pose window, and only while
                    // the tongue timer is below a limit that depends on peroFlg01.
                    if (evilsTime01 <= 100 || evilsTime01 > 500)
                    {
                        // && binds tighter than ||, so each flag and its limit are tested as a
                        // pair. With peroFlg01 set, the arm stops after evilsTongueTime 39900;
                        // without it, the arm lasts until 40500. For example, evilsTongueTime =
                        // 40000 hides the arm when peroFlg01 is true and shows it when false, and
                        // past 40500 no arm is drawn either way.
                        if (evilsTongueTime <= 39900 && peroFlg01 || evilsTongueTime <= 40500 && !peroFlg01)
                        {
                            spriteBatch.Draw(evilsArmBasic, new Vector2(384, 360), fadeInOutColor);
                        }
                    }

                    // Any of these four flags turns on the recovery message and its pose cycle
                    // over evilsTime01 101-500. evilsGood01 shows for 101-200 and 401-500, and
                    // evilsGood02 for 201-400, a window in which the arm above is never drawn.
                    if (evilsLevelFlg09 || evilsLevelFlg10 || peroFlg02 || peroFlg03)
                    {
                        if (100 < evilsTime01 && evilsTime01 <= 200 || 400 < evilsTime01 && evilsTime01 <= 500)
                        {
                            spriteBatch.Draw(evilsGood01, new Vector2(384, 104), Color.White);
                        }
                        else if (200 < evilsTime01 && evilsTime01 <= 400)
                        {
                            spriteBatch.Draw(evilsGood02, new Vector2(640, 104), Color.White);
                        }

                        // The name and greeting use fadeStringColor while the right column uses
                        // fadeHelpColor, so the two halves can fade separately.
                        spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeStringColor);
                        spriteBatch.DrawString(font, "まいどうっ!", new Vector2(125, 105), fadeStringColor);
                        spriteBatch.DrawString(font, "立ち直ったぜ!!", new Vector2(125, 205), fadeStringColor);
                        spriteBatch.DrawString(font, "いつまでも", new Vector2(920, 105), fadeHelpColor);
                        spriteBatch.DrawString(font, "落ち込んでても", new Vector2(920, 155), fadeHelpColor);
                        spriteBatch.DrawString(font, "らしくねえ", new Vector2(920, 205), fadeHelpColor);
                        spriteBatch.DrawString(font, "ニョロを倒さねえと", new Vector2(920, 255), fadeHelpColor);
                        spriteBatch.DrawString(font, "ウッホも浮かばれねえ", new Vector2(920, 305), fadeHelpColor);
                        spriteBatch.DrawString(font, "何でも言ってくれ", new Vector2(920, 355), fadeHelpColor);
                        spriteBatch.DrawString(font, "協力するぜい!!", new Vector2(920, 405), fadeHelpColor);
                    }
                    
                    // This window, 39900 < evilsTongueTime <= 40500 with peroFlg01 set, is the
                    // stretch where the arm check above fails. The candy and the pero sprite at x
                    // 704 take the arm's place there, and since they are drawn last in this block
                    // they cover the sprites above.
                    if (peroFlg01 && 39900 < evilsTongueTime && evilsTongueTime <= 40500)// エビルスの歯にクソアメが!!
                    {
                        spriteBatch.Draw(evilsCandy01, new Vector2(384, 104), fadeInOutColor);
                        spriteBatch.Draw(pero, new Vector2(704, 104), fadeInOutColor);
                    }
                }
                
                if (peroFlg03 || peroFlg04)
                {
                    // The overlay covers a 600x600 square at (340,60), drawn after the sprites
                    // above so it lies over them. Its color is fixed at red 0, green 100 and blue
                    // 50, and only the alpha changes, taken from fadePleaseTime through an int
                    // cast.
                    spriteBatch.Draw(waitAMinute, new Rectangle(340,60,600,600), new Color(0, 100, 50, (int)fadePleaseTime));
                }
                
                // Either flag runs the candy hand-over sequence, timed by evilsTime01. Up to 100
                // the candy is on the teeth, 101-200 shows the arm with candy plus the loose candy
                // sprite, 201-1000 shows evilsCandy03 at x 640, 1001-1100 shows evilsCandy02
                // again, and above 1100 the resting arm. For example, evilsTime01 = 1050 draws
                // only evilsCandy02. This block follows the overlay, so its sprites and text sit
                // above it.
                if (peroFlg04 || peroFlg05)// エビルスのクソアメをゲット!!
                {
                    if (evilsTime01 <= 100)
                    {
                        // The pero sprite appears only for 40000 < evilsTongueTime <= 40500, a
                        // narrower window than in the block above. It is drawn before the candy,
                        // so the candy covers it.
                        if (40000 < evilsTongueTime && evilsTongueTime <= 40500)
                        {
                            spriteBatch.Draw(pero, new Vector2(704, 104), fadeInOutColor);
                        }

                        spriteBatch.Draw(evilsCandy01, new Vector2(384, 104), fadeInOutColor);
                    }
                    else if (100 < evilsTime01 && evilsTime01 <= 200)
                    {
                        // evilsCandy02 and evilsCandyOnly are drawn at full white, so they do not
                        // fade with the body.
                        spriteBatch.Draw(evilsCandy02, new Vector2(384, 360), Color.White);
                        spriteBatch.Draw(evilsCandyOnly, new Vector2(512, 232), Color.White);
                    }
                    else if (200 < evilsTime01 && evilsTime01 <= 1000)
                    {
                        spriteBatch.Draw(evilsCandy03, new Vector2(640, 360), Color.White);
                    }
                    else if (1000 < evilsTime01 && evilsTime01 <= 1100)
                    {
                        // The arm-with-candy frame returns for 1001-1100 without the loose candy
                        // sprite.
                        spriteBatch.Draw(evilsCandy02, new Vector2(384, 360), Color.White);
                    }
                    else if (1100 < evilsTime01)
                    {
                        spriteBatch.Draw(evilsArmBasic, new Vector2(384, 360), fadeInOutColor);
                    }
                    
                    // This text is tinted with fadeInOutColor rather than the string or help
                    // colors, so it fades together with the body sprites. It is drawn at every
                    // evilsTime01 value while peroFlg04 or peroFlg05 is set.
                    spriteBatch.DrawString(font, "「エビルス」", new Vector2(125, 70), fadeInOutColor);
                    spriteBatch.DrawString(font, "クソアメが", new Vector2(125, 155), fadeInOutColor);
                    spriteBatch.DrawString(font, "欲しいのかい?", new Vector2(125, 205), fadeInOutColor);
                    spriteBatch.DrawString(font, "持って行きな", new Vector2(920, 155), fadeInOutColor);
                    spriteBatch.DrawString(font, "クソマズだぜ!!", new Vector2(920, 205), fadeInOutColor);
                }
            }

            // This is called for every state after all scene drawing and before End, so anything
            // it draws through spriteBatch lands on top of the scene.
            FlashString(gameTime);
            
            // The arrow text is drawn on every frame except while evilsArrowFlg01 is set.
            if (!evilsArrowFlg01)
            {
                ArrowStringDraw();
            }
            
            // End must match the Begin above and is the last call here. Any drawing FlashString or
            // ArrowStringDraw does through spriteBatch has to happen before it to join this batch.
            spriteBatch.End();//この命令が渡した時点ですぐに描画する
        }
    }
}
