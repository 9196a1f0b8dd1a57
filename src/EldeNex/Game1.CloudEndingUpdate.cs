/*
 * Runs two game phases of the partial game class once per frame: a cloud stage and a staged
 * ending. In CloudUpdate, at each 90-degree heading only some cloudRandom values let Up walk
 * toward a cloud: any value at 0, 0 or 2 at 180, and 0 or 3 at 90 and 270. Up at a heading closed
 * to value 1, 2 or 3 sets a cloud level flag, fades the music and moves play to State.Underground.
 * CloudDraw shows renderTarget04 with D-pad hints. EndingUpdate steps endingState through
 * treasure, letter and theEnd on timers and A presses, then fades its cue and hands over to
 * State.Hey.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

namespace EldeNex
{
    public partial class Game1 : Game
    {
        #region CloudUpdate and CloudDraw
        /// <summary>
        /// Runs one frame of the cloud stage, and turning and walking happen only when totalLevel
        /// is 45. angleOld holds the target heading and changes by 90 only while angle sits exactly
        /// on 0, 90, 180 or 270. On arrival angle is snapped to angleOld, which keeps those exact
        /// comparisons valid. A quarter turn takes 1200 ms at 0.075 degrees per ms, and left raises
        /// the angle. Walking sets angleFlg, which blocks turns, and moves the player forward and
        /// up at 0.0004 per ms. From Y 0.5 the 1.5 limit comes after 2500 ms; that resets the
        /// player and draws a new cloudRandom that is walkable at the same heading.
        /// </summary>
        private void CloudUpdate(GameTime gameTime)
        {
            // フェードアウト終了
            this.fadeInOutFlg = false;

            // if Cueインスタンスが空なら。
            if (this.cue02 == null)
            {
                // 曲の設定。
                this.cue02 = this.soundBank.GetCue("Ima");
                // 曲の再生。
                this.cue02.Play();
            }

            // ステージが。
            if (this.totalLevel == 45)
            {
                // プレイヤー移動フラグがオフなら。
                if (!angleFlg)
                {
                    // 左移動がオンで右移動がオフなら。
                    if (this.gamePadState.DPad.Left == ButtonState.Pressed && !this.angleRightFlg)
                    {
                        // 左移動をオン。
                        this.angleLeftFlg = true;

                        // もし下記の値なら。
                        if (this.angle == 0 || this.angle == 90
                         || this.angle == 180 || this.angle == 270)
                        {
                            // 見る角度を回転.
                            this.angleOld += 90;
                        }
                    }

                    // 左移動がオンなら。
                    if (this.angleLeftFlg)
                    {
                        // 見る角度を放射.
                        this.angle += gameTime.ElapsedGameTime.Milliseconds * 0.075f;
                        // もし放射された角度が90、もしくは0になったなら。
                        if (angle >= angleOld)
                        {
                            // 放射角度を代入。
                            this.angle = angleOld;
                            // 左移動をオフ。
                            this.angleLeftFlg = false;
                        }

                        // もし見る角度がが360を超えたら。
                        if (this.angle >= 360.0f)
                        {
                            // 0で戻る。
                            this.angle -= 360.0f;
                            // もう一つ使う用の値も0で戻る。
                            this.angleOld -= 360;
                        }
                    }

                    // 右移動がオンで左移動がオフなら。
                    if (this.gamePadState.DPad.Right == ButtonState.Pressed && !this.angleLeftFlg)
                    {
                        // 右移動をオン。
                        this.angleRightFlg = true;

                        // もし下記の値なら。
                        if (this.angle == 0 || this.angle == 90
                         || this.angle == 180 || this.angle == 270)
                        {
                            // 見る角度を回転.
                            this.angleOld -= 90;
                        }
                    }

                    // 右移動がオンなら。
                    if (this.angleRightFlg)
                    {
                        // 見る角度を放射.
                        this.angle -= gameTime.ElapsedGameTime.Milliseconds * 0.075f;
                        // もし放射された角度が90、もしくは0になったなら。
                        if (angle <= angleOld)
                        {
                            // 放射角度を代入。
                            this.angle = angleOld;
                            // 右移動をオフ。
                            this.angleRightFlg = false;
                        }

                        // もし見る角度がが0を下回ったら。
                        if (this.angle < 0.0f)
                        {
                            // 360で戻る。
                            this.angle += 360.0f;
                            // もう一つ使う用の値も360で戻る。
                            this.angleOld += 360;
                        }
                    }
                }

                // もし見る角度が0なら。
                if (this.angle == 0)
                {
                    // ランダム値が。
                    if (this.cloudRandom == 0 || this.cloudRandom == 1 || this.cloudRandom == 2 || this.cloudRandom == 3)
                    {
                        // 上移動がオンなら。
                        if (this.gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // プレイヤー移動フラグをオン。
                            this.angleFlg = true;

                            // プレイヤーが歩く改めオンにする。
                            this.warkFlg = true;

                            // 上に上がってるとき（雲に乗っかるとき）落下状態のフラグ。
                            this.fallFlg = true;
                        }

                        // プレイヤーの歩くフラグがオンのときに。
                        if (warkFlg)
                        {
                            // プレイヤーの位置に微小に変動していく。
                            this.position.Z += gameTime.ElapsedGameTime.Milliseconds * 0.0004f;
                        }
                    }
                }
                // もし見る角度が180なら。
                else if (this.angle == 180)
                {
                    // ランダム値が。
                    if (this.cloudRandom == 0 || this.cloudRandom == 2)
                    {
                        // 上移動がオンなら。
                        if (this.gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // プレイヤー移動フラグをオン。
                            this.angleFlg = true;

                            // プレイヤーが歩く改めオンにする。
                            this.warkFlg = true;

                            // 上に上がってるとき（雲に乗っかるとき）落下状態のフラグ。
                            this.fallFlg = true;
                        }

                        // プレイヤーの歩くフラグがオンのときに。
                        if (warkFlg)
                        {
                            // プレイヤーの位置に微小に変動していく。
                            this.position.Z -= gameTime.ElapsedGameTime.Milliseconds * 0.0004f;
                        }
                    }
                }
                // もし見る角度が90なら。
                else if (this.angle == 90)
                {
                    // ランダム値が。
                    if (this.cloudRandom == 0 || this.cloudRandom == 3)
                    {
                        // 上移動がオンなら。
                        if (this.gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // プレイヤー移動フラグをオン。
                            this.angleFlg = true;

                            // プレイヤーが歩く改めオンにする。
                            this.warkFlg = true;

                            // 上に上がってるとき（雲に乗っかるとき）落下状態のフラグ。
                            this.fallFlg = true;
                        }

                        // プレイヤーの歩くフラグがオンのときに。
                        if (warkFlg)
                        {
                            // プレイヤーの位置に微小に変動していく。
                            this.position.X += gameTime.ElapsedGameTime.Milliseconds * 0.0004f;
                        }
                    }
                }
                // もし見る角度が270なら。
                else if (this.angle == 270)
                {
                    // ランダム値が。
                    if (this.cloudRandom == 0 || this.cloudRandom == 3)
                    {
                        // 上移動がオンなら。
                        if (this.gamePadState.DPad.Up == ButtonState.Pressed)
                        {
                            // プレイヤー移動フラグをオン。
                            this.angleFlg = true;

                            // プレイヤーが歩く改めオンにする。
                            this.warkFlg = true;

                            // 上に上がってるとき（雲に乗っかるとき）落下状態のフラグ。
                            this.fallFlg = true;
                        }

                        // プレイヤーの歩くフラグがオンのときに。
                        if (warkFlg)
                        {
                            // プレイヤーの位置に微小に変動していく。
                            this.position.X -= gameTime.ElapsedGameTime.Milliseconds * 0.0004f;
                        }
                    }
                }

                // もし落下状態であれば。
                if (this.fallFlg)
                {
                    // プレイヤーをY軸に微小に変動していく。
                    this.position.Y += gameTime.ElapsedGameTime.Milliseconds * 0.0004f;
                }
                // プレイヤーがY軸に1.5以上になったら。
                if (this.position.Y >= 1.5f)
                {
                    // 移動フラグ。
                    this.angleFlg = false;
                    // 歩くフラグ。
                    this.warkFlg = false;
                    // 落下状態のフラグをオフ。
                    this.fallFlg = false;
                    // 岩などの表示をオン。
                    this.rocksFlg = true;

                    // プレイヤーの位置を初期地点に。
                    this.position = new Vector3(0.0f, 0.5f, 0.0f);

                    // もし見る角度が0なら。
                    if (this.angle == 0)
                    {
                        // ランダム値に0〜3を代入。
                        int random = new Random().Next(4);

                        // ランダム値が0なら。
                        if (random == 0)
                        {
                            // 雲のランダムに0を代入。
                            this.cloudRandom = 0;
                        }
                        // ランダム値が1なら。
                        else if (random == 1)
                        {
                            // 雲のランダムに1を代入。
                            this.cloudRandom = 1;
                        }
                        // ランダム値が2なら。
                        else if (random == 2)
                        {
                            // 雲のランダムに2を代入。
                            this.cloudRandom = 2;
                        }
                        // ランダム値が3なら。
                        else if (random == 3)
                        {
                            // 雲のランダムに3を代入。
                            this.cloudRandom = 3;
                        }
                    }
                    // もし見る角度が180なら。
                    else if (this.angle == 180)
                    {
                        // ランダム値に0〜1を代入。
                        int random = new Random().Next(2);

                        // ランダム値が0なら。
                        if (random == 0)
                        {
                            // 雲のランダムに0を代入。
                            this.cloudRandom = 0;
                        }
                        // ランダム値が1なら。
                        else if (random == 1)
                        {
                            // 雲のランダムに2を代入。
                            this.cloudRandom = 2;
                        }
                    }
                    // もし見る角度が90度もしくは270度なら。
                    else if (this.angle == 90 || this.angle == 270)
                    {
                        // ランダム値に0〜1を代入。
                        int random = new Random().Next(2);

                        // ランダム値が0なら。
                        if (random == 0)
                        {
                            // 雲のランダムに0を代入。
                            this.cloudRandom = 0;
                        }
                        // ランダム値が1なら。
                        else if (random == 1)
                        {
                            // 雲のランダムに3を代入。
                            this.cloudRandom = 3;
                        }
                    }
                }
            }

            // もしAが押されたら。
            if (this.gamePadState.Buttons.A == ButtonState.Pressed)
            {
                // フラッシュフラグをオン。
                flashFlg = true;

                // 見上げのタイムを加算。
                this.lookingUpTime += gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                // 加算された値が0.7を超えたら。
                if (this.lookingUpTime >= 0.7f)
                {
                    // 0.7で固定。
                    this.lookingUpTime = 0.7f;
                }
            }
            // Aが押されていないなら。
            else
            {
                // フラッシュフラグをオフ。
                flashFlg = false;

                // 見上げのタイムを減算。
                this.lookingUpTime -= gameTime.ElapsedGameTime.Milliseconds * 0.001f;

                // 減算された値が0より下だったら。
                if (this.lookingUpTime <= 0)
                {
                    // 0で固定。
                    this.lookingUpTime = 0;
                }
            }

            // cloudのランダム値が1なら。
            if (this.cloudRandom == 1)
            {
                // 見る角度が。
                if (this.angle == 90 || this.angle == 180 || this.angle == 270)
                {
                    // 上移動がオンなら。
                    if (this.gamePadState.DPad.Up == ButtonState.Pressed)
                    {
                        // cloudのレベルフラグをオン。
                        this.cloudLevelFlg01 = true;
                    }
                }
            }
            // cloudのランダム値が2なら。
            else if (this.cloudRandom == 2)
            {
                // 見る角度が。
                if (this.angle == 90 || this.angle == 270)
                {
                    // 上移動がオンなら。
                    if (this.gamePadState.DPad.Up == ButtonState.Pressed)
                    {
                        // cloudのレベルフラグをオン。
                        this.cloudLevelFlg02 = true;
                    }
                }
            }
            // cloudのランダム値が3なら。
            else if (this.cloudRandom == 3)
            {
                // 見る角度が。
                if (this.angle == 180)
                {
                    // 上移動がオンなら。
                    if (this.gamePadState.DPad.Up == ButtonState.Pressed)
                    {
                        // cloudのレベルフラグをオン。
                        this.cloudLevelFlg03 = true;
                    }
                }
            }

            // cloudの雲のレベル１〜３が入ったら。
            if (this.cloudLevelFlg01 || this.cloudLevelFlg02 || this.cloudLevelFlg03)
            {
                // フェード動画オン。
                this.fadeInOutFlg = true;
                // フラッシュオン。
                this.flashFlg = true;
                // だんだんBGMを下げていく。
                this.VolumeFadeOut(gameTime);
                // もし一致フラグなら、
                if (this.matchFlg)
                {
                    // オフに変更。
                    this.matchFlg = false;
                }
                // もしフェードが0なら...
                if (this.fadeInOutTime == 0)
                {
                    // 岩の表示をオフ。
                    this.rocksFlg = false;
                }
                // 移動フラグをオン。
                this.angleFlg = true;
            }

            // もし下げるボリュームが0だったら。
            if (this.volumeCue == 0.0f)
            {
                // もしCueインスタンスに値があり、再生していたら。
                if (this.cue02 != null && this.cue02.IsPlaying)
                {
                    // 停止。
                    this.cue02.Stop(AudioStopOptions.AsAuthored);
                }
                // ボリュームを通常まで戻す。
                this.volumeCue = 2.0f;
                // ボリュームセット
                this.audioCategory.SetVolume(volumeCue);

                // 再生用の曲インスタンスを空にする。
                this.cue02 = null;

                // 地下移動更新へ。
                this.gameState = State.Underground;
            }

            // もしゲームステートが地下移動更新なら。
            if (this.gameState == State.Underground)
            {
                // 一度地下へ行ったので、雲出現リセット条件カウンター更新
                this.cloudCount++;

                // 50以上になったら固定。
                if (this.cloudCount >= 50)
                {
                    // Caps the count of trips underground at 50, so the 51st trip leaves it at 50.
                    // The frame that sets State.Underground runs this block at once, so the new
                    // cloudAngle, position, angle and angleOld are in place before viewMatrix04 is
                    // rebuilt at the end. cloudRandom returns to 0, which is walkable at every
                    // heading, and angleFlg is cleared so turning works again. The arrival point
                    // follows the level flag: level 1 lands at (-4, 2.5, -4), levels 2 and 3 at Y
                    // 3.5. All of these are above the 0.5 start height that CloudDraw needs to
                    // show its hints.
                    this.cloudCount = 50;
                }

                // ランダム値に0〜3の値をランダムで代入
                int random = new Random().Next(4);

                // 0の時
                if (random == 0)
                {
                    // 雲出現アングルに0
                    this.cloudAngle = 0;
                }
                // 1の時
                else if (random == 1)
                {
                    // 雲出現アングルに90
                    this.cloudAngle = 90;
                }
                // 2の時
                else if (random == 2)
                {
                    // 雲出現アングルに180
                    this.cloudAngle = 180;
                }
                // 3の時
                else if (random == 3)
                {
                    // 雲出現アングルに270
                    this.cloudAngle = 270;
                }

                // 雲のレベルに応じて、地上に戻る座標の地点を変更する。

                if (this.cloudLevelFlg01)
                {
                    // プレイヤー座標を地上の特定座標に変更
                    this.position = new Vector3(-4, 2.5f, -4.0f);

                    // 地上移動後の見る角度を置く角度に変更
                    this.angle = this.cloudAngle;

                    // 地上移動後のもう一つの見る角度を置く角度に変更
                    this.angleOld = this.cloudAngle;

                    // 地上移動後の雲出現間隔ずらし移動X座標値を変更
                    this.warkOldX = -4;

                    // 地上移動後の雲出現間隔ずらし移動Z座標値を変更
                    this.warkOldZ = -4;

                    // 戻るぜ。
                    this.cloudLevelFlg01 = false;

                }
                // もし雲のレベル２がオンなら。
                else if (cloudLevelFlg02)
                {
                    // プレイヤーの座標を。
                    this.position = new Vector3(0.0f, 3.5f, -3.0f);

                    // 見る角度をcloudのアングル。
                    this.angle = this.cloudAngle;
                    // 見るの角度オールドも同じく。
                    this.angleOld = this.cloudAngle;

                    // warkのオールドXの値を。
                    this.warkOldX = 0;
                    // warkのオールドZの値を。
                    this.warkOldZ = -3;

                    // 戻るぜ。
                    this.cloudLevelFlg02 = false;

                }
                // もし雲のレベル３がオンなら。
                else if (this.cloudLevelFlg03)
                {
                    // プレイヤーの座標を。
                    this.position = new Vector3(2.0f, 3.5f, -3.0f);

                    // 見る角度をcloudのアングル。
                    this.angle = this.cloudAngle;
                    // 見るのオールド角度も同じく。
                    this.angleOld = this.cloudAngle;

                    // warkのオールドXの値を。
                    this.warkOldX = 2;
                    // warkのオールドZの値を。
                    this.warkOldZ = -3;

                    // 戻るぜ。
                    this.cloudLevelFlg03 = false;
                }

                // 移動オフ。
                this.angleFlg = false;

                // cloudのrandomは初期化する（0で固定に戻す）
                this.cloudRandom = 0;
            }

            // LookAt行列は常に更新
            this.viewMatrix04 = Matrix.CreateLookAt(this.position, this.position + new Vector3((float)Math.Sin(MathHelper.ToRadians(angle)), this.lookingUpTime, (float)Math.Cos(MathHelper.ToRadians(angle))), Vector3.Up);
        }

        /// <summary>
        /// Draws the cloud stage each frame. The image is drawn as a 512x512 square spanning x 384
        /// to 896 and y 104 to 616. It is tinted by fadeInOutColor like every string here, so the
        /// picture and the text fade together.
        /// </summary>
        private void CloudDraw(GameTime gameTime)
        {
            // Called before Clear and Begin, so whatever it does to the device is finished before
            // the back buffer is cleared and renderTarget04 is drawn.
            RenderToRenderTarget04();

            // 画面をきれいに。
            GraphicsDevice.Clear(Color.Black);
            // Deferred mode draws in call order, so the hint strings land on top of the render
            // target image.
            spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // SpriteBatchで一気に描画。メインの描写（雲を取ってくる）
            spriteBatch.Draw(this.renderTarget04, new Rectangle(384, 104, 512, 512), fadeInOutColor);

            //　もし見る角度が0、90、180、270のいずれかだったら。
            if (this.angle == 0 || this.angle == 90 || this.angle == 180 || this.angle == 270)
            {
                // plyerのポジションのyが0.5だったら…
                if (this.position.Y == 0.5f)
                {
                    // 操作説明を表示
                    spriteBatch.DrawString(font, "方", new Vector2(351, 275), fadeInOutColor);
                    // Hints show only at a settled heading with Y exactly 0.5, the reset height;
                    // walking raises Y and Underground arrival uses 2.5 or 3.5, so the hints
                    // vanish then. This column spells 方向パッド左 one glyph per call just left of the
                    // image's x=384 edge, stepping down about 32 pixels per glyph.
                    spriteBatch.DrawString(font, "向", new Vector2(352, 308), fadeInOutColor);
                    spriteBatch.DrawString(font, "パ", new Vector2(352, 341), fadeInOutColor);
                    spriteBatch.DrawString(font, "ッ", new Vector2(357, 367), fadeInOutColor);
                    spriteBatch.DrawString(font, "ド", new Vector2(359, 399), fadeInOutColor);
                    spriteBatch.DrawString(font, "左", new Vector2(352, 431), fadeInOutColor);

                    // Mirror column for the right turn, placed just past the image's right edge at
                    // x=896 with the same vertical steps.
                    spriteBatch.DrawString(font, "方", new Vector2(899, 275), fadeInOutColor);
                    spriteBatch.DrawString(font, "向", new Vector2(900, 308), fadeInOutColor);
                    spriteBatch.DrawString(font, "パ", new Vector2(900, 341), fadeInOutColor);
                    spriteBatch.DrawString(font, "ッ", new Vector2(905, 367), fadeInOutColor);
                    spriteBatch.DrawString(font, "ド", new Vector2(907, 399), fadeInOutColor);
                    spriteBatch.DrawString(font, "右", new Vector2(900, 431), fadeInOutColor);
                    // The Up prompt is drawn horizontally above the image's top edge at y=104.
                    spriteBatch.DrawString(font, "方向パッド上", new Vector2(570, 70), fadeInOutColor);
                }
            }

            // もしフラッシュがオフだったら。
            if (!flashFlg)
            {
                // Called inside the open batch and only while flashFlg is off. CloudUpdate turns
                // flashFlg on while a cloud level fade runs and while A is held. Holding A also
                // tilts the view up as lookingUpTime climbs 0.001 per ms to its 0.7 cap, 700 ms
                // from 0.
                FlashString(gameTime);
            }

            // SpriteBatchで一気に描画。
            spriteBatch.End();
        }
        #endregion

        #region EndingUpdate
        /// <summary>
        /// Runs one frame of the ending: the music block first, then the endingState switch, then
        /// the Hey check. A fade that completes in theEnd therefore moves endingState to CR within
        /// the same frame. The four endingState labels must be compile-time constants to be used as
        /// case labels. Stages wait on fade counters reading exactly 0 or 255 and on A. A is read
        /// as held, not newly pressed, so holding A passes a gate on the frame it opens.
        /// </summary>
        private void EndingUpdate(GameTime gameTime)
        {
            // 曲のフェードアウト中でなければ。
            if (!endCueFlg)
            {
                // Starts the ending cue once; cue01 stays set while it plays, so later frames skip
                // this. It is nulled after a fade, so a new cue starts on any later frame where
                // endCueFlg is off.
                if (this.cue01 == null)
                {
                    // 曲の設定。
                    this.cue01 = this.soundBank.GetCue("SingBluse");
                    // 曲の再生。
                    this.cue01.Play();
                }
            }
            else if (endCueFlg)
            {
                // While endCueFlg is on the volume is lowered every frame; the stop below waits
                // until volumeCue reads exactly 0.
                VolumeFadeOut(gameTime);

                if (this.volumeCue == 0.0f)
                {
                    // もしCueインスタンスに値があり、再生していたら。
                    if (this.cue01 != null && this.cue01.IsPlaying)
                    {
                        // 停止。
                        this.cue01.Stop(AudioStopOptions.AsAuthored);
                    }
                    // The category volume goes back to the usual 2.0 only after the cue is
                    // stopped, so the next cue does not start silent.
                    this.volumeCue = 2.0f;
                    this.audioCategory.SetVolume(volumeCue);
                    // 再生用の曲インスタンスを空にする。
                    this.cue01 = null;

                    // Leaving for State.Hey happens only when the fade finishes while endingState
                    // is theEnd.
                    if (this.endingState == theEnd)
                    {
                        // ステートを。
                        this.gameState = State.Hey;
                    }
                }
            }

            // エンディングの機能
            switch (this.endingState)
            {
                // Opening stage. Each frame first clears endCueFlg and the fade flags, and the
                // blocks below set again only the ones their step needs. A flag is therefore on
                // only on frames where a running step asks for it.
                case treasure:
                    // Clearing endCueFlg lets the music block start cue01 on the next frame if no
                    // cue is held.
                    this.endCueFlg = false;
                    // フェードを無効。
                    this.fadeInOutFlg = false;
                    // 背景文字をフェードアウト。
                    this.fadeStringFlg = false;
                    // 背景文字をフェードアウト。
                    this.fadePleaseFlg = false;

                    // Every treasure step sits inside this check, so the chain pauses on any frame
                    // where fadeInOutTime is not exactly 255.
                    if (fadeInOutTime == 255)
                    {
                        // フラッシュオフ。
                        flashFlg = false;

                        // もし全てのフラグがオフなら。
                        if (!this.treasureFlg01 && !this.treasureFlg02 && !this.treasureFlg03 && !letterFlg01)
                        {
                            // This test fails once any step is on, and treasureFlg01 stays on for
                            // the rest of the stage, so A is ignored here after the first press.
                            if (this.gamePadState.Buttons.A == ButtonState.Pressed)
                            {
                                treasureFlg01 = true;
                            }
                        }

                        // ボタンが押されたら。
                        if (this.treasureFlg01)
                        {
                            // 背景文字のフェードフラグをオン。
                            this.fadeStringFlg = true;

                            // フラッシュフラグをオン。
                            this.flashFlg = true;

                            // もしフェードタイムが0
                            if (fadeStringTime == 0)
                            {
                                // 加算カウンター。
                                this.treasureTime01 += gameTime.ElapsedGameTime.Milliseconds * 0.07f;

                                // 加算された値が255を超えたら。
                                if (this.treasureTime01 >= 255.0f)
                                {
                                    // 255で固定。
                                    this.treasureTime01 = 255.0f;

                                    // treasureTime01 rises 0.07 per ms, so 255 arrives about 3.6 s
                                    // after fadeStringTime first reads 0. That opens the second
                                    // step, which climbs at the same rate and then opens the
                                    // third.
                                    this.treasureFlg02 = true;
                                }
                            }
                        }

                        // タイマー終わったら。
                        if (this.treasureFlg02)
                        {
                            // BGMの文字フェードイン。
                            this.fadePleaseFlg = true;

                            // 加算カウンター。
                            this.treasureTime02 += gameTime.ElapsedGameTime.Milliseconds * 0.07f;

                            // 加算された値が255を超えたら。
                            if (this.treasureTime02 >= 255.0f)
                            {
                                // 255で固定。
                                this.treasureTime02 = 255.0f;

                                // フェードアウトを次へ
                                this.treasureFlg03 = true;
                            }
                        }

                        // フェードアウトタイマー終わったら。
                        if (this.treasureFlg03)
                        {
                            // 加算カウンター。
                            this.treasureTime03 += gameTime.ElapsedGameTime.Milliseconds * 0.07f;

                            // 加算された値が255を超えたら。
                            if (this.treasureTime03 >= 255.0f)
                            {
                                // 255を上回らないように固定。
                                this.treasureTime03 = 255.0f;
                            }
                            // もしtreasureTime03が0よりも上なら。
                            if (this.treasureTime03 > 0)
                            {
                                // 加算カウンター。
                                this.treasureTime04 += gameTime.ElapsedGameTime.Milliseconds;

                                // 加算された値が3500を超えたら。
                                if (this.treasureTime04 >= 3500)
                                {
                                    // 3500固定。
                                    this.treasureTime04 = 3500;

                                    // フラッシュフラグオフ。
                                    this.flashFlg = false;

                                    // A is accepted only after treasureTime04 has counted 3500 ms
                                    // of raw frame time. treasureTime03 is above 0 after its first
                                    // increment, so this count starts almost as soon as the third
                                    // step does.
                                    if (this.gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        // Starts the fade back out; treasureFlg01 to 03 stay on,
                                        // so their blocks keep running alongside this one.
                                        this.letterFlg01 = true;
                                    }
                                }
                                // fadeHelpFlg is off from the first counted ms through 2900 and
                                // back on from there to the 3500 cap. The help fade therefore
                                // returns for the last 600 ms before A is accepted.
                                if (0 < treasureTime04 && treasureTime04 <= 2900)
                                {
                                    // バナーフェードオフ。
                                    this.fadeHelpFlg = false;
                                }
                                else
                                {
                                    // バナーフェードオン。
                                    this.fadeHelpFlg = true;
                                }
                            }
                        }

                        // Zeroes treasureTime01 and 02 while the screen fades out, so the theEnd
                        // stage starts them as fresh counters.
                        if (letterFlg01)
                        {
                            // フェード動画オン。
                            this.fadeInOutFlg = true;
                            // だんだんタイム0。
                            this.treasureTime01 = 0.0f;
                            // だんだんタイム0。
                            this.treasureTime02 = 0.0f;

                            // フラッシュフラグをオン。
                            this.flashFlg = true;

                            // The third step's block above has already added 0.07 per ms this
                            // frame, so the level falls by a net 0.23 per ms. From 255 it takes
                            // about 1.1 s to reach 0, where the stage moves to letter.
                            this.treasureTime03 -= gameTime.ElapsedGameTime.Milliseconds * 0.3f;

                            // allタイムをカウントする値が0になったら。
                            if (this.treasureTime03 <= 0)
                            {
                                // 減算された値が0より下だったら。
                                if (this.treasureTime03 <= 0)
                                {
                                    // 0で固定。
                                    this.treasureTime03 = 0.0f;
                                }

                                // バナータイム０;
                                this.treasureTime04 = 0;

                                // 実行フラグリセット
                                this.endingState = letter;
                            }
                        }
                    }
                    break;

                // Letter stage. letterTime01 climbs 0.03 per ms and is capped at 5700. From 0, the
                // 5450 threshold for A comes about 182 s (5450 / 0.03 ms) after the stage begins.
                case letter:
                    // 加算カウンター。
                    this.letterTime01 += gameTime.ElapsedGameTime.Milliseconds * 0.03f;

                    // 加算された値が5700を超えたら。
                    if (this.letterTime01 >= 5700.0f)
                    {
                        // 5700で固定。
                        this.letterTime01 = 5700.0f;
                    }

                    // From here to the 5700 cap, about 8 s later, flashFlg is off and A is taken.
                    // The counter keeps rising to the cap either way.
                    if (this.letterTime01 >= 5450.0f)
                    {
                        // フラッシュフラグをオフ。
                        flashFlg = false;

                        if (this.gamePadState.Buttons.A == ButtonState.Pressed)
                        {
                            this.endFlg01 = true;
                        }
                    }

                    // Once endFlg01 is set the state moves to theEnd in the same frame. endFlg02
                    // makes theEnd begin at its first gate.
                    if (this.endFlg01)
                    {
                        this.endingState = theEnd;
                        this.endFlg02 = true;

                        // フラッシュフラグをオン。
                        this.flashFlg = true;
                    }
                    break;

                // Ending screens, all gated by endFlg01 from the letter stage. endFlg02 to
                // endFlg06 form a chain: each block tests its own flag and the absence of every
                // later one. Only the newest step runs; the banner counter is the exception and
                // runs on every frame.
                case theEnd:
                    // treasureTime01 was zeroed when the treasure stage ended. It counts raw ms
                    // and drops back to 0 at 400, giving a repeating period of about 400 ms.
                    if (this.endFlg01)
                    {
                        // 加算カウンター。
                        this.treasureTime01 += gameTime.ElapsedGameTime.Milliseconds;

                        // 加算された値が400を超えたら。
                        if (this.treasureTime01 >= 400)
                        {
                            // 程なく消す。
                            this.treasureTime01 = 0.0f;
                        }

                        // First gate: clears the fade flag, waits for fadeInOutTime to read 255,
                        // then takes A.
                        if (this.endFlg02 && !this.endFlg03 && !this.endFlg04 && !this.endFlg05 && !this.endFlg06)
                        {
                            // フェードを無効。
                            this.fadeInOutFlg = false;

                            if (fadeInOutTime == 255)
                            {
                                // フラッシュオフ。
                                flashFlg = false;

                                // 再開してエンドクレジットへ。
                                if (this.gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    this.endFlg03 = true;
                                }
                            }
                        }

                        // Second gate: treasureTime02 counts raw ms from 0 to a 3500 cap, and A is
                        // taken only at the cap.
                        if (this.endFlg03 && !this.endFlg04 && !this.endFlg05 && !this.endFlg06)
                        {
                            // 背景文字のフェードオフ。
                            this.fadeStringFlg = false;

                            // フラッシュフラグをオン。
                            this.flashFlg = true;

                            // 加算カウンター。
                            this.treasureTime02 += gameTime.ElapsedGameTime.Milliseconds;

                            // 加算された値が3500を超えたら。
                            if (this.treasureTime02 >= 3500.0f)
                            {
                                // 3500固定。
                                this.treasureTime02 = 3500.0f;

                                // フラッシュフラグをオフ。
                                flashFlg = false;

                                // 再開してエンドバナーへ。
                                if (this.gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    this.endFlg04 = true;
                                }
                            }
                            // もし２秒フェードしていたら。
                            if (500 < treasureTime02 && treasureTime02 <= 2900)
                            {
                                // バナーフェードをオン。
                                this.endBaanFlg01 = true;
                            }
                            else
                            {
                                // バナーフェードをオフ。
                                this.endBaanFlg01 = false;
                            }
                        }

                        // treasureTime03 follows endBaanFlg01 at 0.3 per ms, so a full swing
                        // between 0 and 255 takes 850 ms. With treasureTime02 counting from 0, the
                        // flag turns on at 500 ms and the level peaks by 1350 ms. It holds until
                        // 2900 ms and is back at 0 by 3750 ms. The flag keeps its last value after
                        // the second gate ends, which is off at the 3500 cap, so the level then
                        // stays at 0.
                        if (this.endBaanFlg01)
                        {
                            // 加算カウンター。
                            this.treasureTime03 += gameTime.ElapsedGameTime.Milliseconds * 0.3f;

                            // 加算された値が255を超えたら。
                            if (this.treasureTime03 >= 255.0f)
                            {
                                // 255で固定。
                                this.treasureTime03 = 255.0f;
                            }
                        }
                        else if (!this.endBaanFlg01)
                        {
                            // 減算カウンター。
                            this.treasureTime03 -= gameTime.ElapsedGameTime.Milliseconds * 0.3f;

                            // 減算された値が0より下だったら。
                            if (this.treasureTime03 <= 0.0f)
                            {
                                // 0で固定。
                                this.treasureTime03 = 0.0f;
                            }
                        }

                        // Third gate: clears fadeHelpFlg and waits for fadeHelpTime to read 255
                        // before taking A.
                        if (this.endFlg04 && !this.endFlg05 && !this.endFlg06)
                        {
                            // ヘルプ文字のフェードオフ。
                            this.fadeHelpFlg = false;

                            // フラッシュフラグをオン。
                            this.flashFlg = true;

                            if (fadeHelpTime == 255)
                            {
                                // フラッシュオフ。
                                flashFlg = false;

                                // 再開してエンドキューへ。
                                if (this.gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    this.endFlg05 = true;
                                }
                            }
                        }

                        // Fourth gate: clears fadePleaseFlg, waits for fadePleaseTime to read 255,
                        // then takes A. Unlike the earlier gates, it leaves flashFlg on.
                        if (this.endFlg05 && !this.endFlg06)
                        {
                            // ボタン文字のフェードオフ。
                            this.fadePleaseFlg = false;

                            // フラッシュフラグをオン。
                            this.flashFlg = true;

                            if (fadePleaseTime == 255)
                            {
                                // ended。
                                if (this.gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    // もしAボタンが押されたら、Endへ
                                    this.endFlg06 = true;
                                }
                            }
                        }

                        // Final step: turns every fade flag back on and sets endCueFlg. From the
                        // next frame the music block lowers the volume, and when it reaches 0 in
                        // this stage gameState becomes State.Hey.
                        if (this.endFlg06)
                        {
                            // フェード動画オン。
                            this.fadeInOutFlg = true;
                            // 文字フェードオン。
                            this.fadeStringFlg = true;
                            // 文字フェードオン。
                            this.fadeHelpFlg = true;
                            // ボタンフェードオン。
                            this.fadePleaseFlg = true;
                            //曲をフェードアウトへ
                            this.endCueFlg = true;
                        }
                    }
                    break;
                // エンディングが終わったら。
                case CR:
                    // フェードを無効。
                    this.fadeInOutFlg = false;
                    // After the ending only the fade flag is cleared each frame. The Hey check
                    // below sets CR and clears endFlg06.
                    break;
            }

            // もしステートがHeyになったら。
            if (this.gameState == State.Hey)
            {
                // エンディング終わったよフラグをオン。
                this.endingState = CR;
                // 値を初期化。
                this.endFlg06 = false;
            }
        }
        #endregion
    }
}
