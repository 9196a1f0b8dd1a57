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
    }
}
