/*
 * Runs one frame of the Sainan screen: it plays and fades the screen's music, reads the gamepad to
 * step through a chain of flags chosen by sainanState and totalLevel, and decides what comes next
 * once the screen closes. The music block runs first. While sainanCueFlg is false it starts the
 * SingBluse cue once. After a branch sets sainanCueFlg, it fades the volume on later calls and
 * switches gameState to SeasideMap when the volume reaches zero. The switch sets the fade, arrow,
 * flash and text flags shared across the class and calls Arrow while a choice is open. The closing
 * block runs on the frame gameState has become SeasideMap; it picks the next sainanState, clears
 * step flags and timers, and for some levels raises totalLevel and resets the character states.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace EldeNex
{
  public partial class Game1 : Microsoft.Xna.Framework.Game
  {
    // ゲームを更新する
    // Parameters:
    //   gameTime: プログラムの実行時間を表すスナップショットのインスタンス
    private void SainanUpdate(GameTime gameTime)
    {
        // もし、フェードアウトしている場合は実行されない
        if (!sainanCueFlg)
        {
            // もし、sainanCueを再生していなら、再生する
            if (this.cue01 == null)
            {
            // A null cue01 means the cue has not been started on this visit, so GetCue and Play
            // run once; cue01 is set back to null when the fade ends, which lets the next visit
            // start the cue again.
            this.cue01 = this.soundBank.GetCue("SingBluse");
            // Play is reached only on the frame cue01 is fetched; on later frames cue01 is no
            // longer null and this block is skipped, so only one instance is started.
            this.cue01.Play();
            }
        }
        // もし、フェードアウトしている場合は実行される
        else if (sainanCueFlg)
        {
        // ボリュームをフェードアウトさせる
        VolumeFadeOut(gameTime);

            // もし、volumeCueが0になっていれば、曲を止め、海岸エリアに戻る
            if (volumeCue == 0.0f)
            {
                // もしsainanCueで絶賛再生
                if (cue01 != null && cue01.IsPlaying)
                {
                    //  Xactの設定どおりに音を停止
                    this.cue01.Stop(AudioStopOptions.AsAuthored);
                }
                // After the stop, the category volume goes back to 2.0f so the next cue is not
                // heard at the faded level of zero.
                this.volumeCue = 2.0f;
                
                // オーディオのボリュームの設定
                this.audioCategory.SetVolume(this.volumeCue);
                
                // nullに戻す
                this.cue01 = null;
                
                // The arrow returns to (896, 616), the same start point the selection steps below
                // reset it to.
                this.arrowPosX = 896;
                // Both coordinates are reset together because the selection boxes below test x and
                // y jointly.
                this.arrowPosY = 616;
                
                // This assignment comes before the switch and before the SeasideMap test at the
                // end, so the transition block at the bottom runs in this same frame.
                this.gameState = State.SeasideMap;
            }
        }


        // Each case first tests totalLevel, so a sainanState whose level list does not contain the
        // current totalLevel changes no flag this frame.
        switch (this.sainanState)
        {
            // サイナン ステート0
            case Nanjyakorya:
            // Level 1 runs the longest chain: flags 02 to 09 are raised one at a time, and the
            // if/else-if layout lets only one step body run per frame, each step testing its own
            // flag and the next one.
            if (totalLevel == 1)
                {
                    // もし、ステージが終わっていなければ実行される
                    if (!sainanLevelFlg01)
                    {
                        // もし、ステージ01が終わっていなければ実行される
                        if (!(sainanLevelFlg02 || sainanLevelFlg03))
                        {
                            // アイテム図鑑 描画しないフラグ OFF
                            sainanCueFlg = false;
                            // The fade flags are held false while the opening choice is pending,
                            // and input is read only on a frame where fadeInOutTime is exactly
                            // 255.
                            fadeInOutFlg = false;
                            // 矢印非表示フラグ
                            sainanArrowFlg01 = false;
                            // もし、フェードイン, フェードアウト時間が255ならば実行される
                            if (fadeInOutTime == 255)
                            {
                                // 矢印 表示フラグ ON
                                Arrow(gameTime);
                                // もし、Bボタンを押したら実行される (条件分岐)
                                if (gamePadState.Buttons.B == ButtonState.Pressed)
                                {
                                    // サイナン ステート反映フラグ ON
                                    sainanExitFlg = true;
                                }
                                // もし、Aボタンを押したら実行される (条件分岐)
                                else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    // フラグ ステージ01 ON
                                    sainanLevelFlg02 = true;
                                }
                            }
                        }

                        // もし、説明を始まったら実行される
                        if (sainanExitFlg && sainanLevelFlg02 == false)
                        {
                            // アイテム図鑑 描画するフラグ ON
                            fadeInOutFlg = true;
                            // Setting sainanCueFlg makes the music block at the top start fading
                            // on the next call, which ends with gameState becoming SeasideMap; the
                            // sainanLevelFlg02 test keeps this exit from running once A was
                            // chosen.
                            sainanCueFlg = true;
                            // 待ち時間を取ったら矢印を表示させる
                            if (fadeInOutTime == 0.0f)
                            {
                                // The arrow flag is raised on a frame where fadeInOutTime reads
                                // exactly 0.
                                sainanArrowFlg01 = true;
                            }
                        }

                        // もし、フラグ ステージ01 がオンしている場合は実行される
                        if (sainanLevelFlg02 && !sainanLevelFlg03)
                        {
                            // 矢印表示フラグ ON
                            sainanArrowFlg01 = true;
                            // 矢印ポジション x 座標
                            this.arrowPosX = 896;
                            // 矢印ポジション y 座標
                            this.arrowPosY = 616;
                            // ステージ01 時間
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 0.8秒経ったら実行される
                            if (sainanTime01 >= 800)
                            {
                                // Clamping at 800 stops the timer here; the next step counts on
                                // from 800, so its 2000 threshold needs 1200 more milliseconds.
                                sainanTime01 = 800;
                                // 文章 フェードアウト フラグ OFF
                                fadeStringFlg = false;
                            }

                            // Step 02 ends on the frame the text fade value reads exactly 255.0f.
                            if (fadeStringTime == 255.0f)
                            {
                                // 文章 点滅 フラグ OFF
                                flashFlg = false;
                                // Flag 02 stays true after this. On the next frame the first test
                                // fails because flag 03 is now set, and the first else-if takes
                                // over.
                                sainanLevelFlg03 = true;
                            }
                        }
                        else if (sainanLevelFlg03 && !sainanLevelFlg04)
                        {
                            // もし、ステージ01の点滅説明しているなら実行される
                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                            {
                                // 文章 フェードアウト フラグ ON
                                fadeStringFlg = true;
                                // 文章 点滅 フラグ ON
                                flashFlg = true;
                            }

                            // もし、ステージ01の 文章 フェードアウト 時間が 0 ならば実行される
                            if (fadeStringTime == 0.0f)
                            {
                                // ステージ01 時間 ON
                                sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                                // 2秒経ったら実行される
                                if (sainanTime01 >= 2000)
                                {
                                    // Clamping at 2000 lets the equality test below hold on every
                                    // later frame, so the step waits for A for as long as needed.
                                    sainanTime01 = 2000;
                                    // 文章 点滅 フラグ OFF
                                    flashFlg = false;
                                }
                            }

                            // もし、ステージ01 時間が 2秒 なら実行される
                            if (sainanTime01 == 2000)
                            {
                                // もし、ゲームパッド A ボタンを押したら実行される
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    // 文章 点滅 フラグ ON
                                    flashFlg = true;
                                    // Buttons are read as the current pressed state, not as a new
                                    // press. An A still held from earlier in this step also meets
                                    // this test once the timer reads 2000.
                                    sainanLevelFlg04 = true;
                                }
                            }
                        }
                        else if (sainanLevelFlg04 && !sainanLevelFlg05)
                        {
                            // ステージ01 時間 ON
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 2.5秒経ったら実行される
                            if (sainanTime01 >= 2500)
                            {
                                // The timer is sent back to 2350 instead of being clamped, so it
                                // keeps cycling through 2350..2500. For example, 2490 plus a 16 ms
                                // frame gives 2506, which becomes 2350, and the window test below
                                // then holds on every later frame.
                                sainanTime01 = 2350;
                            }

                            // 時間: 2.35 〜 2.5 秒で実行される
                            if (2350 <= sainanTime01 && sainanTime01 <= 2500)
                            {
                                // 文章 フェードアウト フラグ OFF
                                fadeStringFlg = false;
                            }
                            
                            // もし、文章 フェード 時間が 255.0f ならば実行される
                            if (fadeStringTime == 255.0f)
                            {
                                // 文章 点滅 フラグ OFF
                                flashFlg = false;
                                
                                // もし、ゲームパッド A ボタンを押したら実行される
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    // Flag 05 needs the text fade at exactly 255.0f and A down in
                                    // the same frame.
                                    sainanLevelFlg05 = true;
                                }
                            }
                        }
                        else if (sainanLevelFlg05 && !sainanLevelFlg06)
                        {
                            // ステージ01 時間 ON
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 3.4秒経ったら実行される
                            if (sainanTime01 >= 3400)
                            {
                                // The same cycling as before: past 3400 the timer drops to 3200
                                // and stays in the 3200..3400 window. Starting from a value
                                // between 2350 and 2500, it needs 700 to 850 ms to reach 3200, and
                                // flashFlg is on during that time.
                                sainanTime01 = 3200;
                            }

                            // もし、時間: 3.2秒未満ならば実行される
                            if (3200 > sainanTime01)
                            {
                                // 文章 点滅 フラグ ON
                                flashFlg = true;
                            }
                            // もし、時間: 3.2 〜 3.4 秒ならば実行される
                            else if (3200 <= sainanTime01 && sainanTime01 <= 3400)
                            {
                                // 文章 点滅 フラグ OFF
                                flashFlg = false;
                                // Inside the timer window, A only counts once flashTime has
                                // reached 300.0f.
                                if (gamePadState.Buttons.A == ButtonState.Pressed && flashTime >= 300.0f)
                                {
                                    // 文章 フェードアウト フラグ ON
                                    fadeStringFlg = true;
                                }

                                // もし、文章 フェード 時間が 0.0f ならば実行される
                                if (fadeStringTime == 0.0f)
                                {
                                    // Flag 06 is set on a frame in the window where the text fade
                                    // reads exactly 0.0f. The test that follows turns flashFlg
                                    // back on for any fade value under 255.0f, overriding the
                                    // false set above in that frame.
                                    sainanLevelFlg06 = true;
                                }
                            }

                            // もし、文章 フェード 時間が 255.0f 未満ならば実行される
                            if (fadeStringTime < 255.0f)
                            {
                                // 文章 点滅 フラグ ON
                                flashFlg = true;
                            }
                        }
                        else if (sainanLevelFlg06 && !sainanLevelFlg07)
                        {
                            // ステージ01 時間 ON
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 3.7秒経ったら実行される
                            if (sainanTime01 >= 3700)
                            {
                                // Clamped at 3700 so the equality test below holds. Coming from
                                // the 3200..3400 window, it takes 300 to 500 ms to get here, with
                                // flashFlg on meanwhile.
                                sainanTime01 = 3700;
                            }
                            
                            // もし、ステージ01 時間が 3.7秒 なら実行される
                            if (sainanTime01 == 3700)
                            {
                                // 文章 点滅 フラグ OFF
                                flashFlg = false;

                                // もし、ゲームパッド A ボタンを押したら実行される
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    // Flag 07 needs A on a frame where the timer already reads
                                    // 3700.
                                    sainanLevelFlg07 = true;
                                }
                            }
                            else
                            {
                                // 文章 点滅 フラグ ON
                                flashFlg = true;
                            }
                        }
                        else if (sainanLevelFlg07 && !sainanLevelFlg08)
                        {
                            // ステージ01 時間 ON
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 文章 点滅 フラグ ON
                            flashFlg = true;
                            // 4.1秒経ったら実行される
                            if (sainanTime01 >= 4100)
                            {
                                // The timer stops at 4100 but is not tested in this step; the step
                                // moves on by the text fade alone.
                                sainanTime01 = 4100;
                            }

                            //文章 フェードアウト フラグ OFF
                            fadeStringFlg = false;

                            // もし、文章 フェード 時間が 255.0f ならば実行される
                            if (fadeStringTime == 255.0f)
                            {
                                // Flag 08 is set on the first frame the text fade reads 255.0f,
                                // with no button needed.
                                sainanLevelFlg08 = true;
                            }
                        }
                        else if (sainanLevelFlg08 && !sainanLevelFlg09)
                        {
                            // As in the opening choice, the arrow flag is cleared and Arrow is
                            // called every frame of this step.
                            sainanArrowFlg01 = false;

                            Arrow(gameTime);
                            
                            // Only B ends the chain here; A has no effect in this step.
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                // Flag 09 opens the exit block below and, once on the map, the
                                // move to EmptyVacancy.
                                sainanLevelFlg09 = true;
                            }
                        }
                    }

                    // This block sits outside the !sainanLevelFlg01 test, so the exit runs at
                    // level 1 whatever flag 01 holds.
                    if (sainanLevelFlg09)
                    {
                        // The music fade starts on the next call and leads back to SeasideMap.
                        sainanCueFlg = true;
                        fadeInOutFlg = true;
                        // Unlike the early B exit, which leaves fadeStringFlg as it is, this exit
                        // forces it on.
                        fadeStringFlg = true;
                        // 待ち時間を取ったら矢印を表示させる
                        if (fadeInOutTime == 0.0f)
                        {
                            // The arrow flag waits for fadeInOutTime to read exactly 0, as in the
                            // other exits.
                            sainanArrowFlg01 = true;
                        }
                        // hellowSainanFlg is raised on this path through all the steps, not on the
                        // early B exit.
                        hellowSainanFlg = true;
                    }
                }
                break;

            // ジャンプゲー
            case EmptyVacancy:
                // Levels 1 and 2 share this case. At level 1 it is reached after the flag-09 path
                // moves sainanState to EmptyVacancy.
                if (totalLevel == 1 || totalLevel == 2)
                {
                    if (!sainanLevelFlg01)
                    {
                        // Clearing sainanCueFlg only when it is set ends the same way as the plain
                        // assignment used in the other cases.
                        if (sainanCueFlg)
                        {
                            sainanCueFlg = false;
                        }
                        // The fade flag is held false while the B choice is pending, and input
                        // waits for fadeInOutTime to read 255.
                        fadeInOutFlg = false;
                        // 矢印非表示フラグ
                        sainanArrowFlg01 = false;
                        // もし、フェードイン, フェードアウト時間が255ならば実行される
                        if (fadeInOutTime == 255)
                        {
                            // 矢印 表示フラグ ON
                            Arrow(gameTime);
                            // もし、Bボタンを押したら実行される (条件分岐)
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                // フラグ ステージ02 ON
                                sainanLevelFlg11 = true;
                            }
                        }
                    }

                    // Flag 11 is the only way out of this case. It raises the fade and cue flags,
                    // so the music fade and the return to SeasideMap follow.
                    if (sainanLevelFlg11)
                    {
                        // アイテム図鑑 描画するフラグ ON
                        fadeInOutFlg = true;
                        // The cue flag starts the fade on the next call; on the map, flag 11 is
                        // cleared and the state stays EmptyVacancy, so the same choice comes back
                        // on the next visit.
                        sainanCueFlg = true;
                        // 待ち時間を取ったら矢印を表示させる
                        if (fadeInOutTime == 0.0f)
                        {
                            sainanArrowFlg01 = true;
                        }
                    }
                }
                break;

            // 通常ステージ
            case BandageSainan:
                // Levels 3–12, 18–31 and 34–40 share this case; levels 13 to 17, 32 and 33 are
                // absent from the list.
                if (totalLevel == 3 ||
                    totalLevel == 4 ||
                    totalLevel == 5 ||
                    totalLevel == 6 ||
                    totalLevel == 7 ||
                    totalLevel == 8 ||
                    totalLevel == 9 ||
                    totalLevel == 10 ||
                    totalLevel == 11 ||
                    totalLevel == 12 ||
                    totalLevel == 18 ||
                    totalLevel == 19 ||
                    totalLevel == 20 ||
                    totalLevel == 21 ||
                    totalLevel == 22 ||
                    totalLevel == 23 ||
                    totalLevel == 24 ||
                    totalLevel == 25 ||
                    totalLevel == 26 ||
                    totalLevel == 27 ||
                    totalLevel == 28 ||
                    totalLevel == 29 ||
                    totalLevel == 30 ||
                    totalLevel == 31 ||
                    totalLevel == 34 ||
                    totalLevel == 35 ||
                    totalLevel == 36 ||
                    totalLevel == 37 ||
                    totalLevel == 38 ||
                    totalLevel == 39 ||
                    totalLevel == 40)
                {
                    if (!sainanLevelFlg01)
                    {
                        // Nothing in this case sets flag 02, so the A and B choice stays readable
                        // while the flag-12 timer runs; A then B is the path that advances the
                        // level.
                        if (!sainanLevelFlg02)
                        {
                            // アイテム図鑑 描画しないフラグ OFF
                            sainanCueFlg = false;
                            // Input also waits until the text fade value sits at either end, 0.0f
                            // or 255.0f.
                            fadeInOutFlg = false;
                            // 矢印非表示フラグ
                            sainanArrowFlg01 = false;
                            // もし、フェードイン, フェードアウト時間が255ならば実行される
                            if (fadeInOutTime == 255)
                            {
                                // もし、文章がフェードイン, フェードアウトし終わっていたら実行される
                                if (fadeStringTime == 0.0f || fadeStringTime == 255.0f)
                                {
                                    // 矢印 表示フラグ ON
                                    Arrow(gameTime);
                                    // もし、Bボタンを押したら実行される (条件分岐)
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        // サイナン ステート反映フラグ ON
                                        sainanExitFlg = true;
                                    }
                                    // もし、Aボタンを押したら実行される (条件分岐)
                                    else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        // フラグ ステージ12 ON
                                        sainanLevelFlg12 = true;
                                    }
                                }
                            }
                        }

                        // もし、フラグ ステージ12 がオンしている場合は実行される
                        if (sainanLevelFlg12)
                        {
                            // ステージ12 時間
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 0.2秒経ったら実行される
                            if (sainanTime01 >= 200)
                            {
                                // Flag 12 stops the timer at 200 ms and then clears fadeStringFlg
                                // every frame. The map block checks flag 12 to decide whether the
                                // level moves on.
                                sainanTime01 = 200;
                                // 文章 フェードアウト フラグ OFF
                                fadeStringFlg = false;
                            }
                        }

                        // もし、説明を始まったら実行される
                        if (sainanExitFlg)
                        {
                            // アイテム図鑑 描画するフラグ ON
                            fadeInOutFlg = true;
                            // B from the opening choice: the fade starts on the next call, and
                            // whether the level advances depends on whether A set flag 12 first.
                            sainanCueFlg = true;
                            // 待ち時間を取ったら矢印を表示させる
                            if (fadeInOutTime == 0.0f)
                            {
                                // The arrow flag waits for fadeInOutTime to read exactly 0.
                                sainanArrowFlg01 = true;
                            }
                            if (fadeStringFlg == false)
                            {
                                // When flag 12 is set, its block above runs first each frame and
                                // clears fadeStringFlg; this line then sets it again, so it ends
                                // every frame true.
                                fadeStringFlg = true;
                            }
                            if (totalLevel == 23 && !dieUhhoSainanFlg)
                            {
                                // Level 23 raises dieUhhoSainanFlg on any B exit, whether or not
                                // flag 12 was set.
                                dieUhhoSainanFlg = true;
                            }
                            if (totalLevel == 39 && !winSainanFlg)
                            {
                                // Level 39 likewise raises winSainanFlg on leaving, with or
                                // without flag 12.
                                winSainanFlg = true;
                            }
                        }
                    }
                }
                break;

            // 神様ステージ
            case Yabaiyo:
                // Only levels 13 and 32 use this case; its last selection box also requires
                // totalLevel 13.
                if (totalLevel == 13 || totalLevel == 32)
                {
                    if (!sainanLevelFlg01)
                    {
                        // The opening choice is offered until flag 02 or flag 13 is set; after A,
                        // the else-if chain below takes over all input.
                        if (!sainanLevelFlg02 && !sainanLevelFlg13)
                        {
                            // アイテム図鑑 描画しないフラグ OFF
                            sainanCueFlg = false;
                            // The fade flag is held false until the first choice, and input waits
                            // for fadeInOutTime to read 255.
                            fadeInOutFlg = false;
                            // 矢印非表示フラグ
                            sainanArrowFlg01 = false;
                            // もし、フェードイン, フェードアウト 時間が255ならば実行される
                            if (fadeInOutTime == 255)
                            {
                                // 矢印 表示フラグ ON
                                Arrow(gameTime);
                                // もし、Bボタンを押したら実行される (条件分岐)
                                if (gamePadState.Buttons.B == ButtonState.Pressed)
                                {
                                    // サイナン ステート反映フラグ ON
                                    sainanExitFlg = true;
                                }
                                // もし、Aボタンを押したら実行される (条件分岐)
                                else if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    // フラグ ステージ13 ON
                                    sainanLevelFlg13 = true;
                                }
                            }
                        }

                        // もし、サイナン終了フラグがtrueなら実行される
                        if  (sainanExitFlg)
                        {
                            // B from the opening choice fades out and returns with flag 13 unset,
                            // so the map block keeps sainanState at Yabaiyo and changes nothing
                            // else.
                            fadeInOutFlg = true;
                            sainanCueFlg = true;
                            // もし、フェードイン, フェードアウト 時間が0ならば実行される
                            if (fadeInOutTime == 0.0f)
                            {
                                // The arrow flag waits for fadeInOutTime to read exactly 0.
                                sainanArrowFlg01 = true;
                            }
                        }
                        // もし、ステージ13の次か、ステージ15からステージ16の次の文章表示が始まの時に実行され、ステージ14を通さなかったら実行される
                        else if (sainanLevelFlg13 && !sainanLevelFlg14 && !sainanLevelFlg15)
                        {

                            // ステージ13 時間
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 0.8秒経ったら実行される
                            if (sainanTime01 >= 800)
                            {
                                // As on level 1, the timer stops at 800 and clears fadeStringFlg;
                                // the arrow and input then wait for the text fade to read 255.0f.
                                sainanTime01 = 800;
                                // 文章 フェードアウト フラグ OFF
                                fadeStringFlg = false;
                                // In this and the next two steps, A only counts while the arrow
                                // position lies strictly between 630 and 650 on x and between 250
                                // and 280 on y; B counts anywhere.
                                if (fadeStringTime == 255.0f)
                                {
                                    // 矢印表示フラグ ON
                                    Arrow(gameTime);
                                    
                                    // もし、Bボタンを押したら実行される (条件分岐)
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        // フラグ ステージ14 ON
                                        sainanLevelFlg14 = true;
                                    }
                                    // もし、アイテム1の矢印の時にゲームパッドAボタンを押したら実行される (条件分岐)
                                    else if (630 < arrowPosX && arrowPosX < 650 && 250 < arrowPosY && arrowPosY < 280)
                                    {
                                        // もし、Aボタンが押されたら実行される (条件分岐)
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            // フラグ ステージ15 ON
                                            sainanLevelFlg15 = true;
                                            // x, yの位置を最初の位置に戻す
                                            this.arrowPosX = 896;
                                            // Once this point is picked, the arrow goes back to
                                            // (896, 616), so the next step begins outside the box.
                                            this.arrowPosY = 616;
                                        }
                                    }
                                }
                            }
                        }
                        // もし、ステージ15の次が始まった時に実行され、ステージ14の会話が始まったところでやめる
                        else if (sainanLevelFlg15 && !sainanLevelFlg14 && !sainanLevelFlg16)
                        {
                            // ステージ15 時間
                            sainanTime02 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.15);

                            // sainanTime02 grows by the elapsed milliseconds times 0.15, truncated
                            // to int. A 16 ms frame adds (int)2.4 = 2, so 255 is reached after
                            // about 128 such frames.
                            if (sainanTime02 >= 255)
                            {
                                // At 255 the value is held, and fadeHelpFlg is cleared on every
                                // frame after that.
                                sainanTime02 = 255;
                                // ヘルプ文 フェードアウト フラグ OFF
                                fadeHelpFlg = false;
                                // Input waits for the help fade value to read exactly 255.0f.
                                if (fadeHelpTime == 255.0f)
                                {
                                    // 矢印表示フラグ ON
                                    Arrow(gameTime);

                                    // もし、Bボタンを押したら実行される (条件分岐)
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        // フラグ ステージ14 ON
                                        sainanLevelFlg14 = true;
                                    }
                                    // もし、アイテム1の矢印の時にゲームパッドAボタンを押したら実行される (条件分岐)
                                    else if (630 < arrowPosX && arrowPosX < 650 && 250 < arrowPosY && arrowPosY < 280)
                                    {
                                        // もし、Aボタンが押されたら実行される (条件分岐)
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            // フラグ ステージ16 ON
                                            sainanLevelFlg16 = true;
                                            // x, yの位置を最初の位置に戻す
                                            this.arrowPosX = 896;
                                            // The arrow reset keeps the flag-16 selection from
                                            // being met at once by the arrow left inside the box.
                                            this.arrowPosY = 616;
                                        }
                                    }
                                }
                            }
                        }
                        // もし、ステージ16の次が始まった時に実行され、ステージ14の会話が始まったところでやめる
                        else if (sainanLevelFlg16 && !sainanLevelFlg17)
                        {
                            // ステージ16 時間
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 1秒経ったら実行される
                            if (sainanTime01 >= 1000)
                            {
                                // sainanTime01 stops at 1000, going on from the 800 left by the
                                // flag-13 step. This step is driven by sainanTime03, and the
                                // flag-18 step later counts sainanTime01 on from 1000.
                                sainanTime01 = 1000;
                            }

                            // ステージ16 時間
                            sainanTime03 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.15);
                            // This uses the same 0.15 scaling as sainanTime02, about 2 per 16 ms
                            // frame.
                            if (sainanTime03 >= 255)
                            {
                                // At 255 the value is held, and fadePleaseFlg is cleared on every
                                // frame after that.
                                sainanTime03 = 255;
                                // お願い文章 フェードアウト フラグ OFF
                                fadePleaseFlg = false;
                                // Input waits for the please fade value to read exactly 255.0f.
                                if (fadePleaseTime == 255.0f)
                                {
                                    // 矢印表示フラグ ON
                                    Arrow(gameTime);
                                    
                                    // もし、Bボタンを押したら実行される (条件分岐)
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        // フラグ ステージ14 ON
                                        sainanLevelFlg14 = true;
                                    }
                                    // もし、アイテム1の矢印の時にゲームパッドAボタンを押したら実行される (条件分岐)
                                    else if (630 < arrowPosX && arrowPosX < 650 && 250 < arrowPosY && arrowPosY < 280)
                                    {
                                        // もし、Aボタンが押されたら実行される (条件分岐)
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            // フラグ ステージ17 ON
                                            sainanLevelFlg17 = true;
                                            // x, yの位置を最初の位置に戻す
                                            this.arrowPosX = 896;
                                            // The arrow goes back to the start before the flag-17
                                            // step, which reads only A and no box.
                                            this.arrowPosY = 616;
                                        }
                                    }
                                }
                            }
                        }
                        // もし、ステージ17の次が始まった時に実行され、ステージ18の会話が始まったところでやめる
                        else if (sainanLevelFlg17 && !sainanLevelFlg18)
                        {
                            // 矢印表示フラグ
                            sainanArrowFlg01 = true;
                            
                            // 文章 フェードイン 時間
                            sainanTime04 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.15);
                            // フェードインが終わったら実行される
                            if (sainanTime04 >= 255)
                            {
                                // Once sainanTime04 holds at 255, sainanTime05 starts with a 0.3
                                // factor. A 16 ms frame adds (int)4.8 = 4, so it needs about 64
                                // frames.
                                sainanTime04 = 255;
                                // 文章 フェードアウト 時間
                                sainanTime05 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                                // フェードアウトを待っていたら実行される
                                if (sainanTime05 >= 255)
                                {
                                    // Only after both timers are held at 255 does A lead on to
                                    // flag 18.
                                    sainanTime05 = 255;
                                    // 文章 点滅 フラグ OFF 2
                                    flashFlg = false;
                                    
                                    // もし、ゲームパッド A ボタンを押したら実行される
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        // フラグ ステージ18 ON
                                        sainanLevelFlg18 = true;
                                    }
                                }
                            }
                        }
                        // もし、ステージ18の次が始まった時に実行され、ステージ14の会話が始まったところでやめる
                        else if (sainanLevelFlg18 && !sainanLevelFlg14)
                        {
                            // 文章 点滅 フラグ ON 3
                            flashFlg = true;

                            // 文章をビリビリ切る為のフラグ ON 3-1
                            biriBiriFlg = true;

                            // ステージ18 時間
                            sainanTime01 += gameTime.ElapsedGameTime.Milliseconds;
                            // 1.6秒経ったら実行される
                            if (sainanTime01 >= 1600)
                            {
                                // The timer goes on from the 1000 left by flag 16, so there is
                                // about 600 ms before sainanTime06 starts.
                                sainanTime01 = 1600;
                                // 文章 フェードアウト 時間
                                sainanTime06 += (int)(gameTime.ElapsedGameTime.Milliseconds * 0.3);
                                // フェードアウトを待っていたら実行される
                                if (sainanTime06 >= 255)
                                {
                                    // sainanTime06 uses the 0.3 factor too, about 64 frames of 16
                                    // ms.
                                    sainanTime06 = 255;
                                    // For the last selection, A counts only at level 13, with the
                                    // arrow strictly between 620 and 650 on x and between 240 and
                                    // 330 on y.
                                    sainanArrowFlg01 = false;

                                    // 矢印表示フラグ ON
                                    Arrow(gameTime);

                                    // もし、Bボタンを押したら実行される (条件分岐)
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        // フラグ ステージ14 ON
                                        sainanLevelFlg14 = true;
                                    }
                                    // もし、アイテム1の矢印の時にゲームパッドAボタンを押したら実行される (条件分岐)
                                    else if (totalLevel == 13 && 620 < arrowPosX && arrowPosX < 650 && 240 < arrowPosY && arrowPosY < 330)
                                    {
                                        // もし、Aボタンが押されたら実行される (条件分岐)
                                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                                        {
                                            // フラグ ステージ19 ON
                                            sainanLevelFlg19 = true;
                                        }
                                    }
                                }
                            }
                        }

                        // もし、ステージ19のルートを選択したら実行される 
                        if (sainanLevelFlg19)
                        {
                            // This runs after the step chain, so it cancels the biriBiriFlg = true
                            // that the flag-18 step sets earlier in the same frame. The map block
                            // reads biriBiriFlg to decide whether level 14 is passed over.
                            biriBiriFlg = false;
                        }

                        // もし、ステージ14がオンしている場合、休止させる
                        if (sainanLevelFlg14)
                        {
                            // アイテム図鑑 描画するフラグ ON
                            fadeInOutFlg = true;
                            // Flag 14 closes the screen from any step: every text fade flag is
                            // raised with the fade flag.
                            fadeStringFlg = true;
                            fadeHelpFlg = true;
                            fadePleaseFlg = true;
                            // The cue flag starts the music fade on the next call, which leads to
                            // the Yabaiyo branch of the map block.
                            sainanCueFlg = true;
                            // 待ち時間を取ったら矢印を表示させる
                            if (fadeInOutTime == 0.0f)
                            {
                                // The arrow flag waits for fadeInOutTime to read exactly 0.
                                sainanArrowFlg01 = true;
                            }
                        }
                    }
                }
                break;

            // 問題ステージ
            case EmptySainan:
                // Level 14 is reached here when the Yabaiyo map block leaves biriBiriFlg true.
                if (totalLevel == 14)
                {
                    if (!sainanLevelFlg01)
                    {
                        // アイテム図鑑 描画しないフラグ OFF
                        sainanCueFlg = false;
                        // biriBiriFlg is forced on every frame here, so only choosing flag 20 can
                        // clear it before leaving.
                        fadeInOutFlg = false;
                        // 矢印非表示フラグ
                        sainanArrowFlg01 = false;
                        // 描き文字をビリビリ切るフラグ ON 3-2
                        biriBiriFlg = true;
                        // もし、フェードイン, フェードアウト 時間が255ならば実行される
                        if (fadeInOutTime == 255)
                        {
                            // 矢印 表示フラグ ON
                            Arrow(gameTime);

                            // もし、Bボタンを押したら実行される (条件分岐)
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                // サイナン ステート反映フラグ ON
                                sainanExitFlg = true;
                            }
                            // もし、アイテム1の矢印の時にゲームパッドAボタンを押したら実行される (条件分岐)
                            else if (620 < arrowPosX && arrowPosX < 650 && 240 < arrowPosY && arrowPosY < 330)
                            {
                                // もし、Aボタンが押されたら実行される (条件分岐)
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    // フラグ ステージ20 ON
                                    sainanLevelFlg20 = true;
                                }
                            }
                        }

                        // もし、ステージ20のルートを選択したら実行される
                        if (sainanLevelFlg20)
                        {
                            // As with flag 19, clearing it here after the forced true above leaves
                            // biriBiriFlg false. This lets the map block move level 14 to 15 on
                            // exit.
                            biriBiriFlg = false;
                        }
                    }
                    // もし、サイナン終了フラグがオンなら実行される
                    if (sainanExitFlg)
                    {
                        fadeInOutFlg = true;
                        // This exit is reached by B alone, whether or not flag 20 was chosen
                        // first.
                        sainanCueFlg = true;
                        // 待ち時間を取ったら矢印を表示させる
                        if (fadeInOutTime == 0.0f)
                        {
                            // The arrow flag waits for fadeInOutTime to read exactly 0.
                            sainanArrowFlg01 = true;
                        }
                    }
                }
                else if (totalLevel == 15 || totalLevel == 16 || totalLevel == 17 || totalLevel == 33 || totalLevel == 34)
                {
                    // Levels 15, 16, 17, 33 and 34 only offer B to leave; no step flags are used.
                    if (!sainanLevelFlg01)
                    {
                        // アイテム図鑑 描画しないフラグ OFF
                        sainanCueFlg = false;
                        // The fade flag is held false until B, and input waits for fadeInOutTime
                        // to read 255.
                        fadeInOutFlg = false;
                        // 矢印非表示フラグ
                        sainanArrowFlg01 = false;
                        // もし、フェードイン, フェードアウト 時間が255ならば実行される
                        if (fadeInOutTime == 255)
                        {
                            // 矢印 表示フラグ ON
                            Arrow(gameTime);
                            
                            // もし、Bボタンを押したら実行される (条件分岐)
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                // サイナン ステート反映フラグ ON
                                sainanExitFlg = true;
                            }
                        }
                    }

                    if (sainanExitFlg)
                    {
                        // アイテム図鑑 描画するフラグ ON
                        sainanCueFlg = true;
                        // The cue flag set just above starts the music fade on the next call.
                        fadeInOutFlg = true;
                        // 待ち時間を取ったら矢印を表示させる
                        if (fadeInOutTime == 0.0f)
                        {
                            // The arrow flag waits for fadeInOutTime to read exactly 0.
                            sainanArrowFlg01 = true;
                        }
                    }
                }
                break;
        }

        // もし ゲーム状態が SeasideMap なら実行される
        if (gameState == State.SeasideMap)
        {
            // The angle values are set to 90 whenever this block runs on the map state.
            angle = 90;
            angleOld = 90;
            // changeSainanFlg is cleared on the return as well.
            changeSainanFlg = false;

            {
                // もし、サイナン ステート0なら実行される
                if (sainanState == Nanjyakorya)
                {
                    // On Nanjyakorya, sainanExitFlg means B was pressed at the opening choice. The
                    // state stays the same and only the exit flag is cleared.
                    if (sainanExitFlg)
                    {
                        this.sainanState = Nanjyakorya;
                        sainanExitFlg = false;
                    }
                    else
                    {
                        // Otherwise the screen was left through flag 09, so the next visit uses
                        // EmptyVacancy; flags 09 and 02 and sainanTime01 are cleared.
                        this.sainanState = EmptyVacancy;
                        sainanLevelFlg09 = false;
                        sainanTime01 = 0;
                        sainanLevelFlg02 = false;
                    }
                }
                // もし、サイナン ステート1なら実行される
                else if (sainanState == EmptyVacancy)
                {
                    // EmptyVacancy always stays as it is; clearing flag 11 reopens its B choice on
                    // the next visit.
                    sainanLevelFlg11 = false;
                    sainanLevelFlg02 = false;
                    this.sainanState = EmptyVacancy;
                }
                // もし、サイナン ステート2なら実行される
                else if (sainanState == BandageSainan)
                {
                    // B without A leaves both state and level unchanged, apart from clearing the
                    // exit flag.
                    if (sainanExitFlg && !sainanLevelFlg12)
                    {
                        this.sainanState = BandageSainan;
                        sainanExitFlg = false;
                    }
                    else if (sainanExitFlg && sainanLevelFlg12)
                    {
                        // A followed by B clears flag 12 and the timer. Only levels 3, 18 and 35
                        // then move up one with fresh character states; other levels stay as they
                        // are.
                        this.sainanState = BandageSainan;
                        sainanExitFlg = false;

                        sainanLevelFlg12 = false;
                        this.sainanTime01 = 0;
                        if (totalLevel == 3)
                        {
                            // Worked case: at level 3, pressing A and then B gives totalLevel 4
                            // after the fade, with the states set below.
                            totalLevel = 4;
                            this.evilsState = RunAndSave;
                            this.bmState = Haa;
                            this.bluzyState = Wahaha;
                            this.jBState = FirstCandy;
                            this.uhhoState = FirstUhho;
                            this.nyoroState = FirstNyoro;
                        }
                        else if (totalLevel == 18)
                        {
                            // Level 18 moves to 19 with Kukuku and CandyMode01 in place of the
                            // level-3 states.
                            totalLevel = 19;
                            this.evilsState = RunAndSave;
                            this.bmState = Haa;
                            this.bluzyState = Kukuku;
                            this.jBState = CandyMode01;
                            this.uhhoState = FirstUhho;
                            this.nyoroState = FirstNyoro;
                            if (!bmCandyFlg01)
                            {
                                // bmCandyFlg01 is raised on the move from 18 to 19 if it is not
                                // already set.
                                bmCandyFlg01 = true;
                            }
                        }
                        else if (totalLevel == 35)
                        {
                            // Level 35 moves to 36 with Soul and Battle01.
                            totalLevel = 36;
                            this.evilsState = RunAndSave;
                            this.bmState = Haa;
                            this.bluzyState = Kukuku;
                            this.jBState = CandyMode01;
                            this.uhhoState = Soul;
                            this.nyoroState = Battle01;
                        }
                    }
                }
                // もし、サイナン ステート3なら実行される
                else if (sainanState == Yabaiyo)
                {
                    // B at the opening keeps Yabaiyo and changes nothing else.
                    if (sainanExitFlg)
                    {
                        this.sainanState = Yabaiyo;
                        sainanExitFlg = false;
                    }
                    else
                    {
                        if (sainanLevelFlg13 || sainanLevelFlg15 || sainanLevelFlg16)
                        {
                            // もし、ステージ14がオンしていれば、フラグと時間を元に戻す (条件式)
                            if (sainanLevelFlg14)
                            {
                                // (!17 || !18) is false only when both flags are set. So leaving
                                // with B before flag 18 clears flags 13 to 18 and all six timers,
                                // and the whole Yabaiyo sequence starts again on the next visit.
                                if (!sainanLevelFlg17 || !sainanLevelFlg18)
                                {
                                    // The state stays Yabaiyo for the repeat.
                                    this.sainanState = Yabaiyo;
                                    sainanLevelFlg13 = false;
                                    sainanLevelFlg14 = false;
                                    if (sainanLevelFlg15)
                                    {
                                        sainanLevelFlg15 = false;
                                    }
                                    if (sainanLevelFlg16)
                                    {
                                        sainanLevelFlg16 = false;
                                    }
                                    if (sainanLevelFlg17)
                                    {
                                        sainanLevelFlg17 = false;
                                    }
                                    if (sainanLevelFlg18)
                                    {
                                        sainanLevelFlg18 = false;
                                    }
                                    // The six timers are reset so that each step's thresholds
                                    // count from zero on the next visit.
                                    if (sainanTime01 > 0)
                                    {
                                        sainanTime01 = 0;
                                    }
                                    if (sainanTime02 > 0)
                                    {
                                        sainanTime02 = 0;
                                    }
                                    if (sainanTime03 > 0)
                                    {
                                        sainanTime03 = 0;
                                    }
                                    if (sainanTime04 > 0)
                                    {
                                        sainanTime04 = 0;
                                    }
                                    if (sainanTime05 > 0)
                                    {
                                        sainanTime05 = 0;
                                    }
                                    if (sainanTime06 > 0)
                                    {
                                        sainanTime06 = 0;
                                    }
                                }
                            }
                        }

                        // The reset above clears flag 14 in every other case, so this move to
                        // EmptySainan happens only when B was pressed after flag 18 was set.
                        if ((sainanLevelFlg17 || sainanLevelFlg18 || sainanLevelFlg19) && sainanLevelFlg14)
                        {
                            // The next visit uses EmptySainan; the step flags and timers are
                            // cleared as in the reset above.
                            this.sainanState = EmptySainan;
                            sainanLevelFlg13 = false;
                            sainanLevelFlg14 = false;
                            if (sainanLevelFlg15)
                            {
                                sainanLevelFlg15 = false;
                            }
                            if (sainanLevelFlg16)
                            {
                                sainanLevelFlg16 = false;
                            }
                            if (sainanLevelFlg17)
                            {
                                sainanLevelFlg17 = false;
                            }
                            if (sainanLevelFlg18)
                            {
                                sainanLevelFlg18 = false;
                            }
                            if (sainanTime01 > 0)
                            {
                                sainanTime01 = 0;
                            }
                            if (sainanTime02 > 0)
                            {
                                sainanTime02 = 0;
                            }
                            if (sainanTime03 > 0)
                            {
                                sainanTime03 = 0;
                            }
                            if (sainanTime04 > 0)
                            {
                                sainanTime04 = 0;
                            }
                            if (sainanTime05 > 0)
                            {
                                sainanTime05 = 0;
                            }
                            if (sainanTime06 > 0)
                            {
                                sainanTime06 = 0;
                            }
                            // Level 13 first becomes 14, so the next test handles both in one
                            // place.
                            if (totalLevel == 13)
                            {
                                totalLevel = 14;
                            }
                            // If flag 19 was chosen, biriBiriFlg is false and level 13 goes
                            // through 14 to 15 in this one pass. Otherwise the level stays 14 with
                            // biriBiriFlg true, and the EmptySainan level-14 choice comes next.
                            if (totalLevel == 14 && !biriBiriFlg)
                            {
                                totalLevel = 15;
                                this.evilsState = RunAndSave;
                                this.bmState = Haa;
                                this.bluzyState = Kukuku;
                                this.jBState = CandyMode01;
                                this.uhhoState = FirstUhho;
                                // uhhoChangeString is raised on this move, in addition to the
                                // character states.
                                this.uhhoChangeString = true;
                                this.nyoroState = FirstNyoro;
                            }
                            else if (totalLevel == 32)
                            {
                                // Level 32 moves to 33 with EndUhho and Battle01; flag 19 cannot
                                // be set at level 32 because its box test requires totalLevel 13.
                                totalLevel = 33;
                                this.evilsState = RunAndSave;
                                this.bmState = Haa;
                                this.bluzyState = Kukuku;
                                this.jBState = CandyMode01;
                                this.uhhoState = EndUhho;
                                this.nyoroState = Battle01;
                            }
                        }
                    }
                }
                // もし、サイナン ステート4なら実行される
                else if (sainanState == EmptySainan)
                {
                    // On EmptySainan, every exit keeps the state. Only level 14 can move on, and
                    // only through the test below.
                    if (sainanExitFlg)
                    {
                        this.sainanState = EmptySainan;
                        sainanExitFlg = false;

                        // Level 14 moves on only if flag 20 cleared biriBiriFlg before B. B alone
                        // leaves totalLevel at 14, and the same choice comes back.
                        if (totalLevel == 14 && !biriBiriFlg)
                        {
                            totalLevel = 15;
                            this.evilsState = RunAndSave;
                            this.bmState = Haa;
                            this.bluzyState = Kukuku;
                            this.jBState = CandyMode01;
                            this.uhhoState = FirstUhho;
                            // This is the same move to 15 as the direct path from level 13, with
                            // uhhoChangeString also raised.
                            this.uhhoChangeString = true;
                            this.nyoroState = FirstNyoro;
                        }
                    }
                }
            }
        }
    }
  }
}
