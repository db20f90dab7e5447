using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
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

        //the services of the game (camera, fonts, input devices), one provider a type
        public static YServiceContainer Services = new YServiceContainer();
        //loads names starting with "Content/", so its root is the game's folder
        public static ContentManager Content;
        public static SpriteBatch SpriteBatch;
        //the screen that lives for the whole game, holding what belongs to no level
        public static GameScreen BackgroundScreen;

        public static Camera camera;
        public static GamepadDevice GamePadDevice;
        public static KeyboardDevice KeyBoardDevice;
        public static Sound GameSound;
        //the player's avatar, once loaded
        public static AvatarRenderer avatarRenderer;
        public static AvatarDescription avatarDescription;

        public static StateOfGame StateOfGame = StateOfGame.Playing;
        public static TriggerStates TriggerState = TriggerStates.None;
        public static bool IsPaused;
        public static bool InvertY;
        public static bool LockGamePaddevice;
        /// <summary>
        /// Turn per frame, in radians, at full right stick.
        /// </summary>
        public static float TurnSpeed = 0.02f;

        /// <summary>
        /// The part of the screen a television is sure to show.
        /// </summary>
        public static Rectangle SafeArea
        {
            get { return GraphicsDevice.Viewport.TitleSafeArea; }
        }

        public static void SetupEngine(GraphicsDeviceManager graphics)
        {
            GraphicsDevice = graphics.GraphicsDevice;
            Services.AddService(typeof(IGraphicsDeviceService), graphics);
            Content = new ContentManager(Services, "");
            SpriteBatch = new SpriteBatch(GraphicsDevice);
            BackgroundScreen = new GameScreen("BackgroundScreen");
        }

        /// <summary>
        /// Called once a frame. While paused the game updates the pad itself, so it is left alone here.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            GameTime = gameTime;
            if (KeyBoardDevice != null)
                KeyBoardDevice.Update();
            if (GamePadDevice != null && !IsPaused)
                GamePadDevice.Update();
            if (BackgroundScreen != null)
                BackgroundScreen.Update();
        }
    }
}
