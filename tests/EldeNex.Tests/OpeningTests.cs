using Microsoft.Xna.Framework.Input;
using Xunit;
using Xunit.Abstractions;

namespace EldeNex.Tests
{
    public class OpeningTests
    {
        readonly ITestOutputHelper output;
        public OpeningTests(ITestOutputHelper output) { this.output = output; }

        [Fact]
        public void NewGamePlaysTheOpeningIntoTheSeasideMap()
        {
            using (GameRunner run = new GameRunner())
            {
                run.Press(Buttons.Y);
                Assert.Equal("Opening", run.State);
                for (int i = 0; i < 200 && run.State == "Opening"; i++)
                {
                    run.Press(Buttons.A);
                    run.Frames(17);
                    output.WriteLine(i + " fade " + run.Get("fadeInOutTime") + " str " + run.Get("fadeStringTime") + " vol " + run.Get("volumeCue"));
                }
                Assert.Equal("SeasideMap", run.State);
                Assert.Equal(1, run.Level);
            }
        }
    }
}
