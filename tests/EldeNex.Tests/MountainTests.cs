/*
 * Drives the mountain part of Game1 through GameRunner from saves at levels 42 to 46, reading the
 * game's private fields by name to steer and check. RideCart steers one cart ride,
 * RideUntilTheCountIsReached repeats rides from the Hermit until Hey, and EnterUnderground, Steps
 * and VisitFriend carry a walk through the maze out to the Friend and back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace EldeNex.Tests
{
    /// <summary>The mountain: Hermit, mine cart, underground maze, Friend, Cloud and the ending, from saved levels 42 to 46.</summary>
    public class MountainTests
    {
        /// <summary>Steers the cart at each fork toward the Hermit's count until the ride ends.</summary>
        static void RideCart(GameRunner run)
        {
            // Picks the fork rule used below: 1 at level 42, 10 at any other level.
            int right = run.Level == 42 ? 1 : 10;
            while (run.State == "Tram3D")
            {
                bool left = (bool)run.Get("LStringFlg"), rightOpen = (bool)run.Get("RStringFlg");
                // No fork is open yet, so only a frame passes; the loop ends as soon as the state
                // leaves Tram3D, whether the ride ended or crashed.
                if (!left && !rightOpen)
                {
                    run.Frame();
                    continue;
                }
                int remaining = run.Int("tramNomber") - run.Int("tramTotalCount");
                // With one side open that side is taken. With both open, rule 1 goes right only
                // for a remaining count below 2 or exactly 3, so 5 goes left and 3 right; rule 10
                // goes right only for a multiple of ten from 10 up, so 20 goes right and 15 or 7
                // left.
                bool goLeft = left && (!rightOpen || (right == 1 ? remaining >= 2 && remaining != 3 : remaining % 10 != 0 || remaining < 10));
                run.Press(goLeft ? Buttons.DPadLeft : Buttons.DPadRight);
                // Waits for both fork flags to clear so the same fork is not steered twice; a fork
                // still open after 5 s fails the test.
                run.Until(() => !(bool)run.Get("LStringFlg") && !(bool)run.Get("RStringFlg"), 5);
            }
        }

        /// <summary>Rides from the Hermit until a ride reaches its count and the cart stops at Hey.</summary>
        static void RideUntilTheCountIsReached(GameRunner run)
        {
            for (int ride = 0; run.State != "Hey"; ride++)
            {
                // A ride that misses Hey comes back to the Hermit, where B starts the next one;
                // five rides without Hey fail the test.
                Assert.True(ride < 5, "five crashes in a row");
                run.PressUntil(Buttons.B, () => run.State == "Tram3D", 20);
                RideCart(run);
            }
        }

        /// <summary>Faces each angle in turn and takes one step, as the maze route says.</summary>
        static void Steps(GameRunner run, params int[] angles)
        {
            foreach (int angle in angles)
            {
                run.Face(angle);
                run.Step();
            }
        }

        static void EnterUnderground(GameRunner run)
        {
            run.PressUntil(Buttons.B, () => run.State == "Underground", 20);
            run.Until(() => run.Int("fadeInOutTime") == 255, 5);
        }

        /// <summary>Visits the Friend behind the exit ahead and comes back into the maze.</summary>
        static void VisitFriend(GameRunner run)
        {
            // The step just taken must lead out of the maze into Friend within 10 s; B then goes
            // back in.
            run.Until(() => run.State == "Friend", 10);
            EnterUnderground(run);
        }

        [Fact]
        public void HermitHandsOverToTheCartAndToTheMaze()
        {
            using (GameRunner run = new GameRunner(savedLevel: 42))
            {
                Assert.Equal("Hermit", run.State);
                run.PressUntil(Buttons.B, () => run.State == "Tram3D", 20);
            }
            using (GameRunner run = new GameRunner(savedLevel: 43))
            {
                Assert.Equal("Hermit", run.State);
                run.PressUntil(Buttons.B, () => run.State == "Underground", 20);
            }
        }

        [Fact]
        public void CartRideThatReachesItsCountLeadsToHeyAndTheNextLevel()
        {
            using (GameRunner run = new GameRunner(savedLevel: 42))
            {
                RideUntilTheCountIsReached(run);
                run.PressUntil(Buttons.A, () => run.State == "Hermit", 30);
                Assert.Equal(43, run.Level);
            }
        }

        [Fact]
        public void CartCrashLeadsBackToTheHermitAtTheSameLevel()
        {
            using (GameRunner run = new GameRunner(savedLevel: 42))
            {
                run.PressUntil(Buttons.B, () => run.State == "Tram3D", 20);
                // Nothing steers, so the ride runs on its own for up to 120 s until it is back at
                // the Hermit.
                run.Until(() => run.State == "Hermit", 120);
                Assert.Equal(42, run.Level);
            }
        }

        [Fact]
        public void MazeExitsOpenTheFriendAndTheLastOneTheNextLevel()
        {
            using (GameRunner run = new GameRunner(savedLevel: 43))
            {
                EnterUnderground(run);
                Assert.Equal(new Vector3(-2, 4.5f, 0), run.Position);
                // Five three-step legs each end at an exit to the Friend; the sixth ends at the
                // Hermit with level 44.
                Steps(run, 270, 270, 270);
                VisitFriend(run);
                Steps(run, 180, 180, 180);
                VisitFriend(run);
                Steps(run, 180, 90, 180);
                VisitFriend(run);
                Steps(run, 180, 90, 180);
                VisitFriend(run);
                Steps(run, 270, 180, 180);
                VisitFriend(run);
                Steps(run, 270, 180, 180);
                run.Until(() => run.State == "Hermit", 10);
                Assert.Equal(44, run.Level);
            }
        }

        [Fact]
        public void HoldingUpWhileWalkingTheMazeDropsOneFloorAStep()
        {
            using (GameRunner run = new GameRunner(savedLevel: 43))
            {
                EnterUnderground(run);
                run.Face(270);
                // Holds DPad Up for 20 frames, then taps it once more; from the entry cell (-2,
                // 4.5, 0) this ends at x = -4 with y down from 4.5 to 3.5.
                run.Step(20);
                run.Step();
                Assert.Equal(new Vector3(-4, 3.5f, 0), run.Position);
            }
        }

        [Fact]
        public void FriendGivesTheMatchAndBLeadsBackIntoTheMaze()
        {
            using (GameRunner run = new GameRunner(savedLevel: 43))
            {
                EnterUnderground(run);
                Steps(run, 270, 270, 270);
                run.Until(() => run.State == "Friend", 10);
                run.Until(() => run.Int("fadeInOutTime") == 255 && run.Int("fadeHelpTime") == 0, 10);
                // The arrow is steered to within one pixel of (545, 495) before A; matchFlg then
                // has to turn true.
                run.PointAt(545, 495);
                run.Press(Buttons.A);
                run.Until(() => (bool)run.Get("matchFlg"), 10);
                EnterUnderground(run);
                Assert.Equal(new Vector3(0, 4.5f, -2), run.Position);
            }
        }

        [Fact]
        public void CloudIsReachedFromTheMazeAndLeadsBackIntoIt()
        {
            using (GameRunner run = new GameRunner(savedLevel: 45))
            {
                EnterUnderground(run);
                Assert.Equal(new Vector3(2, 4.5f, 0), run.Position);
                Steps(run, 90, 90, 90);
                VisitFriend(run);
                Steps(run, 0, 0, 0);
                run.Until(() => run.State == "Cloud", 10);
                // Steps forward while cloudRandom stays 0, at most 30 times; its value then picks
                // the way out: 180 for 3, 90 for any other.
                for (int i = 0; run.Int("cloudRandom") == 0; i++)
                {
                    Assert.True(i < 30, "the clouds never changed");
                    Steps(run, 0);
                }
                Steps(run, run.Int("cloudRandom") == 3 ? 180 : 90);
                run.Until(() => run.State == "Underground", 10);
            }
        }

        [Fact]
        public void LastCartRideLeadsToTheEndingAndItsCredits()
        {
            using (GameRunner run = new GameRunner(savedLevel: 46))
            {
                RideUntilTheCountIsReached(run);
                run.PressUntil(Buttons.A, () => run.State == "Tram3D", 30);
                Assert.Equal(47, run.Level);
                run.Until(() => run.State == "Ending", 60);
                // The credits run until A presses reach Hey, for up to 600 s; A then returns to
                // Ending, and 300 frames later endingState must be 3.
                run.PressUntil(Buttons.A, () => run.State == "Hey", 600);
                run.PressUntil(Buttons.A, () => run.State == "Ending", 30);
                run.Frames(300);
                Assert.Equal(3, run.Int("endingState"));
            }
        }
    }
}
