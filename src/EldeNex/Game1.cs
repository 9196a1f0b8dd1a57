/*
 * Sets up the game window and XACT audio, and holds state for the partial Game1 class: fade and
 * flash colors, screen positions, player movement values, and paired cue/arrow flags. The
 * constructor configures graphics, the content root and gamer services before the framework
 * starts. Initialize then builds the audio objects in dependency order and sets the category
 * volume before calling base.Initialize, which in XNA goes on to LoadContent.
 */
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        private string dataStatus = "";//取得したデータの表示
        private string filename = " SYNOVOSaveData.sav";//セーブファイル名
        private float volumeCue = 2.0f;
        private bool flashFlg = true;
        /// <summary>
        /// Every fade and flash color starts with alpha 0, so it begins fully transparent.
        /// </summary>
        private Color flashColor = new Color(255, 255, 255, 0);
        private Color flashColor02 = new Color(0, 255, 0, 0);
        private bool fadeInOutFlg = true;
        private Color fadeInOutColor = new Color(255, 255, 255, 0);
        private bool fadeStringFlg = true;
        private Color fadeStringColor = new Color(255, 255, 255, 0);
        private bool fadeHelpFlg = true;
        private Color fadeHelpColor = new Color(255, 255, 255, 0);
        private bool fadePleaseFlg = true;
        private Color fadePleaseColor = new Color(255, 255, 255, 0);
        private Color tegamiFadeInColor01 = new Color(255, 255, 255, 0);
        private Color tegamiFadeInColor02 = new Color(255, 255, 255, 0);
        private Color tegamiFadeInColor03 = new Color(255, 255, 255, 0);

        private Vector2 hazimariVec = new Vector2(250, 520);
        private Vector2 infoVec = new Vector2(80, 484);
        private Vector2 kaizokuVec = new Vector2(384, 104);
        private Rectangle kaizokuRec = new Rectangle(0, 0, 512, 512);

        /// <summary>
        /// The player starts at the origin on X and Z, raised 0.5 on Y.
        /// </summary>
        private Vector3 position = new Vector3(0.0f, 0.5f, 0.0f);//プレイヤー3Dポジション
        private float warkSpeed = 0.0005f;//ウオークスピード

        /// <summary>
        /// Each Cue/Arrow flag pair starts true; nothing in this file clears them.
        /// </summary>
        private bool jrCueFlg = true;
        private bool jrArrowFlg01 = true;
        private bool sainanCueFlg = true;
        private bool sainanArrowFlg01 = true;
        private bool evilsCueFlg = true;
        private bool evilsArrowFlg01 = true;
        private bool bmCueFlg = true;
        private bool bmArrowFlg01 = true;
        private bool bluzyCueFlg = true;
        private bool bluzyArrowFlg01 = true;
        private bool jBCueFlg = true;
        private bool jBArrowFlg01 = true;
        private bool uhhoCueFlg = true;
        private bool uhhoArrowFlg01 = true;
        private bool nyoroCueFlg = true;
        private bool nyoroArrowFlg01 = true;
        /// <summary>
        /// The starting value of 255 is the largest value a Color channel can hold.
        /// </summary>
        private int dokkanFadeOutTime = 255;//フェードアウト時間
        private short arrowPosX = 896;
        private short arrowPosY = 616;
        private int heyDownTime02 = 568;
        private bool hermitCueFlg = true;
        private bool hermitArrowFlg = true;
        private short tramNomber = 50;
        private float tramSpeed = 0.002f;
        private bool tramCueFlg = true;
        private bool ugCueFlg = true;
        private float fallOldY = 4.5f;
        private float fogSpeed = 2.5f;
        private bool friendCueFlg = true;
        private bool friendArrowFlg = true;
        private bool endCueFlg = true;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            
              // The component is added here in the constructor, so it is registered before
              // Initialize runs.
              Components.Add(new GamerServicesComponent(this));

            // These are only preferences: the 1280×720 back buffer is applied when the device is
            // created.
            graphics.PreferredBackBufferWidth = 1280;  // テレビのサイズに合わせる場合
            graphics.PreferredBackBufferHeight = 720;// テレビのサイズに合わせる場合　　　　　
        }

        protected override void Initialize()
        {
            // The engine must exist first, because the wave bank and sound bank are both built
            // from it.
            audioEngine = new AudioEngine("Content/effectsound.xgs");
            waveBank = new WaveBank(audioEngine, "Content/Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content/Sound Bank.xsb");

            // XACT volume is a linear gain where 1.0 leaves a sound unchanged, so 2.0 doubles the
            // amplitude of every cue in the "Default" category.
            audioCategory = audioEngine.GetCategory("Default");
            volumeCue = 2.0f;

            audioCategory.SetVolume(volumeCue);

            // Audio is ready before this call, so LoadContent, which runs from base.Initialize,
            // can already use the sound bank.
            base.Initialize();
        }
    }
}
