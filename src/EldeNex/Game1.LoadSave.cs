    /*
     * Drives the load screen, writes and reads one saved progress number, draws the load and save
     * screens, and fills four off-screen render targets. LoadingUpdate starts an asynchronous
     * storage-device pick on a Start press and hands the chosen device to LoadGameData, which
     * replaces gameData from an XML file. It then maps gameData.saveLevel onto gameState,
     * totalLevel and the per-character state fields. SaveGameData goes the other way, copying
     * totalLevel into a new GameData and serializing it to the same file in the same container.
     * The string dataStatus and the IAsyncResult field result are shared by update, load, save and
     * the draw methods, which choose their messages from dataStatus. Each RenderToRenderTarget
     * method binds one target, draws meshes chosen by level, random or flag fields, and then
     * restores the back buffer.
     */
    #region Using Statements

    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Audio;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.GamerServices;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;

    using Microsoft.Xna.Framework.Storage;
    using System.IO;
    using System.Xml.Serialization;//セーブにあたり追加 
    #endregion

    namespace EldeNex
    {
        /// <summary>
        /// This is the main type for your game
        /// </summary>

        public partial class Game1 : Microsoft.Xna.Framework.Game
        {
                #region file io
                /// <summary>
                /// Runs once per frame while the load screen is active. It compares the current pad
                /// state with prevGamePade, so prevGamePade must still hold last frame's state when
                /// this is called. Input is handled first, then a pending device pick is completed,
                /// and last the saveLevel chain decides whether to leave this screen.
                /// </summary>
                void LoadingUpdate()
            {
                    // Y reacts only on the frame it goes from released to pressed, so holding it
                    // does not trigger again on later frames.
                    if (gamePadState.Buttons.Y == ButtonState.Pressed && prevGamePade.Buttons.Y == ButtonState.Released)
                    {
                        gameState = State.Opening;
                        // Clearing the status means the next visit to this screen shows no
                        // leftover message and accepts a new Start press.
                        dataStatus = "";
                    }
                    else if (gamePadState.Buttons.Start == ButtonState.Pressed)
                    {
                        // Three guards keep at most one selector request alive: a fresh Start
                        // press, no system guide on screen, and no pick already pending. Without
                        // the last one, a second press would overwrite result while the first
                        // request is still open.
                        if (prevGamePade.Buttons.Start == ButtonState.Released
                        && Guide.IsVisible == false
                        && dataStatus != "load")
                        {
                            // "load" marks a pending pick. The block below polls result on each
                            // frame only while this status holds.
                            dataStatus = "load";

                            // BeginShowSelector returns at once. Its IAsyncResult is kept in the
                            // shared field so that a later frame can finish the pick with
                            // EndShowSelector.
                            result = StorageDevice.BeginShowSelector(null, null);

                        }
                    }

                    // Polled every frame. Once the pick completes, the status moves to "loaded" or
                    // "error", so this block runs once per Start press. LoadGameData reuses the
                    // result field for its container request, and that does no harm because by the
                    // next frame the status is no longer "load".
                    if (dataStatus == "load" && result.IsCompleted)
                    {
                        
                        //ストレージデバイスを取得
                        StorageDevice device = StorageDevice.EndShowSelector(result);
                        // EndShowSelector gives null when the player cancels the picker, and a
                        // device can be unplugged between the pick and its use. Both cases become
                        // "error", so LoadingDraw can ask for a device.
                        if (device != null && device.IsConnected)
                        {
                           
                            // LoadGameData blocks this frame until the container opens. If the
                            // file is missing it returns with gameData unchanged, and the status
                            // still becomes "loaded".
                            LoadGameData(device); //ここでロード
                            // From here the block above is skipped until another Start press,
                            // because its condition requires "load".
                            dataStatus = "loaded";

                        }
                        else
                        {
                            // A null or disconnected device leaves gameData untouched, so the
                            // chain below sees whatever level it held before.
                            dataStatus = "error";
                        }
                    }
                    // This chain runs every frame, not only after a load, and reads whatever
                    // gameData holds. A gameData that already carries a matching level therefore
                    // leaves this screen at once. Each branch sets only the fields it names, and
                    // every other field keeps its current value. Levels 1 to 40 restore the
                    // seaside map and 42 to 46 the hermit stage. Level 41 and any value outside 1
                    // to 46 match no branch, so the load screen stays up.
                    if (gameData.saveLevel == 1)
                    {
                        gameState = State.SeasideMap;
                        // totalLevel mirrors the loaded level so that a later SaveGameData writes
                        // the same number back. For example, loading level 1 gives totalLevel 1
                        // and later saveCount 1. Level 1 sets no character state at all, so those
                        // fields keep their current values.
                        totalLevel = 1;
                    }
                    else if (gameData.saveLevel == 2)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 2;
                        // Level 2 is the only branch that gives sainanState EmptyVacancy. From
                        // here to 38, bmState is always Haa and evilsState is RunAndSave except at
                        // 28. jBState is FirstCandy for 2 to 6 and CandyMode01 for 7 to 38.
                        sainanState = EmptyVacancy;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = FirstCandy;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;




                    }
                    else if (gameData.saveLevel == 3)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 3;
                        // From level 3 on, sainanState is BandageSainan, with these exceptions: 13
                        // and 32 use Yabaiyo, and 14 to 17 and 33 to 34 use EmptySainan.
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = FirstCandy;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 4)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 4;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        // bluzyState is Wahaha only at levels 4, 9, 12, 27, 39 and 40. Every other
                        // seaside level from 2 to 38 uses Kukuku.
                        bluzyState = Wahaha;
                        jBState = FirstCandy;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 5)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 5;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        // This chain only sets the candy and string flags to true and never clears
                        // them. A flag left true by earlier play therefore stays true when a lower
                        // level is loaded.
                        bmCandyFlg01 = true;
                        bluzyState = Kukuku;
                        jBState = FirstCandy;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 6)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 6;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        // Level 6 is the only branch that sets bmCandyFlg07.
                        bmCandyFlg07 = true;
                        bluzyState = Kukuku;
                        jBState = FirstCandy;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;

                    }
                    else if (gameData.saveLevel == 7)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 7;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        // uhhoChangeString is set at levels 7 and 15 only.
                        uhhoChangeString = true;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 8)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 8;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 9)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 9;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Wahaha;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 10)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 10;
                        // Levels 10 and 37 reset closeSrfuFlg, which decides whether
                        // RenderToRenderTarget01 draws the close mesh. Each of these levels also
                        // sets its own jrState value.
                        jrState = GlassSun2000;
                        closeSrfuFlg = false;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 11)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 11;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 12)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 12;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Wahaha;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 13)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 13;
                        sainanState = Yabaiyo;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }


                    else if (gameData.saveLevel == 14)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 14;
                        // Levels 14 to 17 form the first run of EmptySainan. Level 17 also sets
                        // bmCandyFlg01 directly.
                        sainanState = EmptySainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 15)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 15;
                        sainanState = EmptySainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        uhhoChangeString = true;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 16)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 16;
                        sainanState = EmptySainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 17)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 17;
                        sainanState = EmptySainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bmCandyFlg01 = true;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;

                    }
                    else if (gameData.saveLevel == 18)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 18;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        nyoroState = FirstNyoro;
                        // Levels 18 to 21 test bmCandyFlg01 before setting it. Either way it ends
                        // up true, the same result levels 5 and 17 reach by assigning it directly.
                        if (bmCandyFlg01 == false)
                        {
                            bmCandyFlg01 = true;

                        }
                    }
                    else if (gameData.saveLevel == 19)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 19;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        if (bmCandyFlg01 == false)
                        {
                            bmCandyFlg01 = true;

                        }

                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 20)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 20;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        if (bmCandyFlg01 == false)
                        {
                            bmCandyFlg01 = true;

                        }
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 21)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 21;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = FirstUhho;
                        if (bmCandyFlg01 == false)
                        {
                            bmCandyFlg01 = true;

                        }
                        nyoroState = FirstNyoro;

                    }
                    else if (gameData.saveLevel == 22)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 22;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        // From level 22 uhhoState is EndUhho, and from 34 it is Soul. Level 22 is
                        // the only branch that sets dokkanFlg.
                        uhhoState = EndUhho;
                        dokkanFlg = true;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 23)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 23;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 24)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 24;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 25)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 25;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 26)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 26;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 27)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 27;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Wahaha;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 28)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 28;
                        sainanState = BandageSainan;
                        // Level 28 is the only seaside level whose evilsState is Pero instead of
                        // RunAndSave.
                        evilsState = Pero;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 29)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 29;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = FirstNyoro;
                    }
                    else if (gameData.saveLevel == 30)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 30;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        // nyoroState becomes Battle01 for levels 30 to 38, after FirstNyoro for 2
                        // to 29.
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 31)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 31;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 32)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 32;
                        sainanState = Yabaiyo;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 33)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 33;
                        // Levels 33 and 34 are the later EmptySainan pair. Level 34 is the first
                        // with uhhoState Soul, which holds through 40.
                        sainanState = EmptySainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = EndUhho;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 34)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 34;
                        sainanState = EmptySainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = Soul;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 35)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 35;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = Soul;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 36)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 36;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = Soul;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 37)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 37;
                        // Level 37 uses SunGlasses, while level 10 uses GlassSun2000. Both clear
                        // closeSrfuFlg.
                        jrState = SunGlasses;
                        closeSrfuFlg = false;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = Soul;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 38)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 38;
                        sainanState = BandageSainan;
                        evilsState = RunAndSave;
                        bmState = Haa;
                        bluzyState = Kukuku;
                        jBState = CandyMode01;
                        uhhoState = Soul;
                        nyoroState = Battle01;
                    }
                    else if (gameData.saveLevel == 39)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 39;
                        // Level 39 sets several characters to first-stage values (FirstJr,
                        // FirstEvils, FirstJB) and gives nyoroState BaanCandy.
                        jrState = FirstJr;
                        sainanState = BandageSainan;
                        evilsState = FirstEvils;
                        bmState = Haa;
                        bluzyState = Wahaha;
                        jBState = FirstJB;
                        uhhoState = Soul;
                        nyoroState = BaanCandy;

                    }
                    else if (gameData.saveLevel == 40)
                    {
                        gameState = State.SeasideMap;
                        totalLevel = 40;
                        sainanState = BandageSainan;
                        evilsState = FirstEvils;
                        bmState = Haa;
                        bluzyState = Wahaha;
                        // jBState is given the literal 3 here. Level 40 leaves nyoroState and
                        // jrState as they are and is the only branch that sets concealedDoorFlg.
                        jBState = 3;
                        uhhoState = Soul;
                        concealedDoorFlg = true;



                    }



                    else if (gameData.saveLevel == 42)
                    {
                        // Levels 42 to 46 switch to the hermit state. They place the player
                        // directly through position and angle instead of through character state
                        // fields.
                        gameState = State.Hermit;
                        totalLevel = 42;
                        hermitState = Tram2D;

                        // Even levels 42, 44 and 46 use Tram2D at (0, 0.5, 0) facing 180 degrees.
                        // RenderToRenderTarget02 draws the cart at position plus (0, -0.5, 0.1),
                        // so this start puts the cart at (0, 0, 0.1).
                        position = new Vector3(0.0f, 0.5f, 0.0f);
                        angle = 180.0f;


                    }
                    else if (gameData.saveLevel == 43)
                    {
                        gameState = State.Hermit;
                        totalLevel = 43;
                        hermitState = Kuwa;
                        // Levels 43 and 45 use Kuwa at height 4.5, at x = -2 and x = 2
                        // respectively.
                        position = new Vector3(-2.0f, 4.5f, 0.0f);

                        // angleOld is set to angle, and warkOldX and warkOldZ to the new x and z.
                        // The stored previous values therefore match the new ones on the first
                        // frame after loading.
                        angle = 0;
                        angleOld = 0;
                        warkOldX = -2;
                        warkOldZ = 0;

                    }
                    else if (gameData.saveLevel == 44)
                    {
                        gameState = State.Hermit;
                        totalLevel = 44;
                        hermitState = Tram2D;
                        position = new Vector3(0.0f, 0.5f, 0.0f);
                        angle = 180.0f;
                        // tramNomber is the count that tramTotalCount must exceed before
                        // RenderToRenderTarget02 draws tunnelStop: 550 for level 44 and 1000 for
                        // level 46. Level 42 keeps the current value.
                        tramNomber = 550;

                    }
                    else if (gameData.saveLevel == 45)
                    {
                        gameState = State.Hermit;
                        totalLevel = 45;
                        hermitState = Kuwa;
                        position = new Vector3(2.0f, 4.5f, 0.0f);
                        angle = 0;
                        angleOld = 0;
                        warkOldX = 2;
                        warkOldZ = 0;

                    }
                    else if (gameData.saveLevel == 46)
                    {
                        gameState = State.Hermit;
                        totalLevel = 46;
                        hermitState = Tram2D;
                        position = new Vector3(0.0f, 0.5f, 0.0f);
                        angle = 180.0f;
                        tramNomber = 1000;
                    }
                }
                /// <summary>
                /// Copies totalLevel into saveCount and then writes it to storage. The chain is
                /// one-to-one for 1 to 40 and 42 to 46, so totalLevel 17 gives saveCount 17. For 41
                /// or any other value no branch matches, and saveCount keeps whatever it held,
                /// which is then written. The method blocks the calling frame while the container
                /// opens.
                /// </summary>
                void SaveGameData(StorageDevice device)
                {
                    if (totalLevel == 1)
                    {
                        // Every matched branch assigns the same number it tested, so saveCount
                        // always equals totalLevel whenever totalLevel is in either range.
                        saveCount = 1;
                    }
                    else if (totalLevel == 2)
                    {
                        saveCount = 2;
                    }
                    else if (totalLevel == 3)
                    {
                        saveCount = 3;
                    }
                    else if (totalLevel == 4)
                    {
                        saveCount = 4;
                    }
                    else if (totalLevel == 5)
                    {
                        saveCount = 5;
                    }

                    else if (totalLevel == 6)
                    {
                        saveCount = 6;
                    }
                    else if (totalLevel == 7)
                    {
                        saveCount = 7;
                    }
                    else if (totalLevel == 8)
                    {
                        saveCount = 8;
                    }
                    else if (totalLevel == 9)
                    {
                        saveCount = 9;
                    }
                    else if (totalLevel == 10)
                    {
                        saveCount = 10;
                    }
                    else if (totalLevel == 11)
                    {
                        saveCount = 11;
                    }
                    else if (totalLevel == 12)
                    {
                        saveCount = 12;
                    }
                    else if (totalLevel == 13)
                    {
                        saveCount = 13;
                    }
                    else if (totalLevel == 14)
                    {
                        saveCount = 14;
                    }
                    else if (totalLevel == 15)
                    {
                        saveCount = 15;
                    }
                    else if (totalLevel == 16)
                    {
                        saveCount = 16;
                    }
                    else if (totalLevel == 17)
                    {
                        saveCount = 17;
                    }
                    else if (totalLevel == 18)
                    {
                        saveCount = 18;
                    }
                    else if (totalLevel == 19)
                    {
                        saveCount = 19;
                    }
                    else if (totalLevel == 20)
                    {
                        saveCount = 20;
                    }
                    else if (totalLevel == 21)
                    {
                        saveCount = 21;
                    }
                    else if (totalLevel == 22)
                    {
                        saveCount = 22;
                    }
                    else if (totalLevel == 23)
                    {
                        saveCount = 23;
                    }

                    else if (totalLevel == 24)
                    {
                        saveCount = 24;
                    }
                    else if (totalLevel == 25)
                    {
                        saveCount = 25;
                    }
                    else if (totalLevel == 26)
                    {
                        saveCount = 26;
                    }
                    else if (totalLevel == 27)
                    {
                        saveCount = 27;
                    }
                    else if (totalLevel == 28)
                    {
                        saveCount = 28;
                    }
                    else if (totalLevel == 29)
                    {
                        saveCount = 29;
                    }
                    else if (totalLevel == 30)
                    {
                        saveCount = 30;
                    }
                    else if (totalLevel == 31)
                    {
                        saveCount = 31;
                    }
                    else if (totalLevel == 32)
                    {
                        saveCount = 32;
                    }
                    else if (totalLevel == 33)
                    {
                        saveCount = 33;
                    }
                    else if (totalLevel == 34)
                    {
                        saveCount = 34;
                    }
                    else if (totalLevel == 35)
                    {
                        saveCount = 35;
                    }
                    else if (totalLevel == 36)
                    {
                        saveCount = 36;
                    }
                    else if (totalLevel == 37)
                    {
                        saveCount = 37;
                    }
                    else if (totalLevel == 38)
                    {
                        saveCount = 38;
                    }
                    else if (totalLevel == 39)
                    {
                        saveCount = 39;
                    }
                    else if (totalLevel == 40)
                    {
                        saveCount = 40;
                    }

                    else if (totalLevel == 42)
                    {
                        // There is no totalLevel 41 branch, just as LoadingUpdate has no saveLevel
                        // 41 branch. Saving at 41 writes the previous saveCount.
                        saveCount = 42;
                    }
                    else if (totalLevel == 43)
                    {
                        saveCount = 43;
                    }
                    else if (totalLevel == 44)
                    {
                        saveCount = 44;
                    }
                    else if (totalLevel == 45)
                    {
                        saveCount = 45;
                    }
                    else if (totalLevel == 46)
                    {
                        saveCount = 46;
                    }


                    // A new GameData replaces the shared one, so the in-memory gameData changes
                    // too, and LoadingUpdate's chain reads it on later frames. Only saveLevel is
                    // set here; any other GameData members keep the new instance's starting
                    // values.
                    gameData = new GameData();

                    //データを変数へセーブする（メモリ上）
                    gameData.saveLevel = saveCount;


                    //ストレージへのアクセス権を取得
                    result = device.BeginOpenContainer("SYNOVOStorage", null, null);
                    //処理が終わるまで待機
                    result.AsyncWaitHandle.WaitOne();
                    // The container name must match the one in LoadGameData, or a later load would
                    // not find this save.
                    StorageContainer container = device.EndOpenContainer(result);

                    //非同期処理が完了などいくつかのプロパティにアクセスできなくなるので別処理
                    result.AsyncWaitHandle.Close();

                    //XMLストレージファイルが存在していたら一度削除
                    if (container.FileExists(filename))
                    {
                        // The old file is removed before CreateFile, so each save writes the file
                        // from scratch instead of reusing the previous one.
                        container.DeleteFile(filename);
                    }

                    //状況を保存するファイルを作成

                    Stream stream = container.CreateFile(filename);

                    //XML形式でファイルをセーブ
                    XmlSerializer gameDataSerializer = new XmlSerializer(typeof(GameData));
                    //XMLファイルにシリアライズ
                    gameDataSerializer.Serialize(stream, gameData);

                    // The stream is closed before the container is disposed, the reverse of the
                    // order they were opened.
                    stream.Close();
                    container.Dispose();
                }
                /// <summary>
                /// Reads the saved XML back into gameData. It reports neither success nor a missing
                /// file; the caller sets dataStatus afterwards. Like SaveGameData, it waits on the
                /// container request and blocks the frame.
                /// </summary>
                void LoadGameData(StorageDevice device)
                {

                    //ストレージへのアクセス権を取得
                    result = device.BeginOpenContainer("SYNOVOStorage", null, null);
                    //処理が終わるまで待機
                    result.AsyncWaitHandle.WaitOne();
                    // Uses the same container name and filename field as SaveGameData, so it reads
                    // what the last save wrote.
                    StorageContainer container = device.EndOpenContainer(result);
                    //非同期処理が完了などいくつかのプロパティにアクセスできなくなるので別処理
                    result.AsyncWaitHandle.Close();

                    //XMLストレージファイルが存在するか確認
                    if (!container.FileExists(filename))
                    {
                        //ファイルが存在しなかったらそのまま処理を終える
                        container.Dispose();
                        // With no file, gameData keeps its previous contents, and the container is
                        // released before returning.
                        return;
                    }

                    //ファイルを開く
                    Stream stream = container.OpenFile(filename, FileMode.Open);


                    //XML形式でファイルを読み込み
                    XmlSerializer gameDataSerializer = new XmlSerializer(typeof(GameData));
                    //XMLファイルからデシリアライズ
                    gameData = (GameData)gameDataSerializer.Deserialize(stream);


                    // The stream is closed first, then the container is disposed, matching the
                    // order used when saving.
                    stream.Close();
                    container.Dispose();

                }

                /// <summary>
                /// Draws the save screen from dataStatus: "saved" shows the done message, and any
                /// other status shows the prompts. The texts name Start to save, the red button to
                /// go back, and Back to quit.
                /// </summary>
                void SavingDraw()
                {

                    // Clears to black each frame before the sprite batch starts, so no earlier
                    // frame shows behind the screen.
                    GraphicsDevice.Clear(Color.Black);
                    // NonPremultiplied blending fits textures whose colour is not multiplied by
                    // alpha. SpriteBatch.Begin also changes device states such as the depth state,
                    // which the render-target methods below set back to Default.
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    // The info texture is drawn first, so the text drawn after it in Deferred mode
                    // lands on top of it.
                    spriteBatch.Draw(info, new Vector2(80, 484), Color.White);
                    if (dataStatus == "saved")
                    {
                        spriteBatch.Draw(tuzuku, new Vector2(260, 560), Color.White);
                        // All text uses fixed pixel coordinates placed around the info panel drawn
                        // at (80, 484).
                        spriteBatch.DrawString(font, "セ一ブしました", new Vector2(480.0f, 570), Color.White);
                        spriteBatch.DrawString(font, "バックボタンでゲ一ム終了", new Vector2(480.0f, 610), Color.White);

                    }
                    else
                    {
                        // These prompts show for every status other than "saved", including
                        // "error".
                        spriteBatch.DrawString(font, "スタ一トボタンでセ一ブ", new Vector2(300.0f, 540), Color.White);

                        // The coloured button label and the text after it are two separate calls.
                        // The text starts at x = 398, 98 pixels right of the label, so a longer
                        // label would overlap it.
                        spriteBatch.DrawString(font, "赤ボタン", new Vector2(300.0f, 580), new Color(255, 100, 0));
                        spriteBatch.DrawString(font, "で戻る", new Vector2(398.0f, 580), Color.White);
                        spriteBatch.DrawString(font, "バックボタンでゲ一ム終了", new Vector2(300.0f, 620), Color.White);
                        // The purchase prompt appears only while the game runs in trial mode.
                        if (Guide.IsTrialMode == true)
                        {

                            spriteBatch.DrawString(font, "青ボタン", new Vector2(300.0f, 460), new Color(0, 180, 255));
                            spriteBatch.DrawString(font, "で完全版購入", new Vector2(398.0f, 460), Color.White);
                        }


                    }
                    // Because "error" is not "saved", the prompts above are drawn as well, and
                    // this adds the device request line at y = 500.
                    if (dataStatus == "error")
                    {
                        spriteBatch.DrawString(font, "ストレ一ジデバイスを選択して下さい", new Vector2(300.0f, 500), Color.White);
                    }

                    spriteBatch.End();
                }
                /// <summary>
                /// Draws the load screen. Unlike SavingDraw, the prompts are always drawn, and
                /// dataStatus only adds a status line at y = 500.
                /// </summary>
                void LoadingDraw()
                {

                    GraphicsDevice.Clear(Color.Black);
                    spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    spriteBatch.Draw(info, new Vector2(80, 484), Color.White);
                    spriteBatch.DrawString(font, "スタ一トボタンでロ一ドゲ一ム", new Vector2(300.0f, 540), Color.White);
                    // The yellow label matches the Y button that LoadingUpdate uses to return to
                    // the opening state.
                    spriteBatch.DrawString(font, "黄ボタン", new Vector2(300.0f, 580), new Color(255, 255, 0));
                    spriteBatch.DrawString(font, "でニュ一ゲ一ム", new Vector2(398.0f, 580), Color.White);
                    spriteBatch.DrawString(font, "進行状況に応じて操作方法が表示されます", new Vector2(300.0f, 620), Color.White);

                    // The same trial-only purchase prompt as SavingDraw, at the same position.
                    if (Guide.IsTrialMode == true)
                    {

                        spriteBatch.DrawString(font, "青ボタン", new Vector2(300.0f, 460), new Color(0, 180, 255));
                        spriteBatch.DrawString(font, "で完全版購入", new Vector2(398.0f, 460), Color.White);

                    }


                    // Shown once a pick has finished with a connected device. The status is
                    // "loaded" whether or not LoadGameData found a file.
                    if (dataStatus == "loaded")
                    {
                        spriteBatch.DrawString(font, "デ一タが見つかりません", new Vector2(300.0f, 500), Color.White);
                    }
                    else if (dataStatus == "error")
                    {
                        // Shares the y = 500 line with the "loaded" message; the else-if keeps the
                        // two from being drawn together.
                        spriteBatch.DrawString(font, "ストレ一ジデバイスを選択して下さい", new Vector2(300.0f, 500), Color.White);
                    }
                    spriteBatch.End();
                }
                #endregion
                #region renderTarget
                /// <summary>
                /// Draws the seaside scene into renderTarget, cleared with the given colour, with
                /// depth testing restored after any SpriteBatch use. The method ends by setting the
                /// target back to null, so later draws go to the back buffer.
                /// </summary>
                void RenderToRenderTarget01(Color color)
                {

                    // レンダリングターゲットをテクスチャを変更する
                    graphics.GraphicsDevice.SetRenderTarget(renderTarget);
                    //カメラの消去
                    GraphicsDevice.Clear(color);
                    // デフォルト～深度値への格納及び、深度バッファアルゴリズム
                    graphics.GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    // Level 41 has no branch in the load or save chains, so it is reached only
                    // through play, never straight from a save.
                    if (totalLevel == 41)
                    {
                        // At level 41 the map is drawn at the origin, but the door below still
                        // uses the door-opening offsets.
                        DrawScene(seasideMap, new Vector3(0.0f, 0.0f, 0.0f));
                    }
                    else
                    {
                        // On every other level the map takes its x offset from
                        // mountainDoorOpenTimeX and its z offset from mountainDoorOpenTimeZ01.
                        // Because the door shares the same X field, changing X moves both meshes
                        // together.
                        DrawScene(seasideMap, new Vector3(mountainDoorOpenTimeX, 0.0f, mountainDoorOpenTimeZ01));
                    }
                    //引数が変わるだけでできた
                    DrawScene(MountainDoor, new Vector3(mountainDoorOpenTimeX, mountainDoorOpenTimeY, 0.0f));


                    // closeSrfuFlg is set false when levels 10 or 37 are loaded. The close mesh is
                    // drawn last, after the map and door, with the same depth test.
                    if (closeSrfuFlg)
                    {
                        DrawScene(close, new Vector3(0.0f, 0.0f, 0.0f));

                    }
                    // レンダリングターゲットをもとに戻す
                    graphics.GraphicsDevice.SetRenderTarget(null);


                }
                /// <summary>
                /// Fills renderTarget02 with the tunnel scene. Level 47 clears to white and draws
                /// only a run of straight pieces, with no cart. Every other level clears to black
                /// and draws one piece chosen by tunnelRandom, an optional stop piece and the cart.
                /// </summary>
                void RenderToRenderTarget02()
                {

                    // レンダリングターゲットをテクスチャを変更する
                    graphics.GraphicsDevice.SetRenderTarget(renderTarget02);
                    //カメラの消去
                    if (totalLevel == 47)
                    {
                        GraphicsDevice.Clear(Color.White);

                    }
                    else
                    {
                        GraphicsDevice.Clear(Color.Black);
                    }
                    // デフォルト～深度値への格納及び、深度バッファアルゴリズム
                    graphics.GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    if (totalLevel == 47)
                    {
                        // Ten calls place straight pieces 10 units apart along z, from 0 to 90.
                        // Making the run longer means adding calls at 100 and beyond.
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 0.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 10.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 20.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 30.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 40.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 50.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 60.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 70.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 80.0f));
                        DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 90.0f));
                    }
                    else
                    {
                        // tunnelRandom 0 gives straight, 2 gives left and 4 gives right, while 1,
                        // 3 or 5 give the piece with both openings. Any other value draws no
                        // tunnel piece, but the cart is still drawn.
                        if (tunnelRandom == 0)
                        {
                            DrawScene(tunnelStraight, new Vector3(0.0f, 0.0f, 0.0f));

                        }
                        else if (tunnelRandom == 2)
                        {
                            DrawScene(tunnelLeft, new Vector3(0.0f, 0.0f, 0.0f));

                        }
                        else if (tunnelRandom == 4)
                        {

                            DrawScene(tunnelRight, new Vector3(0.0f, 0.0f, 0.0f));

                        }
                        else if (tunnelRandom == 1 || tunnelRandom == 3 || tunnelRandom == 5)
                        {
                            DrawScene(tunnelBoth, new Vector3(0.0f, 0.0f, 0.0f));
                        }
                        //引数が変わるだけでできた

                        if (tramTotalCount > tramNomber)
                        {
                            // The stop piece sits 4 units back along z. It appears once
                            // tramTotalCount is above tramNomber: for example, from 551 when
                            // tramNomber is 550 after loading level 44.
                            DrawScene(tunnelStop, new Vector3(0.0f, 0.0f, -4.0f));

                        }




                        //最後の引数0.1はトロッコがZファイティングを起こさないようにするため

                        if (straightFlg == false)
                        {
                            // straightFlg chooses between the two cart meshes, and both use the
                            // same offset from position.
                            DrawScene(torokko01, position + new Vector3(0.0f, -0.5f, 0.1f));
                        }
                        else
                        {
                            DrawScene(torokko02, position + new Vector3(0.0f, -0.5f, 0.1f));
                        }

                    }


                    // レンダリングターゲットをもとに戻す
                    graphics.GraphicsDevice.SetRenderTarget(null);


                }
                /// <summary>
                /// Draws only the underground mesh, at the origin, into renderTarget03 over the
                /// given clear colour.
                /// </summary>
                void RenderToRenderTarget03(Color color)
                {

                    // レンダリングターゲットをテクスチャを変更する
                    graphics.GraphicsDevice.SetRenderTarget(renderTarget03);
                    //カメラの消去
                    GraphicsDevice.Clear(color);
                    // デフォルト～深度値への格納及び、深度バッファアルゴリズム
                    graphics.GraphicsDevice.DepthStencilState = DepthStencilState.Default;

                    DrawScene(underground, new Vector3(0.0f, 0.0f, 0.0f));

                    // レンダリングターゲットをもとに戻す
                    graphics.GraphicsDevice.SetRenderTarget(null);


                }
                /// <summary>
                /// Fills renderTarget04. It clears to white, draws one of four cloud meshes chosen
                /// by cloudRandom 0 to 3, and then draws the rocks while rocksFlg is false.
                /// </summary>
                void RenderToRenderTarget04()
                {

                    // レンダリングターゲットをテクスチャを変更する
                    graphics.GraphicsDevice.SetRenderTarget(renderTarget04);
                    //カメラの消去
                    GraphicsDevice.Clear(Color.White);
                    // デフォルト～深度値への格納及び、深度バッファアルゴリズム
                    graphics.GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                    // A cloudRandom value outside 0 to 3 draws no cloud, leaving only the white
                    // clear and possibly the rocks.
                    if (cloudRandom == 0)
                    {

                        DrawScene(cloud00, new Vector3(0.0f, 0.0f, 0.0f));
                    }
                    else if (cloudRandom == 1)
                    {

                        DrawScene(cloud01, new Vector3(0.0f, 0.0f, 0.0f));

                    }
                    else if (cloudRandom == 2)
                    {
                        DrawScene(cloud02, new Vector3(0.0f, 0.0f, 0.0f));

                    }
                    else if (cloudRandom == 3)
                    {

                        DrawScene(cloud03, new Vector3(0.0f, 0.0f, 0.0f));
                    }

                    // rocksFlg true hides the rocks; the clouds are drawn either way.
                    if (rocksFlg == false)
                    {
                        DrawScene(rocks, new Vector3(0.0f, 0.0f, 0.0f));
                    }
                    // レンダリングターゲットをもとに戻す
                    graphics.GraphicsDevice.SetRenderTarget(null);

                }


                #endregion


            }
        }
