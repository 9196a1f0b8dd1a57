/*
 * Saves from the Saving screen and loads from the title screen, each through a fresh GameRunner,
 * checking the save file, dataStatus and the game state.
 */
using System.IO;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace EldeNex.Tests
{
    public class SaveLoadTests
    {
        /// <summary>Walks from the start cell, facing the Save sign, into the Saving screen.</summary>
        static void OpenSavingScreen(GameRunner run)
        {
            run.PressUntil(Buttons.DPadUp, () => run.State == "Saving", 10);
        }

        [Fact]
        public void SaveOnTheSavingScreenThenLoadFromTheTitleScreen()
        {
            // A folder passed in is not deleted when a runner is disposed, so the second runner
            // loads what the first saved; the test deletes it at the end.
            string folder = Path.Combine(Path.GetTempPath(), "eldenex-test-save-" + System.Guid.NewGuid().ToString("N"));
            using (GameRunner run = new GameRunner(savedLevel: 3, saveFolder: folder))
            {
                Assert.Equal("SeasideMap", run.State);
                Assert.Equal(3, run.Level);
                // Removes the file the constructor wrote, so the check below can only pass on what
                // the Saving screen wrote.
                File.Delete(run.SavePath);
                OpenSavingScreen(run);
                run.Press(Buttons.Start);
                Assert.Equal("saved", run.Get("dataStatus"));
                Assert.Contains("<saveLevel>3</saveLevel>", File.ReadAllText(run.SavePath));
                run.Press(Buttons.B);
                Assert.Equal("SeasideMap", run.State);
            }
            using (GameRunner run = new GameRunner(saveFolder: folder))
            {
                run.Press(Buttons.Start);
                run.Frames(2);
                Assert.Equal("SeasideMap", run.State);
                Assert.Equal(3, run.Level);
                Assert.Equal(2, run.Int("sainanState"));
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LoadWithoutASaveStaysOnTheTitleScreenAndSaysSo()
        {
            using (GameRunner run = new GameRunner())
            {
                // The fresh folder has no save file, so Start leaves the title screen showing and
                // dataStatus reads loaded.
                run.Press(Buttons.Start);
                run.Frames(10);
                Assert.Equal("Loading", run.State);
                Assert.Equal("loaded", run.Get("dataStatus"));
            }
        }

        [Fact]
        public void BackOnTheSavingScreenEndsTheGame()
        {
            using (GameRunner run = new GameRunner(savedLevel: 1))
            {
                OpenSavingScreen(run);
                // Exited is set by the game's Exiting event.
                run.Press(Buttons.Back);
                Assert.True(run.Exited);
            }
        }
    }
}
