// Stand-in for a player holding an Xbox 360 pad: starts the real RecallSpace game with the SDL virtual
// pad (XnaStandIns.VirtualPad) attached, and sets the pad from lines read on standard input:
//   press A [ms]        press a button, release it after ms (default 150)
//   down A / up A       hold or release a button (A B X Y Back Start LeftShoulder RightShoulder
//                       DPadUp DPadDown DPadLeft DPadRight LeftStick RightStick BigButton)
//   left X Y / right X Y   move a stick (-1..1, Y up)
//   lt V / rt V         move a trigger (0..1)
//   wait ms             pause before the next line
//   shot FILE.png       save the next frame drawn as a PNG
//   quit                end the game
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using RecallSpace;
using XnaStandIns;

namespace PadDriver
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (TemplateGame game = new TemplateGame())
            using (VirtualPad pad = VirtualPad.Attach())
            {
                Screenshot screenshot = new Screenshot(game);
                game.Components.Add(screenshot);
                Thread reader = new Thread(() => ReadCommands(game, pad, screenshot)) { IsBackground = true };
                reader.Start();
                game.Run();
            }
        }

        static void ReadCommands(Game game, VirtualPad pad, Screenshot screenshot)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
                if (w.Length == 0)
                    continue;
                try
                {
                    switch (w[0].ToLowerInvariant())
                    {
                        case "press":
                            pad.SetButton(ButtonOf(w[1]), true);
                            Thread.Sleep(w.Length > 2 ? Number(w[2]) : 150);
                            pad.SetButton(ButtonOf(w[1]), false);
                            break;
                        case "down": pad.SetButton(ButtonOf(w[1]), true); break;
                        case "up": pad.SetButton(ButtonOf(w[1]), false); break;
                        case "left": pad.SetLeftStick(new Vector2(Value(w[1]), Value(w[2]))); break;
                        case "right": pad.SetRightStick(new Vector2(Value(w[1]), Value(w[2]))); break;
                        case "lt": pad.SetLeftTrigger(Value(w[1])); break;
                        case "rt": pad.SetRightTrigger(Value(w[1])); break;
                        case "wait": Thread.Sleep(Number(w[1])); break;
                        case "shot": screenshot.Take(w[1]); break;
                        case "quit": game.Exit(); return;
                        default: Console.Error.WriteLine("unknown command: " + line); break;
                    }
                }
                catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException)
                {
                    Console.Error.WriteLine("bad command: " + line);
                }
            }
        }

        /// <summary>
        /// Saves the back buffer once the game has drawn a frame (the game draws its components last).
        /// </summary>
        sealed class Screenshot : DrawableGameComponent
        {
            string file;
            readonly ManualResetEventSlim taken = new ManualResetEventSlim();

            public Screenshot(Game game) : base(game) { }

            public void Take(string path)
            {
                taken.Reset();
                file = path;
                taken.Wait(5000);
            }

            public override void Draw(GameTime gameTime)
            {
                if (file == null)
                    return;
                PresentationParameters pp = GraphicsDevice.PresentationParameters;
                Color[] pixels = new Color[pp.BackBufferWidth * pp.BackBufferHeight];
                GraphicsDevice.GetBackBufferData(pixels);
                using (Texture2D image = new Texture2D(GraphicsDevice, pp.BackBufferWidth, pp.BackBufferHeight))
                using (FileStream stream = File.Create(file))
                {
                    image.SetData(pixels);
                    image.SaveAsPng(stream, pp.BackBufferWidth, pp.BackBufferHeight);
                }
                file = null;
                taken.Set();
            }
        }

        static Buttons ButtonOf(string name)
        {
            return (Buttons)Enum.Parse(typeof(Buttons), name, true);
        }

        static int Number(string text)
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }

        static float Value(string text)
        {
            return float.Parse(text, CultureInfo.InvariantCulture);
        }
    }
}
