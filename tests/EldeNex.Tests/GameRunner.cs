using System;
using System.Collections;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EldeNex.Tests
{
    /// <summary>
    /// Runs Game1 with the pad stand-in through MonoGame's own loop (event pump, then Tick),
    /// one fixed 60 Hz step per frame without waiting for the wall clock.
    /// </summary>
    sealed class GameRunner : IDisposable
    {
        /// <summary>
        /// These are private MonoGame members found by name. An unknown name gives null, and Frame
        /// or Dispose then throws.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static readonly FieldInfo AccumulatedTime = typeof(Game).GetField("_accumulatedElapsedTime", Any);
        static readonly FieldInfo GameTimer = typeof(Game).GetField("_gameTimer", Any);
        static readonly FieldInfo PreviousTicks = typeof(Game).GetField("_previousTicks", Any);

        public readonly Game1 Game;
        public readonly KeyboardGamePad Pad;
        public readonly string SaveFolder;
        public bool Exited;
        readonly object platform;
        readonly MethodInfo pumpEvents;
        readonly bool ownSaveFolder;

        public GameRunner(int? savedLevel = null, string saveFolder = null)
        {
            ownSaveFolder = saveFolder == null;
            // Each run gets a fresh temp folder, so runs never see each other's saves. Dispose
            // deletes it only when this runner made it.
            SaveFolder = saveFolder ?? Path.Combine(Path.GetTempPath(), "eldenex-test-" + Guid.NewGuid().ToString("N"));
            // This is a static setting, so it must be set before Game1 is created for the game to
            // use this folder.
            StorageDevice.SaveFolder = SaveFolder;
            if (savedLevel != null)
            {
                Directory.CreateDirectory(Path.Combine(SaveFolder, "SYNOVOStorage"));
                File.WriteAllText(SavePath, "<?xml version=\"1.0\"?>\n<GameData><saveLevel>" + savedLevel + "</saveLevel></GameData>");
            }
            Game = new Game1();
            Pad = new KeyboardGamePad(Game);
            Game.Components.Add(Pad);
            // Run is never called, so this flag is how a test sees that the game asked to quit.
            Game.Exiting += (s, e) => Exited = true;
            platform = typeof(Game).GetField("Platform", Any).GetValue(Game);
            // This is MonoGame's SDL event pump. Frame calls it before every Tick, as MonoGame's
            // own loop does.
            pumpEvents = platform.GetType().GetMethod("SdlRunLoop", Any);
            // This initializes the game and runs its first frame without entering MonoGame's loop.
            Game.RunOneFrame();
            if (savedLevel != null)
            {
                // With a save present, Start loads it. The constructor then waits up to 10 s of
                // game time for loading to end.
                Press(Buttons.Start);
                Until(() => State != "Loading", 10);
            }
        }

        public string SavePath { get { return Path.Combine(SaveFolder, "SYNOVOStorage", " SYNOVOSaveData.sav"); } }

        public string State { get { return Get("gameState").ToString(); } }

        public int Level { get { return Int("totalLevel"); } }

        public int Int(string field)
        {
            // This accepts any numeric field. Floats are rounded to even, so 2.5 gives 2.
            return Convert.ToInt32(Get(field));
        }

        public object Get(string field)
        {
            // An unknown or misspelled field name gives null here and throws.
            return typeof(Game1).GetField(field, Any).GetValue(Game);
        }

        public void Frame()
        {
            pumpEvents.Invoke(platform, null);
            // Accumulated time is set to exactly one step and the previous tick to now. Tick then
            // neither waits for the wall clock nor catches up, and runs one update.
            AccumulatedTime.SetValue(Game, Game.TargetElapsedTime);
            PreviousTicks.SetValue(Game, ((Stopwatch)GameTimer.GetValue(Game)).Elapsed.Ticks);
            Game.Tick();
        }

        public void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        /// <summary>Holds the buttons for the given frames (the game sees them a frame later), then lets them go.</summary>
        public void Press(Buttons buttons, int frames = 1)
        {
            Pad.Held = buttons;
            Frames(frames);
            Pad.Held = 0;
            // The game sees input a frame late, so two released frames let the release reach it.
            // Back-to-back presses then arrive as separate presses.
            Frames(2);
        }

        /// <summary>Lets frames pass until the condition holds; fails after the given seconds of game time.</summary>
        public void Until(Func<bool> condition, int seconds)
        {
            for (int i = 0; !condition(); i++)
            {
                // The game runs 60 steps per second, so 10 s allows 600 frames.
                Assert.True(i < seconds * 60, "condition not reached in " + seconds + " s; state " + State + ", level " + Level);
                Frame();
            }
        }

        /// <summary>Presses the buttons every 20 frames until the condition holds.</summary>
        public void PressUntil(Buttons buttons, Func<bool> condition, int seconds)
        {
            for (int i = 0; !condition(); i++)
            {
                // Each round is Press (1 + 2 frames) plus 17, which is 20 frames or 3 rounds a
                // second. A limit of 20 s allows 60 presses.
                Assert.True(i < seconds * 3, "condition not reached in " + seconds + " s; state " + State + ", level " + Level);
                Press(buttons);
                Frames(17);
            }
        }

        public Vector3 Position { get { return (Vector3)Get("position"); } }

        /// <summary>Turns with DPad Left, a quarter at a time, until the view faces the angle.</summary>
        public void Face(int angle)
        {
            // Four quarter turns cover every facing. The angle is compared exactly, so the assert
            // below fails on an angle no quarter turn reaches.
            for (int i = 0; i < 4 && (float)Get("angle") != angle; i++)
            {
                Press(Buttons.DPadLeft);
                // The angle is read again only after the turn is over.
                Until(() => !(bool)Get("angleLeftFlg"), 3);
            }
            Assert.Equal(angle, (float)Get("angle"));
        }

        /// <summary>Walks ahead, a cell a press, to the cell.</summary>
        public void WalkTo(int x, int z)
        {
            // Positions are compared exactly, and each walk is capped at ten steps.
            for (int i = 0; Position.X != x || Position.Z != z; i++)
            {
                Assert.True(i < 10, "no way to " + x + "," + z + " from " + Position);
                Step();
            }
        }

        /// <summary>Holds DPad Up for the given frames (one tap by default), then waits until the step is over.</summary>
        public void Step(int frames = 1)
        {
            Press(Buttons.DPadUp, frames);
            Until(() => !(bool)Get("warkFlg"), 5);
        }

        /// <summary>Turns and walks leg by leg: each leg faces an angle and walks to a cell.</summary>
        public void Go(params (int angle, int x, int z)[] legs)
        {
            foreach (var (angle, x, z) in legs)
            {
                Face(angle);
                WalkTo(x, z);
            }
        }

        /// <summary>Walks into the door ahead until its screen comes up.</summary>
        public void Enter(string state)
        {
            PressUntil(Buttons.DPadUp, () => State == state, 10);
        }

        /// <summary>Moves the on-screen arrow with the DPad until it points at the spot.</summary>
        public void PointAt(int x, int y)
        {
            for (int i = 0; i < 400; i++)
            {
                int arrowX = Int("arrowPosX"), arrowY = Int("arrowPosY");
                // The arrow may stop within one pixel of the spot on each axis. Two buttons are
                // held at once to move it diagonally.
                Buttons held = (arrowX > x + 1 ? Buttons.DPadLeft : arrowX < x - 1 ? Buttons.DPadRight : 0)
                    | (arrowY > y + 1 ? Buttons.DPadUp : arrowY < y - 1 ? Buttons.DPadDown : 0);
                if (held == 0) break;
                Pad.Held = held;
                Frame();
            }
            Pad.Held = 0;
            // After release, two frames pass, as in Press.
            Frames(2);
        }

        /// <summary>Plays a snake bite through, when one came, back to the seaside map.</summary>
        public void PassSnakeBite()
        {
            // Without a snake bite, only the two frames pass.
            if (State == "SyuruSyuru") PressUntil(Buttons.A, () => State == "SeasideMap", 30);
            Frames(2);
        }

        public void Dispose()
        {
            // MonoGame closes OpenAL with the game but keeps it marked as open, and keeps the game's sounds.
            // Release them while this game's OpenAL is still open: left to their finalizers, they would free
            // the sources and buffers of a later game that happen to carry the same numbers.
            const BindingFlags Static = BindingFlags.Static | BindingFlags.NonPublic;
            Type pool = typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool");
            foreach (string list in new[] { "_playingInstances", "_pooledInstances" })
            {
                IList instances = (IList)pool.GetField(list, Static).GetValue(null);
                // The loop walks a copy, as disposing may alter the list.
                foreach (SoundEffectInstance instance in new ArrayList(instances)) instance.Dispose();
                // The next game's pool then starts empty.
                instances.Clear();
            }
            ((WaveBank)Get("waveBank")).Dispose();
            Game.Dispose();
            FieldInfo audioState = typeof(SoundEffect).GetField("_systemState", Static);
            // Zero is the field's starting value, so a later game sets OpenAL up again.
            audioState.SetValue(null, Enum.ToObject(audioState.FieldType, 0));
            if (ownSaveFolder && Directory.Exists(SaveFolder)) Directory.Delete(SaveFolder, true);
        }
    }
}
