// Stand-in for SunBurn's SynapseGaming.LightingSystem.Rendering SplashScreenGameComponent, the component
// that shows the lighting system's splash screen at start-up. The stand-in shows a black screen for one
// frame; DisplayComplete turns true once it has been drawn.
using Microsoft.Xna.Framework;

namespace SynapseGaming.LightingSystem.Rendering
{
    public class SplashScreenGameComponent : DrawableGameComponent
    {
        public SplashScreenGameComponent(Game game, GraphicsDeviceManager graphics) : base(game)
        {
            DisplayComplete = false;
        }

        public static bool DisplayComplete { get; private set; }

        public override void Draw(GameTime gameTime)
        {
            if (DisplayComplete)
                return;
            GraphicsDevice.Clear(Color.Black);
            DisplayComplete = true;
            Visible = false;
        }
    }
}
