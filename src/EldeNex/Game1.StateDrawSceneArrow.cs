/*
 * Draws the game's 3D models and its on-screen selection arrow with its button hints. DrawScene
 * sets lighting, fog, view and projection on every BasicEffect of a model from the current
 * gameState and totalLevel, then draws each mesh at a translated position. Arrow moves the shared
 * arrowPosX/arrowPosY fields from D-pad input once fadeInOutTime has reached 255. ArrowStringDraw
 * then draws the arrow at that position, with hint text that fades with fadeInOutTime.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// ゲームのステート
        /// </summary>
        enum State
        {
            /// <summary>
            /// DrawScene compares gameState against Tram3D, Underground and Cloud to choose fog and
            /// view settings, and ArrowStringDraw checks for Nyoro.
            /// </summary>
            Loading,            //ロード中
            Saving,             //セーブ中
            Opening,            //オープニング画面
            SeasideMap,         //海岸エリア
            Jr,                 //ジュニア
            Sainan,             //サイナン
            Evils,              //エビルス
            BananaMama,         //バナナママ
            Bluzy,              //ブルージー
            JhonneyB,           //ジョニービー
            Uhho,               //ウッホ
            Nyoro,              //ニョロ
            SyuruSyuru,         //シュルシュル（蛇に噛まれた）
            Hey,                //ヘイ（よくやった）
            Hermit,             //仙人
            Tram3D,             //トロッコ
            Underground,        //ダンジョン
            Friend,             //ダンジョンで会う友達
            Cloud,              //雲の上
            Ending,             //エンディング
        }

        /// 
        /// ３Ｄモデル描画用の関数
        /// 
        /// <summary>
        /// ３Dモデル描画（3D用モデルデータ、位置情報）
        /// </summary>
        /// <param name="model"></param>
        /// <param name="pos"></param>
        void DrawScene(Model model, Vector3 pos)
        {
            foreach (ModelMesh mesh in model.Meshes)
            {
                // The loop assumes every mesh effect is a BasicEffect; the foreach casts each one
                // to that type.
                foreach (BasicEffect effect in mesh.Effects)
                {                 
                    // This must come before the colour overrides below, because it sets up the
                    // three default directional lights that those lines then change.
                    effect.EnableDefaultLighting();    //ライトかます

                    //３Ｄ座標でちゃんとライトの計算するために必要な設定
                    effect.DirectionalLight0.DiffuseColor = Color.White.ToVector3();
                    // The vector (-1, 0, -1) makes the light come sideways in the horizontal
                    // plane, with no vertical part.
                    effect.DirectionalLight0.Direction = new Vector3(-1f,-0f, -1f);
                    effect.DirectionalLight0.SpecularColor = Color.White.ToVector3();

                    effect.DirectionalLight1.DiffuseColor = Color.White.ToVector3();

                    effect.DirectionalLight2.DiffuseColor = Color.White.ToVector3();

                    //シーン別霧設定
                    //３Ｄディビジョン
                    if (totalLevel == 41 || totalLevel == 42 || totalLevel == 44 || totalLevel == 46)
                    {
                        // The totalLevel checks come before the gameState checks, so on these
                        // levels this fog is used whatever the state is.
                        effect.FogEnabled = true;
                        effect.FogColor = Color.Black.ToVector3();
                        effect.FogStart = 2.5f;
                        effect.FogEnd = 5f;
                    }
                    //ダンジョンのラスト
                    else if (totalLevel == 47)
                    {
                        effect.FogEnabled = true;
                        effect.FogColor = Color.White.ToVector3();
                        effect.FogStart = 1f;
                        // The far fog distance is read from the shared fogSpeed field, so whatever
                        // code changes it makes the visible range grow or shrink over time.
                        effect.FogEnd = fogSpeed;
                    }
                    //ダンジョン
                    else if (gameState == State.Underground)
                    {
                        effect.FogEnabled = true;
                        effect.FogColor = Color.Black.ToVector3();
                        effect.FogStart = 1.5f;
                        effect.FogEnd = fogSpeed;
                    }
                    //雲の上
                    else if (gameState == State.Cloud)
                    {
                        effect.FogEnabled = true;
                        effect.FogColor = Color.White.ToVector3();
                        // A fog range of 0 to 1 fades anything more than one unit from the camera
                        // fully into white.
                        effect.FogStart = 0f;
                        effect.FogEnd = 1;
                    }
                    //その他
                    else
                    {
                        // Fog must be switched off here, or settings left on a reused effect from
                        // an earlier scene would carry over.
                        effect.FogEnabled = false;
                    }

                    //モデルデータの位置情報(※移動量)
                    effect.World = Matrix.CreateTranslation(pos);

                    //マトリックス
                    //３Ｄディビジョン
                    if (gameState == State.Tram3D)
                    {
                        // Each of these states has its own camera matrix; every other state uses
                        // viewMatrix.
                        effect.View = viewMatrix02;
                    }
                    //ダンジョン
                    else if (gameState == State.Underground)
                    {
                        effect.View = viewMatrix03;
                    }
                    //雲の上
                    else if (gameState == State.Cloud)
                    {
                        effect.View = viewMatrix04;
                    }
                    //その他
                    else
                    {
                        effect.View = viewMatrix;
                    }

                    // The width is cast to float before dividing so the aspect ratio is not cut to
                    // a whole number; for example, 1280/720 gives about 1.78. The view spans 0.01
                    // to 100 units.
                    effect.Projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(45.0f), (float)GraphicsDevice.Viewport.Width / GraphicsDevice.Viewport.Height, 0.01f, 100.0f);
                }

                // A mesh is drawn only after all of its effects have been set up.
                mesh.Draw();    //描画
            }
        }

        /// 
        /// 矢印描画用の関数
        /// 

        /// <summary>
        /// 矢印を移動させます
        /// </summary>
        /// <param name="gameTime"></param>
        void Arrow(GameTime gameTime)
        {
            // The arrow moves only when fadeInOutTime equals 255, so it stays still while the
            // screen fades.
            if (fadeInOutTime == 255)
            {
                //左キーといいますか左ボタン
                if (gamePadState.DPad.Left == ButtonState.Pressed)
                {
                    // The step uses the millisecond part of the frame time times 0.2, cut to a
                    // whole number. At about 16 ms per frame this gives 3.2, so the arrow moves 3
                    // pixels.
                    arrowPosX -= (short)(gameTime.ElapsedGameTime.Milliseconds * 0.2f);

                    // The arrow's x position is held between 384 and 894.
                    if (arrowPosX <= 384)
                    {
                        arrowPosX = 384;
                    }
                }
                    //右キーといいますか右ボタン
                else if (gamePadState.DPad.Right == ButtonState.Pressed)
                {
                    // Left is checked first, so if both left and right are held, only left takes
                    // effect.
                    arrowPosX += (short)(gameTime.ElapsedGameTime.Milliseconds * 0.2f);

                    if (arrowPosX >= 894)
                    {
                        arrowPosX = 894;
                    }
                }

                //上キーといいますか上ボタン
                if (gamePadState.DPad.Up == ButtonState.Pressed)
                {
                    arrowPosY -= (short)(gameTime.ElapsedGameTime.Milliseconds * 0.2f);

                    // The arrow's y position is held between 104 and 616. Up takes priority over
                    // down, the same way left does over right.
                    if (arrowPosY <= 104)
                    {
                        arrowPosY = 104;
                    }
                }
                    //下キーといいますか下ボタン
                else if (gamePadState.DPad.Down == ButtonState.Pressed)
                {
                    arrowPosY += (short)(gameTime.ElapsedGameTime.Milliseconds * 0.2f);

                    if (arrowPosY >= 616)
                    {
                        arrowPosY = 616;
                    }
                }
            }
        }

        /// <summary>
        /// 矢印と文字描画
        /// </summary>
        void ArrowStringDraw()
        {
            //矢印表示
            spriteBatch.Draw(arrow, new Vector2(arrowPosX, arrowPosY), fadeInOutColor);

            //選択コマンド以外では表示を少し変える
            if (30 <= totalLevel && totalLevel <= 38 && gameState == State.Nyoro)
            {
                // On totalLevel 30 to 38 in the Nyoro state, the hint adds aiming and shooting and
                // leaves out the red exit button.
                spriteBatch.DrawString(font, "方向パッドで矢印を移動し選択　狙う", new Vector2(435, 70), fadeInOutColor);
                // The alpha comes from fadeInOutTime, so this coloured label fades together with
                // the rest of the text.
                spriteBatch.DrawString(font, "緑ボタン", new Vector2(507, 615),new Color(0,255,0,(int)fadeInOutTime));
                spriteBatch.DrawString(font, "で調べる　撃つ", new Vector2(605, 615), fadeInOutColor);
            }
            else
            {
                spriteBatch.DrawString(font, "方向パッドで矢印を移動し選択", new Vector2(460, 70), fadeInOutColor);
                spriteBatch.DrawString(font, "緑ボタン", new Vector2(384, 615), new Color(0, 255, 0, (int)fadeInOutTime));
                spriteBatch.DrawString(font, "で話す　調べる", new Vector2(482, 615), fadeInOutColor);
                // The red exit hint appears only in the general branch.
                spriteBatch.DrawString(font, "赤ボタン", new Vector2(720, 615), new Color(255, 100, 0, (int)fadeInOutTime));
                spriteBatch.DrawString(font, "で出る", new Vector2(818, 615), fadeInOutColor);
            }
        }

    }
}
