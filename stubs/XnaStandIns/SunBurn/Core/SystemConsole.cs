// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core SystemConsole (on-screen message console):
// messages go to standard output.
using System;

namespace SynapseGaming.LightingSystem.Core
{
    public static class SystemConsole
    {
        public static void AddMessage(string message, int displaySeconds)
        {
            Console.WriteLine(message);
        }
    }
}
