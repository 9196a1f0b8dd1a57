/*
 * Checks the first frames of a new game: the title screen at level 0, Y opening the Opening
 * screen, and its cue SingBluse playing.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace EldeNex.Tests
{
    public class StartTests
    {
        [Fact]
        public void GameStartsOnTheTitleScreen()
        {
            using (GameRunner run = new GameRunner())
            {
                run.Frames(10);
                Assert.Equal("Loading", run.State);
                Assert.Equal(0, run.Level);
            }
        }

        [Fact]
        public void YOnThePadStartsTheOpening()
        {
            using (GameRunner run = new GameRunner())
            {
                run.Frames(10);
                // Press holds Y for one frame and then runs two more, so the state is read three
                // frames after Y.
                run.Press(Buttons.Y);
                Assert.Equal("Opening", run.State);
            }
        }

        [Fact]
        public void TheOpeningPlaysItsCue()
        {
            using (GameRunner run = new GameRunner())
            {
                run.Press(Buttons.Y);
                run.Frames(5);
                Cue cue = (Cue)run.Get("cue01");
                Assert.Equal("SingBluse", cue.Name);
                Assert.True(cue.IsPlaying);
            }
        }
    }
}
