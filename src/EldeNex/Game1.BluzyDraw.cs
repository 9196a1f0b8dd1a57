/*
 * Renders one frame of a character scene: it clears to black, draws a background, then draws a
 * body, mouth, arm and overlay frames chosen by bluzyState and by range tests on a timer, and
 * finally adds level-specific text and two optional extra layers. The method only reads state.
 * bluzyState, bluzyTime01, bluzyTime02, totalLevel, drankFlg01, the bluzyLevelFlg flags and the
 * two fade colours are all set elsewhere, so each frame reflects whatever they hold at that
 * moment. As a timer advances, its value moves through the ranges and steps the sprites through
 * their frames. All drawing happens between one spriteBatch.Begin and End, and the order of the
 * Draw calls sets the layering.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;

namespace EldeNex
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs once per frame. gameTime is used only to pass on to FlashString; every animation
        /// decision here comes from the timer fields rather than from gameTime.
        /// </summary>
        void BluzyDraw(GameTime gameTime)
        {
            // Clearing first means any area the background texture does not cover shows black, and
            // no pixels from the previous frame remain.
            GraphicsDevice.Clear(Color.Black);
            // Deferred sorting draws sprites in call order, so each later Draw lands on top of
            // earlier ones and the order of the statements below is the layering. NonPremultiplied
            // blending uses the alpha of the tint colour directly, which is what lets
            // fadeInOutColor and fadeStringColor fade sprites and text.
            spriteBatch.Begin( SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // Drawn before the switch and regardless of bluzyState or bluzyLevelFlg01, so the
            // background still shows when the character is hidden or when the state matches no
            // case.
            spriteBatch.Draw(bluzyBack, new Vector2(384, 104), fadeInOutColor);

            // A state value that matches none of the three cases draws only the background and the
            // optional flash and arrow layers below.
            switch (bluzyState)
            {
                case Wahaha:
                    // Only the sprites sit inside this check. The Wahaha text further down is
                    // outside it, so that text can still appear while bluzyLevelFlg01 hides the
                    // character.
                    if(bluzyLevelFlg01 == false)
                    {
                        // The base body goes down first, and every mouth, arm and overlay frame
                        // drawn after it covers parts of it.
                        spriteBatch.Draw(bluzyBasic, new Vector2(384, 104), fadeInOutColor);

                        // Up to 1200, the mouth alternates every 200 units. For example, 150, 450
                        // and 850 pick this faded frame, while 250, 650 and 1050 fall to the next
                        // branch. Every value at or below 200, including 0, takes this branch, so
                        // this mouth is shown while the timer rests at zero.
                        if ((bluzyTime01 <= 200) || (400 < bluzyTime01 && bluzyTime01 <= 600) || (800 < bluzyTime01 && bluzyTime01 <= 1000))
                        {
                            spriteBatch.Draw(bluzyKukukuMouth, new Vector2(640, 104), fadeInOutColor);
                        }
                        else if ((200 < bluzyTime01 && bluzyTime01 <= 400) || (600 < bluzyTime01 && bluzyTime01 <= 800) || (1000 < bluzyTime01 && bluzyTime01 <= 1200))
                        { 
                            // This frame and the later mid-timeline frames are tinted with
                            // Color.White, so they stay fully opaque whatever alpha fadeInOutColor
                            // carries.
                            spriteBatch.Draw(bluzyWahaha, new Vector2(384, 104), Color.White); 
                        }
                        else if (1200 < bluzyTime01 && bluzyTime01 <= 1300)
                        { 
                            // The ranges in this chain never overlap, and together with the last
                            // two branches they cover every possible value, so exactly one
                            // mouth-area frame is drawn on each frame.
                            spriteBatch.Draw(bluzyKukukuMouth, new Vector2(640, 104), Color.White);
                        }
                        else if (1300 < bluzyTime01 && bluzyTime01 <= 1410)
                        {
                            spriteBatch.Draw(bluzyKukukuMouth, new Vector2(640, 104), Color.White);
                            // From 1300 to 1410, a second arm frame is drawn at (512,104). The
                            // bluzyArm01 test below excludes 1300 to 2510, so the arms swap rather
                            // than stack.
                            spriteBatch.Draw(bluzyArm02, new Vector2(512, 104), Color.White);
                        }
                        else if (1410 < bluzyTime01 && bluzyTime01 <= 2400)
                        {
                            // This is the longest hold. At 1350 the chain gives bluzyKukukuMouth
                            // with bluzyArm02, at 2000 it gives bluzyUiMouth with bluzyArm03, and
                            // at 2450 it gives bluzyUiMouth with bluzyArm02 again. bluzyArm02
                            // therefore brackets bluzyArm03 on both sides.
                            spriteBatch.Draw(bluzyUiMouth, new Vector2(640, 104), Color.White);
                            spriteBatch.Draw(bluzyArm03, new Vector2(512, 104), Color.White);
                        }
                        else if (2400 < bluzyTime01 && bluzyTime01 <= 2510)
                        {
                            spriteBatch.Draw(bluzyUiMouth, new Vector2(640, 104), Color.White);
                            spriteBatch.Draw(bluzyArm02, new Vector2(512, 104), Color.White);
                        }
                        else if ((2510 < bluzyTime01 && bluzyTime01 <= 3500) || (4300 < bluzyTime01))
                        {
                            // Values past 4300 also land here, so a timer that keeps counting
                            // holds this faded mouth rather than drawing no mouth at all.
                            spriteBatch.Draw(bluzyUiMouth, new Vector2(640, 104), fadeInOutColor);
                        }
                        else if (3500 < bluzyTime01 && bluzyTime01 <= 4300)
                        {
                            // From 3500 to 4300, bluzyUiString takes the place of the mouth frame
                            // at (512,104), at full opacity.
                            spriteBatch.Draw(bluzyUiString, new Vector2(512, 104), Color.White);
                        }

                        // This test is independent of the chain above. The overlay starts with the
                        // first bluzyWahaha frame at 201 and stays through the 1200 to 1300 hold.
                        // At 450 it is drawn over the faded mouth, and at 1350 it is gone.
                        if (200 < bluzyTime01 && bluzyTime01 <= 1300)
                        { 
                            spriteBatch.Draw(wahaha, new Vector2(384, 104), Color.White);
                        }

                        // bluzyArm01 is drawn at (384,360) and is left out from 1301 to 2510,
                        // where bluzyArm02 or bluzyArm03 stand in. For example, 1300 still draws
                        // it, 1301 does not, and 2511 brings it back.
                        if ((bluzyTime01 <= 1300 ) || (2510 < bluzyTime01))
                        {
                            spriteBatch.Draw(bluzyArm01, new Vector2(384, 360), fadeInOutColor);
                        }

                    }

                    // Which text is drawn depends only on totalLevel, bluzyLevelFlg03,
                    // bluzyLevelFlg05 and bluzyTime01. Levels other than 1, 4, 9, 12, 27, 39 and
                    // 40 draw no Wahaha text.
                    if (totalLevel == 1)
                    {
                        // The opening lines need the timer to be exactly 0, so they show only
                        // while it rests at zero. Once the timer moves, this test fails and the
                        // follow-up lines can take over if bluzyLevelFlg05 is set. Because the two
                        // sets are chained with else-if, they never draw in the same frame.
                        if (bluzyLevelFlg03 == true && bluzyTime01 == 0)
                        {
                            // The text uses two columns, x 125 and x 920. There is a heading row
                            // at y 70, and the rows below it start at 105 and mostly step by 50.
                            // Every line uses fadeStringColor, so they all fade together.
                            spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "見かけない顔だなぁ", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "新入りかい?", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "ヨロシクな!", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "みんなオイラの事", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "ホラ吹きブル一ジ一", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "とか", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "酔いどれブル一ジ一", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "とか呼んでるぜ", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "お近づきのしるしに", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "ホラ話しを一つ...", new Vector2(125, 555), fadeStringColor);
                            // The second column starts here at x 920. The row at y 405 is skipped
                            // in this column, which leaves a gap before the last three lines.
                            spriteBatch.DrawString(font, "この島にはなぁ...", new Vector2(920, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "キキミミズキン", new Vector2(920, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "と呼ばれる", new Vector2(920, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "不思議なバンダナが", new Vector2(920, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "あってなぁ...", new Vector2(920, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "それを頭に巻くと", new Vector2(920, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "なんと...", new Vector2(920, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "動物と会話出来る", new Vector2(920, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "らしいぜ...", new Vector2(920, 555), fadeStringColor);
                        }
                        else if (bluzyLevelFlg05 == true)
                        {
                            // The follow-up text checks only bluzyLevelFlg05 and no timer value.
                            // It draws at any bluzyTime01 as long as the opening condition above
                            // is false, including at 0 when bluzyLevelFlg03 is false.
                            spriteBatch.DrawString(font, "ありえねぇ一!", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "動物と会話", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "できねぇ一!", new Vector2(125, 255), fadeStringColor);

                            spriteBatch.DrawString(font, "キキミミって何に?", new Vector2(125, 355), fadeStringColor);
                        }
                    }
                    else if (totalLevel == 4)
                    {
                        // This level repeats the level 1 pattern. The opening lines need
                        // bluzyLevelFlg03 with the timer at 0, and otherwise bluzyLevelFlg05
                        // selects the follow-up lines.
                        if (bluzyLevelFlg03 == true && bluzyTime01 == 0)
                        {
                            spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "バナナが大好き", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "バナナママ", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "本当は...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャンの方が", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "好きなんだぜ", new Vector2(125, 305), fadeStringColor);
                        }
                        else if (bluzyLevelFlg05 == true)
                        {
                            spriteBatch.DrawString(font, "それじゃ", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャンママじゃん!", new Vector2(125, 155), fadeStringColor);

                            spriteBatch.DrawString(font, "改名しろっつ一の", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "名付け親はワタシです", new Vector2(125, 355), fadeStringColor);
                        }
                    }
                    else if (totalLevel == 9)
                    {
                        if (bluzyLevelFlg03 == true && bluzyTime01 == 0)
                        {
                            spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "幻の三草について", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "聞きたいかい...?", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "あのなぁ...", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "そのぉ...", new Vector2(125, 355), fadeStringColor);
                            // These closing lines go to the right column near the bottom, at y 500
                            // and 555, rather than continuing the 50-unit spacing.
                            spriteBatch.DrawString(font, "知らねえ事は", new Vector2(920, 500), fadeStringColor);
                            spriteBatch.DrawString(font, "話せねえ...", new Vector2(920,555), fadeStringColor);
                        }
                        else if (bluzyLevelFlg05 == true)
                        {
                            spriteBatch.DrawString(font, "幻の三草...?", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "知らねえし...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "オイラの話が", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "マボロシ一!?", new Vector2(125, 355), fadeStringColor);
                        }
                    }
                    else if (totalLevel == 12)
                    {
                        if (bluzyLevelFlg03 == true && bluzyTime01 == 0)
                        {
                            // This opening fills both columns. The left column runs from y 70 to
                            // 455 and the right column from 105 to 355.
                            spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "オイラと", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "エビルス", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "サイナン", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "バナナママは", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "同い年なんだ", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "もう...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "みんな...", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "若くは無いさ...", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "バナナママは", new Vector2(920, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "耳が遠いし...", new Vector2(920, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "サイナンなんか", new Vector2(920, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "最近", new Vector2(920, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "身体が", new Vector2(920, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "シビレルんだってよ...", new Vector2(920, 355), fadeStringColor);
                        }
                        else if (bluzyLevelFlg05 == true)
                        {
                            spriteBatch.DrawString(font, "アイツ頭ぶつけて", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "おかしく", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "なったんじゃね一の", new Vector2(125, 205), fadeStringColor);

                            spriteBatch.DrawString(font, "ビリビリッ!", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "ビリビリッ!!", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "ってか!?", new Vector2(125, 405), fadeStringColor);
                        }
                    }
                    else if (totalLevel == 27)
                    {
                        if (bluzyLevelFlg03 == true && bluzyTime01 == 0)
                        {
                            // The left column skips y 255 and 355, which leaves blank rows between
                            // its groups.
                            spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "最近...", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "なんだか...", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "みんな暗いな...", new Vector2(125, 205), fadeStringColor);

                            spriteBatch.DrawString(font, "景気付けに", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "バカ話しを一つ...", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "エビルスが", new Vector2(920, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "バナナママの", new Vector2(920, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "気を引こうと", new Vector2(920, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "体に優しい", new Vector2(920, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "健康ダイエット", new Vector2(920, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "アメチャンを", new Vector2(920, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "作ったんだ", new Vector2(920, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "それがなぁ...", new Vector2(920, 505), fadeStringColor);
                        }
                        else if (bluzyLevelFlg05 == true)
                        {
                            spriteBatch.DrawString(font, "クソマズ一!!", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "あんなマズイもん", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "先にも後にも", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "食った事ねぇ一!", new Vector2(125, 255), fadeStringColor);

                            spriteBatch.DrawString(font, "変な色だし...", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "ヤツにごちそう", new Vector2(125, 455), fadeStringColor);
                            spriteBatch.DrawString(font, "してもらいな...", new Vector2(125, 505), fadeStringColor);
                            spriteBatch.DrawString(font, "気絶するぜ...!!", new Vector2(125, 555), fadeStringColor);
                        }
                    }
                    else if (totalLevel == 39)
                    {
                        if (bluzyLevelFlg03 == true && bluzyTime01 == 0)
                        {
                            // For this level the body rows start at 155, not 105, and the
                            // follow-up below uses the same 155 start with 100-unit steps.
                            spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "初めて会った時より", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "男前になったんじゃ", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ねえのか?", new Vector2(125, 255), fadeStringColor);
                        }
                        else if (bluzyLevelFlg05 == true)
                        {
                            spriteBatch.DrawString(font, "イイねぇ!", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "ニクイねぇ!", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "ヘイ!ヘイ!ヘイ!!", new Vector2(125, 355), fadeStringColor);
                            spriteBatch.DrawString(font, "最高の気分!!", new Vector2(125, 455), fadeStringColor);
                        }
                    }
                    else if (totalLevel == 40)
                    {
                        if (bluzyLevelFlg03 == true && bluzyTime01 == 0)
                        {
                            // The rows step by 50 down to y 305 and then jump to 405 and 505, so
                            // the last two lines are spaced apart from the rest.
                            spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                            spriteBatch.DrawString(font, "山の実力者", new Vector2(125, 155), fadeStringColor);
                            spriteBatch.DrawString(font, "仙人とか", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "言ってるけど", new Vector2(125, 255), fadeStringColor);
                            spriteBatch.DrawString(font, "本名を知ってるかい?", new Vector2(125, 305), fadeStringColor);
                            spriteBatch.DrawString(font, "ボブ彦", new Vector2(125, 405), fadeStringColor);
                            spriteBatch.DrawString(font, "って言うんだぜ!", new Vector2(125, 505), fadeStringColor);
                        }
                        else if (bluzyLevelFlg05 == true)
                        {
                            spriteBatch.DrawString(font, "ありえねぇ一!", new Vector2(125, 105), fadeStringColor);
                            spriteBatch.DrawString(font, "変な名前...", new Vector2(125, 205), fadeStringColor);
                            spriteBatch.DrawString(font, "ボブ彦ってなに人...", new Vector2(125, 305), fadeStringColor);
                        }
                    }
                    break;
                // Kukuku has two sprite timelines, chosen by drankFlg01, and one text block
                // selected by totalLevel.
                case Kukuku:
                    // Unlike Wahaha, the Kukuku text is inside this check, so setting
                    // bluzyLevelFlg01 hides both the character and its text.
                    if (bluzyLevelFlg01 == false)
                    {
                        spriteBatch.Draw(bluzyBasic, new Vector2(384, 104), fadeInOutColor);

                        // When drankFlg01 is true, the frames follow bluzyTime02 using the same
                        // breakpoints the Harp case applies to bluzyTime01. When it is false, the
                        // mouth and arm stay fixed and only the overlays follow bluzyTime01.
                        if (drankFlg01 == true)
                        {
                            // Mouth breakpoints are 210, 2000 and 2800. For example, 100 gives
                            // bluzyKukukuMouth, 1500 gives the faded bluzyUiMouth, 2500 gives
                            // bluzyUiString, and 3000 returns to the faded mouth. The three
                            // branches cover every value.
                            if (bluzyTime02 <= 210)
                            {
                                spriteBatch.Draw(bluzyKukukuMouth, new Vector2(640, 104), Color.White);
                            }
                            else if ((210 < bluzyTime02 && bluzyTime02 <= 2000) || (2800 < bluzyTime02))
                            {
                                spriteBatch.Draw(bluzyUiMouth, new Vector2(640, 104), fadeInOutColor);
                            }
                            else if (2000 < bluzyTime02 && bluzyTime02 <= 2800)
                            {
                                spriteBatch.Draw(bluzyUiString, new Vector2(512, 104), Color.White);
                            }

                            // Arm breakpoints are 100, 210, 1000 and 1110. For example, 50 gives
                            // bluzyArm01, 150 gives bluzyArm02, 500 gives bluzyArm03, 1050 gives
                            // bluzyArm02 and 1200 gives bluzyArm01. The branches cover every
                            // value, so exactly one arm frame is drawn.
                            if ((bluzyTime02 <= 100) || (1110 < bluzyTime02))
                            {
                                spriteBatch.Draw(bluzyArm01, new Vector2(384, 360), fadeInOutColor);
                            }
                            else if ((100 < bluzyTime02 && bluzyTime02 <= 210) || (1000 < bluzyTime02 && bluzyTime02 <= 1110))
                            {
                                spriteBatch.Draw(bluzyArm02, new Vector2(512, 104), Color.White);
                            }
                            else if (210 < bluzyTime02 && bluzyTime02 <= 1000)
                            {
                                spriteBatch.Draw(bluzyArm03, new Vector2(512, 104), Color.White);
                            }
                        }
                        else
                        {
                            // Without drankFlg01, the mouth and arm are always these faded frames.
                            // They are drawn before the overlays so that the shoulder and kukuku
                            // sprites sit on top of them.
                            spriteBatch.Draw(bluzyKukukuMouth, new Vector2(640, 104), fadeInOutColor);
                            spriteBatch.Draw(bluzyArm01, new Vector2(384, 360), fadeInOutColor);

                            // The lower bound 0 < excludes zero, so nothing extra is drawn while
                            // the timer rests. The shoulder shows on 1 to 200, 401 to 600 and 801
                            // to 1000. For example, 300 draws no shoulder but does draw the kukuku
                            // overlay.
                            if ((0 < bluzyTime01 && bluzyTime01 <= 200) || (400 < bluzyTime01 && bluzyTime01 <= 600) || (800 < bluzyTime01 && bluzyTime01 <= 1000))
                            {
                                spriteBatch.Draw(bluzyKukukuShoulder, new Vector2(384, 104), fadeInOutColor);
                            }

                            // The overlay covers 1 to 1000 as a whole span, so it outlasts the
                            // gaps in the shoulder pattern and disappears after 1000.
                            if (0 < bluzyTime01 && bluzyTime01 <= 1000)
                            {
                                spriteBatch.Draw(kukuku, new Vector2(384, 104), fadeInOutColor);
                            }
                        }
                        
                        // The text needs bluzyLevelFlg07 or bluzyLevelFlg08 to be set. It does not
                        // depend on any timer or on drankFlg01.
                        if (bluzyLevelFlg07 == true || bluzyLevelFlg08 == true)
                        {
                            // The branches are tested in order. Levels 23, 27, 39 and any level
                            // above 40 match none of them and draw no text. Zero and negative
                            // levels fall into this first branch.
                            if (totalLevel <= 14)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "ほんの", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "思い出し笑いさ...", new Vector2(125, 205), fadeStringColor);
                            }
                            else if (15 <= totalLevel && totalLevel <= 22)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "いつまでも", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "笑って", new Vector2(125, 205), fadeStringColor);
                                spriteBatch.DrawString(font, "いられたらなぁ...", new Vector2(125, 255), fadeStringColor);
                            }
                            else if (totalLevel == 24 || totalLevel == 25 || totalLevel == 26)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "二日酔いだぜ...", new Vector2(125, 155), fadeStringColor);
                            }
                            else if (totalLevel == 28 || totalLevel == 29)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "エビルスの", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "クソアメは", new Vector2(125, 205), fadeStringColor);
                                spriteBatch.DrawString(font, "食べたかい?", new Vector2(125, 255), fadeStringColor);
                            }
                            else if (totalLevel == 30 || totalLevel == 31 || totalLevel == 32 || totalLevel == 33)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "こんな時だからこそ", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "笑おうや...!", new Vector2(125, 205), fadeStringColor);
                            }
                            else if (totalLevel == 34 || totalLevel == 35 || totalLevel == 36 || totalLevel == 37 || totalLevel == 38)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "風向きが変わった...", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "何か良いこと", new Vector2(125, 255), fadeStringColor);
                                spriteBatch.DrawString(font, "ねえかなぁ...", new Vector2(125, 305), fadeStringColor);
                            }
                            else if (totalLevel == 40)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "平和って...", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "イイなぁ...", new Vector2(125, 255), fadeStringColor);
                            }
                        }
                    }
                    break;
                // In Harp, the sprite frames and the text both follow bluzyTime01, and both are
                // hidden when bluzyLevelFlg01 is set.
                case Harp:
                    if (bluzyLevelFlg01 == false)
                    {
                        spriteBatch.Draw(bluzyBasic, new Vector2(384, 104), fadeInOutColor);

                        // This uses the same breakpoints as the drankFlg01 timeline in Kukuku. For
                        // example, 1500 gives the faded bluzyUiMouth and 2500 gives bluzyUiString.
                        // Past 2800 the faded mouth holds indefinitely.
                        if (bluzyTime01 <= 210)
                        {
                            spriteBatch.Draw(bluzyKukukuMouth, new Vector2(640, 104), Color.White);
                        }
                        else if ((210 < bluzyTime01 && bluzyTime01 <= 2000) || (2800 < bluzyTime01))
                        {
                            spriteBatch.Draw(bluzyUiMouth, new Vector2(640, 104), fadeInOutColor);
                        }
                        else if (2000 < bluzyTime01 && bluzyTime01 <= 2800)
                        {
                            spriteBatch.Draw(bluzyUiString, new Vector2(512, 104), Color.White);
                        }

                        // For example, 50 and 1200 give bluzyArm01, 150 and 1050 give bluzyArm02,
                        // and 500 gives bluzyArm03. The tests cover every value.
                        if (bluzyTime01 <= 100 || (bluzyTime01 > 1110))
                        {
                            spriteBatch.Draw(bluzyArm01, new Vector2(384, 360), fadeInOutColor);
                        }
                        else if ((100 < bluzyTime01 && bluzyTime01 <= 210) || (1000 < bluzyTime01 && bluzyTime01 <= 1110))
                        {
                            spriteBatch.Draw(bluzyArm02, new Vector2(512, 104), Color.White);
                        }
                        else if (210 < bluzyTime01 && bluzyTime01 <= 1000)
                        {
                            spriteBatch.Draw(bluzyArm03, new Vector2(512, 104), Color.White);
                        }

                        // Level 23 has its own pair of texts, and every other level shares the
                        // pair in the else branch.
                        if (totalLevel == 23)
                        {
                            // Both text tests are equalities. Text appears only on frames where
                            // the timer is exactly 0 or exactly 2900, and any value in between or
                            // beyond draws none. The closing lines therefore show only if the
                            // timer stops on 2900 or is drawn while at that value.
                            if (bluzyTime01 == 0)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "森の番長が", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "逝っちまったかい...", new Vector2(125, 205), fadeStringColor);
                            }
                            else if (bluzyTime01 == 2900)
                            {
                                spriteBatch.DrawString(font, "あばよ...", new Vector2(125, 105), fadeStringColor);
                                spriteBatch.DrawString(font, "今夜は深酒に", new Vector2(125, 205), fadeStringColor);
                                spriteBatch.DrawString(font, "なりそうだな...", new Vector2(125, 255), fadeStringColor);
                            }
                        }
                        else
                        {
                            // This branch keeps the same timing rule: the opening lines appear at
                            // exactly 0 and the closing lines at exactly 2900.
                            if (bluzyTime01 == 0)
                            {
                                spriteBatch.DrawString(font, "「ブル一ジ一」", new Vector2(125, 70), fadeStringColor);
                                spriteBatch.DrawString(font, "昔なぁ...", new Vector2(125, 105), fadeStringColor);
                                spriteBatch.DrawString(font, "ブル一スハ一プを", new Vector2(125, 155), fadeStringColor);
                                spriteBatch.DrawString(font, "握りしめ", new Vector2(125, 205), fadeStringColor);
                                spriteBatch.DrawString(font, "海を渡り", new Vector2(125, 255), fadeStringColor);
                                spriteBatch.DrawString(font, "ブル一スの本場の", new Vector2(125, 305), fadeStringColor);
                                spriteBatch.DrawString(font, "大ホ一ルを", new Vector2(125, 355), fadeStringColor);
                                spriteBatch.DrawString(font, "連日満員に", new Vector2(125, 405), fadeStringColor);
                                spriteBatch.DrawString(font, "させたのは...", new Vector2(125, 455), fadeStringColor);
                                spriteBatch.DrawString(font, "この俺様...", new Vector2(125, 555), fadeStringColor);
                                // This is the only right-column line in this block, placed on the
                                // same y 555 row as the line before it.
                                spriteBatch.DrawString(font, "じゃない...", new Vector2(920, 555), fadeStringColor);
                            }
                            else if (bluzyTime01 == 2900)
                            {
                                spriteBatch.DrawString(font, "この話は...", new Vector2(125, 105), fadeStringColor);
                                spriteBatch.DrawString(font, "笑えねぇ一なぁ...", new Vector2(125, 205), fadeStringColor);
                            }
                        }
                    }
                    break;
            }

            // This runs while flashFlg is false. The batch is still open at this point, so any
            // spriteBatch draws FlashString makes are layered over the character and the text.
            if (flashFlg == false)
            {
                FlashString(gameTime);
            }

            // This runs after FlashString, so any spriteBatch draws from ArrowStringDraw sit on
            // the topmost layer.
            if (bluzyArrowFlg01 == false)
            {
                ArrowStringDraw();
            }

            // End flushes all the deferred draws in call order. Begin and End must stay paired on
            // every path through this method, because calling Begin again while a batch is still
            // open throws.
            spriteBatch.End();
        }
    }
}
