/*
 * Loads the fonts, textures and models the game draws into fields of Game1, and creates four
 * off-screen render targets that are paired with the 3D model groups. The XNA framework calls
 * LoadContent once the graphics device exists and before the first Update and Draw, so code that
 * runs in those methods finds these fields already set. Each asset goes through the shared
 * ContentManager, which finds the built asset by name under its root directory and keeps it cached
 * until the manager is unloaded. The loads run in a fixed sequence with no error handling, so the
 * first missing or unreadable asset throws and ends the method, and every field after it stays
 * unassigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace EldeNex
{
    /// <summary>
    /// ゲームメイン部。
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
		/// <summary>
		/// ゲーム用のコンテンツを読み込む。
		/// </summary>
		protected override void LoadContent()
		{
			// The device already exists when LoadContent runs, so the batch can be built here;
			// because it is created with new rather than through Content, unloading the content
			// manager does not dispose it.
			spriteBatch = new SpriteBatch(GraphicsDevice);

			// フォント
			font = Content.Load<SpriteFont>("GameFont");
			// Content.Load takes the asset name without a file extension, relative to
			// Content.RootDirectory; a name that matches no built asset throws
			// ContentLoadException here at startup, not when text is first drawn with that font.
			fontEnd01 = Content.Load<SpriteFont>("EndingFont01");

			// オープニング
			opening01 = Content.Load<Texture2D>("Opening/opening01");
			// Each Opening image gets its own field rather than an array slot, so adding a frame
			// needs a new field in Game1, a Load line here and a matching asset under Opening;
			// every numbered series below works the same way.
			opening02 = Content.Load<Texture2D>("Opening/opening02");
			opening03 = Content.Load<Texture2D>("Opening/opening03");
			opening04 = Content.Load<Texture2D>("Opening/opening04");
			opening05 = Content.Load<Texture2D>("Opening/opening05");
			opening06 = Content.Load<Texture2D>("Opening/opening06");
			opening07 = Content.Load<Texture2D>("Opening/opening07");
			opening08 = Content.Load<Texture2D>("Opening/opening08");
			opening09 = Content.Load<Texture2D>("Opening/opening09");
			tegami01 = Content.Load<Texture2D>("Opening/tegami01");
			tegami02 = Content.Load<Texture2D>("Opening/tegami02");
			tegami03 = Content.Load<Texture2D>("Opening/tegami03");
			title01 = Content.Load<Texture2D>("Opening/title01");
			title02 = Content.Load<Texture2D>("Opening/title02");
			baan = Content.Load<Texture2D>("Opening/baan");
			hazimari = Content.Load<Texture2D>("Opening/hazimari");
			dododo = Content.Load<Texture2D>("Opening/dododo");
			kaizokuBack = Content.Load<Texture2D>("Opening/kaizokuBack");
			kaizokuBasic = Content.Load<Texture2D>("Opening/kaizokuBasic");
			kaizokuPier = Content.Load<Texture2D>("Opening/kaizokuPier");

			// 海辺マップ
			renderTarget = new RenderTarget2D(graphics.GraphicsDevice, 512, 512, true, SurfaceFormat.Color, DepthFormat.Depth24Stencil8);
			// The render target created just above is 512 by 512 with a mip chain, a Color surface
			// and a 24-bit depth plus 8-bit stencil buffer, so models drawn into it are
			// depth-tested as on the back buffer. This constructor leaves the default usage of
			// discarding contents, so whatever is drawn into it has to be drawn again each time it
			// is set. Content does not own it, so unloading the content manager leaves it alive.
			seasideMap = Content.Load<Model>("XFile/seasideMap");
			close = Content.Load<Model>("XFile/close");
			MountainDoor = Content.Load<Model>("XFile/MountainDoor");

			// Jr
			jrBack = Content.Load<Texture2D>("Jr/jrBack");
			// The Jr loads run as back and basic images, arm frames with dogottu placed between
			// jrArm01 and jrArm02, then sixteen leg frames, two tongue frames and thirteen
			// sunglasses frames; since each result goes to its own field, the order here only
			// decides which load fails first.
			jrBasic = Content.Load<Texture2D>("Jr/jrBasic");
			jrArm01 = Content.Load<Texture2D>("Jr/jrArm01");
			dogottu = Content.Load<Texture2D>("Jr/dogottu");
			jrArm02 = Content.Load<Texture2D>("Jr/jrArm02");
			jrArm03 = Content.Load<Texture2D>("Jr/jrArm03");
			jrArm04 = Content.Load<Texture2D>("Jr/jrArm04");
			jrArm05 = Content.Load<Texture2D>("Jr/jrArm05");
			jrArm06 = Content.Load<Texture2D>("Jr/jrArm06");
			jrLeg01 = Content.Load<Texture2D>("Jr/jrLeg01");
			jrLeg02 = Content.Load<Texture2D>("Jr/jrLeg02");
			jrLeg03 = Content.Load<Texture2D>("Jr/jrLeg03");
			jrLeg04 = Content.Load<Texture2D>("Jr/jrLeg04");
			jrLeg05 = Content.Load<Texture2D>("Jr/jrLeg05");
			jrLeg06 = Content.Load<Texture2D>("Jr/jrLeg06");
			jrLeg07 = Content.Load<Texture2D>("Jr/jrLeg07");
			jrLeg08 = Content.Load<Texture2D>("Jr/jrLeg08");
			jrLeg09 = Content.Load<Texture2D>("Jr/jrLeg09");
			jrLeg10 = Content.Load<Texture2D>("Jr/jrLeg10");
			jrLeg11 = Content.Load<Texture2D>("Jr/jrLeg11");
			jrLeg12 = Content.Load<Texture2D>("Jr/jrLeg12");
			jrLeg13 = Content.Load<Texture2D>("Jr/jrLeg13");
			jrLeg14 = Content.Load<Texture2D>("Jr/jrLeg14");
			jrLeg15 = Content.Load<Texture2D>("Jr/jrLeg15");
			jrLeg16 = Content.Load<Texture2D>("Jr/jrLeg16");
			jrTongue01 = Content.Load<Texture2D>("Jr/jrTongue01");
			jrTongue02 = Content.Load<Texture2D>("Jr/jrTongue02");
			sunGlasses01 = Content.Load<Texture2D>("Jr/sunGlasses01");
			sunGlasses02 = Content.Load<Texture2D>("Jr/sunGlasses02");
			sunGlasses03 = Content.Load<Texture2D>("Jr/sunGlasses03");
			sunGlasses04 = Content.Load<Texture2D>("Jr/sunGlasses04");
			sunGlasses05 = Content.Load<Texture2D>("Jr/sunGlasses05");
			sunGlasses06 = Content.Load<Texture2D>("Jr/sunGlasses06");
			sunGlasses07 = Content.Load<Texture2D>("Jr/sunGlasses07");
			sunGlasses08 = Content.Load<Texture2D>("Jr/sunGlasses08");
			sunGlasses09 = Content.Load<Texture2D>("Jr/sunGlasses09");
			sunGlasses10 = Content.Load<Texture2D>("Jr/sunGlasses10");
			sunGlasses11 = Content.Load<Texture2D>("Jr/sunGlasses11");
			sunGlasses12 = Content.Load<Texture2D>("Jr/sunGlasses12");
			sunGlasses13 = Content.Load<Texture2D>("Jr/sunGlasses13");

			// Sainan
			sainanBasic01 = Content.Load<Texture2D>("Sainan/sainanBasic01");
			// Sainan holds two base images, sainanBasic01 and sainanBasic02, loaded at opposite
			// ends of the group, and eighteen nanjyakorya frames numbered 01 to 18 with no gaps.
			sainanArm01 = Content.Load<Texture2D>("Sainan/sainanArm01");
			sainanArm02 = Content.Load<Texture2D>("Sainan/sainanArm02");
			sainanArm03 = Content.Load<Texture2D>("Sainan/sainanArm03");
			vacancyBack = Content.Load<Texture2D>("Sainan/vacancyBack");
			vacancyTable = Content.Load<Texture2D>("Sainan/vacancyTable");
			vacancyBiribiri = Content.Load<Texture2D>("Sainan/vacancyBiribiri");
			vacancyFlower = Content.Load<Texture2D>("Sainan/vacancyFlower");
			nanjyakorya01 = Content.Load<Texture2D>("Sainan/nanjyakorya01");
			nanjyakorya02 = Content.Load<Texture2D>("Sainan/nanjyakorya02");
			nanjyakorya03 = Content.Load<Texture2D>("Sainan/nanjyakorya03");
			nanjyakorya04 = Content.Load<Texture2D>("Sainan/nanjyakorya04");
			nanjyakorya05 = Content.Load<Texture2D>("Sainan/nanjyakorya05");
			nanjyakorya06 = Content.Load<Texture2D>("Sainan/nanjyakorya06");
			nanjyakorya07 = Content.Load<Texture2D>("Sainan/nanjyakorya07");
			nanjyakorya08 = Content.Load<Texture2D>("Sainan/nanjyakorya08");
			nanjyakorya09 = Content.Load<Texture2D>("Sainan/nanjyakorya09");
			nanjyakorya10 = Content.Load<Texture2D>("Sainan/nanjyakorya10");
			nanjyakorya11 = Content.Load<Texture2D>("Sainan/nanjyakorya11");
			nanjyakorya12 = Content.Load<Texture2D>("Sainan/nanjyakorya12");
			nanjyakorya13 = Content.Load<Texture2D>("Sainan/nanjyakorya13");
			nanjyakorya14 = Content.Load<Texture2D>("Sainan/nanjyakorya14");
			nanjyakorya15 = Content.Load<Texture2D>("Sainan/nanjyakorya15");
			nanjyakorya16 = Content.Load<Texture2D>("Sainan/nanjyakorya16");
			nanjyakorya17 = Content.Load<Texture2D>("Sainan/nanjyakorya17");
			nanjyakorya18 = Content.Load<Texture2D>("Sainan/nanjyakorya18");
			don = Content.Load<Texture2D>("Sainan/don");
			gotu = Content.Load<Texture2D>("Sainan/gotu");
			nanjyaString = Content.Load<Texture2D>("Sainan/nanjyaString");
			yabaiyoYabaiyo = Content.Load<Texture2D>("Sainan/yabaiyoYabaiyo");
			yabaiyo01 = Content.Load<Texture2D>("Sainan/yabaiyo01");
			yabaiyo02 = Content.Load<Texture2D>("Sainan/yabaiyo02");
			yabaiyo03 = Content.Load<Texture2D>("Sainan/yabaiyo03");
			bandage = Content.Load<Texture2D>("Sainan/bandage");
			sainanBasic02 = Content.Load<Texture2D>("Sainan/sainanBasic02");

			// Evils
			evilsArmBasic = Content.Load<Texture2D>("Evils/evilsArmBasic");
			// Evils loads three numbered candy frames plus a separate evilsCandyOnly asset, and
			// only evilsMaido02 and evilsMaido03 of the Maido series; shakeHand runs 01 to 03.
			evilsBack = Content.Load<Texture2D>("Evils/evilsBack");
			evilsBasic = Content.Load<Texture2D>("Evils/evilsBasic");
			evilsCandy01 = Content.Load<Texture2D>("Evils/evilsCandy01");
			evilsCandy02 = Content.Load<Texture2D>("Evils/evilsCandy02");
			evilsCandy03 = Content.Load<Texture2D>("Evils/evilsCandy03");
			evilsCandyOnly = Content.Load<Texture2D>("Evils/evilsCandyOnly");
			tear = Content.Load<Texture2D>("Evils/tear");
			evilsGlass = Content.Load<Texture2D>("Evils/evilsGlass");
			evilsGood01 = Content.Load<Texture2D>("Evils/evilsGood01");
			evilsGood02 = Content.Load<Texture2D>("Evils/evilsGood02");
			evilsMaido02 = Content.Load<Texture2D>("Evils/evilsMaido02");
			evilsMaido03 = Content.Load<Texture2D>("Evils/evilsMaido03");
			pero = Content.Load<Texture2D>("Evils/pero");
			evilsTongue01 = Content.Load<Texture2D>("Evils/evilsTongue01");
			evilsTongue02 = Content.Load<Texture2D>("Evils/evilsTongue02");
			match = Content.Load<Texture2D>("Evils/match");
			shakeHand01 = Content.Load<Texture2D>("Evils/shakeHand01");
			shakeHand02 = Content.Load<Texture2D>("Evils/shakeHand02");
			shakeHand03 = Content.Load<Texture2D>("Evils/shakeHand03");
			UGEvils = Content.Load<Texture2D>("Evils/UGEvils");

			// Bananamama
			bmArmBasic = Content.Load<Texture2D>("Bananamama/bmArmBasic");
			// Bananamama has the longest numbered series in this method, bmSerum01 to bmSerum11,
			// and like Evils keeps bmCandyOnly as an asset separate from its three numbered candy
			// frames.
			bmBack = Content.Load<Texture2D>("Bananamama/bmBack");
			bmBanana01 = Content.Load<Texture2D>("Bananamama/bmBanana01");
			bmBanana02 = Content.Load<Texture2D>("Bananamama/bmBanana02");
			bmBanana03 = Content.Load<Texture2D>("Bananamama/bmBanana03");
			bmBanana04 = Content.Load<Texture2D>("Bananamama/bmBanana04");
			bmBasic = Content.Load<Texture2D>("Bananamama/bmBasic");
			bmCandy01 = Content.Load<Texture2D>("Bananamama/bmCandy01");
			bmCandy02 = Content.Load<Texture2D>("Bananamama/bmCandy02");
			bmCandy03 = Content.Load<Texture2D>("Bananamama/bmCandy03");
			bmCandyOnly = Content.Load<Texture2D>("Bananamama/bmCandyOnly");
			bmHaa01 = Content.Load<Texture2D>("Bananamama/bmHaa01");
			bmHaa02 = Content.Load<Texture2D>("Bananamama/bmHaa02");
			bmHaa03 = Content.Load<Texture2D>("Bananamama/bmHaa03");
			bmMouth = Content.Load<Texture2D>("Bananamama/bmMouth");
			fugafuga = Content.Load<Texture2D>("Bananamama/fugafuga");
			waitAMinute = Content.Load<Texture2D>("Bananamama/waitAMinute");
			bmSerum01 = Content.Load<Texture2D>("Bananamama/bmSerum01");
			bmSerum02 = Content.Load<Texture2D>("Bananamama/bmSerum02");
			bmSerum03 = Content.Load<Texture2D>("Bananamama/bmSerum03");
			bmSerum04 = Content.Load<Texture2D>("Bananamama/bmSerum04");
			bmSerum05 = Content.Load<Texture2D>("Bananamama/bmSerum05");
			bmSerum06 = Content.Load<Texture2D>("Bananamama/bmSerum06");
			bmSerum07 = Content.Load<Texture2D>("Bananamama/bmSerum07");
			bmSerum08 = Content.Load<Texture2D>("Bananamama/bmSerum08");
			bmSerum09 = Content.Load<Texture2D>("Bananamama/bmSerum09");
			bmSerum10 = Content.Load<Texture2D>("Bananamama/bmSerum10");
			bmSerum11 = Content.Load<Texture2D>("Bananamama/bmSerum11");

			// Bluzy
			bluzyArm01 = Content.Load<Texture2D>("Bluzy/bluzyArm01");
			// Bluzy is a flat list of twelve textures; kukuku and wahaha come from the Bluzy
			// folder but their fields lack the bluzy prefix, so a search by that prefix misses
			// them.
			bluzyArm02 = Content.Load<Texture2D>("Bluzy/bluzyArm02");
			bluzyArm03 = Content.Load<Texture2D>("Bluzy/bluzyArm03");
			bluzyBack = Content.Load<Texture2D>("Bluzy/bluzyBack");
			bluzyBasic = Content.Load<Texture2D>("Bluzy/bluzyBasic");
			bluzyKukukuMouth = Content.Load<Texture2D>("Bluzy/bluzyKukukuMouth");
			bluzyKukukuShoulder = Content.Load<Texture2D>("Bluzy/bluzyKukukuShoulder");
			bluzyUiMouth = Content.Load<Texture2D>("Bluzy/bluzyUiMouth");
			bluzyUiString = Content.Load<Texture2D>("Bluzy/bluzyUiString");
			bluzyWahaha = Content.Load<Texture2D>("Bluzy/bluzyWahaha");
			kukuku = Content.Load<Texture2D>("Bluzy/kukuku");
			wahaha = Content.Load<Texture2D>("Bluzy/wahaha");

			// JhonneyB
			amecyanAmecyan = Content.Load<Texture2D>("JhonneyB/amecyanAmecyan");
			// JhonneyB loads two prefixed sets from one folder: jB with eleven arm frames plus
			// back and basic images, and jC with its own basic, candy, Duun and other images,
			// followed by killYou and dosu.
			amecyanPlease = Content.Load<Texture2D>("JhonneyB/amecyanPlease");
			duun = Content.Load<Texture2D>("JhonneyB/duun");
			jBArm01 = Content.Load<Texture2D>("JhonneyB/jBArm01");
			jBArm02 = Content.Load<Texture2D>("JhonneyB/jBArm02");
			jBArm03 = Content.Load<Texture2D>("JhonneyB/jBArm03");
			jBArm04 = Content.Load<Texture2D>("JhonneyB/jBArm04");
			jBArm05 = Content.Load<Texture2D>("JhonneyB/jBArm05");
			jBArm06 = Content.Load<Texture2D>("JhonneyB/jBArm06");
			jBArm07 = Content.Load<Texture2D>("JhonneyB/jbArm07");
			jBArm08 = Content.Load<Texture2D>("JhonneyB/jBArm08");
			jBArm09 = Content.Load<Texture2D>("JhonneyB/jBArm09");
			jBArm10 = Content.Load<Texture2D>("JhonneyB/jBArm10");
			jBArm11 = Content.Load<Texture2D>("JhonneyB/jBArm11");
			jBBack = Content.Load<Texture2D>("JhonneyB/jBBack");
			jBBasic = Content.Load<Texture2D>("JhonneyB/jBBasic");
			jCBandana = Content.Load<Texture2D>("JhonneyB/jCBandana");
			jCBasic = Content.Load<Texture2D>("JhonneyB/jCBasic");
			jCCandy = Content.Load<Texture2D>("JhonneyB/jCCandy");
			jCCrossbow = Content.Load<Texture2D>("JhonneyB/jCCrossbow");
			jCCandy02 = Content.Load<Texture2D>("JhonneyB/jCCandy02");
			jCDuun01 = Content.Load<Texture2D>("JhonneyB/jCDuun01");
			jCDuun02 = Content.Load<Texture2D>("JhonneyB/jCDuun02");
			jCDuun03 = Content.Load<Texture2D>("JhonneyB/jCDuun03");
			jCPeropero = Content.Load<Texture2D>("JhonneyB/jCPeropero");
			jCPlease = Content.Load<Texture2D>("JhonneyB/jCPlease");
			killYou = Content.Load<Texture2D>("JhonneyB/killYou");
			dosu = Content.Load<Texture2D>("JhonneyB/dosu");

			// Uhho
			forest = Content.Load<Texture2D>("Uhho/forest");
			// forest, graveBasic, the two grave string images and soul are all read from the Uhho
			// folder, so moving those assets to another folder means changing these paths as well.
			uhhoBasic = Content.Load<Texture2D>("Uhho/uhhoBasic");
			uhhoBu = Content.Load<Texture2D>("Uhho/uhhoBu");
			uhhoFace01 = Content.Load<Texture2D>("Uhho/uhhoFace01");
			uhhoFace02 = Content.Load<Texture2D>("Uhho/uhhoFace02");
			uhhoArmShadow = Content.Load<Texture2D>("Uhho/uhhoArmShadow");
			chira = Content.Load<Texture2D>("Uhho/chira");
			dokkan = Content.Load<Texture2D>("Uhho/dokkan");
			graveBasic = Content.Load<Texture2D>("Uhho/graveBasic");
			graveRunString = Content.Load<Texture2D>("Uhho/graveRunString");
			graveSleepString = Content.Load<Texture2D>("Uhho/graveSleepString");
			soul = Content.Load<Texture2D>("Uhho/soul");

			// Syuru
			bloodL = Content.Load<Texture2D>("Syuru/bloodL");
			// Syuru loads three blood images with L, M and S suffixes, nine numbered syuru frames
			// and the two single images syuruL and syuruR.
			bloodM = Content.Load<Texture2D>("Syuru/bloodM");
			bloodS = Content.Load<Texture2D>("Syuru/bloodS");
			syuru01 = Content.Load<Texture2D>("Syuru/syuru01");
			syuru02 = Content.Load<Texture2D>("Syuru/syuru02");
			syuru03 = Content.Load<Texture2D>("Syuru/syuru03");
			syuru04 = Content.Load<Texture2D>("Syuru/syuru04");
			syuru05 = Content.Load<Texture2D>("Syuru/syuru05");
			syuru06 = Content.Load<Texture2D>("Syuru/syuru06");
			syuru07 = Content.Load<Texture2D>("Syuru/syuru07");
			syuru08 = Content.Load<Texture2D>("Syuru/syuru08");
			syuru09 = Content.Load<Texture2D>("Syuru/syuru09");
			syuruL = Content.Load<Texture2D>("Syuru/syuruL");
			syuruR = Content.Load<Texture2D>("Syuru/syuruR");

			// Nyoro
			nyoroBasic = Content.Load<Texture2D>("Nyoro/nyoroBasic");
			// Nyoro holds face, tail and tongue frames, then bow sets A, B and D with their own
			// Basic images, where bowA and bowD run 01 to 05 and bowB runs 01 to 03, followed by
			// the hidebu, kiwame and single-word images.
			nyoroFace01 = Content.Load<Texture2D>("Nyoro/nyoroFace01");
			nyoroFace02 = Content.Load<Texture2D>("Nyoro/nyoroFace02");
			nyoroFace03 = Content.Load<Texture2D>("Nyoro/nyoroFace03");
			nyoroFace04 = Content.Load<Texture2D>("Nyoro/nyoroFace04");
			nyoroFace05 = Content.Load<Texture2D>("Nyoro/nyoroFace05");
			nyoroFace06 = Content.Load<Texture2D>("Nyoro/nyoroFace06");
			nyoroFaceBasic = Content.Load<Texture2D>("Nyoro/nyoroFaceBasic");
			nyoroRed = Content.Load<Texture2D>("Nyoro/nyoroRed");
			nyoroTail01 = Content.Load<Texture2D>("Nyoro/nyoroTail01");
			nyoroTail02 = Content.Load<Texture2D>("Nyoro/nyoroTail02");
			nyoroTongu01 = Content.Load<Texture2D>("Nyoro/nyoroTongu01");
			nyoroTongu02 = Content.Load<Texture2D>("Nyoro/nyoroTongu02");
			bowDBasic = Content.Load<Texture2D>("Nyoro/bowDBasic");
			atata = Content.Load<Texture2D>("Nyoro/atata");
			boom = Content.Load<Texture2D>("Nyoro/boom");
			bowA01 = Content.Load<Texture2D>("Nyoro/bowA01");
			bowA02 = Content.Load<Texture2D>("Nyoro/bowA02");
			bowA03 = Content.Load<Texture2D>("Nyoro/bowA03");
			bowA04 = Content.Load<Texture2D>("Nyoro/bowA04");
			bowA05 = Content.Load<Texture2D>("Nyoro/bowA05");
			bowABasic = Content.Load<Texture2D>("Nyoro/bowABasic");
			bowB01 = Content.Load<Texture2D>("Nyoro/bowB01");
			bowB02 = Content.Load<Texture2D>("Nyoro/bowB02");
			bowB03 = Content.Load<Texture2D>("Nyoro/bowB03");
			bowBBasic = Content.Load<Texture2D>("Nyoro/bowBBasic");
			bowD01 = Content.Load<Texture2D>("Nyoro/bowD01");
			bowD02 = Content.Load<Texture2D>("Nyoro/bowD02");
			bowD03 = Content.Load<Texture2D>("Nyoro/bowD03");
			bowD04 = Content.Load<Texture2D>("Nyoro/bowD04");
			bowD05 = Content.Load<Texture2D>("Nyoro/bowD05");
			bowDBasic = Content.Load<Texture2D>("Nyoro/bowDBasic");
			bu = Content.Load<Texture2D>("Nyoro/bu");
			de = Content.Load<Texture2D>("Nyoro/de");
			dokkanBasic = Content.Load<Texture2D>("Nyoro/dokkanBasic");
			dokkanString = Content.Load<Texture2D>("Nyoro/dokkanString");
			hi = Content.Load<Texture2D>("Nyoro/hi");
			hidebu01 = Content.Load<Texture2D>("Nyoro/hidebu01");
			hidebu02 = Content.Load<Texture2D>("Nyoro/hidebu02");
			hidebu03 = Content.Load<Texture2D>("Nyoro/hidebu03");
			kiwameAtata = Content.Load<Texture2D>("Nyoro/kiwameAtata");
			kiwameBiri = Content.Load<Texture2D>("Nyoro/kiwameBiri");
			kiwameDokkan = Content.Load<Texture2D>("Nyoro/kiwameDokkan");
			question = Content.Load<Texture2D>("Nyoro/question");

			// Hey
			info = Content.Load<Texture2D>("Hey/info");
			// Hey loads info, arrow and tuzuku, four numbered hey frames, and the congratulations,
			// goodJob and osimai images.
			arrow = Content.Load<Texture2D>("Hey/arrow");
			tuzuku = Content.Load<Texture2D>("Hey/tuzuku");
			hey01 = Content.Load<Texture2D>("Hey/hey01");
			hey02 = Content.Load<Texture2D>("Hey/hey02");
			hey03 = Content.Load<Texture2D>("Hey/hey03");
			hey04 = Content.Load<Texture2D>("Hey/hey04");
			congratulations = Content.Load<Texture2D>("Hey/congratulations");
			goodJob = Content.Load<Texture2D>("Hey/goodJob");
			osimai = Content.Load<Texture2D>("Hey/osimai");

			// Hermit
			hermitCane01 = Content.Load<Texture2D>("Hermit/hermitCane01");
			// The tram fields are named by their suffixes, tram50 to tram58 in steps of two, which
			// gives five fields, and the asset names must match those suffixes exactly; tramLeg
			// runs 01 to 03.
			hermitCane02 = Content.Load<Texture2D>("Hermit/hermitCane02");
			hermitCane03 = Content.Load<Texture2D>("Hermit/hermitCane03");
			hermitKuwa = Content.Load<Texture2D>("Hermit/hermitKuwa");
			hermitNormalBasic = Content.Load<Texture2D>("Hermit/hermitNormalBasic");
			hermitNormalFace = Content.Load<Texture2D>("Hermit/hermitNormalFace");
			kuwaString = Content.Load<Texture2D>("Hermit/kuwaString");
			tuun = Content.Load<Texture2D>("Hermit/tuun");
			tram50 = Content.Load<Texture2D>("Hermit/tram50");
			tram52 = Content.Load<Texture2D>("Hermit/tram52");
			tram54 = Content.Load<Texture2D>("Hermit/tram54");
			tram56 = Content.Load<Texture2D>("Hermit/tram56");
			tram58 = Content.Load<Texture2D>("Hermit/tram58");
			tramBasic = Content.Load<Texture2D>("Hermit/tramBasic");
			tramLeg01 = Content.Load<Texture2D>("Hermit/tramLeg01");
			tramLeg02 = Content.Load<Texture2D>("Hermit/tramLeg02");
			tramLeg03 = Content.Load<Texture2D>("Hermit/tramLeg03");
			leftMinusrigth = Content.Load<Texture2D>("Hermit/leftMinusrigth");
			leftPlusrigth = Content.Load<Texture2D>("Hermit/leftPlusrigth");
			thousand = Content.Load<Texture2D>("Hermit/thousand");

			// トロッコ・トンネル
			renderTarget02 = new RenderTarget2D(graphics.GraphicsDevice, 512, 512, true, SurfaceFormat.Color, DepthFormat.Depth24Stencil8);
			// renderTarget02, created just above, has the same size and formats as the first
			// target, so the trolley and tunnel models get a surface of their own; the five tunnel
			// shapes are loaded as separate models.
			torokko01 = Content.Load<Model>("XFile/torokko01");
			torokko02 = Content.Load<Model>("XFile/torokko02");
			tunnelStraight = Content.Load<Model>("XFile/tunnelStraight");
			tunnelStop = Content.Load<Model>("XFile/tunnelStop");
			tunnelRight = Content.Load<Model>("XFile/tunnelRight");
			tunnelLeft = Content.Load<Model>("XFile/tunnelLeft");
			tunnelBoth = Content.Load<Model>("XFile/tunnelBoth");

			// 地下マップ
			renderTarget03 = new RenderTarget2D(graphics.GraphicsDevice, 512, 512, true, SurfaceFormat.Color, DepthFormat.Depth24Stencil8);
			// renderTarget03 is created just above with the same settings; the asset is named
			// undergroundMap while the field is underground, so a search by field name will not
			// find this path.
			underground = Content.Load<Model>("XFile/undergroundMap");

			// 雲
			renderTarget04 = new RenderTarget2D(graphics.GraphicsDevice, 512, 512, true, SurfaceFormat.Color, DepthFormat.Depth24Stencil8);
			// renderTarget04 is the fourth 512 by 512 target, and each one has its own
			// depth-stencil buffer. One color surface is 512 × 512 × 4 bytes, which is 1 MiB, or
			// about 1.33 MiB with its mip chain, plus roughly 1 MiB of depth-stencil, so the four
			// together take on the order of 9 MiB of video memory.
			cloud00 = Content.Load<Model>("XFile/cloud00");
			cloud01 = Content.Load<Model>("XFile/cloud01");
			cloud02 = Content.Load<Model>("XFile/cloud02");
			cloud03 = Content.Load<Model>("XFile/cloud03");
			rocks = Content.Load<Model>("XFile/rocks");

			// エンディング
			kumo = Content.Load<Texture2D>("Ending/kumo");
			// The ending images are loaded last, yet a missing ending asset still throws here
			// during startup, so it stops the game before the opening is shown rather than when
			// the ending is reached.
			endingBack = Content.Load<Texture2D>("Ending/endingBack");
			treasure01 = Content.Load<Texture2D>("Ending/treasure01");
			treasure02 = Content.Load<Texture2D>("Ending/treasure02");
			treasure03 = Content.Load<Texture2D>("Ending/treasure03");
			treasure04 = Content.Load<Texture2D>("Ending/treasure04");
			arigatou = Content.Load<Texture2D>("Ending/arigatou");
			sayounara = Content.Load<Texture2D>("Ending/sayounara");
			// endHermit is read from the Ending folder, not from Hermit, so replacing the Hermit
			// images above does not change this one.
			endHermit = Content.Load<Texture2D>("Ending/endHermit");
		}
    }
}
