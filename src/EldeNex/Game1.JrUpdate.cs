/*
 * Runs one frame of a scripted, button-driven sequence: it plays or fades out the "SingBluse" cue,
 * then advances the sequence chosen by jrState (FirstJr, GlassSun2000 or SunGlasses) if totalLevel
 * matches. It clears that sequence's flags whenever gameState is SeasideMap. Progress lives in
 * Game1 fields: numbered jrLevelFlg phase flags, fade flags whose timers are compared with 0xff or
 * 0, and the counters jrTime01 and jrKickTime. Setting jrCueFlg ends a sequence: the audio block
 * fades the volume, switches to SeasideMap, and the cleanup at the end runs in that same call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex
{
    public partial class Game1 : Game
    {
        // ジュニアに関する処理
        private void JrUpdate(GameTime gameTime)
        {
            // ジュニアが喋る際のキューを再生
            if (!jrCueFlg)
            {
                // The cue is fetched and started only while cue01 is null, so repeated frames with
                // jrCueFlg false keep one cue playing instead of starting a new one each frame.
                // cue01 becomes null again only after the fade-out below reaches zero, which lets
                // the next visit play it afresh.
                if (cue01 == null)
                {
                    cue01 = soundBank.GetCue("SingBluse");
                    cue01.Play();
                }
            }
            else if (jrCueFlg)
            {
                // ジュニアがしゃべる際に、ボリュームを下げていく
                VolumeFadeOut(gameTime);
                // ボリュームが下がり切ったら
                if (volumeCue == 0.0f)
                {
                    // キューを再生している最中は、ステートを変えられないようにする
                    if (cue01 != null)
                    {
                        // 歌が再生しているかを判定
                        if (cue01.IsPlaying)
                        {
                            // ボイスデータを止める
                            cue01.Stop(AudioStopOptions.AsAuthored);
                        }
                    }
                    // ボリュームを元に戻す
                    volumeCue = 2.0f;
                    // ボイスのボリュームを調節
                    audioCategory.SetVolume(volumeCue);
                    // ステートを変えたときにキューを止める
                    cue01 = null;

                    // ジュニアの矢印を元々の位置に戻す
                    arrowPosX = 896; ;
                    // This whole step runs only in the frame where volumeCue equals exactly 0.0f.
                    // It restores volumeCue to 2.0f and pushes that to audioCategory, drops cue01
                    // so the next visit replays it, and parks the arrow at (896, 616). gameState
                    // is changed before the switch and the SeasideMap block at the end of this
                    // method, so that block's flag cleanup runs later in this same call.
                    arrowPosY = 616;
                    // 海岸に戻す
                    gameState = State.SeasideMap;
                }
            }
            // Only the sequence matching jrState runs, and each case also needs particular
            // totalLevel values and jrLevelFlg01 false. This method reads jrLevelFlg01 and
            // jrLevelFlg02 but never sets them. A common rule holds throughout: after a fade flag
            // is cleared, the code waits for its timer to read 0xff (255); after it is set, it
            // waits for 0. flashFlg is set while input is blocked and cleared when a press is
            // accepted.
            switch (jrState)
            {
                // 0回目の時
                case FirstJr:
                    {
                        // タイトルから出現するとき
                        if (totalLevel == 1 || totalLevel == 23 || totalLevel == 39)
                        {
                            // ジュニアのレベルフラグ1を参照
                            if (!jrLevelFlg01)
                            {
                                // 1回だけ通るようにフラグ管理
                                if (!jrLevelFlg02 && !jrLevelFlg03)
                                {
                                    // While the gate holds, this block rewrites jrCueFlg,
                                    // fadeInOutFlg and jrArrowFlg01 to false on every frame, which
                                    // keeps the cue playing and the screen faded in. Any later
                                    // block that needs these values true has to run after this one
                                    // in the same frame, which is why the exit and finale blocks
                                    // sit below it.
                                    jrCueFlg = false;
                                    // 文字描画を消す
                                    fadeInOutFlg = false;
                                    // ジュニアの矢印を消す
                                    jrArrowFlg01 = false;
                                    // フェードイン・アウトの描画が終わったら
                                    if (fadeInOutTime == 0xff)
                                    {
                                        // ジュニアを通る際に、矢印の処理
                                        Arrow(gameTime);
                                        // ジュニアを通らずにコーヒーを飲む
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            // Raising jrLevelFlg03 closes the gate above from the
                                            // next frame on. A is tested before B here, so holding
                                            // both chooses this path; the other two cases test B
                                            // first.
                                            jrLevelFlg03 = true;
                                        }
                                        // ジュニアを通らずに散策に戻る
                                        else if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            jrExitFlg = true;
                                        }
                                    }
                                }
                                // The exit path is skipped once jrLevelFlg03 is set, so an A press
                                // wins even if jrExitFlg was raised earlier.
                                if (jrExitFlg && !jrLevelFlg03)
                                {
                                    // These true values override the false values written by the
                                    // gate block earlier in the same frame. With jrCueFlg true,
                                    // the audio block fades the volume on every later call until
                                    // it reaches zero and returns to SeasideMap, where jrExitFlg
                                    // is cleared.
                                    fadeInOutFlg = true;
                                    jrCueFlg = true;
                                    // フェードアウトが終わり次第
                                    if (fadeInOutTime == 0)
                                    {
                                        // The arrow flag is raised only after the fade-out timer
                                        // has reached 0, not at the moment B is pressed.
                                        jrArrowFlg01 = true;
                                    }
                                }
                                else if (jrLevelFlg03 && !jrLevelFlg04)
                                {
                                    // This step runs from the A press until jrLevelFlg04 is set.
                                    // Clearing fadeStringFlg fades the text in; input is accepted
                                    // only once fadeStringTime reads 0xff.
                                    jrArrowFlg01 = true;
                                    fadeStringFlg = false;
                                    // 文字が描画し終わったら
                                    if (fadeStringTime == 0xff)
                                    {
                                        flashFlg = false;
                                        // Aボタンを押せばボタン表示
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            // jrKickFlg stays true until the SeasideMap cleanup
                                            // clears it. The block below therefore runs on every
                                            // frame from here on, even after jrLevelFlg04 is set.
                                            jrKickFlg = true;
                                        }
                                    }
                                }
                                // ジュニアのボタンを押した後の
                                if (jrKickFlg)
                                {
                                    // ボタン表示後は1秒間動作が止まる
                                    // 操作フラッシュを開始
                                    flashFlg = true;
                                    // The wait ends only when jrKickTime equals exactly 1000. This
                                    // method never advances jrKickTime; it only resets it to 0 in
                                    // the SeasideMap cleanup.
                                    if (jrKickTime == 1000)
                                    {
                                        flashFlg = false;
                                        // The button is read as a held state, not as a new press.
                                        // An A still held from the previous step passes this check
                                        // in the first frame jrKickTime reads 1000.
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            // ジュニアの無視するしないによって変える
                                            jrLevelFlg04 = true;
                                        }
                                    }
                                }
                                // This finale stays active every frame until the SeasideMap
                                // cleanup clears jrLevelFlg04. Its assignments are repeated each
                                // frame, and the jrCueFlg it sets starts the volume fade that
                                // leads there.
                                if (jrLevelFlg04)
                                {
                                    fadeInOutFlg = true;
                                    fadeStringFlg = true;
                                    jrCueFlg = true;
                                    // 操作のフラッシュを止める
                                    flashFlg = true;
                                    // 画面を閉じる
                                    closeSrfuFlg = true;
                                    // ジュニアの登場が挨拶になる
                                    hellowJrFlg = true;
                                    if (totalLevel == 23)
                                    {
                                        // The inner check makes this a one-way set at totalLevel
                                        // 23. The SeasideMap cleanup does not clear dieUhhoJrFlg.
                                        if (!dieUhhoJrFlg)
                                        {
                                            // ウッホのレベルを変える(1ウッホが死んだ状態にする)
                                            dieUhhoJrFlg = true;
                                        }
                                    }
                                    // エンディング時のジュニア
                                    if (totalLevel == 39)
                                    {
                                        // At totalLevel 39, winJrFlg is set. The cleanup below
                                        // does not clear it either.
                                        winJrFlg = true;
                                    }
                                }
                            }
                        }
                        break;
                    }
                // 1回目の時
                case GlassSun2000:
                    {
                        // This sequence matches only at totalLevel 10. Finishing it through
                        // jrLevelFlg09 makes the cleanup raise totalLevel to 11, after which this
                        // case no longer matches.
                        if (totalLevel == 10)
                        {
                            if (!jrLevelFlg01)
                            {
                                // 1回だけ通るようにフラグ管理
                                if (!jrLevelFlg02 && !jrLevelFlg05)
                                {
                                    // This gate works like the one in FirstJr, with jrLevelFlg05
                                    // as the phase flag that closes it. B is checked before A
                                    // here, so holding both exits.
                                    jrCueFlg = false;
                                    // 文字描画を消す
                                    fadeInOutFlg = false;
                                    // ジュニアの矢印を消す
                                    jrArrowFlg01 = false;
                                    // フェードイン・アウトの描画が終わったら
                                    if (fadeInOutTime == 0xff)
                                    {
                                        // ジュニアを通る際に、矢印の処理
                                        Arrow(gameTime);
                                        // ジュニアを通らずに散策に戻る
                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            jrExitFlg = true;
                                        }
                                        // ジュニアを通らずにコーヒーを飲む
                                        else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jrLevelFlg05 = true;
                                        }
                                    }
                                }
                                // ジュニアを抜ける
                                if (jrExitFlg)
                                {
                                    // This exit check has no phase-flag guard, unlike the other
                                    // two cases, and it takes precedence over the jrLevelFlg05
                                    // step chained to it by else.
                                    fadeInOutFlg = true;
                                    jrCueFlg = true;
                                    // フェードアウトが終わり次第
                                    if (fadeInOutTime == 0)
                                    {
                                        jrArrowFlg01 = true;
                                    }
                                }
                                else if (jrLevelFlg05 && !jrLevelFlg06)
                                {
                                    // This step fades the text in and waits for 0xff before an A
                                    // press raises jrLevelFlg06.
                                    fadeStringFlg = false;
                                    jrArrowFlg01 = true;
                                    // 文字が描画し終わったら
                                    if (fadeStringTime == 0xff)
                                    {
                                        flashFlg = false;
                                        // Aボタンを押せばボタン表示
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jrLevelFlg06 = true;
                                        }
                                    }
                                }
                                // ジュニアのボタン表示のフェード描画後は
                                if (jrLevelFlg06 && !jrLevelFlg07)
                                {
                                    // jrTime01 adds the Milliseconds component of each frame's
                                    // elapsed time and is clamped at 400. For example, at about 16
                                    // ms per frame it takes 25 frames to reach 400; after that the
                                    // value stays at 400, so the branch passes at once on later
                                    // frames. It is reset to 0 only by the SeasideMap cleanup.
                                    flashFlg = true;
                                    // 0.4秒間動作が止まる
                                    jrTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (jrTime01 >= 400)
                                    {
                                        jrTime01 = 400;
                                        // Clearing fadeHelpFlg starts the help text fading in, and
                                        // input waits until fadeHelpTime reads 0xff.
                                        fadeHelpFlg = false;
                                        if (fadeHelpTime == 0xff)
                                        {
                                            flashFlg = false;
                                            // 操作方法が表示される
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jrLevelFlg07 = true;
                                            }
                                        }
                                    }
                                }
                                // ジュニアの操作方法が出現
                                if (jrLevelFlg07 && !jrLevelFlg08)
                                {
                                    // 操作方法が消えて
                                    fadeStringFlg = true;
                                    // Both the text and the help fade out. Only when
                                    // fadeStringTime reaches 0 does fadePleaseFlg get cleared, so
                                    // the next text appears after the previous one is gone.
                                    fadeHelpFlg = true;
                                    flashFlg = true;
                                    // 操作方法が消え切ったら
                                    if (fadeStringTime == 0)
                                    {
                                        fadePleaseFlg = false;
                                        // The value 255 is the same as the 0xff used for the other
                                        // timers.
                                        if (fadePleaseTime == 255)
                                        {
                                            flashFlg = false;
                                            // 文字描画フェードが表示され
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jrLevelFlg08 = true;
                                            }
                                        }
                                    }
                                }
                                // ジュニアの"お願い表示後"
                                if (jrLevelFlg08 && !jrLevelFlg09)
                                {
                                    // The kick wait uses jrKickTime, the same counter as FirstJr,
                                    // and ends only at exactly 1000.
                                    jrKickFlg = true;
                                    flashFlg = true;
                                    // 1秒間動作が止まる
                                    if (jrKickTime == 1000)
                                    {
                                        flashFlg = false;
                                        // ジュニアを無視して終了
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jrLevelFlg09 = true;
                                        }
                                    }
                                }
                                // ジュニアのアクション終了後
                                if (jrLevelFlg09)
                                {
                                    // 文字描画をフェードアウトさせて
                                    fadeInOutFlg = true;
                                    // This finale fades out the screen and the please text and
                                    // sets jrCueFlg. The cleanup then resets jrLevelFlg05 through
                                    // jrLevelFlg09, jrTime01 and jrKickTime, and advances
                                    // totalLevel.
                                    fadePleaseFlg = true;
                                    // ジュニアのセリフを止める
                                    jrCueFlg = true;
                                    // C音とジュニアのフラッシュを止める
                                    flashFlg = true;
                                    // 砂浜を閉じる
                                    closeSrfuFlg = true;
                                }
                            }
                        }
                        break;
                    }
                case SunGlasses:
                    {
                        // This sequence matches only at totalLevel 37. It has several routes, and
                        // only one of them makes the cleanup advance totalLevel to 38.
                        if (totalLevel == 37)
                        {
                            if (!jrLevelFlg01)
                            {
                                // 1回だけ通るようにフラグ管理
                                if (!jrLevelFlg02 && !jrLevelFlg10)
                                {
                                    // This gate works like the others, with jrLevelFlg10 as the
                                    // phase flag that closes it.
                                    jrCueFlg = false;
                                    // 文字描画を消す
                                    fadeInOutFlg = false;
                                    // ジュニアの矢印を消す
                                    jrArrowFlg01 = false;
                                    // フェードイン・アウトの描画が終わったら
                                    if (fadeInOutTime == 0xff)
                                    {
                                        // ジュニアを通る際に、矢印の処理
                                        Arrow(gameTime);
                                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                                        {
                                            jrExitFlg = true;
                                        }
                                        // ジュニアを通らずにコーヒーを飲む
                                        else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jrLevelFlg10 = true;
                                        }
                                    }
                                }
                                // ジュニアを抜ける
                                if (jrExitFlg && !jrLevelFlg10)
                                {
                                    // Guarded by !jrLevelFlg10, so an A press taken in the same
                                    // frame as an earlier B still wins.
                                    jrCueFlg = true;
                                    fadeInOutFlg = true;
                                    // フェードアウトが終わり次第
                                    if (fadeInOutTime == 0)
                                    {
                                        jrArrowFlg01 = true;
                                    }
                                }
                                // ジュニアのように注文する際に
                                if (jrLevelFlg10 && !jrLevelFlg11)
                                {
                                    // The arrow is pinned at (896, 616) on every frame of this
                                    // step. The choice step below therefore starts moving it from
                                    // that point.
                                    fadeStringFlg = false;
                                    jrArrowFlg01 = true;
                                    arrowPosX = 896; ;
                                    arrowPosY = 616;
                                    // 文字が描画し終わったら操作フラグが閉じる
                                    if (fadeStringTime == 0xff)
                                    {
                                        flashFlg = false;
                                        // Aボタンを押せばボタン表示
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jrLevelFlg11 = true;
                                        }
                                    }
                                }
                                // ジュニアのおごり方のセリフが終了後
                                else if (jrLevelFlg11 && !jrLevelFlg12 && !jrLevelFlg13 && !jrLevelFlg14 && !jrLevelFlg15)
                                {
                                    // The else-if chain below handles one step per frame, and its
                                    // order decides which step wins. This step requires none of
                                    // jrLevelFlg12 to jrLevelFlg15, so it ends as soon as a choice
                                    // flag is raised. It fades the text out and then waits 300 ms.
                                    fadeStringFlg = true;
                                    flashFlg = true;
                                    // 文字が出現しきった後矢印が出現し、ジュニアと被ってる間に押す
                                    if (fadeStringTime == 0)
                                    {
                                        // 0.3秒間動作が止まる
                                        jrTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                        if (jrTime01 >= 300)
                                        {
                                            // jrTime01 is clamped at 300 and is not reset before
                                            // the jrLevelFlg14 step. That step's 400 ms threshold
                                            // is therefore reached after roughly 100 ms more, not
                                            // 400.
                                            jrTime01 = 300;
                                            jrArrowFlg01 = false;
                                            // Clearing jrArrowFlg01 and calling Arrow on every
                                            // frame lets the arrow move while the player picks a
                                            // target with it.
                                            Arrow(gameTime);
                                            // ジュニアのメモに行く
                                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                                            {
                                                // B is tested before the arrow position, so it
                                                // chooses this route wherever the arrow is.
                                                // jrChangeStringFlg is set only here, and the
                                                // SunGlasses cleanup clears it.
                                                jrLevelFlg12 = true;
                                                jrChangeStringFlg = true;
                                            }
                                            // ジュニアのジュースに行く(押す場合)
                                            else if (480 < arrowPosX && arrowPosX < 550 && 280 - 10 < arrowPosY && arrowPosY < 300)
                                            {
                                                // This region uses open bounds 480 < x < 550 and 270
                                                // < y < 300. For example, (500, 280) selects it,
                                                // while (550, 280) falls through to the next test.
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jrLevelFlg14 = true;
                                                }
                                            }
                                            // ジュニアのジュースに行く
                                            else if (640 < arrowPosX && arrowPosX <= 896 && 104 <= arrowPosY && arrowPosY < 540)
                                            {
                                                // This region accepts 640 < x ≤ 896 and 104 ≤ y <
                                                // 540. For example, (896, 500) selects it.
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jrLevelFlg13 = true;
                                                }
                                            }
                                            else
                                            {
                                                // ジュニアに行って万引きの音が出る
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    // Any other arrow position with A leads to
                                                    // jrLevelFlg12. The pinned start position (896, 616)
                                                    // lands here, because 616 is not below 540.
                                                    jrLevelFlg12 = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                // ジュニアのおごり方のセリフが終了後
                                else if (jrLevelFlg12 && !jrLevelFlg15)
                                {
                                    // The jrLevelFlg12 route fades text in and then waits on the
                                    // shared kick counter. Because it comes first in the chain, it
                                    // is chosen over the jrLevelFlg13 and jrLevelFlg14 steps if
                                    // more than one flag were set.
                                    fadeStringFlg = false;
                                    jrArrowFlg01 = true;
                                    if (fadeStringTime == 0xff)
                                    {
                                        // 1秒間動作が止まる
                                        jrKickFlg = true;
                                        // jrKickFlg is raised only after the text has fully
                                        // appeared, so the kick wait starts from that point.
                                        if (jrKickTime == 1000)
                                        {
                                            // 万引きを発見される
                                            flashFlg = false;
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jrLevelFlg15 = true;
                                            }
                                        }
                                    }
                                }
                                // ジュニアのジュースの注文方法のセリフが終了後(Aボタンを押した場合)
                                else if (jrLevelFlg13 && !jrLevelFlg15)
                                {
                                    // This route has two stages in one branch. An A press at 0xff
                                    // raises jrLevelFlg16, and the jrLevelFlg16 block below is
                                    // checked in the same frame.
                                    fadeStringFlg = false;
                                    jrArrowFlg01 = true;
                                    if (fadeStringTime == 0xff)
                                    {
                                        flashFlg = false;
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            jrLevelFlg16 = true;
                                        }
                                    }
                                    // In each frame of the kick wait, the lines above clear
                                    // flashFlg and this block sets it again. The order leaves it
                                    // true until jrKickTime reaches 1000.
                                    if (jrLevelFlg16)
                                    {
                                        jrKickFlg = true;
                                        flashFlg = true;
                                        // 1秒間動作が止まる
                                        if (jrKickTime == 1000)
                                        {
                                            flashFlg = false;
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jrLevelFlg15 = true;
                                            }
                                        }
                                    }
                                }
                                // ジュニアのジュースの注文方法のセリフが終了後(Aボタンを押した場合)
                                else if (jrLevelFlg14 && !jrLevelFlg15 && !jrLevelFlg17)
                                {
                                    // jrTime01 continues from the 300 left by the choice step, as
                                    // traced there.
                                    jrArrowFlg01 = true;
                                    // 0.4秒間動作が止まる
                                    jrTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (jrTime01 >= 400)
                                    {
                                        jrTime01 = 400;
                                        // The help text fades in, and an A press is accepted once
                                        // fadeHelpTime reads 0xff.
                                        fadeHelpFlg = false;
                                        if (fadeHelpTime == 0xff)
                                        {
                                            flashFlg = false;
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jrLevelFlg17 = true;
                                            }
                                        }
                                    }
                                }
                                // ジュニアのジュースの注文方法のセリフが終了後(Aボタンを押した場合)
                                else if (jrLevelFlg17 && !jrLevelFlg15)
                                {
                                    // jrTime01 arrives here at 400. It reaches 1200 after about
                                    // 800 ms more, and input is allowed only inside the 1200 to
                                    // 2500 window.
                                    flashFlg = true;
                                    // 1.2秒後間動作が止まる
                                    jrTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                    if (jrTime01 >= 2500)
                                    {
                                        // When jrTime01 passes 2500 it is set back to 1200. For
                                        // example, 2490 plus 16 gives 2506, which becomes 1200.
                                        // The counter therefore cycles inside the window, and
                                        // input stays open instead of closing for good.
                                        jrTime01 = 1200;
                                    }
                                    if (1200 <= jrTime01 && jrTime01 <= 2500)
                                    {
                                        flashFlg = false;
                                        // 2.5秒間動作が止まる
                                        if (!jrLevelFlg18 && !jrLevelFlg19)
                                        {
                                            // The first A press inside the window raises
                                            // jrLevelFlg18. The inner guards make each of the
                                            // three sub-steps below run in order.
                                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                                            {
                                                jrLevelFlg18 = true;
                                            }
                                        }
                                        if (jrLevelFlg18 && !jrLevelFlg19)
                                        {
                                            // The please text fades in, and A is accepted once
                                            // fadePleaseTime reads 255.
                                            fadePleaseFlg = false;
                                            flashFlg = true;
                                            if (fadePleaseTime == 255)
                                            {
                                                flashFlg = false;
                                                // 文字描画フェードが表示され
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jrLevelFlg19 = true;
                                                }
                                            }
                                        }
                                        // jrLevelFlg19 starts the final kick wait. Setting
                                        // jrLevelFlg15 after it ends both this branch and the
                                        // whole chain.
                                        if (jrLevelFlg19)
                                        {
                                            jrKickFlg = true;
                                            flashFlg = true;
                                            // 1秒間動作が止まる
                                            if (jrKickTime == 1000)
                                            {
                                                flashFlg = false;
                                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                                {
                                                    jrLevelFlg15 = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                // ジュニアのジュースの注文方法のセリフが終了後(Aボタンを押した場合)
                                else if (jrLevelFlg15)
                                {
                                    // ジュースを購入後
                                    jrCueFlg = true;
                                    // This finale is shared by all routes. It sets jrCueFlg for
                                    // the volume fade and sets every text fade flag that is still
                                    // false. Each conditional set has the same effect as setting
                                    // the flag directly.
                                    fadeInOutFlg = true;
                                    flashFlg = true;
                                    //  ジュースが文字と被ったときに文字を消すによって文字フェードのフラグを立てる
                                    if (!fadeStringFlg)
                                    {
                                        fadeStringFlg = true;
                                    }
                                    // メモの文字フェードのフラグを立てる
                                    if (!fadeHelpFlg)
                                    {
                                        fadeHelpFlg = true;
                                    }
                                    if (!fadePleaseFlg)
                                    {
                                        fadePleaseFlg = true;
                                    }
                                }
                            }
                            break;
                        }
                        break;
                    }
            }
            // 海岸マップの時
            if (gameState == State.SeasideMap)
            {
                // ジュニアの矢印を初期化しておく
                angle = 270;	// 上
                // This block runs on every call while gameState is SeasideMap, not only in the
                // frame of the switch. Because of that, the arrow angles and changeJrFlg are reset
                // again each time.
                angleOld = 270;	// 上だった場合
                changeJrFlg = false;
                // ジュニアに会う時のみ
                // ジュニアに会って無視した場合
                if (jrState == FirstJr)
                {
                    // Clearing jrExitFlg lets the next visit start from the gate block. The
                    // assignment to jrState above keeps the same value it already had.
                    if (jrExitFlg)
                    {
                        jrState = FirstJr;
                        jrExitFlg = false;
                    }
                    // ジュニアを無視して飲む場合
                    else if (jrLevelFlg04)
                    {
                        // Only the kick state and jrLevelFlg03 and jrLevelFlg04 are reset.
                        // totalLevel and the flags set in the FirstJr finale keep their values.
                        jrKickTime = 0;
                        jrKickFlg = false;
                        jrLevelFlg03 = false;
                        jrLevelFlg04 = false;
                    }
                }
                // 赤リュックの情報共有、夜デート
                if (jrState == GlassSun2000)
                {
                    if (jrExitFlg)
                    {
                        jrState = GlassSun2000;
                        jrExitFlg = false;
                    }
                    // ジュニアを無視して飲む場合
                    else if (jrLevelFlg09)
                    {
                        // Clearing jrLevelFlg05 through jrLevelFlg09 and both counters reopens the
                        // GlassSun2000 gate, which is also why the same sequence could play again.
                        jrKickTime = 0;
                        jrTime01 = 0;
                        jrKickFlg = false;
                        jrLevelFlg05 = false;
                        jrLevelFlg06 = false;
                        jrLevelFlg07 = false;
                        jrLevelFlg08 = false;
                        jrLevelFlg09 = false;
                        // The guard makes this advance happen once: 10 becomes 11, so this case's
                        // totalLevel check fails on later visits. The related state fields are set
                        // together here.
                        if (totalLevel == 10)
                        {
                            totalLevel = 11;
                            // それぞれの名前の状態を歯車昆虫状態にする
                            sainanState = BandageSainan;
                            evilsState = RunAndSave;
                            bmState = Haa;
                            bluzyState = Kukuku;
                            jBState = CandyMode01;
                            uhhoState = FirstUhho;
                            nyoroState = FirstNyoro;
                        }
                    }
                }
                // オゴられ後万引き
                if (jrState == SunGlasses)
                {
                    if (jrExitFlg)
                    {
                        jrState = SunGlasses;
                        jrExitFlg = false;
                        // This return ends JrUpdate at once, so the jrLevelFlg15 cleanup is not
                        // checked in the same call.
                        return;
                    }
                    // ジュニアに注文後万引き

                    if (jrLevelFlg15)
                    {
                        // Every route's flags are cleared here, and each conditional clear has the
                        // same effect as a direct one. jrLevelFlg19 is left until the end so it
                        // can decide the level advance.
                        jrState = SunGlasses;
                        jrKickFlg = false;
                        jrKickTime = 0;
                        jrTime01 = 0;
                        jrLevelFlg10 = false;
                        jrLevelFlg11 = false;
                        // ジュースの購入処理
                        jrLevelFlg15 = false;
                        if (jrLevelFlg12)
                        {
                            jrLevelFlg12 = false;
                        }
                        if (jrLevelFlg13)
                        {
                            jrLevelFlg13 = false;
                        }
                        if (jrLevelFlg14)
                        {
                            jrLevelFlg14 = false;
                        }
                        if (jrLevelFlg16)
                        {
                            jrLevelFlg16 = false;
                        }
                        if (jrLevelFlg17)
                        {
                            jrLevelFlg17 = false;
                        }
                        if (jrLevelFlg18)
                        {
                            jrLevelFlg18 = false;
                        }
                        if (jrChangeStringFlg)
                        {
                            jrChangeStringFlg = false;
                        }
                        // closeSrfuFlg is set true again here, as in the finale, on every
                        // SunGlasses completion.
                        closeSrfuFlg = true;
                        // ジュースの購入完了処理をしたら
                        if (jrLevelFlg19)
                        {
                            // Only the route that reached jrLevelFlg19 advances 37 to 38: an A
                            // press on the first arrow region, followed by the timed window. The
                            // jrLevelFlg12 and jrLevelFlg13 routes finish without changing
                            // totalLevel.
                            if (totalLevel == 37)
                            {
                                totalLevel = 38;
                                // それぞれの名前の状態を歯車昆虫状態にする
                                sainanState = BandageSainan;
                                evilsState = RunAndSave;
                                bmState = Haa;
                                bluzyState = Kukuku;
                                jBState = CandyMode01;
                                // These two states differ from the GlassSun2000 advance, which
                                // sets FirstUhho and FirstNyoro.
                                uhhoState = Soul;
                                nyoroState = Battle01;
                            }
                            // jrLevelFlg19 is cleared only after it has been read, whether or not
                            // totalLevel was 37.
                            jrLevelFlg19 = false;
                        }
                    }
                }
            }
        }
    }
}
