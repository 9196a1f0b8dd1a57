// Stand-in for the Xbox 360 gamepad, a device these machines do not have: an SDL virtual game controller
// (SDL2, which MonoGame already uses) whose buttons follow the keyboard every frame, or Held for tests.
// Keys: arrows = DPad, A/B/X/Y = A/B/X/Y, Enter = Start, Escape = Back.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace EldeNex
{
    public class KeyboardGamePad : GameComponent
    {
        [StructLayout(LayoutKind.Sequential)]
        private struct VirtualJoystickDesc
        {
            public ushort version, type, naxes, nbuttons, nhats, vendor_id, product_id, padding;
            public uint button_mask, axis_mask;
            public IntPtr name, userdata, Update, SetPlayerIndex, Rumble, RumbleTriggers, SetLED, SendEffect;
        }

        private const string Sdl = "libSDL2-2.0.so.0";

        [DllImport(Sdl)] private static extern int SDL_JoystickAttachVirtualEx(ref VirtualJoystickDesc desc);
        [DllImport(Sdl)] private static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] private static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

        // key, pad button and SDL's button number of the standard controller layout
        private static readonly (Keys key, Buttons button, int sdl)[] map =
        {
            (Keys.A, Buttons.A, 0), (Keys.B, Buttons.B, 1), (Keys.X, Buttons.X, 2), (Keys.Y, Buttons.Y, 3),
            (Keys.Escape, Buttons.Back, 4), (Keys.Enter, Buttons.Start, 6),
            (Keys.Up, Buttons.DPadUp, 11), (Keys.Down, Buttons.DPadDown, 12),
            (Keys.Left, Buttons.DPadLeft, 13), (Keys.Right, Buttons.DPadRight, 14),
        };

        private readonly IntPtr joystick;

        /// <summary>Buttons held down besides the keyboard's.</summary>
        public Buttons Held { get; set; }

        public KeyboardGamePad(Game game) : base(game)
        {
            VirtualJoystickDesc desc = new VirtualJoystickDesc { version = 1, type = 1, naxes = 6, nbuttons = 15 };
            desc.name = Marshal.StringToHGlobalAnsi("EldeNex keyboard pad");
            joystick = SDL_JoystickOpen(SDL_JoystickAttachVirtualEx(ref desc));
        }

        public override void Update(GameTime gameTime)
        {
            KeyboardState keys = Keyboard.GetState();
            foreach (var (key, button, sdl) in map)
            {
                SDL_JoystickSetVirtualButton(joystick, sdl, (byte)(keys.IsKeyDown(key) || (Held & button) != 0 ? 1 : 0));
            }
        }
    }
}
