/*
 * Starts a new game with Y, presses A until volumeCue drops below 2, then expects the Opening to
 * end on the seaside map at level 1.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace EldeNex.Tests
{
    public class OpeningTests
    {
        [Fact]
        public void NewGamePlaysTheOpeningIntoTheSeasideMap()
        {
            using (GameRunner run = new GameRunner())
            {
                run.Press(Buttons.Y);
                run.PressUntil(Buttons.A, () => (float)run.Get("volumeCue") < 2, 120);
                Assert.Equal("Opening", run.State);
                run.Until(() => run.State == "SeasideMap", 5);
                Assert.Equal(1, run.Level);
            }
        }
    }
}
