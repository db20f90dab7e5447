using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace ValdaLor
{
    /// <summary>
    /// The engine's shared state, reached from everywhere in the game.
    /// </summary>
    public static class Engine
    {
        public static GraphicsDevice GraphicsDevice;
        public static GameTime GameTime = new GameTime();
    }
}
