// Stand-in for the Xbox 360 gamepad (a device): attaches an SDL virtual game controller inside the game's
// own process, through the same SDL library MonoGame uses, and sets its buttons, sticks and triggers.
// MonoGame sees it as an ordinary pad (GamePad.GetState). Attach after `new Game()` (which starts SDL).
// Values set reach GamePad.GetState one frame later, when MonoGame pumps SDL's events; a game driven by
// RunOneFrame/Tick instead of Run needs PumpEvents after each frame.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace XnaStandIns
{
    public sealed class VirtualPad : IDisposable
    {
        const string Lib = "SDL2";
        const int AxisCount = 6, ButtonCount = 15;
        const int LeftX = 0, LeftY = 1, RightX = 2, RightY = 3, LeftTriggerAxis = 4, RightTriggerAxis = 5;

        static bool resolverSet;
        static IntPtr name;

        readonly int deviceIndex;
        IntPtr joystick;

        VirtualPad(int deviceIndex, IntPtr joystick)
        {
            this.deviceIndex = deviceIndex;
            this.joystick = joystick;
        }

        public static VirtualPad Attach()
        {
            if (!resolverSet)
            {
                IntPtr sdl = (IntPtr)typeof(Game).Assembly.GetType("Sdl", true)
                    .GetField("NativeLibrary", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                NativeLibrary.SetDllImportResolver(typeof(VirtualPad).Assembly, (n, a, p) => n == Lib ? sdl : IntPtr.Zero);
                name = Marshal.StringToCoTaskMemUTF8("VPad Virtual Controller");
                resolverSet = true;
            }
            SDL_VirtualJoystickDesc desc = new SDL_VirtualJoystickDesc
            {
                version = 1,
                type = 1,
                naxes = AxisCount,
                nbuttons = ButtonCount,
                button_mask = (1u << ButtonCount) - 1,
                axis_mask = (1u << AxisCount) - 1,
                name = name
            };
            int index = SDL_JoystickAttachVirtualEx(ref desc);
            if (index < 0)
                throw new InvalidOperationException("SDL could not attach the virtual pad: " + Marshal.PtrToStringUTF8(SDL_GetError()));
            IntPtr joy = SDL_JoystickOpen(index);
            if (joy == IntPtr.Zero)
            {
                SDL_JoystickDetachVirtual(index);
                throw new InvalidOperationException("SDL could not open the virtual pad: " + Marshal.PtrToStringUTF8(SDL_GetError()));
            }
            return new VirtualPad(index, joy);
        }

        /// <summary>Presses or releases a button; the triggers count as buttons pressed fully.</summary>
        public void SetButton(Buttons button, bool pressed)
        {
            switch (button)
            {
                case Buttons.LeftTrigger: SetLeftTrigger(pressed ? 1f : 0f); return;
                case Buttons.RightTrigger: SetRightTrigger(pressed ? 1f : 0f); return;
            }
            SDL_JoystickSetVirtualButton(joystick, SdlButton(button), (byte)(pressed ? 1 : 0));
        }

        /// <summary>Stick position, each axis from -1 to 1, Y up as in XNA.</summary>
        public void SetLeftStick(Vector2 position)
        {
            SetStick(LeftX, LeftY, position);
        }

        public void SetRightStick(Vector2 position)
        {
            SetStick(RightX, RightY, position);
        }

        /// <summary>Trigger pull from 0 to 1.</summary>
        public void SetLeftTrigger(float value)
        {
            SDL_JoystickSetVirtualAxis(joystick, LeftTriggerAxis, TriggerScale(value));
        }

        public void SetRightTrigger(float value)
        {
            SDL_JoystickSetVirtualAxis(joystick, RightTriggerAxis, TriggerScale(value));
        }

        /// <summary>Lets MonoGame handle SDL's events as Game.Run does before each frame.</summary>
        public static void PumpEvents(Game game)
        {
            object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
            platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(platform, null);
        }

        public void Dispose()
        {
            if (joystick == IntPtr.Zero)
                return;
            SDL_JoystickClose(joystick);
            SDL_JoystickDetachVirtual(deviceIndex);
            joystick = IntPtr.Zero;
        }

        void SetStick(int axisX, int axisY, Vector2 position)
        {
            SDL_JoystickSetVirtualAxis(joystick, axisX, Scale(position.X));
            SDL_JoystickSetVirtualAxis(joystick, axisY, Scale(-position.Y));
        }

        static short Scale(float value)
        {
            return (short)Math.Round(MathHelper.Clamp(value, -1f, 1f) * short.MaxValue);
        }

        // A trigger axis runs over the whole range: at rest it is at its minimum.
        static short TriggerScale(float value)
        {
            return (short)Math.Round(short.MinValue + MathHelper.Clamp(value, 0f, 1f) * ushort.MaxValue);
        }

        // SDL's game-controller buttons, in the order SDL maps the virtual pad's buttons.
        static int SdlButton(Buttons button)
        {
            switch (button)
            {
                case Buttons.A: return 0;
                case Buttons.B: return 1;
                case Buttons.X: return 2;
                case Buttons.Y: return 3;
                case Buttons.Back: return 4;
                case Buttons.BigButton: return 5;
                case Buttons.Start: return 6;
                case Buttons.LeftStick: return 7;
                case Buttons.RightStick: return 8;
                case Buttons.LeftShoulder: return 9;
                case Buttons.RightShoulder: return 10;
                case Buttons.DPadUp: return 11;
                case Buttons.DPadDown: return 12;
                case Buttons.DPadLeft: return 13;
                case Buttons.DPadRight: return 14;
                default: throw new ArgumentException("The virtual pad has no button " + button + "; set the stick instead.", "button");
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        struct SDL_VirtualJoystickDesc
        {
            public ushort version, type, naxes, nbuttons, nhats, vendor_id, product_id, padding;
            public uint button_mask, axis_mask;
            public IntPtr name;
            public IntPtr userdata, Update, SetPlayerIndex, Rumble, RumbleTriggers, SetLED, SendEffect;
        }

        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_JoystickAttachVirtualEx(ref SDL_VirtualJoystickDesc desc);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_JoystickDetachVirtual(int device_index);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr SDL_JoystickOpen(int device_index);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] static extern IntPtr SDL_GetError();
    }
}
