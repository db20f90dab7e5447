/*
 * Runs the whole game through its first frames, from the splash to the start screen and then to
 * the main menu on a press of A. Along the way it checks the shared engine objects that loading
 * leaves behind.
 */
using Microsoft.Xna.Framework.Input;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashLeadsToTheStartScreenAndAToTheMainMenu()
        {
            using (RealGame game = new RealGame())
            {
                // In this test, five frames are enough for the splash to give way to the start
                // screen and for the menu font and sound to be loaded.
                game.Frames(5);
                Assert.Equal("StartScreen", game.GameState);
                Assert.NotNull(game["menuFont"]);
                Assert.NotNull(Engine.GameSound);
                // The screen is the size that the game's layout is drawn for.
                Assert.Equal(game["fullScreenRect"], Engine.GraphicsDevice.Viewport.Bounds);

                game.Press(Buttons.A);
                game.Frames(5);
                Assert.Equal("Menu", game.GameState);
                // Pressing A sets the level manager's static decision to Yes, and the menu system
                // opens on its first screen.
                Assert.Equal(DecisionState.Yes, LevelManager.decisionState);
                MenuSystem menus = ((LevelManager)game["levelManager"]).MenuSystem;
                Assert.Same(menus.MenuScreens[0], menus.ActiveScreen);
            }
        }
    }
}
