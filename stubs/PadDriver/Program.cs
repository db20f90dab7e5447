// Stand-in for a player holding an Xbox 360 pad: starts the real RecallSpace game with the SDL virtual
// pad (XnaStandIns.VirtualPad) attached, and sets the pad from lines read on standard input:
//   press A [ms]        press a button, release it after ms (default 150)
//   down A / up A       hold or release a button (A B X Y Back Start LeftShoulder RightShoulder
//                       DPadUp DPadDown DPadLeft DPadRight LeftStick RightStick BigButton)
//   left X Y / right X Y   move a stick (-1..1, Y up)
//   lt V / rt V         move a trigger (0..1)
//   wait ms             pause before the next line
//   quit                end the game
using System;
using System.Globalization;
using System.Threading;
using Microsoft.Xna.Framework;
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
                Thread reader = new Thread(() => ReadCommands(game, pad)) { IsBackground = true };
                reader.Start();
                game.Run();
            }
        }

        static void ReadCommands(Game game, VirtualPad pad)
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
