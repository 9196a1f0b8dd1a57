/*
 * Draws one frame of the Sainan scene with XNA. The frame is a black clear, a background, and then
 * one of five scenes picked by sainanState. Inside each scene, the value of sainanTime01 picks
 * which character frames and arm poses show. totalLevel and a set of sainanLevelFlg flags pick the
 * dialogue text and the extra props. The timers, flags, textures and fade colours are all class
 * state set elsewhere in Game1; this code only reads them. Everything goes through one SpriteBatch
 * that is opened once and closed once, so later draw calls paint over earlier ones.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#region サイナン
namespace EldeNex
{
    /// <summary>
    /// これはゲームのメイン クラスです。
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region SainanDraw
        /// <summary>
        /// Renders the scene from current state and changes none of it. Because each check is a
        /// range test on sainanTime01, whatever advances that counter sets the pace of the
        /// animation. Positions follow a 64-pixel grid shifted 40 pixels down. For example, (64f *
        /// 6, 64f * 1 + 40f) is (384, 104), the anchor used by most character frames.
        /// </summary>
        private void SainanDraw(GameTime gameTime)
        {
            // The clear runs before Begin, so every scene starts from black and nothing from the
            // previous frame is left behind.
            GraphicsDevice.Clear(Color.Black);
            // Deferred sorting draws sprites in call order when End is called, so the order of the
            // calls below sets the layering. NonPremultiplied blending uses the alpha of each
            // Color as given. That is why new Color(255, 255, 255, a) further down fades a texture
            // by alpha a.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // The background goes at (384, 104) in every state and is the first draw, so it sits
            // under everything else. Its fade follows fadeInOutColor.
            spriteBatch.Draw(vacancyBack, new Vector2(64f * 6, 64f * 1 + 40f), fadeInOutColor);

            // The Nanjyakorya state is a long timed sequence driven by sainanTime01. It runs from
            // a greeting pose through the frames nanjyakorya01 to 18 and ends with a single text
            // line at exactly 4100.
            if (sainanState == Nanjyakorya)
            {
                // In this and every other state, sainanLevelFlg01 set to true hides the scene.
                // Only the background and the flash/arrow overlays at the end remain.
                if (sainanLevelFlg01 == false)
                {
                    // The flower prop is drawn whatever the timer value, so it stays under the
                    // sequence for its whole length.
                    spriteBatch.Draw(vacancyFlower, new Vector2(64f * 9, 64f * 3 + 40f), fadeInOutColor);

                    // The base pose covers every value up to 800, including zero and negatives.
                    // The arm overlays below layer on top of it.
                    if (sainanTime01 <= 800)
                    {
                        spriteBatch.Draw(sainanBasic01, new Vector2(64f * 6, 64f + 40f), fadeInOutColor);
                    }
                    // The arm poses change in fixed windows. There is none up to 80, then arm01 to
                    // 160, arm02 to 640, arm01 again to 720, and arm03 (one cell further right, at
                    // x = 512) to 800. The bounds are exclusive below and inclusive above, so the
                    // windows never overlap.
                    if (80 < sainanTime01 && sainanTime01 <= 160)
                    {
                        spriteBatch.Draw(sainanArm01, new Vector2(64f * 6, 64f * 7 + 40f), Color.White);
                    }
                    else if (160 < sainanTime01 && sainanTime01 <= 640)
                    {
                        spriteBatch.Draw(sainanArm02, new Vector2(64f * 6, 64f * 5 + 40f), Color.White);
                    }
                    else if (640 < sainanTime01 && sainanTime01 <= 720)
                    {
                        spriteBatch.Draw(sainanArm01, new Vector2(64f * 6, 64f * 7 + 40f), Color.White);
                    }
                    else if (720 < sainanTime01 && sainanTime01 <= 800)
                    {
                        spriteBatch.Draw(sainanArm03, new Vector2(64f * 8, 64f * 7 + 40f), Color.White);
                    }
                    else if (800 < sainanTime01 && sainanTime01 <= 1000)
                    {
                        // From 800 the frames swap in 100 to 500 unit windows, each replacing the
                        // last at (384, 104). The don and gotu overlays share that anchor and are
                        // drawn after the frame, so they appear on top of it.
                        spriteBatch.Draw(nanjyakorya01, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (1000 < sainanTime01 && sainanTime01 <= 1500)
                    {
                        spriteBatch.Draw(nanjyakorya02, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                        spriteBatch.Draw(don, new Vector2(64 * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (1500 < sainanTime01 && sainanTime01 <= 1600)
                    {
                        spriteBatch.Draw(nanjyakorya03, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (1600 < sainanTime01 && sainanTime01 <= 1700)
                    {
                        spriteBatch.Draw(nanjyakorya04, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (1700 < sainanTime01 && sainanTime01 <= 1900)
                    {
                        spriteBatch.Draw(nanjyakorya05, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                        spriteBatch.Draw(gotu, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (1900 < sainanTime01 && sainanTime01 <= 2000)
                    {
                        spriteBatch.Draw(nanjyakorya06, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                        spriteBatch.Draw(gotu, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (2000 < sainanTime01 && sainanTime01 <= 2100)
                    {
                        spriteBatch.Draw(nanjyakorya07, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);

                    }
                    else if (2100 < sainanTime01 && sainanTime01 <= 2200)
                    {
                        spriteBatch.Draw(nanjyakorya08, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);

                    }
                    else if (2200 < sainanTime01 && sainanTime01 <= 2300)
                    {
                        spriteBatch.Draw(nanjyakorya09, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (2300 < sainanTime01 && sainanTime01 <= 2500)
                    {
                        // From 2300 to 2500, frame 10 is drawn two cells right at x = 512, with
                        // the table drawn first at (384, 552) so the frame layers above it.
                        spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), Color.White);
                        spriteBatch.Draw(nanjyakorya10, new Vector2(64f * 8, 64f * 1 + 40f), Color.White);
                    }
                    // In the two 50-unit windows 2350–2400 and 2450–2500, a second copy of frame
                    // 10 is drawn 1 pixel right of the first. Between those windows only the
                    // single copy shows.
                    if ((2350 < sainanTime01 && sainanTime01 <= 2400) ||
                        (2450 < sainanTime01 && sainanTime01 <= 2500))
                    {
                        spriteBatch.Draw(nanjyakorya10, new Vector2(64f * 8 + 1f, 64f * 1 + 40f), Color.White);
                    }
                    // These two windows together cover 2501 to 3400 with no gap. The first ends at
                    // < 2600 and the second starts at >= 2600, so exactly 2600 falls in the
                    // frame-12 branch.
                    if (2500 < sainanTime01 && sainanTime01 < 2600)
                    {
                        spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), Color.White);
                        spriteBatch.Draw(nanjyakorya11, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (2600 <= sainanTime01 && sainanTime01 <= 3400)
                    {
                        spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), Color.White);
                        spriteBatch.Draw(nanjyakorya12, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    // Frame 12 gets the same 1-pixel second copy in eight 50-unit windows, one
                    // every 100 units from 2650 to 3400. For example, at 2680 the copy is drawn,
                    // and at 2720 it is not.
                    if ((2650 < sainanTime01 && sainanTime01 <= 2700) ||
                        (2750 < sainanTime01 && sainanTime01 <= 2800) ||
                        (2850 < sainanTime01 && sainanTime01 <= 2900) ||
                        (2950 < sainanTime01 && sainanTime01 <= 3000) ||
                        (3050 < sainanTime01 && sainanTime01 <= 3100) ||
                        (3150 < sainanTime01 && sainanTime01 <= 3200) ||
                        (3250 < sainanTime01 && sainanTime01 <= 3300) ||
                        (3350 < sainanTime01 && sainanTime01 <= 3400))
                    {
                        spriteBatch.Draw(nanjyakorya12, new Vector2(64f * 6 + 1f, 64f * 1 + 40f), Color.White);
                    }
                    // From 3400 to 3700, frames 13 and then 14 are drawn, with the table beneath
                    // them. Frame 14 uses the x = 512 anchor.
                    if (3400 < sainanTime01 && sainanTime01 <= 3500)
                    {
                        spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), Color.White);
                        spriteBatch.Draw(nanjyakorya13, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (3500 < sainanTime01 && sainanTime01 <= 3700)
                    {
                        spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), Color.White);
                        spriteBatch.Draw(nanjyakorya14, new Vector2(64f * 8, 64f * 1 + 40f), Color.White);
                    }
                    // Using the Rectangle overload stretches nanjyaString to a 650×650 box at
                    // (315, 35); 64 * 5 - 5 gives 315. The DarkViolet tint multiplies the texture
                    // colours. This overlaps the last 100 units of frame 14.
                    if (3600 < sainanTime01 && sainanTime01 <= 3700)
                    {
                        spriteBatch.Draw(nanjyaString, new Rectangle(64 * 5 - 5, 35, 650, 650), Color.DarkViolet);
                    }
                    // From 3700 the frames 15 to 18 run in 100-unit windows. The last window is <
                    // 4100, so at exactly 4100 no frame is drawn and only the text line below
                    // appears. Any value above 4100 draws none of this chain.
                    if (3700 < sainanTime01 && sainanTime01 <= 3800)
                    {
                        spriteBatch.Draw(nanjyakorya15, new Vector2(64f * 8, 64f * 1 + 40f), Color.White);
                    }
                    else if (3800 < sainanTime01 && sainanTime01 <= 3900)
                    {
                        spriteBatch.Draw(nanjyakorya16, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (3900 < sainanTime01 && sainanTime01 <= 4000)
                    {
                        spriteBatch.Draw(nanjyakorya17, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (4000 < sainanTime01 && sainanTime01 < 4100)
                    {
                        spriteBatch.Draw(nanjyakorya18, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);

                    }
                    else if (sainanTime01 == 4100)
                    {
                        // The text is placed at (125, 105), the same spot as the first greeting
                        // row below, and fades with fadeStringColor.
                        spriteBatch.DrawString(font, "ぬぅ一ん...", new Vector2(125f, 105f), fadeStringColor);
                    }
                    // Past 3700 the table is drawn again after frames 15 to 18, so it now covers
                    // them where they overlap. Before 3700 the table was drawn first, so the
                    // frames were on top.
                    if (3700 < sainanTime01)
                    {
                        spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), fadeInOutColor);

                    }
                    // The dialogue does not depend on the timer; its visibility comes only from
                    // fadeStringColor. Two columns are used: the left starts at x = 125 and the
                    // right at x = 920. Rows step 50 pixels from y = 105, and a blank row is left
                    // by skipping 100. With sainanLevelFlg04 false, this first exchange is shown.
                    if (sainanLevelFlg04 == false)
                    {
                        spriteBatch.DrawString(font, "「サイナン」", new Vector2(125f, 70f), fadeStringColor);
                        spriteBatch.DrawString(font, "ハロ一!", new Vector2(125f, 105f), fadeStringColor);
                        spriteBatch.DrawString(font, "これは珍しい", new Vector2(125f, 155f), fadeStringColor);
                        spriteBatch.DrawString(font, "お客様かな?", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "名前をお願いします", new Vector2(125f, 305f), fadeStringColor);


                        spriteBatch.DrawString(font, "ツクモ　ヒフミ様", new Vector2(920f, 105f), fadeStringColor);
                        spriteBatch.DrawString(font, "ですね...", new Vector2(920f, 155f), fadeStringColor);
                        spriteBatch.DrawString(font, "エッ...", new Vector2(920f, 255f), fadeStringColor);
                        spriteBatch.DrawString(font, "ツッ!", new Vector2(920f, 355f), fadeStringColor);
                        spriteBatch.DrawString(font, "ツッ!!", new Vector2(920f, 405f), fadeStringColor);
                        spriteBatch.DrawString(font, "ツクモ一ッ!!", new Vector2(920f, 455f), fadeStringColor);
                        spriteBatch.DrawString(font, "ヒェ一ッ!!", new Vector2(920f, 555f), fadeStringColor);
                    }
                    // Once sainanLevelFlg04 is set, the second exchange shows until
                    // sainanLevelFlg06 is set. With both flags true, no dialogue is drawn in this
                    // state.
                    if (sainanLevelFlg04 == true && sainanLevelFlg06 == false)
                    {

                        spriteBatch.DrawString(font, "ジ一ザス!!", new Vector2(125f, 105f), fadeStringColor);
                        spriteBatch.DrawString(font, "ぬぅ一んっ!", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "つっ", new Vector2(125f, 305f), fadeStringColor);
                        spriteBatch.DrawString(font, "ついに現れし", new Vector2(125f, 355f), fadeStringColor);
                        spriteBatch.DrawString(font, "ツクモブラッド!", new Vector2(125f, 405f), fadeStringColor);
                        spriteBatch.DrawString(font, "ぬぅ一んっ!!", new Vector2(125f, 505f), fadeStringColor);


                        spriteBatch.DrawString(font, "お願いです", new Vector2(920f, 105f), fadeStringColor);
                        spriteBatch.DrawString(font, "毒大蛇退治を!", new Vector2(920f, 155f), fadeStringColor);
                        spriteBatch.DrawString(font, "そして", new Vector2(920f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "ぬぅ一んっ!!", new Vector2(920f, 305f), fadeStringColor);
                        spriteBatch.DrawString(font, "ラブアンドピ一ス!", new Vector2(920f, 405f), fadeStringColor);
                        spriteBatch.DrawString(font, "プルプルする...", new Vector2(920f, 505f), fadeStringColor);
                    }
                }
            }

            // The EmptyVacancy state shows only the flower and the table, both faded with
            // fadeInOutColor, over the background.
            if (sainanState == EmptyVacancy)
            {
                if (sainanLevelFlg01 == false)
                {
                    spriteBatch.Draw(vacancyFlower, new Vector2(64f * 9, 64f * 3 + 40f), fadeInOutColor);
                    spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), fadeInOutColor);
                }
            }

            // The BandageSainan state shows a fixed pose two cells right of the usual anchor, with
            // the bandage prop at (576, 232). A message is chosen by totalLevel.
            if (sainanState == BandageSainan)
            {
                if (sainanLevelFlg01 == false)
                {
                    spriteBatch.Draw(sainanBasic02, new Vector2(64f * 8, 64f * 1 + 40f), fadeInOutColor);

                    spriteBatch.Draw(bandage, new Vector2(64f * 9, 64f * 3 + 40f), fadeInOutColor);

                    // Up to 80 no arm is drawn. From 80 to 160 arm01 shows at full white. Past
                    // 160, arm02 stays with no upper bound and follows the fade colour.
                    if (80 < sainanTime01 && sainanTime01 <= 160)
                    {
                        spriteBatch.Draw(sainanArm01, new Vector2(64f * 6, 64f * 7 + 40f), Color.White);
                    }
                    else if (160 < sainanTime01)
                    {
                        spriteBatch.Draw(sainanArm02, new Vector2(64f * 6, 64f * 5 + 40f), fadeInOutColor);
                    }
                    // The table is drawn after the arms here, so it covers their lower part. In
                    // the Yabaiyo state the order is reversed.
                    spriteBatch.Draw(vacancyTable, new Vector2(64f * 6, 64f * 8 + 40f), fadeInOutColor);

                    spriteBatch.DrawString(font, "「サイナン」", new Vector2(125f, 70f), fadeStringColor);
                    spriteBatch.DrawString(font, "ハロ一", new Vector2(125f, 105f), fadeStringColor);
                    // The header and the greeting always show; the lines below them depend on
                    // totalLevel. Each level matches at most one branch, because the groups do not
                    // share values. Levels in no group, such as 1, 2, 13 to 17, 32 to 34, or
                    // anything above 40, get only the header and greeting.
                    if (totalLevel == 3 || totalLevel == 4 || totalLevel == 5 || totalLevel == 6)
                    {
                        spriteBatch.DrawString(font, "サイナンの災難...", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "まだ頭が", new Vector2(125f, 305f), fadeStringColor);
                        spriteBatch.DrawString(font, "ズキズキします...", new Vector2(125f, 355f), fadeStringColor);
                    }
                    else if (totalLevel == 7 || totalLevel == 8 || totalLevel == 9)
                    {
                        spriteBatch.DrawString(font, "傷口は順調に", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "回復してます", new Vector2(125f, 255f), fadeStringColor);
                    }
                    else if (totalLevel == 10 || totalLevel == 11 || totalLevel == 12 || totalLevel == 28 ||
                        totalLevel == 29 || totalLevel == 30 || totalLevel == 31)
                    {
                        spriteBatch.DrawString(font, "もうすぐ包帯を", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "外せそうです", new Vector2(125f, 255f), fadeStringColor);
                    }
                    else if (totalLevel == 18 || totalLevel == 19 || totalLevel == 20 ||
                             totalLevel == 21 || totalLevel == 22)
                    {
                        spriteBatch.DrawString(font, "サイナンの災難2", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "私の傷より", new Vector2(125f, 305f), fadeStringColor);
                        spriteBatch.DrawString(font, "ウッホの体調が...", new Vector2(125f, 355f), fadeStringColor);
                    }
                    else if (totalLevel == 23)
                    {
                        spriteBatch.DrawString(font, "ウッホよ...", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "やすらかに...", new Vector2(125f, 255f), fadeStringColor);
                    }
                    else if (totalLevel == 24 || totalLevel == 25 || totalLevel == 26 || totalLevel == 27)
                    {
                        spriteBatch.DrawString(font, "森の空気が", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "変わった", new Vector2(125f, 255f), fadeStringColor);
                        spriteBatch.DrawString(font, "気がします...", new Vector2(125f, 305f), fadeStringColor);
                    }
                    else if (totalLevel == 35 || totalLevel == 36 || totalLevel == 37 || totalLevel == 38)
                    {
                        spriteBatch.DrawString(font, "サイナンの災難3", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "私はボロボロですが", new Vector2(125f, 305f), fadeStringColor);
                        spriteBatch.DrawString(font, "もうすぐ森に", new Vector2(125f, 355f), fadeStringColor);
                        spriteBatch.DrawString(font, "そして島に", new Vector2(125f, 405f), fadeStringColor);
                        spriteBatch.DrawString(font, "平和が訪れる...", new Vector2(125f, 455f), fadeStringColor);
                        spriteBatch.DrawString(font, "そんな気がします...", new Vector2(125f, 505f), fadeStringColor);
                    }
                    else if (totalLevel == 39)
                    {
                        spriteBatch.DrawString(font, "お疲れ様でした", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "あっ晴れ!!", new Vector2(125f, 255f), fadeStringColor);
                        spriteBatch.DrawString(font, "島が落ち着きを", new Vector2(125f, 355f), fadeStringColor);
                        spriteBatch.DrawString(font, "取り戻し", new Vector2(125f, 405f), fadeStringColor);
                        spriteBatch.DrawString(font, "また", new Vector2(125f, 455f), fadeStringColor);
                        spriteBatch.DrawString(font, "お客様で賑わえば", new Vector2(125f, 505f), fadeStringColor);
                        spriteBatch.DrawString(font, "いいですね!", new Vector2(125f, 555f), fadeStringColor);
                    }
                    else if (totalLevel == 40)
                    {
                        spriteBatch.DrawString(font, "山を仕切る仙人", new Vector2(125f, 205f), fadeStringColor);
                        spriteBatch.DrawString(font, "たまに", new Vector2(125f, 255f), fadeStringColor);
                        spriteBatch.DrawString(font, "外の通りを", new Vector2(125f, 305f), fadeStringColor);
                        spriteBatch.DrawString(font, "走って横切りますよ", new Vector2(125f, 355f), fadeStringColor);
                    }
                }
            }

            // The Yabaiyo state first replays the arm sequence with the base pose up to 1000, then
            // frames 14 to 18 from 1000 to 1500. On top of that it layers the yabaiyo fade
            // overlays, which are driven by separate timers and flags. Its text differs only for
            // totalLevel 13 and 32.
            if (sainanState == Yabaiyo)
            {
                if (sainanLevelFlg01 == false)
                {
                    // After 1000 the prop changes by level. Level 13 gets the biribiri prop unless
                    // sainanLevelFlg19 is set, and level 32 gets the flower.
                    if (1000 < sainanTime01 && sainanLevelFlg19 == false)
                    {
                        if (totalLevel == 13)
                        {
                            spriteBatch.Draw(vacancyBiribiri, new Vector2(64f * 9, 64f * 3 + 40f), fadeInOutColor);
                        }
                    }
                    if (1000 < sainanTime01)
                    {
                        if (totalLevel == 32)
                        {
                            spriteBatch.Draw(vacancyFlower, new Vector2(64f * 9, 64f * 3 + 40f), fadeInOutColor);
                        }
                    }
                    // The base pose ends at exactly 1000, where frame 14 takes over in the chain
                    // below.
                    if (sainanTime01 <= 1000)
                    {
                        spriteBatch.Draw(sainanBasic02, new Vector2(64f * 8, 64f * 1 + 40f), fadeInOutColor);
                    }
                    // In this state the table comes before the arm draws, so the arms appear on
                    // top of it.
                    spriteBatch.Draw(vacancyTable, new Vector2(64 * 6, 64f * 8 + 40f), fadeInOutColor);

                    // && binds tighter than ||, so each line is its own range. arm01 shows in
                    // 80–160, 640–720 and 800–880. arm02 covers 160–640 and 880–1000, and arm03
                    // covers 720–800. Past 1500 nothing in this chain is drawn.
                    if (80 < sainanTime01 && sainanTime01 <= 160 ||
                        640 < sainanTime01 && sainanTime01 <= 720 ||
                        800 < sainanTime01 && sainanTime01 <= 880)
                    {
                        spriteBatch.Draw(sainanArm01, new Vector2(64f * 6, 64f * 7 + 40f), Color.White);
                    }
                    else if (160 < sainanTime01 && sainanTime01 <= 640 ||
                             880 < sainanTime01 && sainanTime01 <= 1000)
                    {
                        spriteBatch.Draw(sainanArm02, new Vector2(64f * 6, 64f * 5 + 40f), fadeInOutColor);
                    }
                    else if (720 < sainanTime01 && sainanTime01 <= 800)
                    {
                        spriteBatch.Draw(sainanArm03, new Vector2(64f * 8, 64f * 7 + 40f), fadeInOutColor);
                    }
                    else if (1000 < sainanTime01 && sainanTime01 <= 1100)
                    {
                        spriteBatch.Draw(nanjyakorya14, new Vector2(64f * 8, 64f * 1 + 40f), Color.White);
                    }
                    else if (1100 < sainanTime01 && sainanTime01 <= 1200)
                    {
                        spriteBatch.Draw(nanjyakorya15, new Vector2(64f * 8, 64f * 1 + 40f), Color.White);
                    }
                    else if (1200 < sainanTime01 && sainanTime01 <= 1300)
                    {
                        spriteBatch.Draw(nanjyakorya16, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (1300 < sainanTime01 && sainanTime01 <= 1400)
                    {
                        spriteBatch.Draw(nanjyakorya17, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }
                    else if (1400 < sainanTime01 && sainanTime01 <= 1500)
                    {
                        spriteBatch.Draw(nanjyakorya18, new Vector2(64f * 6, 64f * 1 + 40f), Color.White);
                    }

                    // yabaiyo01 fades in while sainanTime02 is below 255 by using it as alpha. At
                    // exactly 255 it switches to fadeInOutColor, so it can then fade with the rest
                    // of the scene. Any other value draws nothing. It shows while flag 15 or 16 is
                    // set and stops once flag 17 is set.
                    if (sainanLevelFlg15 == true ||
                        sainanLevelFlg16 == true)
                    {
                        if (sainanLevelFlg17 == false)
                        {
                            if (sainanTime02 < 255)
                            {
                                spriteBatch.Draw(yabaiyo01, new Vector2(64f * 9, 64f * 1 + 40f), new Color(255, 255, 255, sainanTime02));
                            }
                            else if (sainanTime02 == 255)
                            {
                                spriteBatch.Draw(yabaiyo01, new Vector2(64f * 9, 64f * 1 + 40f), fadeInOutColor);
                            }
                        }
                    }
                    // yabaiyo02 works the same way on sainanTime03. It shows while flag 16 or 17
                    // is set and stops once flag 18 is set. With flag 16 alone, both overlays are
                    // drawn at the same spot, and 02 is drawn over 01.
                    if (sainanLevelFlg16 == true ||
                                sainanLevelFlg17 == true)
                    {
                        if (sainanLevelFlg18 == false)
                        {
                            if (sainanTime03 < 255)
                            {
                                spriteBatch.Draw(yabaiyo02, new Vector2(64f * 9, 64f * 1 + 40f), new Color(255, 255, 255, sainanTime03));
                            }
                            else if (sainanTime03 == 255)
                            {
                                spriteBatch.Draw(yabaiyo02, new Vector2(64f * 9, 64f * 1 + 40f), fadeInOutColor);
                            }
                        }
                    }
                    // With flag 17 set and flag 18 clear, yabaiyo03 fades by sainanTime04. The
                    // yabaiyoYabaiyo overlay is tinted magenta (red and blue full, green zero) and
                    // fades by sainanTime05 at the (384, 104) anchor.
                    if (sainanLevelFlg17 == true &&
                        sainanLevelFlg18 == false)
                    {
                        spriteBatch.Draw(yabaiyo03, new Vector2(64f * 9, 64f * 1 + 40f), new Color(255, 255, 255, sainanTime04));
                        spriteBatch.Draw(yabaiyoYabaiyo, new Vector2(64f * 6, 64f * 1 + 40f), new Color(255, 0, 255, sainanTime05));
                    }

                    // The header and the greeting appear only once sainanTime01 reaches 800, and
                    // only on levels 13 and 32.
                    if (sainanTime01 >= 800)
                    {
                        if (totalLevel == 13)
                        {
                            spriteBatch.DrawString(font, "「サイナン」", new Vector2(125f, 70f), fadeStringColor);
                            spriteBatch.DrawString(font, "ハロ一", new Vector2(125f, 105f), fadeStringColor);
                            spriteBatch.DrawString(font, "おかげ様で", new Vector2(125f, 205f), fadeStringColor);
                            spriteBatch.DrawString(font, "包帯が外れました", new Vector2(125f, 255f), fadeStringColor);
                        }
                        else if (totalLevel == 32)
                        {
                            spriteBatch.DrawString(font, "「サイナン」", new Vector2(125f, 70f), fadeStringColor);
                            spriteBatch.DrawString(font, "ハロ一", new Vector2(125f, 105f), fadeStringColor);
                            spriteBatch.DrawString(font, "傷口は塞がりました", new Vector2(125f, 205f), fadeStringColor);
                            spriteBatch.DrawString(font, "もう", new Vector2(125f, 255f), fadeStringColor);
                            spriteBatch.DrawString(font, "何をされても大丈夫!", new Vector2(125f, 305f), fadeStringColor);
                        }
                    }
                    // The help line waits until yabaiyo01 has fully faded in (sainanTime02 exactly
                    // 255) and uses its own fadeHelpColor.
                    if (sainanTime02 == 255)
                    {
                        if (totalLevel == 13)
                        {
                            spriteBatch.DrawString(font, "まだ傷口が", new Vector2(125f, 505f), fadeHelpColor);
                            spriteBatch.DrawString(font, "塞がってません!", new Vector2(125f, 555f), fadeHelpColor);
                        }
                        else if (totalLevel == 32)
                        {
                            spriteBatch.DrawString(font, "あれ...", new Vector2(125f, 555f), fadeHelpColor);
                        }
                    }
                    // In the same way, the right-column line appears only when yabaiyo02's timer
                    // is exactly 255.
                    if (sainanTime03 == 255)
                    {
                        if (totalLevel == 13)
                        {
                            spriteBatch.DrawString(font, "かんべんしてよ", new Vector2(920f, 105f), fadePleaseColor);
                        }
                        else if (totalLevel == 32)
                        {
                            spriteBatch.DrawString(font, "あれれれ...", new Vector2(920f, 105f), fadePleaseColor);
                        }
                    }
                    // This text appears only when sainanTime01 equals exactly 1600, so the timer
                    // is expected to stop at that value while sainanTime06 fades the text in.
                    if (sainanTime01 == 1600)
                    {
                        // While flag 14 is clear, sainanTime06 from 1 to 255 is used directly as
                        // alpha; at 0 nothing is drawn. Once flag 14 is set and the timer is 255,
                        // the text uses fadePleaseColor instead. At 255 with flag 14 clear, the
                        // first branch still applies.
                        if (0 < sainanTime06 && sainanTime06 <= 255 && sainanLevelFlg14 == false)
                        {
                            spriteBatch.DrawString(font, "ぬぅ一んっ!", new Vector2(920f, 555f), new Color(255, 255, 255, sainanTime06));
                        }
                        else if (sainanTime06 == 255 && sainanLevelFlg14 == true)
                        {
                            spriteBatch.DrawString(font, "ぬぅ一んっ!", new Vector2(920f, 555f), fadePleaseColor);
                        }

                    }
                }
            }

            // The EmptySainan state draws only on totalLevel 14 to 19, 33 and 34. On other levels
            // it adds nothing to the background.
            if (sainanState == EmptySainan)
            {
                if (totalLevel == 14 || totalLevel == 15 ||
                    totalLevel == 16 || totalLevel == 17 ||
                    totalLevel == 18 || totalLevel == 19 ||
                    totalLevel == 33 || totalLevel == 34)
                {
                    if (sainanLevelFlg01 == false)
                    {
                        spriteBatch.Draw(vacancyTable, new Vector2(64 * 6, 64f * 8 + 40f), fadeInOutColor);
                        // The biribiri prop needs both level 14 and biriBiriFlg. Levels 33 and 34
                        // get the flower instead, and 15 to 19 show only the table.
                        if (totalLevel == 14 && biriBiriFlg == true)
                        {

                            spriteBatch.Draw(vacancyBiribiri, new Vector2(64f * 9, 64f * 3 + 40f), fadeInOutColor);
                        }
                        if (totalLevel == 33 ||
                            totalLevel == 34)
                        {
                            spriteBatch.Draw(vacancyFlower, new Vector2(64f * 9, 64f * 3 + 40f), fadeInOutColor);
                        }
                    }
                }
            }

            // These two helpers run between Begin and End, after all scene draws. Any drawing they
            // do through this batch therefore lands on top of the scene.
            if (flashFlg == false)
            {
                FlashString(gameTime);
            }
            if(sainanArrowFlg01==false)
            {
                ArrowStringDraw();
            }

            // End submits every queued sprite in call order; nothing queued after Begin reaches
            // the screen before this call.
            spriteBatch.End();
        }
        #endregion
    }
}
#endregion
