/*
 * Holds the whole mutable state of the Game1 partial class: byte constants, graphics and sprite
 * batching, gamepad snapshots, save data, per-scene textures and models, fonts, XACT audio
 * objects, timers, flags, per-level state bytes, and view matrices with render targets for 3D
 * sections. No methods are declared here, so Game1's methods read and write each value. Each value
 * lives as long as the Game1 object and carries over between the per-frame Update and Draw calls
 * that the XNA Game base makes. Every field starts at its type's default until assigned:
 * references are null, numbers zero, flags false and matrices all zero. The constants come in
 * small groups that each start at 0, so equal values recur from one group to the next.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace EldeNex {
    /// <summary>
    /// ゲーム全般クラス
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game {

        #region 定数

        /// <summary>
        /// 九十九
        /// </summary>
        private const byte FirstJr = 0;

        /// <summary>
        /// 屋内サングラス
        /// </summary>
        private const byte GlassSun2000 = 1;

        /// <summary>
        /// オブイン
        /// </summary>
        private const byte SunGlasses = 2;

        /// <summary>
        /// となりの寡黙な彼
        /// </summary>
        private const byte Nanjyakorya = 0;

        /// <summary>
        /// ガラ空き
        /// </summary>
        private const byte EmptyVacancy = 1;

        /// <summary>
        /// 包帯おじさん
        /// </summary>
        private const byte BandageSainan = 2;

        /// <summary>
        /// やばいよやばいよ
        /// </summary>
        private const byte Yabaiyo = 3;

        /// <summary>
        /// ガラ空きのおじさん
        /// </summary>
        private const byte EmptySainan = 4;

        /// <summary>
        /// シンガー
        /// </summary>
        private const byte FirstEvils = 0;

        /// <summary>
        /// よくわからない街
        /// </summary>
        private const byte RunAndSave = 2;

        /// <summary>
        /// ポレロレロ
        /// </summary>
        private const byte Pero = 3;

        /// <summary>
        /// ハァ
        /// </summary>
        private const byte Haa = 0;

        /// <summary>
        /// 血清
        /// </summary>
        private const byte Serum = 1;

        /// <summary>
        /// 飴
        /// </summary>
        private const byte BmCandy = 2;

        /// <summary>
        /// ありがとう
        /// </summary>
        private const byte thanksBm = 3;

        /// <summary>
        /// ワハハ
        /// </summary>
        private const byte Wahaha = 0;

        /// <summary>
        /// クククク
        /// </summary>
        private const byte Kukuku = 1;

        /// <summary>
        /// 竪琴
        /// </summary>
        private const byte Harp = 2;

        /// <summary>
        /// オンリー飴
        /// </summary>
        private const byte OnlyCandy = 3;

        /// <summary>
        /// ジョン・ブライデン
        /// </summary>
        private const byte FirstJB = 0;

        /// <summary>
        /// マジメダーン・C
        /// </summary>
        private const byte FirstCandy = 1;

        /// <summary>
        /// 飴
        /// </summary>
        private const byte CandyMode01 = 2;

        /// <summary>
        /// うほうほ
        /// </summary>
        private const byte FirstUhho = 0;

        /// <summary>
        /// いえーい
        /// </summary>
        private const byte EndUhho = 1;

        /// <summary>
        /// 鎮魂
        /// </summary>
        private const byte Soul = 2;

        /// <summary>
        /// 大蛇チョチョリコ・ウトウ
        /// </summary>
        private const byte Snake = 0;

        /// <summary>
        /// シュールちゃんエヴィルス
        /// </summary>
        private const byte HelpEvilsSyuru = 1;

        /// <summary>
        /// 灰王ニョロメ
        /// </summary>
        private const byte FirstNyoro = 0;

        /// <summary>
        /// ドッカンがエヴィルス
        /// </summary>
        private const byte HelpEvilsNyoro = 1;

        /// <summary>
        /// いざバトル
        /// </summary>
        private const byte Battle01 = 2;

        /// <summary>
        /// Last member of the group that starts at FirstNyoro, so that group spans 0 to 3 and a new
        /// member would take 4. Because the groups reuse the same small numbers, one switch cannot
        /// hold labels from two groups with equal values; C# rejects duplicate case labels at
        /// compile time.
        /// </summary>
        private const byte BaanCandy = 3;

        /// <summary>
        /// 道
        /// </summary>
        private const byte Normal = 0;

        /// <summary>
        /// トトフーワハード
        /// </summary>
        private const byte Tram2D = 1;

        /// <summary>
        /// 郷愁郷愁
        /// </summary>
        private const byte Kuwa = 2;

        /// <summary>
        /// Closes the group that starts at Normal, which runs 0, 1, 2, 3. Being const, the value is
        /// substituted wherever it is used, so changing it here changes every comparison against it
        /// at once.
        /// </summary>
        private const byte Basic = 3;

        /// <summary>
        /// 地面
        /// </summary>
        private const byte UgEvils = 0;

        /// <summary>
        /// 雲
        /// </summary>
        private const byte UgSoul = 1;

        /// <summary>
        /// お宝
        /// </summary>
        private const byte treasure = 0;

        /// <summary>
        /// 行方
        /// </summary>
        private const byte letter = 1;

        /// <summary>
        /// てっれてれ～ ※最終文字
        /// </summary>
        private const byte theEnd = 2;

        /// <summary>
        /// クレジット
        /// </summary>
        private const byte CR = 3;

        #endregion

        #region 宣言

        /// <summary>
        /// Xboxでエミュレータでウィンドウズでゲームを実行するのに必要なやつ
        /// </summary>
        private GraphicsDeviceManager graphics;

        /// <summary>
        /// SpriteBatch accepts Draw and DrawString only between its Begin and End. Calling Begin a
        /// second time before End throws InvalidOperationException, so every 2D draw through this
        /// field must sit inside one Begin/End pair per pass.
        /// </summary>
        private SpriteBatch spriteBatch;

        /// <summary>
        /// As an instance field it is the one value that survives from one per-frame call to the
        /// next, so whatever one frame leaves here is what the following Update or Draw sees.
        /// </summary>
        private State gameState;
        /// <summary>
        /// A byte, so it holds 0 to 255. In C#'s default unchecked context, adding 1 to 255 wraps
        /// to 0 instead of throwing.
        /// </summary>
        private byte totalLevel;         // その回の取ったトータルレベル

        /// <summary>
        /// GamePadState is a struct, so this field keeps a copy of the pad as it was when read
        /// rather than a live view. Comparing it with a newer read lets a fresh press be told apart
        /// from a held button: pressed now but released in this copy means a new press.
        /// </summary>
        private GamePadState prevGamePade;
        /// <summary>
        /// IAsyncResult is the handle returned by the asynchronous Begin calls. It is polled
        /// through IsCompleted and then handed to the matching End call; calling End before
        /// completion waits for the operation to finish.
        /// </summary>
        private IAsyncResult result;
        //セーブデータ
        private GameData gameData;
        /// <summary>
        /// Byte counter limited to 0 to 255. An unchecked increment from 255 gives 0, so a count
        /// past 255 silently restarts.
        /// </summary>
        private byte saveCount;

        /* テクスチャー */
        //オープニング
        private Texture2D opening01;
        /// <summary>
        /// Like every Texture2D field here, it is null until assigned. SpriteBatch.Draw throws
        /// ArgumentNullException when handed a null texture, so drawing must wait until the texture
        /// is loaded.
        /// </summary>
        private Texture2D opening02;
        private Texture2D opening03;
        private Texture2D opening04;
        private Texture2D opening05;
        private Texture2D opening06;
        private Texture2D opening07;
        private Texture2D opening08;
        private Texture2D opening09;

        private Texture2D tegami01;
        private Texture2D tegami02;
        private Texture2D tegami03;

        private Texture2D title01;
        private Texture2D title02;

        private Texture2D baan;

        private Texture2D hazimari;

        //道
        private Texture2D dododo;
        //海賊レベル
        private Texture2D kaizokuBack;
        private Texture2D kaizokuBasic;
        private Texture2D kaizokuPier;
        /// <summary>
        /// A Model is drawn mesh by mesh through each mesh's effects. With BasicEffect, World, View
        /// and Projection must be set before drawing, or the mesh renders with whatever those
        /// matrices held last. Until assigned, the field is null.
        /// </summary>
        private Model seasideMap;
        private Model close;
        private Model MountainDoor;

        //ジュニアレベル
        private Texture2D jrBack;
        /// <summary>
        /// Numbered frames are separate fields rather than an array. No index can select among
        /// them, so stepping through frames needs each field named in turn, or the fields gathered
        /// into a collection first.
        /// </summary>
        private Texture2D jrBasic;
        private Texture2D jrArm01;
        private Texture2D dogottu;
        private Texture2D jrTongue01;
        private Texture2D jrTongue02;
        private Texture2D jrArm02;
        private Texture2D jrArm03;
        private Texture2D jrArm04;
        private Texture2D jrArm05;
        private Texture2D jrArm06;
        private Texture2D jrLeg01;
        private Texture2D jrLeg02;
        private Texture2D jrLeg03;
        private Texture2D jrLeg04;
        private Texture2D jrLeg05;
        private Texture2D jrLeg06;
        private Texture2D jrLeg07;
        private Texture2D jrLeg08;
        private Texture2D jrLeg09;
        private Texture2D jrLeg10;
        private Texture2D jrLeg11;
        private Texture2D jrLeg12;
        private Texture2D jrLeg13;
        private Texture2D jrLeg14;
        private Texture2D jrLeg15;
        private Texture2D jrLeg16;

        //屋内サングラスレベル
        private Texture2D sunGlasses01;
        /// <summary>
        /// sunGlasses01 to sunGlasses13 make thirteen textures, each an independent reference that
        /// is null until given a value.
        /// </summary>
        private Texture2D sunGlasses02;
        private Texture2D sunGlasses03;
        private Texture2D sunGlasses04;
        private Texture2D sunGlasses05;
        private Texture2D sunGlasses06;
        private Texture2D sunGlasses07;
        private Texture2D sunGlasses08;
        private Texture2D sunGlasses09;
        private Texture2D sunGlasses10;
        private Texture2D sunGlasses11;
        private Texture2D sunGlasses12;
        private Texture2D sunGlasses13;

        //ガラ空きレベル
        private Texture2D vacancyBack;
        private Texture2D vacancyBiribiri;
        private Texture2D vacancyFlower;

        //少年レベル
        private Texture2D sainanBasic01;
        private Texture2D sainanArm01;
        private Texture2D sainanArm02;
        private Texture2D sainanArm03;

        //となりの寡黙な彼
        private Texture2D nanjyakorya01;
        private Texture2D nanjyakorya02;
        private Texture2D nanjyakorya03;
        private Texture2D nanjyakorya04;
        private Texture2D nanjyakorya05;
        private Texture2D nanjyakorya06;
        private Texture2D nanjyakorya07;
        private Texture2D nanjyakorya08;
        private Texture2D nanjyakorya09;
        private Texture2D nanjyakorya10;
        private Texture2D nanjyakorya11;
        private Texture2D nanjyakorya12;
        private Texture2D nanjyakorya13;
        private Texture2D nanjyakorya14;
        private Texture2D nanjyakorya15;
        private Texture2D nanjyakorya16;
        private Texture2D nanjyakorya17;
        private Texture2D nanjyakorya18;
        /// <summary>
        /// Standalone textures such as this sit among the numbered frames of the same group. Their
        /// presence in a group does not tie them to any one frame sequence.
        /// </summary>
        private Texture2D don;
        private Texture2D gotu;
        private Texture2D vacancyTable;
        private Texture2D nanjyaString;

        //やばいよやばいよレベル
        private Texture2D yabaiyoYabaiyo;
        private Texture2D bandage;
        private Texture2D yabaiyo01;
        private Texture2D yabaiyo02;
        private Texture2D yabaiyo03;

        //ガラ空きのおじさんレベル
        private Texture2D sainanBasic02;

        //ランアンドセーブタウン
        private Texture2D evilsArmBasic;
        private Texture2D evilsBack;
        private Texture2D evilsBasic;
        private Texture2D evilsCandy01;
        private Texture2D evilsCandy02;
        private Texture2D evilsCandy03;
        private Texture2D evilsCandyOnly;
        private Texture2D evilsGood01;
        private Texture2D evilsGood02;
        private Texture2D evilsMaido02;
        private Texture2D evilsMaido03;
        private Texture2D evilsTongue01;
        private Texture2D evilsTongue02;
        //掛け合いシーン
        private Texture2D match;
        private Texture2D shakeHand01;
        private Texture2D shakeHand02;
        private Texture2D shakeHand03;
        private Texture2D UGEvils;
        private Texture2D tear;
        private Texture2D evilsGlass;

        //ポレロレロ
        private Texture2D pero;

        //抱えて逃げそうなやつレベル
        private Texture2D bmArmBasic;
        private Texture2D bmBack;
        private Texture2D bmBanana01;
        private Texture2D bmBanana02;
        private Texture2D bmBanana03;
        private Texture2D bmBanana04;
        private Texture2D bmBasic;
        private Texture2D bmCandy01;
        private Texture2D bmCandy02;
        private Texture2D bmCandy03;
        private Texture2D bmCandyOnly;
        private Texture2D bmHaa01;
        private Texture2D bmHaa02;
        private Texture2D bmHaa03;
        private Texture2D bmMouth;
        private Texture2D bmSerum01;
        private Texture2D bmSerum02;
        private Texture2D bmSerum03;
        private Texture2D bmSerum04;
        private Texture2D bmSerum05;
        private Texture2D bmSerum06;
        private Texture2D bmSerum07;
        private Texture2D bmSerum08;
        private Texture2D bmSerum09;
        private Texture2D bmSerum10;
        private Texture2D bmSerum11;
        private Texture2D fugafuga;
        private Texture2D waitAMinute;

        //ブルージーレベル
        private Texture2D bluzyArm01;
        private Texture2D bluzyArm02;
        private Texture2D bluzyArm03;
        private Texture2D bluzyBack;
        private Texture2D bluzyBasic;
        private Texture2D bluzyKukukuMouth;
        private Texture2D bluzyKukukuShoulder;
        private Texture2D bluzyUiMouth;
        private Texture2D bluzyUiString;
        private Texture2D bluzyWahaha;
        private Texture2D kukuku;
        private Texture2D wahaha;
        private Texture2D amecyanAmecyan;
        private Texture2D amecyanPlease;

        //ジョン・ブライデンレベル
        private Texture2D duun;
        private Texture2D jBArm01;
        private Texture2D jBArm02;
        private Texture2D jBArm03;
        private Texture2D jBArm04;
        private Texture2D jBArm05;
        private Texture2D jBArm06;
        private Texture2D jBArm07;
        private Texture2D jBArm08;
        private Texture2D jBArm09;
        private Texture2D jBArm10;
        private Texture2D jBArm11;
        private Texture2D jBBack;
        private Texture2D jBBasic;

        //マジメダーン・Cレベル
        private Texture2D jCBandana;
        private Texture2D jCBasic;
        private Texture2D jCCandy;
        private Texture2D jCCrossbow;
        private Texture2D jCDuun01;
        private Texture2D jCDuun02;
        private Texture2D jCDuun03;
        private Texture2D jCPeropero;
        private Texture2D jCPlease;
        private Texture2D killYou;
        private Texture2D dosu;
        private Texture2D jCCandy02;
        private Texture2D forest;

        //ハーギリアン教会
        private Texture2D uhhoBasic;
        private Texture2D uhhoBu;
        private Texture2D uhhoFace01;
        private Texture2D uhhoFace02;
        private Texture2D uhhoArmShadow;

        //うほうほレベル
        private Texture2D chira;

        //大蛇チョチョリコ・ウトウ
        private Texture2D dokkan;

        //シュールレベル
        private Texture2D graveBasic;
        private Texture2D graveRunString;
        private Texture2D graveSleepString;
        private Texture2D soul;
        private Texture2D bloodL;
        private Texture2D bloodM;
        private Texture2D bloodS;
        private Texture2D syuru01;
        private Texture2D syuru02;
        private Texture2D syuru03;
        private Texture2D syuru04;
        private Texture2D syuru05;
        private Texture2D syuru06;
        private Texture2D syuru07;
        private Texture2D syuru08;
        private Texture2D syuru09;
        private Texture2D syuruL;
        private Texture2D syuruR;

        //灰王ニョロメレベル
        private Texture2D nyoroBasic;
        private Texture2D nyoroFace01;
        private Texture2D nyoroFace02;
        private Texture2D nyoroFace03;
        private Texture2D nyoroFace04;
        private Texture2D nyoroFace05;
        private Texture2D nyoroFace06;
        private Texture2D nyoroFaceBasic;
        private Texture2D nyoroRed;
        private Texture2D nyoroTail01;
        private Texture2D nyoroTail02;
        private Texture2D nyoroTongu01;
        private Texture2D nyoroTongu02;
        private Texture2D atata;
        private Texture2D boom;
        private Texture2D hi;
        private Texture2D de;
        private Texture2D bu;
        private Texture2D hidebu01;
        private Texture2D hidebu02;
        private Texture2D hidebu03;
        private Texture2D kiwameAtata;
        private Texture2D kiwameBiri;
        private Texture2D kiwameDokkan;
        private Texture2D question;
        private Texture2D dokkanBasic;
        private Texture2D dokkanString;

        //弾道戦レベル
        private Texture2D bowA01;
        private Texture2D bowA02;
        private Texture2D bowA03;
        private Texture2D bowA04;
        private Texture2D bowA05;
        private Texture2D bowABasic;
        private Texture2D bowB01;
        private Texture2D bowB02;
        private Texture2D bowB03;
        private Texture2D bowBBasic;
        private Texture2D bowD01;
        private Texture2D bowD02;
        private Texture2D bowD03;
        private Texture2D bowD04;
        private Texture2D bowD05;
        private Texture2D bowDBasic;
        private Texture2D info;
        private Texture2D arrow;

        //郷愁郷愁
        private Texture2D tuzuku;

        //郷愁郷愁
        private Texture2D hey01;
        private Texture2D hey02;
        private Texture2D hey03;
        private Texture2D hey04;

        //いえーい
        private Texture2D congratulations;
        private Texture2D goodJob;
        private Texture2D osimai;

        //ハーミットケイン
        private Texture2D hermitCane01;
        private Texture2D hermitCane02;
        private Texture2D hermitCane03;
        private Texture2D hermitKuwa;
        private Texture2D hermitNormalBasic;
        private Texture2D hermitNormalFace;
        private Texture2D kuwaString;

        private Texture2D tuun;

        //とっとってれれふぅぁぁぁ
        private Texture2D tramLeg01;
        private Texture2D tramLeg02;
        private Texture2D tramLeg03;
        private Texture2D tramBasic;
        private Texture2D tram50;
        private Texture2D tram52;
        private Texture2D tram54;
        private Texture2D tram56;
        private Texture2D tram58;
        private Texture2D leftPlusrigth;
        private Texture2D leftMinusrigth;
        private Texture2D thousand;
        private Model torokko01;
        private Model torokko02;
        private Model tunnelStraight;
        private Model tunnelStop;
        private Model tunnelRight;
        private Model tunnelLeft;
        private Model tunnelBoth;
        private Model underground;

        //地面レベル
        private Model cloud00;
        private Model cloud01;
        private Model cloud02;
        private Model cloud03;
        private Model rocks;
        private Texture2D kumo;

        //最後の終わり
        private Texture2D endingBack;
        private Texture2D treasure01;
        private Texture2D treasure02;
        private Texture2D treasure03;
        private Texture2D treasure04;
        private Texture2D arigatou;
        private Texture2D sayounara;
        private Texture2D endHermit;

        /* フォント　文字にスプライトバッチ */
        private SpriteFont font;
        /// <summary>
        /// A SpriteFont can draw only the characters compiled into it. Unless its DefaultCharacter
        /// is set, DrawString throws ArgumentException on any other character, so text shown with
        /// this font must stay within that set.
        /// </summary>
        private SpriteFont fontEnd01;
        /// <summary>
        /// Another struct snapshot of a pad. GamePad.GetState returns a fresh copy on each call, so
        /// this field changes only when something assigns it.
        /// </summary>
        private GamePadState gamePadState;
        /// <summary>
        /// An enum field defaults to its zero value, which for PlayerIndex is PlayerIndex.One.
        /// Until assigned, it names the first controller.
        /// </summary>
        private PlayerIndex controllingPlayer;
        /// <summary>
        /// Third GamePadState copy. Because each is a separate struct value, assigning one to
        /// another copies the buttons and sticks rather than sharing them.
        /// </summary>
        private GamePadState eseGamePade;

        /* サウンド */
        private AudioEngine audioEngine;
        /// <summary>
        /// In XACT a WaveBank is constructed against an existing AudioEngine, so the engine must be
        /// created first. AudioEngine.Update must also run regularly for cues to advance.
        /// </summary>
        private WaveBank waveBank;
        /// <summary>
        /// The SoundBank hands out cues by name. GetCue returns a Cue to keep and control, while
        /// PlayCue starts one that is not kept.
        /// </summary>
        private SoundBank soundBank;
        /// <summary>
        /// AudioCategory is a struct obtained from the AudioEngine by name. SetVolume on it scales
        /// every sound assigned to that category at once.
        /// </summary>
        private AudioCategory audioCategory;

        /// <summary>
        /// An XACT Cue can be played only once. Restarting a stopped sound means fetching a new Cue
        /// from the SoundBank and storing it back into the field.
        /// </summary>
        private Cue cue01;
        private Cue cue02;
        private Cue cue03;
        private Cue cue04;

        /* ボリュームアップ・ダウン */
        private bool volumeFlg;

        /* 点滅時間 */
        private float flashTime;

        /* フェードイン・アウトタイム */
        private float fadeInOutTime;
        /// <summary>
        /// Float timers start at 0.0f. Being fields, they keep their value across frames until
        /// something sets them back.
        /// </summary>
        private float fadeStringTime;
        private float fadeHelpTime;
        private float fadePleaseTime;

        /* オープニング */
        private bool opFlg00;
        /// <summary>
        /// opFlg00 to opFlg11 are twelve independent bools. Nothing in their declaration stops two
        /// of them being true together, so any one-at-a-time order exists only in how they are set.
        /// </summary>
        private bool opFlg01;
        private bool opFlg02;
        private bool opFlg03;
        private bool opFlg04;
        private bool opFlg05;
        private bool opFlg06;
        private bool opFlg07;
        private bool opFlg08;
        private bool opFlg09;
        private bool opFlg10;
        private bool opFlg11;

        /* 手紙全般フェードイン有り無し変数 */
        //手紙①
        private bool tegamiFadeInFlg01;
        //手紙①フェードイン変数
        private float tegamiFadeInTime01;

        //手紙②
        private bool tegamiFadeInFlg02;
        //手紙②フェードイン変数
        private float tegamiFadeInTime02;

        //手紙③
        private bool tegamiFadeInFlg03;
        //手紙③フェードイン変数
        private float tegamiFadeInTime03;

        /* 真っ白でぃあ */
        //フラグ
        private bool baanFlg;
        //バーン点滅時間
        private float baanTime;

        /* 画面設定関係 */
        //オープニングは横長
        private bool opFlg;
        //タイトル１
        private bool titleFlg01;
        //タイトル画面
        private bool titleFlg02;
        //クイック１（基本はオープニングを飛ばすため）
        private bool titleFlg03;

        //はじまりの街
        private bool hazimariFlg01;
        /// <summary>
        /// Flags like this start false at construction. If play restarts without a new Game1, they
        /// keep their last values unless reset explicitly.
        /// </summary>
        private bool hazimariFlg02;
        //ベッドから降りた合図
        private float hazimariDownTime;

        //青い浜辺
        private bool kaizokuFlg01;
        /// <summary>
        /// kaizokuFlg01 to kaizokuFlg04 are separate switches, so the four give sixteen possible
        /// combinations rather than a single stage number.
        /// </summary>
        private bool kaizokuFlg02;
        private bool kaizokuFlg03;
        private bool kaizokuFlg04;
        /// <summary>
        /// Float timer, unlike the int timers declared for later levels. It can accumulate
        /// fractions of a unit such as 0.016.
        /// </summary>
        private float kaizokuTime01;
        private float kaizokuTime02;


        /* 道中←家に戻った時用と開始時用 */
        private Matrix viewMatrix;
        /// <summary>
        /// The viewMatrix above, like every Matrix field here, starts as default(Matrix): all
        /// sixteen elements zero, not identity. Used unassigned as a view matrix, it collapses
        /// every vertex to the origin. A RenderTarget2D is created from the GraphicsDevice and owns
        /// GPU memory released through Dispose.
        /// </summary>
        private RenderTarget2D renderTarget;

        /// <summary>
        /// XNA's Matrix.CreateRotation methods and MathHelper work in radians. A quarter turn is
        /// MathHelper.PiOver2, about 1.5708, not 90.
        /// </summary>
        private float angle;
        /// <summary>
        /// A short holds -32768 to 32767. A float cast to short drops its fraction toward zero, so
        /// 12.7 becomes 12 and -3.9 becomes -3.
        /// </summary>
        private short angleOld;
        private bool angleFlg;
        private bool angleLeftFlg;
        private bool angleRightFlg;
        /// <summary>
        /// Stored as short, so any position kept here is whole-numbered. A float cast in loses its
        /// fraction, and values past 32767 do not fit.
        /// </summary>
        private short warkOldZ;
        private short warkOldX;
        private bool warkFlg;

        //隠し扉
        private bool concealedDoorFlg;

        private bool mountainDoorOpenFlg;
        /// <summary>
        /// Each change…Flg below is its own bool. Several can be true at the same moment unless the
        /// code that sets them clears the others.
        /// </summary>
        private bool changeHeyFlg;
        private bool upStringFlg;
        private bool changeSaveFlg;
        private bool changeBluzyFlg;
        private bool changeEvilsFlg;
        private bool changeJrFlg;
        private bool changeJhonneyBFlg;
        private bool changeNyoroFlg;
        private bool changeSainanFlg;
        private bool changeBananaMamaFlg;
        private bool changeUhhoFlg;
        //　扉を閉じる音のでないやつ
        private bool closeSrfuFlg;

        /// <summary>
        /// Four float timers per axis start at 0. Each keeps its own count, so resetting one leaves
        /// the other three untouched.
        /// </summary>
        private float mountainDoorOpenTimeY;
        private float mountainDoorOpenTimeX;
        private float mountainDoorOpenTimeZ01;
        private float mountainDoorOpenTimeZ02;

        /// <summary>
        /// Byte counter from 0 to 255. An unchecked increment from 255 wraps to 0.
        /// </summary>
        private byte pX5Count;

        //ジュニアレベルのグラフィック
        private byte jrState;
        /// <summary>
        /// jrState above is a single byte holding one value at a time. The jr flags are independent
        /// bools that can overlap.
        /// </summary>
        private bool jrLevelFlg01;
        private bool jrKickFlg;
        private bool jrExitFlg;
        //ちゃんとセーブしていた時
        private bool jrLevelFlg02;
        //セーブ出来なくて挑戦回数１２３の時
        private bool jrLevelFlg03;
        private bool jrLevelFlg04;
        private bool hellowJrFlg;
        //セーブ２　危害うほうほ
        private bool jrLevelFlg05;
        private bool jrLevelFlg06;
        private bool jrLevelFlg07;
        private bool jrLevelFlg08;
        private bool jrLevelFlg09;
        private bool dieUhhoJrFlg;
        //蹴って移動するタイム
        private int jrKickTime;
        /// <summary>
        /// An int timer holds whole units only. A fractional amount cast to int, such as 0.016
        /// becoming 0, adds nothing.
        /// </summary>
        private int jrTongueTime;
        private int jrTime01;
        //レベルクリアの戦闘員
        private bool jrLevelFlg10;
        /// <summary>
        /// The numbered jr flags carry no order by themselves. jrLevelFlg10 being true says nothing
        /// about jrLevelFlg09.
        /// </summary>
        private bool jrLevelFlg11;
        private bool jrLevelFlg12;
        private bool jrLevelFlg13;
        private bool jrLevelFlg14;
        private bool jrLevelFlg15;
        private bool jrLevelFlg16;
        private bool jrLevelFlg17;
        //鬼バトルの時のジュニア
        private bool jrLevelFlg18;
        private bool jrLevelFlg19;
        /// <summary>
        /// Separate from the level flags, so setting it leaves every jrLevelFlg value unchanged.
        /// </summary>
        private bool jrChangeStringFlg;
        private bool winJrFlg;

        //少年レベル
        private byte sainanState;
        /// <summary>
        /// sainanState is a byte, so any state value stored in it must lie in 0 to 255. All
        /// constants declared above fit that range.
        /// </summary>
        private bool sainanExitFlg;
        private bool hellowSainanFlg;
        private bool dieUhhoSainanFlg;
        private bool sainanLevelFlg01;
        private bool sainanLevelFlg02;
        private bool sainanLevelFlg03;
        private bool sainanLevelFlg04;
        private bool sainanLevelFlg05;
        private bool sainanLevelFlg06;
        private bool sainanLevelFlg07;
        private bool sainanLevelFlg08;
        private bool sainanLevelFlg09;
        /// <summary>
        /// The sainanLevelFlg numbering goes from 09 to 11. The group therefore has nineteen flags:
        /// 01 to 09 plus 11 to 20.
        /// </summary>
        private bool sainanLevelFlg11;
        private bool sainanLevelFlg12;
        private bool sainanLevelFlg13;
        private bool sainanLevelFlg14;
        private bool sainanLevelFlg15;
        private bool sainanLevelFlg16;
        private bool sainanLevelFlg17;
        private bool sainanLevelFlg18;
        private bool sainanLevelFlg19;
        private bool sainanLevelFlg20;
        /// <summary>
        /// sainanTime01 to sainanTime06 are six independent int timers, each starting at 0.
        /// </summary>
        private int sainanTime01;
        private int sainanTime02;
        private int sainanTime03;
        private int sainanTime04;
        private int sainanTime05;
        private int sainanTime06;

        /// <summary>
        /// Both bools start false. A new Game1 instance begins with neither set.
        /// </summary>
        private bool biriBiriFlg;
        private bool winSainanFlg;

        //ランリアンドセーブレベル
        private byte evilsState;
        private bool runsaveCountFlg;
        private bool evilsExitFlg;
        private bool hellowEvilsFlg;
        private bool dieUhhoEvilsFlg;
        /// <summary>
        /// peroFlg01 to peroFlg05 are five separate bools beside the eleven evilsLevelFlg fields.
        /// All sixteen default to false.
        /// </summary>
        private bool peroFlg01;
        private bool peroFlg02;
        private bool peroFlg03;
        private bool peroFlg04;
        private bool peroFlg05;
        private bool evilsLevelFlg01;
        private bool evilsLevelFlg02;
        private bool evilsLevelFlg03;
        private bool evilsLevelFlg04;
        private bool evilsLevelFlg05;
        private bool evilsLevelFlg06;
        private bool evilsLevelFlg07;
        private bool evilsLevelFlg08;
        private bool evilsLevelFlg09;
        private bool evilsLevelFlg10;
        private bool evilsLevelFlg11;
        private bool winEvilsFlg;
        //エヴィルス解放タイム
        private int evilsTongueTime;
        private int evilsTime01;

        //バナナ・ままレベル
        private byte bmState;
        /// <summary>
        /// bmState holds one byte value at a time, while these bm flags can be true together.
        /// </summary>
        private bool bmLevelFlg01;
        private bool bmLevelFlg02;
        private bool bananaFlg01;
        private bool bananaFlg02;
        private bool haaFlg01;
        private bool bmExitFlg;
        private bool haaFlg02;

        private bool bmLevelFlg03;
        private bool serumBMFlg;
        private bool serumFlg02;
        private bool serumFlg03;
        private bool serumFlg04;
        private bool bmCandyFlg01;
        private bool bmReSyuruFlg;
        /// <summary>
        /// bmTime01 to bmTime05 are ints. Each counts whole units from 0 independently of the
        /// others.
        /// </summary>
        private int bmTime01;
        private int bmTime02;
        private int bmTime03;
        private int bmTime04;
        private int bmTime05;
        private bool bmCandyFlg02;
        private bool bmCandyFlg03;
        private bool bmCandyFlg04;
        private bool bmCandyFlg05;
        private bool bmCandyFlg06;
        private bool bmLevelFlg04;
        private bool hellowBananamamaFlg;
        private bool bmCandyFlg07;
        private bool dieUhhoBmFlg;
        private bool winBmFlg;
        private bool serumFlg05;


        //ブルージーレベル
        private byte bluzyState;
        /// <summary>
        /// The bluzy flags and the two int timers start false and 0, so the level's state begins
        /// blank.
        /// </summary>
        private bool bluzyLevelFlg01;
        private bool bluzyLevelFlg02;
        private bool bluzyExitFlg01;
        private bool bluzyLevelFlg03;
        private bool bluzyLevelFlg04;
        private bool bluzyLevelFlg05;
        private bool bluzyLevelFlg06;
        private bool bluzyRepeatFlg;
        private bool bluzyLevelFlg07;
        private bool bluzyLevelFlg08;
        private int bluzyTime01;
        private int bluzyTime02;
        private bool harpFlg01;
        private bool harpFlg02;
        private bool harpFlg03;
        private bool drankFlg01;
        private bool bluzyReSyuruFlg;
        private bool hellowBluzyFlg;
        private bool dieUhhoBluzyFlg;
        private bool winBluzyFlg;

        //ジョン・ブライデンレベル
        private byte jBState;
        /// <summary>
        /// The jB flags and the jc flags that follow are separate sets. Clearing one set does not
        /// affect the other.
        /// </summary>
        private bool jBLevelFlg01;
        private bool jBLevelFlg02;
        private bool jBExitFlg01;
        private bool jBLevelFlg03;
        private bool jBLevelFlg04;
        private bool jBLevelFlg05;
        private bool jBLevelFlg06;
        private bool hellowJBFlg;
        private bool jBLevelFlg07;
        private bool jBLevelFlg08;
        private bool jBLevelFlg09;
        private bool jBLevelFlg10;
        private bool jBReSyuruFlg;

        private bool jcLevelFlg01;
        private bool jcLevelFlg02;
        private bool jcLevelFlg03;
        private bool jcLevelFlg04;
        private bool jcLevelFlg05;
        //マジメダーンの顔を出していれるタイムと消す用タイム
        private int jcTime;
        /// <summary>
        /// An int like jcTime above. Both start at 0 and count whole units only.
        /// </summary>
        private int jBTime;
        private bool jcLevelFlg06;
        private bool dieUhhoJBFlg;
        private bool crossbowFlg01;
        private bool winJBFlg;
        /// <summary>
        /// Int timer next to five jBAxFlg bools. Each bool is independent, so more than one can
        /// hold at once.
        /// </summary>
        private int jBAxTime;
        private bool jBAxFlg01;
        private bool jBAxFlg02;
        private bool jBAxFlg03;
        private bool jBAxFlg04;
        private bool jBAxFlg05;
        private bool jcLevelFlg07;

        //うほうほレベル
        private byte uhhoState;
        /// <summary>
        /// uhhoState is a single byte while these flags are independent. The byte gives one current
        /// value and the flags give any mix.
        /// </summary>
        private bool uhhoLevelFlg01;
        private bool uhhoLevelFlg02;
        private bool uhhoExitFlg01;
        private bool uhhoLevelFlg03;
        private bool uhhoLevelFlg04;
        private bool uhhoLevelFlg05;
        private bool hellowUhhoFlg;
        private bool dokkanFlg;
        private bool uhhoLevelFlg06;

        /// <summary>
        /// Two int timers starting at 0. A fraction added through an int cast is lost.
        /// </summary>
        private int uhhoTime01;
        private int uhhoTime02;
        //お面つけたのはいつなのか？
        private bool uhhoTakeCount;
        //涙にする文字もいれるためのチェンジ変数
        private bool uhhoChangeString;
        /// <summary>
        /// A plain bool. It starts false and holds just two states.
        /// </summary>
        private bool soulFlg01;
        private bool winUhhoFlg;

        //シュールレベル
        private byte syuruState;
        /// <summary>
        /// An int, unlike the float fade timers earlier. It cannot keep fractions between frames.
        /// </summary>
        private int syuruTime;
        private bool syuruLevelFlg01;
        private bool syuruLevelFlg02;
        private bool serumSyurFlg;
        private bool syuruLevelFlg03;
        private bool syuruLevelFlg04;
        private bool syuruLevelFlg05;
        /// <summary>
        /// A bool, so it can record only whether something happened, not how many times.
        /// </summary>
        private bool helpSyuruCount;

        //灰王ニョロメレベル
        private byte nyoroState;
        /// <summary>
        /// The largest flag set in the class: fifteen nyoroLevelFlg fields plus the extra bools
        /// mixed in. Each starts false.
        /// </summary>
        private bool nyoroLevelFlg01;
        private bool nyoroLevelFlg02;
        private bool nyoroLevelFlg03;
        private bool attackFlg;
        private bool nyoroLevelFlg04;
        private bool nyoroLevelFlg05;
        private bool nyoroLevelFlg06;
        private bool nyoroStopCueFlg;
        private bool nyoroLevelFlg07;
        private bool nyoroLevelFlg08;
        private bool nyoroLevelFlg09;
        private bool nyoroLevelFlg10;
        //舌の見きり
        private bool tongueTeilFlg;
        private bool nyoroLevelFlg11;
        private bool atataFlg;
        private bool nyoroLevelFlg12;
        private bool winNyoroFlg;
        private bool nyoroLevelFlg13;
        private bool nyoroLevelFlg14;
        private bool nyoroLevelFlg15;
        /// <summary>
        /// All int timers in this block start at 0 and keep their value across frames until
        /// reassigned.
        /// </summary>
        private int attackTime;
        //尻尾なげつけるタイム
        private int tonguTailTime;
        /// <summary>
        /// An int counter. Adding 1 past int.MaxValue in unchecked code wraps to int.MinValue.
        /// </summary>
        private int nyoroTime01;
        //弾道タイム
        private int bowTime01;
        /// <summary>
        /// Whole-unit timer like the others in this block. It defaults to 0 at construction.
        /// </summary>
        private int dokkanQuickTime;
        private int hidebuTime01;
        private int hidebuTime02;
        private int hidebuTime03;
        //爆弾タイム
        private int boomTime;
        //ヘイタイム
        private int heyTime;
        //ヘイのおりるスピードタイム
        private int heyDownTime01;
        //ヘイフラグ
        private bool heyFlg;

        //郷愁郷愁レベル
        private byte hermitState;
        /// <summary>
        /// hermitState is a byte holding one value. The hermit flags and the string flags below are
        /// independent switches.
        /// </summary>
        private bool hermitLevelFlg01;
        private bool hermitLevelFlg02;
        private bool hermitExitFlg;
        private bool hermitLevelFlg03;
        private bool hermitLevelFlg04;
        private bool changeSaveHermitFlg;
        private bool stringChangeFlg;
        private bool hermitLevelFlg05;
        private bool hermitLevelFlg06;
        private bool hermitSoulFlg01;
        private bool hermitLevelFlg07;
        private bool hermitLevelFlg08;
        private bool kuwaChangeStringFlg;
        private bool basicStringFlg01;
        private bool kuwaStringFlg01;
        private bool kuwaStringFlg02;
        private bool basicStringFlg02;
        private bool hermitLevelFlg09;
        private bool hermitLevelFlg10;

        /// <summary>
        /// Byte count from 0 to 255. An unchecked increment from 255 wraps to 0.
        /// </summary>
        private byte tramLossCount;
        private int hermitTime01;
        /// <summary>
        /// If filled from Random.Next(a, b), the upper bound is excluded: Next(0, 3) gives 0, 1 or
        /// 2, never 3.
        /// </summary>
        private int hermitRandom;
        /// <summary>
        /// A short, so a random angle stored here must lie in -32768 to 32767. A float assigned
        /// through a cast loses its fraction.
        /// </summary>
        private short angleRandom;

        //郷愁郷愁
        private Matrix viewMatrix02;
        /// <summary>
        /// A second render target, distinct from the first. Each needs the GraphicsDevice to exist
        /// before it can be created, and each owns its own GPU memory.
        /// </summary>
        private RenderTarget2D renderTarget02;

        /// <summary>
        /// A short counter. In unchecked code, incrementing 32767 gives -32768.
        /// </summary>
        private short tramTotalCount;
        /// <summary>
        /// Int field holding a drawn value. It is 0 until first assigned, so a read before then
        /// sees 0.
        /// </summary>
        private int tunnelRandom;
        private bool straightFlg;
        private bool RStringFlg;
        private bool LStringFlg;
        /// <summary>
        /// The tram bools here are independent, so left, right and straight can all hold together
        /// unless cleared.
        /// </summary>
        private bool onlyPushFlg;
        private bool tramLeftFlg;
        private bool tramRightFlg;
        private bool tramStopCueFlg;
        private bool hermitChangeStringFlg;
        /// <summary>
        /// An int timer beginning at 0, separate from hermitTime01 above.
        /// </summary>
        private int tramTime;

        //地面移動
        private Matrix viewMatrix03;
        /// <summary>
        /// Third view matrix and render target pair. Like viewMatrix, viewMatrix03 is all zeros
        /// until assigned.
        /// </summary>
        private RenderTarget2D renderTarget03;

        //落下音
        private bool fallFlg;
        /// <summary>
        /// The ug flags start false. Each records one condition on its own.
        /// </summary>
        private bool ugUpStringFlg;
        private bool ugLevelFlg01;
        private bool ugLevelFlg02;
        private bool ugLevelFlg03;
        private bool fogFlg;
        private bool ugLevelFlg04;
        private bool ugLevelFlg05;
        private bool ugLevelFlg06;
        private bool ugLevelFlg07;
        private bool cloudChangeFlg;
        private bool goToTram3DFlg;
        private bool ugLevelFlg08;

        //見下ろしタイム
        private float lookingDownTime;

        //友情レベル
        private byte friendState;
        /// <summary>
        /// friendState is a byte. The fe, fs and friend flags beside it are separate bools with no
        /// shared order.
        /// </summary>
        private bool friendLevelFlg01;
        private bool feFlg02;
        private bool friendExitFlg;
        private bool feFlg03;
        private bool feFlg04;
        private bool matchFlg;

        /// <summary>
        /// fsFlg02 and fsFlg03 have no fsFlg01 declared. They are just two independent bools.
        /// </summary>
        private bool fsFlg02;
        private bool fsFlg03;
        private int friendTime01;
        private int friendTime02;
        /// <summary>
        /// Two byte counters limited to 0 to 255. Each wraps to 0 on an unchecked increment past
        /// 255.
        /// </summary>
        private byte friendEvilsCount;
        private byte friendSoulCount;

        //地面移動
        private Matrix viewMatrix04;
        /// <summary>
        /// Fourth matrix and target pair. Every RenderTarget2D field here holds GPU memory, which
        /// Dispose releases.
        /// </summary>
        private RenderTarget2D renderTarget04;
        //見上げタイム
        private float lookingUpTime;
        /// <summary>
        /// A plain bool flag, false until set.
        /// </summary>
        private bool rocksFlg;
        /// <summary>
        /// Holds a drawn int. As with the other random fields, it is 0 before its first assignment.
        /// </summary>
        private int cloudRandom;
        private bool cloudLevelFlg01;
        private bool cloudLevelFlg02;
        private bool cloudLevelFlg03;
        /// <summary>
        /// A short angle. A float cast in keeps only the whole part toward zero, so 359.9 becomes
        /// 359.
        /// </summary>
        private short cloudAngle;
        /// <summary>
        /// Byte counter in 0 to 255, wrapping to 0 past 255 in unchecked code.
        /// </summary>
        private byte cloudCount;

        //最終エンディング部分
        private byte endingState;
        /// <summary>
        /// endingState is a byte holding one value at a time, while the treasure, letter and end
        /// flags are independent bools.
        /// </summary>
        private bool treasureFlg01;
        private bool treasureFlg02;
        private bool treasureFlg03;
        private bool letterFlg01;
        /// <summary>
        /// endFlg01 to endFlg06 with endBaanFlg01 make seven separate bools, all false at
        /// construction.
        /// </summary>
        private bool endFlg01;
        private bool endFlg02;
        private bool endFlg03;
        private bool endBaanFlg01;
        private bool endFlg04;
        private bool endFlg05;

        //宝を出す時間やドヤ顔時間
        private bool endFlg06;
        /// <summary>
        /// Float timers for the ending. They can hold fractions and start at 0.0f.
        /// </summary>
        private float treasureTime01;
        private float treasureTime02;
        private float treasureTime03;
        /// <summary>
        /// An int among float timers, so unlike treasureTime01 to treasureTime03 it counts whole
        /// units only.
        /// </summary>
        private int treasureTime04;
        /// <summary>
        /// Float timer starting at 0.0f. It keeps its value until reassigned.
        /// </summary>
        private float letterTime01;

        #endregion

    }
}
