/*
 * Checks the screens behind the seaside map's doors, each from a save at a chosen level. A test
 * turns and walks with Face, WalkTo and Go, walks into the door with Enter or DPad Up presses,
 * plays the screen with A and B, then checks the level, state or position it is left in.
 * PassSnakeBite covers leaving a screen into the snake bite first.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace EldeNex.Tests
{
    /// <summary>The character screens behind the seaside map's doors, each from the level a save file sets.</summary>
    public class SeasideScreenTests
    {
        [Fact]
        public void TurningAndWalkingReachEvilsDoor()
        {
            using (GameRunner run = new GameRunner(savedLevel: 1))
            {
                run.Face(180);
                // From the start cell, angle 180 and a walk to (0, -4) reach the cell before the
                // Evils door.
                run.WalkTo(0, -4);
                run.PressUntil(Buttons.DPadUp, () => run.State == "Evils", 10);
            }
        }

        [Fact]
        public void JrAtLevel10LeadsToLevel11()
        {
            using (GameRunner run = new GameRunner(savedLevel: 10))
            {
                run.Face(90);
                run.PressUntil(Buttons.DPadUp, () => run.State == "Jr", 10);
                // A presses every 20 frames, for up to 60 s, play the screen through to the map;
                // two more frames pass before the level is read.
                run.PressUntil(Buttons.A, () => run.State == "SeasideMap", 60);
                run.Frames(2);
                Assert.Equal(11, run.Level);
            }
        }

        [Fact]
        public void SainanAtLevel3LeadsToLevel4()
        {
            using (GameRunner run = new GameRunner(savedLevel: 3))
            {
                run.Face(270);
                run.PressUntil(Buttons.DPadUp, () => run.State == "Sainan", 10);
                // A advances the screen until fadeStringTime reaches 255; B then leaves it.
                run.PressUntil(Buttons.A, () => run.Int("fadeStringTime") == 255, 20);
                run.PressUntil(Buttons.B, () => run.State == "SeasideMap", 20);
                run.Frames(2);
                Assert.Equal(4, run.Level);
            }
        }
    
        [Fact]
        public void EvilsAtLevel20LeadsToLevel21()
        {
            using (GameRunner run = new GameRunner(savedLevel: 20))
            {
                run.Go((180, 0, -4));
                run.Enter("Evils");
                run.PressUntil(Buttons.A, () => run.Int("fadeHelpTime") == 255, 20);
                run.PressUntil(Buttons.B, () => run.State == "SeasideMap", 20);
                run.Frames(2);
                Assert.Equal(21, run.Level);
            }
        }

        [Fact]
        public void BluzyAtLevel4LeadsToLevel5()
        {
            using (GameRunner run = new GameRunner(savedLevel: 4))
            {
                run.Go((180, 0, -4), (270, -6, -4), (0, -6, 0));
                run.Enter("Bluzy");
                // A presses run until bluzyTime01 equals 4400, for up to 30 s.
                run.PressUntil(Buttons.A, () => run.Int("bluzyTime01") == 4400, 30);
                run.PressUntil(Buttons.B, () => run.State != "Bluzy", 20);
                run.PassSnakeBite();
                Assert.Equal(5, run.Level);
            }
        }

        [Fact]
        public void JhonneyBAtLevel2ThroughTheAxeLeadsToLevel3()
        {
            using (GameRunner run = new GameRunner(savedLevel: 2))
            {
                // Each leg faces its angle and walks to its cell; these four legs end in front of
                // the JhonneyB door.
                run.Go((180, 0, -4), (270, -6, -4), (0, -6, 0), (90, -3, 0));
                run.Enter("JhonneyB");
                run.Until(() => run.Int("fadeInOutTime") == 255, 5);
                // After the fade, the arrow goes to (560, 465), A is pressed, 120 frames (2 s)
                // pass and A is pressed again; jBAxFlg02 must then turn true within 5 s.
                run.PointAt(560, 465);
                run.Press(Buttons.A);
                run.Frames(120);
                run.Press(Buttons.A);
                run.Until(() => (bool)run.Get("jBAxFlg02"), 5);
                run.PressUntil(Buttons.A, () => run.State != "JhonneyB", 30);
                run.PassSnakeBite();
                Assert.Equal(3, run.Level);
            }
        }

        [Fact]
        public void UhhoAtLevel7LeadsToLevel8ThroughTheSnakeBite()
        {
            using (GameRunner run = new GameRunner(savedLevel: 7))
            {
                run.Go((180, 0, -4), (270, -6, -4), (0, -6, 0), (90, -3, 0), (180, -3, -2), (270, -4, -2));
                run.Enter("Uhho");
                run.PressUntil(Buttons.A, () => run.Int("fadeStringTime") == 255, 20);
                run.PressUntil(Buttons.B, () => run.State != "Uhho", 20);
                // At level 7 leaving Uhho leads into the snake bite, not straight to the map.
                Assert.Equal("SyuruSyuru", run.State);
                run.PassSnakeBite();
                Assert.Equal(8, run.Level);
            }
        }
    
        [Fact]
        public void BananaMamaAtLevel1GivesTheSerum()
        {
            using (GameRunner run = new GameRunner(savedLevel: 1))
            {
                run.Go((180, 0, -4), (270, -6, -4));
                run.Enter("BananaMama");
                run.Until(() => run.Int("fadeInOutTime") == 255, 5);
                run.Press(Buttons.A);
                run.Until(() => run.Int("fadePleaseTime") == 255, 5);
                run.Press(Buttons.B);
                run.Until(() => run.Int("bmState") == 1, 5);
                // After A and B on the first screens, bmState must be 1; A presses then go on
                // until bmTime04 equals 1260.
                run.PressUntil(Buttons.A, () => run.Int("bmTime04") == 1260, 20);
                run.PressUntil(Buttons.B, () => run.State != "BananaMama", 20);
                Assert.True((bool)run.Get("hellowBananamamaFlg"));
                run.PassSnakeBite();
                Assert.Equal("SeasideMap", run.State);
            }
        }

        [Fact]
        public void SnakeBiteWithoutSerumReturnsToTheStartCell()
        {
            using (GameRunner run = new GameRunner(savedLevel: 1))
            {
                run.Go((180, 0, -4), (270, -6, -4), (0, -6, 0), (90, -3, 0), (180, -3, -2), (270, -4, -2));
                run.Enter("Uhho");
                run.PressUntil(Buttons.B, () => run.State == "SyuruSyuru", 20);
                run.PassSnakeBite();
                // At level 1 with no Banana Mama visit, the bite puts the player back at (0, 0.5,
                // 0) facing angle 0.
                Assert.Equal(new Vector3(0, 0.5f, 0), run.Position);
                Assert.Equal(0f, run.Get("angle"));
            }
        }

        [Fact]
        public void NyoroAtLevel30BeatsThePlayerAndLeadsToLevel31()
        {
            using (GameRunner run = new GameRunner(savedLevel: 30))
            {
                run.Go((180, 0, -4), (270, -6, -4), (0, -6, 0), (90, -3, 0), (180, -3, -2));
                // The last leg ends facing 180, so one more turn faces the door at 90.
                run.Face(90);
                run.Enter("Nyoro");
                run.PressUntil(Buttons.A, () => run.State == "SeasideMap", 60);
                run.Frames(2);
                Assert.Equal(31, run.Level);
                Assert.Equal(new Vector3(0, 0.5f, 0), run.Position);
            }
        }

        [Fact]
        public void MountainDoorAtLevel40OpensHeyThenLevel41()
        {
            using (GameRunner run = new GameRunner(savedLevel: 40))
            {
                run.Go((180, 0, -2), (270, -4, -2));
                run.Face(90);
                // DPad Up stays held instead of tapped, for up to 60 s until Hey, and is released
                // before A presses play Hey through.
                run.Pad.Held = Buttons.DPadUp;
                run.Until(() => run.State == "Hey", 60);
                run.Pad.Held = 0;
                run.PressUntil(Buttons.A, () => run.State == "SeasideMap", 30);
                run.Frames(2);
                Assert.Equal(41, run.Level);
                // Level 41 puts the player at (0, 0.5, -2) rather than the start cell (0, 0.5, 0).
                Assert.Equal(new Vector3(0, 0.5f, -2), run.Position);
            }
        }
    }
}
