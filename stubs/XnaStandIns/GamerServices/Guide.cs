// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices Guide (the sign-in and marketplace service),
// which MonoGame lacks. The game is unpaid: IsTrialMode answers true.
namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        public static bool IsTrialMode { get; private set; } = true;
    }
}
