/*
 * Runs the seaside map as a first-person grid walk. Each frame SeasideMapUpdate reads the D-pad
 * from gamePadState and turns the view in 90-degree steps or walks one unit along the axis being
 * faced. It also decides whether the Up prompt is shown, and when Up is pressed at certain cells
 * it fades the music out and switches gameState. Turns and steps are animated by moving angle
 * toward angleOld and position toward warkOldX or warkOldZ, then snapping exactly onto the target,
 * so the exact whole-number tests match again only at rest. totalLevel picks the mode: 40 or less
 * gives the free grid, 41 a straight walk along +X. SeasideMapDraw then shows the rendered scene
 * with the prompts that angle, angleFlg, totalLevel and upStringFlg select.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace EldeNex
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// 海辺マップの更新処理
        /// </summary>
        /// <param name="gameTime">ゲーム時間</param>
        void SeasideMapUpdate(GameTime gameTime)
        {
            //全体をオンオフするフラグをオフにする
            fadeInOutFlg = false;

            //キューがnullだったら
            if (cue02 == null)
            {
                //2曲目をゲットして再生する
                cue02 = soundBank.GetCue("Ima");
                // A new cue is fetched whenever cue02 is null, which includes the first update
                // after every transition below, since each of them sets cue02 back to null.
                cue02.Play();
            }
            //もしジャッジが40以下だったら
            if (totalLevel <= 40)
            {
                //もし回転角度フラグがfalseだったら
                if (!angleFlg)
                {
                    //もしDパッドの左が押されていて、回転角度第2フラグがfalseだったら
                    if (gamePadState.DPad.Left == ButtonState.Pressed && angleRightFlg == false)
                    {
                        //回転外向き第1フラグをオンにして、回転角度が0か90か180か270だったら
                        angleLeftFlg = true;
                        // angleOld moves only while angle sits exactly on a right angle, that is,
                        // once the previous turn has snapped. Holding Left through a turn
                        // therefore adds 90 once, not every frame.
                        if (angle == 0 || angle == 90 || angle == 180 || angle == 270) 
                        {
                            //回転角度古いに90を足す
                            angleOld += 90;
                        }
                    }
                    //もし回転角度第1フラグがtrueだったら
                    if (angleLeftFlg)
                    {
                        //回転角度に(ゲーム時間の経過ミリ秒) * 0.075を足す
                        angle += gameTime.ElapsedGameTime.Milliseconds * 0.075f;
                        //もし回転角度が回転角度古いと同じかそれ以上だったら
                        if (angle >= angleOld)
                        {
                            //回転角度を回転角度古いにして、回転角度第1フラグをオフにする
                            angle = angleOld;
                            // Snapping to angleOld makes angle an exact multiple of 90 again,
                            // which every angle == 0/90/180/270 test relies on. At 0.075 degrees
                            // per ms a 90-degree turn takes 1200 ms.
                            angleLeftFlg = false;
                        }
                        //もし回転角度が360以上だったら
                        if (angle >= 360)
                        {
                            //回転角度を360減らして、回転角度古いも360減らす
                            angle -= 360;
                            // Worked example: from 270, Left sets angleOld to 360. When angle
                            // reaches 360 it is snapped there, then both drop by 360 to 0, which
                            // keeps angle from 0 up to but not including 360.
                            angleOld -= 360;
                        }
                    }

                    //もしDパッドの右が押されていて、回転角度第1フラグがfalseだったら
                    if (gamePadState.DPad.Right == ButtonState.Pressed && angleLeftFlg == false)
                    {
                        //回転左向き第2フラグをオンにして、回転角度が0か90か180か270だったら
                        angleRightFlg = true;
                        // A right turn starts only when no left turn is running, just as a left
                        // turn starts only when no right turn is running, so these presses never
                        // set both turn flags.
                        if (angle == 0 || angle == 90 || angle == 180 || angle == 270)
                        {
                            //回転角度古いから90を引く
                            angleOld -= 90;
                        }
                    }
                    //もし回転角度第2フラグがtrueだったら
                    if (angleRightFlg)
                    {
                        //回転角度から(ゲーム時間の経過ミリ秒) * 0.075を引く
                        angle -= gameTime.ElapsedGameTime.Milliseconds * 0.075f;
                        //もし回転角度が回転角度古い以下だったら
                        if (angle <= angleOld)
                        {
                            //回転角度を回転角度古いにして、回転角度第2フラグをオフにする
                            angle = angleOld;
                            // Same snap as the left turn, landing angle exactly on the new right
                            // angle.
                            angleRightFlg = false;
                        }
                        //もし回転角度が0未満だったら
                        if (angle < 0)
                        {
                            //回転角度を360増やして、回転角度古いも360増やす
                            angle += 360;
                            // Worked example: from 0, Right makes angleOld -90. A 16 ms frame
                            // takes angle to -1.2, which is not <= -90, so both gain 360, giving
                            // 358.8 with a target of 270 that the turn then reaches normally.
                            angleOld += 360;
                        }
                    }
                }
                //もし回転角度が0だったら
                if (angle == 0)
                {
                    //もし座標Xが0か-6か-3だったら
                    if (position.X == 0 || position.X == -6 || position.X == -3)
                    {
                        //もしDパッドの上が押されていたら
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            //回転角度フラグをオンにしてから歩きフラグをオンにして、上の文字列フラグをオンにしてから座標Xが(0か-6)だったら
                            angleFlg = true;
                            // Angle 0 looks along +Z, because the view matrix looks along (sin
                            // angle, 0, cos angle). The angleFlg set just above skips the whole
                            // turn block until the step ends. warkFlg is set even when the target
                            // is not advanced: the walk block then passes warkOldZ by a tiny
                            // amount in the same frame and snaps back, so pressing Up toward a
                            // blocked cell does nothing visible.
                            warkFlg = true;
                            // This value is replaced by the cell-based prompt checks further down
                            // in the same frame.
                            upStringFlg = true;
                            // The Z lists name the cells a step may start from, so any other cell
                            // acts as a wall toward +Z. Columns X 0 and -6 allow steps from -4 up
                            // to 0, column -3 only from -2 up to 0.
                            if (position.X == 0 || position.X == -6)
                            {
                                //もし座標Zが-1か-2か-3か-4だったら歩き古いZを1増やす
                                if (position.Z == -1 || position.Z == -2|| position.Z == -3|| position.Z == -4)
                                {
                                    // warkOldZ is the target cell. Between steps it equals
                                    // position.Z, because every finished step assigns position.Z =
                                    // warkOldZ.
                                    warkOldZ++;
                                }
                            }
                            //もし座標-3だったら
                            else if (position.X == -3)
                            {
                                //もし座標Zが-1か-2だったら歩き古いZを1増やす
                                if (position.Z == -1 || position.Z == -2)
                                {
                                    warkOldZ++;
                                }
                            }
                        }
                        //もし歩きフラグがtrueだったら
                        if (warkFlg)
                        {
                            //座標Zに(ゲーム時間の経過ミリ秒 * 歩く速さ)を足す
                            position.Z += gameTime.ElapsedGameTime.Milliseconds * warkSpeed;
                            //もし座標Zが歩き古いZと同じかそれ以上だったら
                            if (position.Z >= warkOldZ)
                            {
                                //座標Zを歩き古いZにして、歩きフラグをオフにしてから回転角度フラグをオフにして
                                //もしDパッドの上が押されていたら歩く速さを0.001fにして
                                //そうでなかったらDパッドの上が押されていなかったら歩く速さを0.0005fにする
                                position.Z = warkOldZ;
                                // warkSpeed is units per ms: at 0.0005 a step takes 2000 ms, at
                                // 0.001 it takes 1000 ms.
                                warkFlg = false;
                                // Clearing angleFlg when the step lands unlocks turning again.
                                angleFlg = false;
                                // Up is read again as the step ends. If it is still held, the next
                                // step runs at 0.001, twice the normal pace; otherwise the speed
                                // returns to 0.0005. Checks near the end of this branch force
                                // 0.0005 again at the transition cells.
                                if (gamePadState.DPad.Up != ButtonState.Released)
                                {
                                    warkSpeed = 0.001f;
                                }
                                else
                                {
                                    warkSpeed = 0.0005f;
                                }
                            }
                        }
                    }

                    //もし座標Xが0か-6だったら
                    if (position.X == 0 || position.X == -6)
                    {
                        //もし座標Zが0か-1か-2か-3か-4だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.Z == 0 || position.Z == -1 || position.Z == -2 ||
                            position.Z == -3 || position.Z == -4)
                        {
                            // Facing +Z, the prompt is lit on the cells the step list above
                            // allows, plus Z 0, where X 0 and X -6 start a transition.
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }

                    //もし座標Xが-3だったら
                    else if (position.X == -3)
                    {
                        //もし座標Zが-1か-2だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.Z == -1 || position.Z == -2)
                        {
                            // Column -3 lights only -1 and -2, the cells it can step from; facing
                            // +Z, its Z 0 cell has no step and no transition.
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }
                        //そうでなかったら上の文字列フラグをオフにする
                    else
                    {
                        // Every other column facing +Z shows no Up prompt.
                        upStringFlg = false;
                    }

                    //もし座標Xが0で座標Zが0だったら
                    if (position.X == 0 && position.Z == 0)
                    {
                        //もしDパッドの上が押されていて、全体をオンオフするのにかかる時間がなくなっていたら
                        //変わるセーブフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed && fadeInOutTime == 255)
                        {
                            // The save transition also needs fadeInOutTime to equal 255; the Bluzy
                            // one at X -6 has no such condition.
                            changeSaveFlg = true;
                        }
                    }

                    //もし座標Xが-6で座標Zが0だったら
                    else if (position.X == -6 && position.Z == 0)
                    {
                        //もしDパッドの上が押されていたら
                        //変わるブルジーフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // Bluzy transition: Up at (-6, 0) while facing +Z.
                            changeBluzyFlg = true;
                        }
                    }
                }

                //もし変わるセーブフラグか変わるブルジーフラグがtrueだったら
                if (changeSaveFlg || changeBluzyFlg)
                {
                    //全体をオンオフするフラグをオンにしてから
                    //キューの音量を下げて（フェードアウト）、回転角度を0にして回転角度古いを0にする
                    fadeInOutFlg = true;
                    // Once a change flag is set, this method never clears it, so VolumeFadeOut is
                    // called every frame until volumeCue reaches zero below.
                    VolumeFadeOut(gameTime);
                    // Holding angle and angleOld at 0 each frame keeps the view on this facing. A
                    // turn begun during the fade meets its target of 0 on the next frame and snaps
                    // back.
                    angle = 0;
                    angleOld = 0;
                }
                //もしキューの音量が0だったら
                if (volumeCue == 0)
                {
                    //もしキュー02がnullではなく、キューが再生中だったら停止して
                    if (cue02 != null && cue02.IsPlaying)
                    {
                        // The music is stopped only if it is still playing when the fade reaches
                        // zero.
                        cue02.Stop(AudioStopOptions.AsAuthored);
                    }
                    //キューの音量を2にしてから音量を設定して、キューをnullにしてから
                    //もし変わるセーブフラグがtrueだったらゲームの状態をセーブにして
                    //もし変わるブルジーフラグがtrueだったらゲームの状態をブルジーにする
                    volumeCue = 2;
                    // Each of the four volumeCue == 0 blocks in this branch resets volumeCue to 2,
                    // so once one runs the later ones skip in the same frame. The level also goes
                    // to audioCategory, so the next track starts at full level.
                    audioCategory.SetVolume(volumeCue);
                    // With cue02 null, the check at the top of this method fetches and plays the
                    // track again the next time this map updates.
                    cue02 = null;
                    // If both flags are set, Saving wins over Bluzy.
                    if (changeSaveFlg)
                    {
                        gameState = State.Saving;
                    }
                    else if (changeBluzyFlg)
                    {
                        gameState = State.Bluzy;
                    }
                }
                //もし回転角度が180だったら
                if (angle == 180)
                {
                    //もし座標Xが0か-6か-3だったら
                    if (position.X == 0 || position.X == -6 || position.X == -3)
                    {
                        //もしDパッドの上が押されていたら
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            //回転角度フラグをオンにしてから歩きフラグをオンにし、座標Xが(0か-6)だったら
                            angleFlg = true;
                            // Angle 180 looks along -Z, so here the target warkOldZ decreases. As
                            // facing +Z, warkFlg is set even when the target does not move, and
                            // the walk block then snaps straight back.
                            warkFlg = true;
                            // These lists mirror the +Z ones: columns X 0 and -6 step from 0 down
                            // to -4, column -3 from 0 down to -2.
                            if (position.X == 0 || position.X == -6)
                            {
                                //もし座標Zが0か-1か-2か-3だったら歩き古いZを1減らす
                                if (position.Z == 0 || position.Z == -1 || position.Z == -2 || position.Z == -3)
                                {
                                    warkOldZ--;
                                }
                            }
                            //もし座標-3だったら
                            else if (position.X == -3)
                            {
                                //もし座標Zが0か-1だったら歩き古いZを1減らす
                                if (position.Z == 0 || position.Z == -1)
                                {
                                    // The target moves one unit toward -Z; position.Z then moves
                                    // down to it in the walk block below.
                                    warkOldZ--;
                                }
                            }
                        }
                        //もし歩きフラグがtrueだったら
                        if (warkFlg)
                        {
                            //座標Zに(ゲーム時間の経過ミリ秒 * 歩く速さ)を引く
                            position.Z -= gameTime.ElapsedGameTime.Milliseconds * warkSpeed;
                            //もし座標Zが歩き古いZと同じかそれ以下だったら
                            if (position.Z <= warkOldZ)
                            {
                                //座標Zを歩き古いZにして、歩きフラグをオフにしてから回転角度フラグをオフにして
                                //もしDパッドの上が押されていたら歩く速さを0.001fにして
                                //そうでなかったらDパッドの上が押されていなかったら歩く速さを0.0005fにする
                                position.Z = warkOldZ;
                                // Snapping ends the step exactly on a whole Z, so the cell tests
                                // can match again.
                                warkFlg = false;
                                angleFlg = false;
                                // Same speed rule as the +Z step: holding Up through the end of a
                                // step keeps 0.001 for the next one.
                                if (gamePadState.DPad.Up != ButtonState.Released)
                                {
                                    warkSpeed = 0.001f;
                                }
                                else
                                {
                                    warkSpeed = 0.0005f;
                                }
                            }
                        }
                    }
                    //もし座標Xが0だったら
                    if (position.X == 0)
                    {
                        //もし座標Zが0か-1か-2か-3か-4だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.Z == 0 || position.Z == -1 || position.Z == -2 ||
                            position.Z == -3 || position.Z == -4)
                        {
                            // Facing -Z, column X 0 also lights Z -4, where no step is possible
                            // but Up starts the Evils transition.
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }
                    //もし座標Xが-6だったら
                    else if (position.X == -6)
                    {
                        //もし座標Zが0か-1か-2か-3だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.Z == 0 || position.Z == -1 || position.Z == -2 ||
                            position.Z == -3)
                        {
                            // Column -6 lights only the cells it can step from, 0 through -3.
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }
                    //もし座標Xが-3だったら
                    else if (position.X == -3)
                    {
                        //もし座標Zが0か-1だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.Z == 0 || position.Z == -1)
                        {
                            // Column -3 lights 0 and -1, matching its step list for this facing.
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }
                    //そうでなかったら上の文字列フラグをオフにする
                    else
                    {
                        // Any other column facing -Z shows no Up prompt.
                        upStringFlg = false;
                    }

                    //もし座標Xが0で座標Zが-4だったら
                    if (position.X == 0 && position.Z == -4)
                    {
                        //もしDパッドの上が押されていたら
                        //変わるエヴルスフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // Evils transition: Up at (0, -4) while facing -Z, with no
                            // fadeInOutTime condition.
                            changeEvilsFlg = true;
                        }
                    }
                }

                //もし変わるエヴルスフラグがオンだったら
                if (changeEvilsFlg)
                {
                    //全体をオンオフするフラグをオンにしてから
                    //キューの音量を下げて（フェードアウト）、回転角度を180にして回転角度古いを180にする
                    fadeInOutFlg = true;
                    // As with the other transitions, the flag stays set, so the fade continues
                    // each frame until volumeCue reaches zero.
                    VolumeFadeOut(gameTime);
                    // Holds the view facing -Z for the whole fade.
                    angle = 180;
                    angleOld = 180;
                }
                //もしキューの音量が0だったら
                if (volumeCue == 0)
                {
                    //もしキューがnullじゃなくキューが再生中だったら停止して
                    if (cue02 != null && cue02.IsPlaying)
                    {
                        // Stops the track if it is still playing when the fade reaches zero.
                        cue02.Stop(AudioStopOptions.AsAuthored);
                    }
                    //キューの音量を2にしてから音量を設定して、キューをnullにする
                    //ゲームの状態を↑した後に
                    volumeCue = 2;
                    // Same reset as the other blocks: the volume returns to 2 and cue02 is cleared
                    // so the track restarts later.
                    audioCategory.SetVolume(volumeCue);
                    cue02 = null;
                    // This block sets Evils whenever it is reached with volumeCue at zero, without
                    // testing any change flag.
                    gameState = State.Evils;
                }
                //もし回転角度が90だったら
                if (angle == 90)
                {
                    //もし座標Zが0か-4か-2だったら
                    if (position.Z == 0 || position.Z == -4 || position.Z == -2)
                    {
                        //もしDパッドの上が押されていたら
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            //回転角度フラグをオンにしてから歩きフラグをオンにし、座標Zが0だったら
                            angleFlg = true;
                            // Angle 90 looks along +X. Rows Z 0, -2 and -4 are the corridors
                            // running in X, and only these rows accept Up while facing this way.
                            warkFlg = true;
                            // Row 0 steps from -6, -5 and -4 up to -3. Row -4 steps from -6
                            // through -1 up to 0. Row -2 depends on the hidden door.
                            if (position.Z == 0)
                            {
                                //もし座標Xが-4か-5か-6だったら歩き古いXを1増やす
                                if (position.X == -4 ||position.X == -5 || position.X == -6)
                                {
                                    warkOldX++;
                                }
                            }
                            //もし座標Zが-4だったら
                            else if (position.Z == -4)
                            {
                                //もし座標Xが-1か-2か-3か-4か-5か-6だったら歩き古いXを1増やす
                                if (position.X == -1 || position.X == -2 || position.X == -3 || position.X == -4
                                    || position.X == -5 || position.X == -6)
                                {
                                    warkOldX++;
                                }
                            }
                            //もし座標Zが-2だったら
                            else if (position.Z == -2)
                            {
                                //もし隠された扉フラグがfalseだったら
                                if (concealedDoorFlg == false)
                                {
                                    //もし座標Xが-4だったら歩き古いXを1増やす
                                    if (position.X == -4)
                                    {
                                        // While concealedDoorFlg is false, row -2 allows only the
                                        // step from -4 to -3.
                                        warkOldX++;
                                    }
                                }
                                //もし隠された扉フラグがtrueだったら
                                else if (concealedDoorFlg == true)
                                {
                                    //もし座標Xが-1か-2か-3か-4だったら歩き古いXを1増やす
                                    if (position.X == -1 || position.X == -2 ||
                                        position.X == -3 || position.X == -4)
                                    {
                                        // Once concealedDoorFlg is true, row -2 opens from -4 up
                                        // to 0.
                                        warkOldX++;
                                    }

                                    //もし山扉開くフラグがtrueで座標Xが0だったら歩き古いXを1増やす
                                    if (mountainDoorOpenFlg == true && position.X == 0)
                                    {
                                        // The step from X 0 to 1 also needs mountainDoorOpenFlg,
                                        // which is set further down only while totalLevel is 40.
                                        warkOldX++;
                                    }
                                }
                            }
                        }
                        //もし歩きフラグがtrueだったら
                        if (warkFlg)
                        {
                            //座標Xに(ゲーム時間の経過ミリ秒 * 歩く速さ)を足す
                            position.X += gameTime.ElapsedGameTime.Milliseconds * warkSpeed;
                            //もし座標Xが歩き古いXと同じかそれ以上だったら
                            if (position.X >= warkOldX)
                            {
                                //座標Xを歩き古いXにして、歩きフラグをオフにしてから回転角度フラグをオフにして
                                //もしDパッドの上が押されていたら歩く速さを0.001fにして
                                //そうでなかったらDパッドの上が押されていなかったら歩く速さを0.0005fにする
                                position.X = warkOldX;
                                // Snapping ends the step exactly on a whole X.
                                warkFlg = false;
                                angleFlg = false;
                                // Same speed rule as the other facings.
                                if (gamePadState.DPad.Up != ButtonState.Released)
                                {
                                    warkSpeed = 0.001f;
                                }
                                else
                                {
                                    warkSpeed = 0.0005f;
                                }
                            }
                        }
                    }

                    //ジャッジが40のとき
                    //もし座標Zが-2だったら
                    if (position.Z == -2 && (totalLevel == 40))
                    {
                        //もし座標XがVに数値の-4から-3までか-4から-2までか-4から-1までか-4から0だったら
                        if (-4 <= position.X && position.X <= -3 ||
                            -4 <= position.X && position.X <= -2 ||
                            -4 <= position.X && position.X <= -1 ||
                            -4 <= position.X && position.X <= 0)
                        {
                            //もしDパッドの上が押されていなかったら
                            //山扉開くフラグをオフにする
                            if (gamePadState.DPad.Up == ButtonState.Released)
                            {
                                // The four ranges joined by OR cover X -4 through 0, so releasing
                                // Up anywhere on that stretch of row -2 clears
                                // mountainDoorOpenFlg.
                                mountainDoorOpenFlg = false;
                            }
                        }

                        //もし座標XがVに数値の-4から0までだったら
                        if (-4 <= position.X && position.X <= 0)
                        {
                            //もし座標Xが-3から0までではなかったら
                            if (!(-3 <= position.X) || !(position.X <= 0))
                            {
                                //もし座標Xが-2から0までではなかったら
                                if (!(-2 <= position.X) || !(position.X <= 0))
                                {
                                    //もし座標Xが-1から0までではなかったら
                                    if (!(-1 <= position.X) || !(position.X <= 0))
                                    {
                                        //もし座標Xが0じゃないなら
                                        if (position.X != 0)
                                        {
                                            //もしDパッドの上が押されていて、
                                            //さらにもしDパッドの上が離されていなかったら
                                            //山扉開くフラグをオンにする
                                            if (gamePadState.DPad.Up == ButtonState.Pressed)
                                            {
                                                if (gamePadState.DPad.Up != ButtonState.Released)
                                                {
                                                    // The nested range tests leave only X from -4 up to
                                                    // but not including -3, so the flag is raised while
                                                    // Up is held at or just past -4. Releasing Up
                                                    // between -4 and 0 clears it again, so Up must stay
                                                    // held from -4 through X 0 for the step to X 1 to be
                                                    // allowed.
                                                    mountainDoorOpenFlg = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //もし座標Xが1だったら
                        if (position.X == 1)
                        {
                            //山の扉を開ける時間Xに(ゲーム時間の経過ミリ秒 * 0.0005f)を足す
                            mountainDoorOpenTimeX += gameTime.ElapsedGameTime.Milliseconds * 0.0005f;
                            //もし山の扉を開ける時間Xが1.7fと同じかそれ以上だったら
                            //山の扉を開ける時間Xを1.7fにする
                            if (mountainDoorOpenTimeX >= 1.7)
                            {
                                // Standing at X 1, mountainDoorOpenTimeX grows by 0.0005 per ms
                                // and is capped by assigning exactly 1.7f, which takes 3400 ms
                                // from zero. The Hey check below tests for exactly 1.7f. Any
                                // positive value also sets angleFlg further down, which locks
                                // turning.
                                mountainDoorOpenTimeX = 1.7f;
                            }

                            //山の扉を開ける時間Yを(ゲーム時間の経過ミリ秒 * 0.0005f)引く
                            mountainDoorOpenTimeY -= gameTime.ElapsedGameTime.Milliseconds * 0.0005f;
                            //もし山の扉を開ける時間Yが-1.7f以下だったら山の扉を開ける時間Yを-1.7fにする
                            if (mountainDoorOpenTimeY <= -1.7)
                            {
                                // mountainDoorOpenTimeY falls at the same rate and is floored at
                                // -1.7f.
                                mountainDoorOpenTimeY = -1.7f;
                            }

                            //もし山の扉を開ける時間Yが-1.5fより上だったら
                            if (mountainDoorOpenTimeY > -1.5)
                            {
                                //山の扉を開ける時間Z02にゲーム時間の経過ミリ秒を足す
                                mountainDoorOpenTimeZ02 += gameTime.ElapsedGameTime.Milliseconds;
                                //もし山の扉を開ける時間Z02が1000f以上だったら山の扉を開ける時間Z02を0fにする
                                if (mountainDoorOpenTimeZ02 >= 1000)
                                {
                                    // mountainDoorOpenTimeZ02 counts milliseconds in a 1000 ms
                                    // cycle and advances only while mountainDoorOpenTimeY is above
                                    // -1.5.
                                    mountainDoorOpenTimeZ02 = 0;
                                }

                                //もし山の扉を開ける時間Z02が数値の50fと100fの間か
                                //150fと200fの間か250fと300fの間か350fと400fの間か
                                //450fと500fの間か550fと600fの間か
                                //650fと700fの間か750fと800fの間か850fと900fの間か
                                //950fと1000fの間だったら山の扉を開ける時間Z01を0.005fにして
                                //↑ではなかったら山の扉を開ける時間Z01を0fにする
                                if ((50 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 100) || 
                                    (150 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 200) ||
                                    (250 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 300) ||
                                    (350 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 400) ||
                                    (450 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 500) ||
                                    (550 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 600) ||
                                    (650 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 700) ||
                                    (750 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 800) ||
                                    (850 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 900) ||
                                    (950 < mountainDoorOpenTimeZ02 && mountainDoorOpenTimeZ02 <= 1000))
                                {
                                    // mountainDoorOpenTimeZ01 is 0.005 in the second half of each
                                    // 100 ms slot. For example, Z02 = 130 gives 0 and 180 gives
                                    // 0.005, so it switches every 50 ms while Y stays above -1.5.
                                    mountainDoorOpenTimeZ01 = 0.005f;
                                }
                                else
                                {
                                    // In the first half of each 100 ms slot, including 0 to 50
                                    // just after the wrap, mountainDoorOpenTimeZ01 is 0.
                                    mountainDoorOpenTimeZ01 = 0;
                                }
                            }
                        }
                    }

                    //もし座標Zが0だったら
                    if (position.Z == 0)
                    {
                        //もし閉じるスウェフフラグがfalseだったら
                        if (closeSrfuFlg == false)
                        {
                            //もし座標Xが0か-3か-4か-5か-6だったら
                            if (position.X == 0 || position.X == -3 || position.X == -4 || position.X == -5 || position.X == -6)
                            {
                                //上の文字列フラグをオンにして
                                //そうでなかったら上の文字列フラグをオフにする
                                upStringFlg = true;
                            }
                            else
                            {
                                // Row 0 lights X 0 only while closeSrfuFlg is false, because Up
                                // there starts the Jr transition only then. closeSrfuFlg is set at
                                // the end of this branch for many totalLevel values and is not
                                // cleared in this method.
                                upStringFlg = false;
                            }
                        }
                        //そうでなくもし閉じるスウェフフラグがtrueだったら
                        else if (closeSrfuFlg == true)
                        {
                            //もし座標Xが-3か-4か-5か-6だったら上の文字列フラグをオンにして
                            //そうでなかったら上の文字列フラグをオフにする
                            if (position.X == -3 || position.X == -4 || position.X == -5 || position.X == -6)
                            {
                                // With closeSrfuFlg true, X 0 in row 0 goes dark; -3 (JhonneyB)
                                // and -4 to -6 (steps) stay lit.
                                upStringFlg = true;
                            }
                            else
                            {
                                upStringFlg = false;
                            }
                        }
                    }

                    //そうでなくもし座標Zが-4だったら
                    else if (position.Z == -4)
                    {
                        //もし座標Xが-1か-2か-3か-4か-5か-6だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.X == -1 || position.X == -2 || position.X == -3 || position.X == -4 || position.X == -5 || position.X == -6)
                        {
                            // Row -4 lights -1 through -6, the cells it can step from while facing
                            // +X.
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }
                    //そうでなかったら上の文字列フラグをオフにする
                    else
                    {
                        // This covers row -2 as well; the hidden-door checks below then overwrite
                        // the result for that row.
                        upStringFlg = false;
                    }

                    //もし隠された扉フラグがfalseだったら
                    if (concealedDoorFlg == false)
                    {
                        //もし座標Zが-2だったら
                        if (position.Z == -2)
                        {
                            //もし座標Xが-3か-4だったら上の文字列フラグをオンにして
                            //そうでなかったら上の文字列フラグをオフにする
                            if (position.X == -3 || position.X == -4)
                            {
                                // This test runs after the row checks, so for row -2 it decides
                                // upStringFlg. With the hidden door closed, only X -3 (Nyoro) and
                                // -4 (step) are lit.
                                upStringFlg = true;
                            }
                            else
                            {
                                upStringFlg = false;
                            }
                        }
                    }
                    //そうでなくもし隠された扉フラグがtrueだったら
                    else if (concealedDoorFlg == true)
                    {
                        //もし座標Zが-2だったら
                        if (position.Z == -2)
                        {
                            //もし座標Xが-1か-2か-3か-4だったら上の文字列フラグをオンにして
                            //そうでなかったら上の文字列フラグをオフにする
                            if (position.X == -1 || position.X == -2 || position.X == -3 || position.X == -4)
                            {
                                // With the hidden door open, row -2 lights -1 through -4, matching
                                // its step list.
                                upStringFlg = true;
                            }
                            else
                            {
                                upStringFlg = false;
                            }
                        }
                    }

                    //もし山の扉を開ける時間Xが0fより上だったら
                    if (mountainDoorOpenTimeX > 0)
                    {
                        //回転角度フラグをオンにする
                        angleFlg = true;
                    }

                    //もし座標Zが0で座標Xが0だったら
                    if (position.Z == 0 && position.X == 0)
                    {
                        //もし閉じるスウェフフラグがfalseで
                        //Dパッドの上が押されていてフェードインアウトするのにかかる時間がなくなっていたら
                        //変わるジュニアフラグをオンにする
                        if (closeSrfuFlg == false)
                        {
                            // Jr needs closeSrfuFlg false, Up held, and fadeInOutTime at 255.
                            if (gamePadState.DPad.Up == ButtonState.Pressed && fadeInOutTime == 255)
                            {
                                changeJrFlg = true;
                            }
                        }
                    }
                    //そうでなくもし座標Zが0で座標Xが-3だったら
                    else if (position.Z == 0 && position.X == -3)
                    {
                        //もしDパッドの上が押されていたら
                        //変わるジョニーBフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // JhonneyB transition: Up at (-3, 0) while facing +X.
                            changeJhonneyBFlg = true;
                        }
                    }
                    //そうでなくもし座標Zが-2で座標Xが-3だったら
                    //もし隠された扉フラグがfalseだったら
                    else if (position.Z == -2 && position.X == -3 && concealedDoorFlg == false)
                    {
                        //もしDパッドの上が押されていたら
                        //変わるニョロフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // Nyoro is reachable only while the hidden door is closed.
                            changeNyoroFlg = true;
                        }
                    }
                    //そうでなくもし座標Zが-2で座標Xが1だったら
                    //もし山の扉を開ける時間Xが1.7fと同じだったら
                    else if (position.Z == -2 && position.X == 1
                        && mountainDoorOpenTimeX == 1.7f && totalLevel == 40)
                    {
                        //もしくジャッジが40だったら
                        //変わるのフラグをオンにする
                        changeHeyFlg = true;
                    }
                }

                //もし変わるジュニアフラグがオンか変わるジョニーBフラグがオンか変わるニョロフラグがオンか
                //その他の変わるフラグがオンだったら
                if (changeJrFlg || changeJhonneyBFlg ||
                    changeNyoroFlg || changeHeyFlg)
                {
                    // changeHeyFlg is raised without any button: standing at (1, -2) with
                    // totalLevel 40 once the door timer has reached 1.7f starts this fade on its
                    // own.
                    fadeInOutFlg = true;
                    VolumeFadeOut(gameTime);
                    // Holds the view facing +X during the fade.
                    angle = 90;
                    angleOld = 90;
                }

                //もしキューの音量が0だったら
                if (volumeCue == 0)
                {
                    //もしキューがnullじゃなくキューが再生中だったら停止する
                    if (cue02 != null && cue02.IsPlaying)
                    {
                        // Stops the track if it is still playing when the fade reaches zero.
                        cue02.Stop(AudioStopOptions.AsAuthored);
                    }
                    //キューの音量を2にしてから音量を設定して、キューをnullにした後に
                    //もし変わるジュニアフラグがオンだったらゲームの状態をジュニアにして
                    //そうでなかったらもし変わるジョニーBフラグがオンだったらゲームの状態をジョニーBにして
                    //そうでなかったらもし変わるニョロフラグがオンだったらゲームの状態をニョロにして
                    //変わるのフラグ関係の回転角度フラグをオフにする
                    volumeCue = 2;
                    audioCategory.SetVolume(volumeCue);
                    // Clearing cue02 makes the top of this method restart the track next time.
                    cue02 = null;
                    // If several flags are set, priority is Jr, then JhonneyB, then Nyoro, then
                    // Hey.
                    if (changeJrFlg)
                    {
                        gameState = State.Jr;
                    }
                    else if (changeJhonneyBFlg)
                    {
                        gameState = State.JhonneyB;
                    }
                    else if (changeNyoroFlg)
                    {
                        gameState = State.Nyoro;
                    }
                    else if (changeHeyFlg)
                    {
                        gameState = State.Hey;
                        // Clears the turn lock that the positive door timer set earlier in this
                        // frame.
                        angleFlg = false;
                    }
                }

                //もし回転角度が270だったら
                if (angle == 270)
                {
                    //もし座標Zが0か-4か-2だったら
                    if (position.Z == 0 || position.Z == -4 || position.Z == -2)
                    {
                        //もしDパッドの上が押されていたら
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            //回転角度フラグをオンにしてから歩きフラグをオンにし、座標Zが0だったら
                            angleFlg = true;
                            // Angle 270 looks along -X. As in the other facings, warkFlg is set
                            // even when the target does not move.
                            warkFlg = true;
                            if (position.Z == 0)
                            {
                                //もし座標Xが-3か-4か-5だったら歩き古いXを1減らす
                                if (position.X == -3 || position.X == -4 || position.X == -5)
                                {
                                    // Row 0 steps only from -3, -4 and -5 down to -6, so X 0 in
                                    // that row cannot move toward -X.
                                    warkOldX--;
                                }
                            }
                            //もし座標Zが-4だったら
                            else if (position.Z == -4)
                            {
                                //もし座標Xが0か-1か-2か-3か-4か-5だったら歩き古いXを1減らす
                                if (position.X == 0 || position.X == -1 || position.X == -2 || position.X == -3
                                    || position.X == -4 || position.X == -5)
                                {
                                    // Row -4 steps from 0 through -5 down to -6.
                                    warkOldX--;
                                }
                            }
                            //もし座標Zが-2だったら
                            else if (position.Z == -2)
                            {
                                //もし隠された扉フラグがfalseだったら
                                if (concealedDoorFlg == false)
                                {
                                    //もし座標Xが-3だったら歩き古いXを1減らす
                                    if (position.X == -3)
                                    {
                                        // With the hidden door closed, row -2 allows only the step
                                        // from -3 to -4.
                                        warkOldX--;
                                    }
                                }
                                //もし隠された扉フラグがtrueだったら
                                else if (concealedDoorFlg == true)
                                {
                                    //もし座標Xが0か-1か-2か-3だったら歩き古いXを1減らす
                                    if (position.X == 0 || position.X == -1 || position.X == -2 || position.X == -3)
                                    {
                                        // With the hidden door open, row -2 steps from 0 through
                                        // -3.
                                        warkOldX--;
                                    }
                                }
                            }
                        }
                        //もし歩きフラグがtrueだったら
                        if (warkFlg)
                        {
                            //座標Xに(ゲーム時間の経過ミリ秒 * 歩く速さ)を引く
                            position.X -= gameTime.ElapsedGameTime.Milliseconds * warkSpeed;
                            //もし座標Xが歩き古いXと同じかそれ以下だったら
                            if (position.X <= warkOldX)
                            {
                                //座標Xを歩き古いXにして、歩きフラグをオフにしてから回転角度フラグをオフにして
                                //もしDパッドの上が押されていたら歩く速さを0.001fにして
                                //そうでなかったらDパッドの上が押されていなかったら歩く速さを0.0005fにする
                                position.X = warkOldX;
                                // Snapping ends the step exactly on a whole X.
                                warkFlg = false;
                                angleFlg = false;
                                // Same speed rule as the other facings.
                                if (gamePadState.DPad.Up != ButtonState.Released)
                                {
                                    warkSpeed = 0.001f;
                                }
                                else
                                {
                                    warkSpeed = 0.0005f;
                                }
                            }
                        }
                    }

                    //もし座標Zが0だったら
                    if (position.Z == 0)
                    {
                        //もし座標Xが0か-3か-4か-5だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.X == 0 || position.X == -3 || position.X == -4 || position.X == -5)
                        {
                            // Facing -X, row 0 lights X 0 (Sainan) and -3 through -5 (steps).
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }
                    //もし座標Zが-4だったら
                    else if (position.Z == -4)
                    {
                        //もし座標Xが0か-1か-2か-3か-4か-5か-6だったら上の文字列フラグをオンにして
                        //そうでなかったら上の文字列フラグをオフにする
                        if (position.X == 0 || position.X == -1 || position.X == -2 || position.X == -3 || position.X == -4 || position.X == -5 || position.X == -6)
                        {
                            // Row -4 also lights -6, where no step is possible but Up starts
                            // BananaMama.
                            upStringFlg = true;
                        }
                        else
                        {
                            upStringFlg = false;
                        }
                    }
                    //そうでなかったら上の文字列フラグをオフにする
                    else
                    {
                        // This covers row -2 too; the hidden-door checks below then overwrite the
                        // result for that row.
                        upStringFlg = false;
                    }

                    //もし隠された扉フラグがfalseだったら
                    if (concealedDoorFlg == false)
                    {
                        //もし座標Zが-2だったら
                        if (position.Z == -2)
                        {
                            //もし座標Xが-3か-4だったら上の文字列フラグをオンにして
                            //そうでなかったら上の文字列フラグをオフにする
                            if (position.X == -3 || position.X == -4)
                            {
                                // With the hidden door closed, row -2 lights -3 (step) and -4
                                // (Uhho).
                                upStringFlg = true;
                            }
                            else
                            {
                                upStringFlg = false;
                            }
                        }
                    }
                        //もし隠された扉フラグがtrueだったら
                    else if (concealedDoorFlg == true)
                    {
                        //もし座標Zが-2だったら
                        if (position.Z == -2)
                        {
                            //もし座標Xが0か-1か-2か-3か-4だったら上の文字列フラグをオンにして
                            //そうでなかったら上の文字列フラグをオフにする
                            if (position.X == 0 || position.X == -1 || position.X == -2 || position.X == -3 || position.X == -4)
                            {
                                // With the hidden door open, row -2 lights 0 through -4.
                                upStringFlg = true;
                            }
                            else
                            {
                                upStringFlg = false;
                            }
                        }
                    }

                    //もし座標Xが0で座標Zが0だったら
                    if (position.X == 0 && position.Z == 0)
                    {
                        //もしDパッドの上が押されていてフェードインアウトするのにかかる時間がなくなっていたら
                        //変わるサイナンフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed && fadeInOutTime == 255)
                        {
                            // Sainan also needs fadeInOutTime at 255.
                            changeSainanFlg = true;
                        }
                    }
                    //そうでなくもし座標Xが-6で座標Zが-4だったら
                    else if (position.X == -6 && position.Z == -4)
                    {
                        //もしDパッドの上が押されていたら
                        //変わるバナナママフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // BananaMama transition: Up at (-6, -4) while facing -X.
                            changeBananaMamaFlg = true;
                        }
                    }
                    //そうでなくもし座標Xが-4で座標Zが-2だったら
                    else if (position.X == -4 && position.Z == -2)
                    {
                        //もしDパッドの上が押されていたら
                        //変わるウッホフラグをオンにする
                        if (gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // Uhho transition: Up at (-4, -2) while facing -X, whether or not the
                            // hidden door is open.
                            changeUhhoFlg = true;
                        }
                    }

                }

                //もし変わるサイナンフラグがオンか変わるバナナママフラグがオンか変わるウッホフラグがオンだったら
                if (changeSainanFlg || changeBananaMamaFlg || changeUhhoFlg)
                {
                    //全体をオンオフするフラグをオンにしてから
                    //キューの音量を下げて（フェードアウト）、回転角度を270にして回転角度古いを270にする
                    fadeInOutFlg = true;
                    // The flag stays set, so the fade runs each frame until volumeCue reaches
                    // zero.
                    VolumeFadeOut(gameTime);
                    // Holds the view facing -X during the fade.
                    angle = 270;
                    angleOld = 270;
                }

                //もしキューの音量が0だったら
                if (volumeCue == 0)
                {
                    //もしキューがnullじゃなくキューが再生中だったら停止する
                    if (cue02 != null && cue02.IsPlaying)
                    {
                        // Stops the track if it is still playing when the fade reaches zero.
                        cue02.Stop(AudioStopOptions.AsAuthored);
                    }
                    //キューの音量を2にしてから音量を設定して、キューをnullにした後に
                    //もし変わるサイナンフラグがオンだったらゲームの状態をサイナンフラグのゲーム状態にして
                    //そうでなかったらもし変わるバナナママフラグがオンだったらゲームの状態をバナナママフラグのゲーム状態にして
                    //そうでなかったらもし変わるウッホフラグがオンだったらゲームの状態をウッホフラグのゲーム状態にする
                    volumeCue = 2;
                    // Same reset as the other blocks: the volume returns to 2 and cue02 is
                    // cleared.
                    audioCategory.SetVolume(volumeCue);
                    cue02 = null;
                    // If several flags are set, priority is Sainan, then BananaMama, then Uhho.
                    if (changeSainanFlg)
                    {
                        gameState = State.Sainan;
                    }
                    else if (changeBananaMamaFlg)
                    {
                        gameState = State.BananaMama;
                    }
                    else if (changeUhhoFlg)
                    {
                        gameState = State.Uhho;
                    }
                }
                //もし座標Xが0で座標Zが0だったら否
                //もし座標Xが0で座標Zが-4だったら否
                //もし座標Xが-6で座標Zが-4だったら否
                //もし座標Xが-6で座標Zが0だったら否
                //もし座標Xが-3で座標Zが0だったら否
                //もし座標Xが-4で座標Zが-2だったか
                //もし座標Xが-3で座標Zが-2で回転角度が180だったら
                if ((position.Z == 0 && position.X == 0) || 
                    (position.Z == -4 && position.X == 0) ||
                    (position.Z == -4 && position.X == -6) ||
                    (position.Z == 0 && position.X == -6) ||
                    (position.Z == 0 && position.X == -3) ||
                    (position.Z == -2 && position.X == -3 && angle == 180) ||
                    (position.Z == -2 && position.X == -4))
                {
                    //歩く速さを0.0005fにする
                    warkSpeed = 0.0005f;
                }

                //もしDパッドの上が押されていなくて
                //もし座標Zが-2で座標Xが0だったら
                //もし座標Zが-2で座標Xが-6だったら
                //もし座標Zが-4で座標Xが-3だったら
                if (gamePadState.DPad.Up == ButtonState.Released)
                {
                    // The block just above drops warkSpeed to 0.0005 at the transition cells
                    // whatever the button state. These three cells drop to 0.0005 only when Up is
                    // released.
                    if (position.Z == -2 && position.X == 0 ||
                        position.Z == -2 && position.X == -6 ||
                        position.Z == -4 && position.X == -3)
                    {
                        //歩く速さを0.0005fにする
                        warkSpeed = 0.0005f;
                    }
                }

                //もしジャッジが2か3か4か5か6か7か8か9か11か12か13か14か15か16か17か18か19か20か21か22か
                //24か25か26か27か28か29か30か31か32か33か34か35か36か38か40だったら
                if ((totalLevel == 2 || totalLevel == 3 || totalLevel == 4 ||
                    totalLevel == 5 || totalLevel == 6 || totalLevel == 7 || totalLevel == 8 ||
                    totalLevel == 9 || totalLevel == 11 || totalLevel == 12 || totalLevel == 13 || totalLevel == 14 ||
                    totalLevel == 15 || totalLevel == 16 || totalLevel == 17 || totalLevel == 18 || totalLevel == 19 ||
                    totalLevel == 20 || totalLevel == 21 || totalLevel == 22 || totalLevel == 24 || totalLevel == 25 ||
                    totalLevel == 26 || totalLevel == 27 || totalLevel == 28 || totalLevel == 29 || totalLevel == 30 ||
                    totalLevel == 31 || totalLevel == 32 || totalLevel == 33 || totalLevel == 34 || totalLevel == 35 ||
                    totalLevel == 36 || totalLevel == 38 || totalLevel == 40) && closeSrfuFlg == false)
                {
                    //閉じるスウェフフラグをオンにする
                    closeSrfuFlg = true;
                }
            }
            else if (totalLevel == 41)
            {
                //もしDパッドの上が押されていたら
                //歩きフラグをオンにしてから座標が0か1か2か3か4か5だったら歩き古いXを増やす
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    // totalLevel 41 is a straight walk along +X with no turning: Up at X 0 through
                    // 5 moves the target one unit, and warkFlg is set even when it does not move.
                    warkFlg = true;
                    if (position.X == 0 || position.X == 1 || position.X == 2 ||
                        position.X == 3 || position.X == 4 || position.X == 5)
                    {
                        // From X 5 the target becomes 6, the end cell that starts the fade below.
                        warkOldX++;
                    }
                }

                //もし歩きフラグがオンだったら
                if (warkFlg)
                {
                    //座標Xにゲーム時間の経過ミリ秒 * 0.0005fを足して
                    position.X += gameTime.ElapsedGameTime.Milliseconds * 0.0005f;
                    //もし座標Xが歩き古いXと同じかそれ以上だったら
                    //座標Xを歩き古いXにして歩きフラグをオフにする
                    if (position.X >= warkOldX)
                    {
                        // Speed here is always 0.0005, so each step takes 2000 ms, and angleFlg is
                        // not touched because turning is not offered in this mode.
                        position.X = warkOldX;
                        warkFlg = false;
                    }
                }

                //もし座標が0か1か2か3か4か5だったら
                //上の文字列フラグをオンにして
                //そうでなかったら上の文字列フラグをオフにする
                if (position.X == 0 || position.X == 1 || position.X == 2 ||
                    position.X == 3 || position.X == 4 || position.X == 5)
                {
                    // The prompt is lit on every cell that can still step forward; X 6 is dark.
                    upStringFlg = true;
                }
                else
                {
                    upStringFlg = false;
                }

                //もし座標Xが6だったら
                //全体をオンオフするフラグをオンにしてから
                //キューの音量を下げて（フェードアウト）
                if (position.X == 6)
                {
                    // Reaching X 6 starts the fade with no button needed.
                    fadeInOutFlg = true;
                    VolumeFadeOut(gameTime);
                }

                //もしキューの音量が0だったら
                if (volumeCue == 0)
                {
                    //もしキューがnullじゃなくキューが再生中だったら停止して
                    if (cue02 != null && cue02.IsPlaying)
                    {
                        // Stops the track if it is still playing when the fade reaches zero.
                        cue02.Stop(AudioStopOptions.AsAuthored);
                    }
                    //キューの音量を2にしてから音量を設定して、キューをnullにする
                    volumeCue = 2;
                    // Same reset as the grid branch: the volume returns to 2 and cue02 is cleared.
                    audioCategory.SetVolume(volumeCue);
                    cue02 = null;

                    //pX5Countを増やしてからゲームの状態をハーミットPのゲームの状態にする
                    pX5Count++;
                    // Each completed walk increments pX5Count and switches to Hermit.
                    gameState = State.Hermit;

                    //もしpX5Countが4だったらジャッジを42にする
                    if (pX5Count == 4)
                    {
                        // totalLevel 42 matches neither branch, so afterwards this method only
                        // rebuilds the view matrix.
                        totalLevel = 42;
                    }
                }
            }

            //視点座標と注視点座標から行列を作成して
            //視点と注視点はほんの少し離して
            //上方向をVector3.Upにする
            viewMatrix = Matrix.CreateLookAt(position,
                position + new Vector3((float)System.Math.Sin(MathHelper.ToRadians(angle)), 0, (float)System.Math.Cos(MathHelper.ToRadians(angle))),
                Vector3.Up);
        }

        /// <summary>
        /// 海辺マップの描画処理
        /// </summary>
        /// <param name="gameTime">ゲーム時間</param>
        void SeasideMapDraw(GameTime gameTime)
        {
            //レンダーターゲットに天色で光ったターゲット01を描画する
            RenderToRenderTarget01(Color.SkyBlue);

            //画面を黒にする
            GraphicsDevice.Clear(Color.Black);

            //スプライトバッチを開始してブレンドステートの非乗算済みアルファブレンディングをする
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            //レンダーターゲットを(384, 104)から横512縦512の光色で描画させる
            spriteBatch.Draw(renderTarget, new Rectangle(384, 104, 512, 512), fadeInOutColor);

            //回転角度が0、90、180、270だったら
            //もし回転角度フラグがオンじゃなく、ジャッジが41未満だったら
            //フォントで方パッド左右を光の色で描画する
            if (angle == 0 || angle == 90 || angle == 180 || angle == 270)
            {
                // Side prompts appear only at rest on a right angle with turning unlocked and
                // totalLevel below 41, that is, when the turn block in SeasideMapUpdate would
                // accept Left or Right.
                if (angleFlg == false && totalLevel < 41)
                {
                    // Each character is drawn on its own to stack the words vertically at x about
                    // 352, left of the scene image that starts at x 384. The small x offsets line
                    // up the narrower glyphs.
                    spriteBatch.DrawString(font, "方", new Vector2(351, 275), fadeInOutColor);
                    spriteBatch.DrawString(font, "向", new Vector2(352, 308), fadeInOutColor);
                    spriteBatch.DrawString(font, "パ", new Vector2(352, 341), fadeInOutColor);
                    spriteBatch.DrawString(font, "ッ", new Vector2(357, 367), fadeInOutColor);
                    spriteBatch.DrawString(font, "ド", new Vector2(359, 399), fadeInOutColor);
                    spriteBatch.DrawString(font, "左", new Vector2(352, 431), fadeInOutColor);

                    // The right-hand copy sits at x about 900, just past the scene's right edge at
                    // 896 (384 + 512).
                    spriteBatch.DrawString(font, "方", new Vector2(899, 275), fadeInOutColor);
                    spriteBatch.DrawString(font, "向", new Vector2(900, 308), fadeInOutColor);
                    spriteBatch.DrawString(font, "パ", new Vector2(900, 341), fadeInOutColor);
                    spriteBatch.DrawString(font, "ッ", new Vector2(905, 367), fadeInOutColor);
                    spriteBatch.DrawString(font, "ド", new Vector2(907, 399), fadeInOutColor);
                    spriteBatch.DrawString(font, "右", new Vector2(900, 431), fadeInOutColor);
                }
            }
            //もし上の文字列フラグがオンで回転角度が0、90、180、270かジャッジが41で上の文字列フラグがオンだったら
            //フォントで方パッド上を光の色で描画する
            if ((upStringFlg && (angle == 0 || angle == 90 || angle == 180 || angle == 270))||(totalLevel == 41 && upStringFlg))
            {
                // The Up prompt sits at y 70, above the scene that starts at y 104. In the
                // level-41 mode only upStringFlg is tested, not angle.
                spriteBatch.DrawString(font, "方向パッド上", new Vector2(570, 70), fadeInOutColor);
            }
            // Everything in this batch is tinted with fadeInOutColor, so the scene and prompts
            // fade together. In Deferred mode the draws are sent when End is called.
            spriteBatch.End();
        }
    }
}
