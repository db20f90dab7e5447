/*
 * Sets up a partial game class: LoadEngine calls Engine.SetupEngine, then registers a camera,
 * keyboard and gamepad as engine services and loads fonts into a FontManager. LoadLevelManager
 * then creates the level manager, one level, a global score and the menu-screen textures. Both
 * load through Engine.Content, which LoadEngine first uses only after SetupEngine, so LoadEngine
 * should run first. LoadEffect wraps a model in a dynamic scene object and submits it to the
 * scene.
 */
#region Using directives

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;

using ValdaLor;

#endregion

namespace RecallSpace
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Overwrites the caller's sceneObject with a new one, so the caller keeps the reference to
        /// what was submitted and can move it later through World.
        /// </summary>
        private void LoadEffect(Model model, ref Matrix world, ref SceneObject sceneObject)
        {
            sceneObject = new SceneObject(model);
            sceneObject.UpdateType = UpdateType.Dynamic;
            sceneObject.World = world;
            sceneInterface.ObjectManager.Submit(sceneObject);
        }
        #region load methods
        private void LoadEngine()
        {

            // Runs before any content load or service registration in this method.
            Engine.SetupEngine(graphics);
            camera = new Camera(new Vector3(-200, 200, -400), new Vector3(0, 0, -200));
            Engine.Services.AddService(typeof(Camera), camera);

            keyboardDevice = new KeyboardDevice();
            Engine.Services.AddService(typeof(KeyboardDevice), keyboardDevice);

            // This PlayerIndex.One device is the one registered as a service.
            gamePadDevice = new GamepadDevice(PlayerIndex.One);
            Engine.Services.AddService(typeof(GamepadDevice), gamePadDevice);

            Engine.GamePadDevice = gamePadDevice;
            Engine.KeyBoardDevice = keyboardDevice;

            menuFont = Engine.Content.Load<SpriteFont>("Content/Fonts/MenuFont");
            screenFont = Engine.Content.Load<SpriteFont>("Content/Fonts/ScreenFont");
            fpsFont = Engine.Content.Load<SpriteFont>("Content/Fonts/FPSFont");
            howToPlayFont = Engine.Content.Load<SpriteFont>("Content/Fonts/HowToPlay");
            bigFont = Engine.Content.Load<SpriteFont>("Content/Fonts/BigFont");
            evanMiberioFont = Engine.Content.Load<SpriteFont>("Content/Fonts/EvanWilder");

            // menuFont goes to the constructor; only ScreenFont and FPSFont are added by name, so
            // the other fonts stay reachable only through their fields.
            fntMgr = new FontManager(ref menuFont);
            Engine.Services.AddService(typeof(FontManager), fntMgr);

            fntMgr.Add("ScreenFont", ref screenFont);
            fntMgr.Add("FPSFont", ref fpsFont);

            device = graphics.GraphicsDevice;

            // Replaces the earlier Engine.GamePadDevice with a second PlayerIndex.One object, so
            // Engine and the registered service then hold different devices.
            gamePadDevice1 = new GamepadDevice(PlayerIndex.One);
            Engine.GamePadDevice = gamePadDevice1;

            // Pads two to four are kept in fields only and are not given to Engine.
            gamePadDevice2 = new GamepadDevice(PlayerIndex.Two);
            gamePadDevice3 = new GamepadDevice(PlayerIndex.Three);
            gamePadDevice4 = new GamepadDevice(PlayerIndex.Four);
        }

        private void LoadLevelManager()
        {
            levelManager = new LevelManager(this);

            // Score starts at 0 in the global pool, stored as an int.
            GlobalVariablePool.Add<int>("score", 0);

            level1 = new Level("level1", 1, new Vector3(0, 0, 0));
            levelManager.AddLevel(level1);

            backGroundTexture = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/plain_screen_1");
            controlBackground = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/controls_screen_2");
            mainMenuGameTex = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/menu screen_1");
            startGameTex = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/start screen_1");
            settingTex = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/settings_screen_1");
            optionsTex = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/options_screen_1");
            howToPlayTex = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/how to play_screen_1");
            hallOfFameTex = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/hall of fame_screen_1");
            creditsTex = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/credits_screen_2");
            
            // Pausing is switched on only after the level and menu textures are in place.
            levelManager.isPauseingEnabled = true;
        }
        #endregion
    }
}
