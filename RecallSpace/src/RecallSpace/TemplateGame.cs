/*
 * Holds the main game class's state and startup: lighting-system managers, scene and frame
 * buffers, fonts, textures, HUD and menu layout rectangles, audio, and per-minigame asset flags.
 * The constructor sets up the graphics device manager, splash screen component, lighting manager
 * and scene interface with its collision manager and frame buffers before any content is loaded.
 * LoadContent then sets up the engine, level, menu and player, and loads textures, audio, the
 * light rig and the environment. Avatar loading is asynchronous: LoadAvatar starts a description
 * request, and its callback builds an AvatarRenderer (or a random one when the description is
 * invalid) and passes it to AddAvatar. Much state is shared through static fields on Engine and
 * GameTemplateUpdated.SceneEnv, so the order of assignments in LoadContent matters.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using System.Threading;

using GameTemplateUpdated;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Collision;
using SynapseGaming.LightingSystem.Lights;
using ValdaLor;

using RecallSpace;

using Microsoft.Xna.Framework.Graphics.PackedVector;


namespace RecallSpace
{
    public partial class TemplateGame : Game
    {
        List<Arrow> lstarrow = new List<Arrow>();


        const float worldScale = 0.1f;
        const float moveScale = 100.0f;

        //  Scene
        Base Base1 = new Base();
        SceneEnv scvenv = new SceneEnv();


        /// <summary>
        /// The name of the XML to store player preferences (windowed mode, etc).
        /// </summary>
        const string userPreferencesFile = "UserPreferences.xml";

        LightingSystemManager lightingSystemManager;
        /// <summary>
        /// Built in the constructor from the graphics manager. Its default managers are created
        /// first, then the collision manager is added, then the frame buffers go to its resource
        /// manager; LoadContent later submits the light rig to its LightManager.
        /// </summary>
        SceneInterface sceneInterface;
        LightingSystemEditor editor;
        SceneState sceneState;
        FrameBuffers frameBuffers;

        /// <summary>
        /// Loaded through base.Content with the root-relative name "Environment/Environment". The
        /// env field further down loads the same content path through Engine.Content instead.
        /// </summary>
        SceneEnvironment environment;

        LightingSystemPreferences preferences;

        private event EventHandler VibrationChanged;

        SplashScreenGameComponent splashScreenGameComponent;

        BlendState blendSubtract;
        SamplerState samplerState;

        HighDynamicRangePostProcessor hdr;


        // GRAPHICS
        GraphicsDeviceManager graphics;
        GraphicsDevice device;
        Camera camera;


        // SCREEN

        SpriteFont screenFont;

        SpriteFont fpsFont;
        SpriteFont howToPlayFont;
        SpriteFont bigFont;

        SpriteFont evanMiberioFont;

        FontManager fntMgr;

        //  Input
        KeyboardDevice keyboardDevice;

        GamepadDevice gamePadDevice;


        Level level1;

        private Thread loadingContentThread;
        private bool threadFlag;
        private string threadMessage = String.Empty;


          # region Declerations






        /// <summary>
        /// Together with maxPos this spans -10000 to 10000 on every axis, a cube 20000 units wide
        /// centred on the origin.
        /// </summary>
        private Vector3 minPos = new Vector3(-10000, -10000, -10000);
        private Vector3 maxPos = new Vector3(10000, 10000, 10000);

        float RotationAngle;

        GamepadDevice gamePadDevice1;
        GamepadDevice gamePadDevice2;
        GamepadDevice gamePadDevice3;
        GamepadDevice gamePadDevice4;
        Texture2D Mapscreen;
        Texture2D HUD_backgroundTex;
        Texture2D HUD_Time_backgroundTex;
        Texture2D MinigameScreenTex;
        Texture2D CharacterblinkTex;
        Texture2D howToPlayTex;
        Texture2D mainMenuGameTex;
        Texture2D optionsTex;
        Texture2D shopBackGround;
        Texture2D Levelendscreen;
        Texture2D ammunoTex;
        Texture2D introScreenTex;
        Vector2 loadingTextPos;
        Texture2D loadingTex;
        Texture2D buttonTexture_A;
        Texture2D buttonTexture_B;
        Texture2D buttonTexture_X;
        Texture2D buttonTexture_Y;
        Rectangle rectangle;
        Sound gameAudio;
        VideoPlayer videoPlayer; // MonoGame has no video player on DesktopGL, and no video is loaded: it stays null
        Video myLogoVideo;
        /// <summary>
        /// LoadContent leaves this at SunburnScreen once all assets are loaded.
        /// </summary>
        GamePlayState gameState;

        float bgLayerDepth;
        Color bgcolor;
        Texture2D transitionTexture;
        Texture2D Objscreen;
        Texture2D transitionTexture1;
        GameTemplateUpdated.Player player;

        Matrix world;
        Vector2 pricePos;
        Vector2 tabPos;
        Vector2 pos;
        Vector2 armtab;
        Rectangle rect;

        private CheckTime checkLevelEndedTime = new CheckTime();
        public TemplateGame()
        {
            // The manager is created here, before Initialize, because the lighting objects below
            // are built against it and the frame buffers need its device.
            graphics = new GraphicsDeviceManager(this);
            // Assets loaded through base.Content resolve under this root:
            // "Environment/Environment" becomes Content/Environment/Environment. Loads through
            // Engine.Content instead spell out the "Content/" prefix themselves.
            Content.RootDirectory = "Content";

            // Use the GamerServicesComponent for using Xbox 360 Live
            Components.Add(new GamerServicesComponent(this));

            // The back buffer matches the 1280x720 layout that the screen rectangles in this class
            // use (for example fullScreenRect).
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            // Multisampling is off and presenting does not wait for the display's vertical
            // retrace.
            graphics.PreferMultiSampling = false;
            graphics.SynchronizeWithVerticalRetrace = false;
            // Runs before the device is created, so the presentation parameters it edits apply to
            // the device that gets built.
            graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(PrepareDeviceSettings);

            // Create a new SplashScreen component
            // This will load lists of files defined in SplashScreenTextures.xml that are required before a splash screen can be displayed.
            splashScreenGameComponent = new SplashScreenGameComponent(this, graphics);
            // Game components are initialized in the order they were added, so the splash screen
            // component follows the gamer services component when base.Initialize runs.
            Components.Add(splashScreenGameComponent);

            // Create instance of core lighting manager and scene classes.

            lightingSystemManager = new LightingSystemManager(this.Services, Content);

            // Starts empty; nothing in the constructor configures it.
            sceneState = new SceneState();
            
            samplerState = new SamplerState();

            // Create support manager resources, order is critical to support dependencies.
            sceneInterface = new SceneInterface(graphics);
            // Default managers must exist before the collision manager is added, which itself
            // needs the scene interface passed in.
            sceneInterface.CreateDefaultManagers(false);

                  collisionManager = new CollisionManager(graphics, sceneInterface);
            sceneInterface.AddManager(collisionManager);

            // Create a "frame buffer" resource (requires a specific graphics device).
            frameBuffers = new FrameBuffers(graphics, DetailPreference.Full, DetailPreference.High);
            // Assigned here so the frame buffers are registered with the same scene interface that
            // drives rendering.
            sceneInterface.ResourceManager.AssignOwnership(frameBuffers);


            // Turn off statistics, by default.
            sceneInterface.ShowStatistics = false;

        }
        void PrepareDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            // Lets the platform decide whether back-buffer contents survive a render-target
            // switch, instead of forcing them to be preserved or discarded.
            e.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PlatformContents;
        }

        /// <summary>
        /// Event handler for gamer sign-in.
        /// </summary>
       void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
            // Forwards the newly signed-in gamer straight to avatar loading.
            LoadAvatar(e.Gamer);
        }

        /// <summary>
        /// Loads the gamer's avatar.
        /// </summary>
       private void LoadAvatar(Gamer gamer)
        {

            // Three cases: with no renderer, a new description request starts. With a disposed
            // renderer, the old avatar object is removed from the avatar manager before requesting
            // again. With a live renderer, nothing happens and the current avatar stays.
            if (Engine.avatarRenderer == null)
            {
                UnloadAvatar();
                AvatarDescription.BeginGetFromGamer(gamer,
                    new AsyncCallback(LoadAvatarDescription), null);
            }

            if (Engine.avatarRenderer != null && Engine.avatarRenderer.IsDisposed == true)
            {
                sceneInterface.AvatarManager.Remove(GameTemplateUpdated.SceneEnv.avatarObject);
                AvatarDescription.BeginGetFromGamer(gamer,
                new AsyncCallback(LoadAvatarDescription), null);
            }


        }

        
        /// <summary>
        /// Called (on the main game thread) when the
        /// description has been loaded.
        /// </summary>
        private void LoadAvatarDescription(IAsyncResult result)
        {
            // Completes the request begun in LoadAvatar and stores the result in the shared Engine
            // field, where the renderer built below reads it.
            Engine.avatarDescription =
                AvatarDescription.EndGetFromGamer(result);

            // An invalid description does not stop the load; it falls back to a random avatar so
            // one is always added.
            if (Engine.avatarDescription.IsValid)
            {
                Engine.avatarRenderer =
                    new AvatarRenderer(Engine.avatarDescription);

                // Copies the scene camera's projection so the avatar is drawn with the same
                // projection as the rest of the scene.
                Engine.avatarRenderer.Projection = camera.ProjectionMatrix;
    
                AddAvatar();
                   
            }
            else
                LoadRandomAvatar();
        }

        /// <summary>
        /// Loads the default avatar.
        /// This avatar does not need special privileges.
        /// </summary>
        private void LoadRandomAvatar()
        {
            // Any existing renderer is disposed first, so replacing it does not leave the old one
            // alive.
            UnloadAvatar();
            Engine.avatarDescription = AvatarDescription.CreateRandom();
            Engine.avatarRenderer =
                new AvatarRenderer(Engine.avatarDescription);
            Engine.avatarRenderer.Projection = camera.ProjectionMatrix;
            AddAvatar();
        }


        /// <summary>
        /// Unloads the current avatar.
        /// </summary>
        private void UnloadAvatar()
        {
            if (Engine.avatarRenderer != null)
            {
                // Resets the description to a random one, then disposes and clears the renderer,
                // so LoadAvatar's null check treats the avatar as absent next time.
                Engine.avatarDescription = AvatarDescription.CreateRandom();
                Engine.avatarRenderer.Dispose();
                Engine.avatarRenderer = null;
            }
        }


        /// <summary>
        /// Play a random idle animation.
        /// </summary>
       private void PlayRandomIdle()
        {
            // Always starts GunIdle; no random choice is made.
            PlayAnimation(AnimationType.GunIdle);
           
        }


        /// <summary>
        /// Starts playing an animation.
        /// </summary>
       private void PlayAnimation(AnimationType animation)
        {
            // Animations are indexed by the enum's integer value, so SceneEnv.animations must hold
            // an entry at that index. For example, an enum member with value 3 reads
            // animations[3].
            GameTemplateUpdated.SceneEnv.currentBoneTransforms = GameTemplateUpdated.SceneEnv.animations[(int)animation].BoneTransforms;
            // Rewinding to zero makes the animation restart from its first frame even if it was
            // already playing.
            GameTemplateUpdated.SceneEnv.animations[(int)animation].CurrentPosition = TimeSpan.Zero;
            GameTemplateUpdated.SceneEnv.currentType = animation;
        }



        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Initializes the added components and then triggers LoadContent.
            base.Initialize();
        }


        protected override void LoadContent()
        {
            // Engine, level manager and menu come first because the player below is built from
            // level1[1].
            LoadEngine();
            LoadLevelManager();
            LoadMenu();
            this.player = new GameTemplateUpdated.Player(level1[1]);
            // Initial camera offsets; the same fields are overwritten near the end of this method
            // with (0, 10, 35) and (0, 6, 0), which are the values left in effect.
            player.camOffset = new Vector3(6f, 4f, 0);
            player.camLookOffset = new Vector3(0, 3f, 0);
            player.Position = new Vector3(0, 0, 0); 


            if (player != null)
            {
                // Computes the avatar's world placement from the origin position just assigned.
                player.UpdatePlayerAvatarWorld();
            }

            LoadAvatarAnimations();
           
            LoadAssets();

           LoadSpotLights();
          
           // Engine.camera takes this class's field, while the player and SceneEnv cameras come
           // from the Engine service container.
           ValdaLor.Engine.camera = camera;
         player.camera = ValdaLor.Engine.Services.GetService<Camera>();

         GameTemplateUpdated.SceneEnv.camera = ValdaLor.Engine.Services.GetService<Camera>();
         GameTemplateUpdated.SceneEnv.player = this.player;

         // A fresh GameTime has zero total and elapsed time until real frame times replace it.
         player.gametime = new GameTime();
         buttonTexture_Y = Engine.Content.Load<Texture2D>("Content/Buttons/Y");
         buttonTexture_A = Engine.Content.Load<Texture2D>("Content/Buttons/A");
            //Load Audio
            LoadAudio();

            Objscreen = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Menu/plain_screen_1");
            transitionTexture = Engine.Content.Load<Texture2D>("Content/Textures/transition1");

            transitionTexture1 = Engine.Content.Load<Texture2D>("Content/Textures/greyTransitionTex");

            // Load Textures

            loadingTextPos = new Vector2((Engine.GraphicsDevice.Viewport.Width / 3), (Engine.GraphicsDevice.Viewport.Height / 4));

            loadingTex = Engine.Content.Load<Texture2D>("Content/loading8");
            // Covers the whole viewport from the top-left corner, e.g. 0,0 to 1280x720.
            rectangle = new Rectangle(0, 0, Engine.GraphicsDevice.Viewport.Width, Engine.GraphicsDevice.Viewport.Height);




            buttonTexture_A = Engine.Content.Load<Texture2D>("Content/Buttons/A");
            buttonTexture_B = Engine.Content.Load<Texture2D>("Content/Buttons/B");
            buttonTexture_X = Engine.Content.Load<Texture2D>("Content/Buttons/X");
            buttonTexture_Y = Engine.Content.Load<Texture2D>("Content/Buttons/Y");
          
          // Both the event and the handler are static members of SceneEnv, so the subscription
          // belongs to that type rather than to this game instance.
          GameTemplateUpdated.SceneEnv.VibrationChanged += new EventHandler(GameTemplateUpdated.SceneEnv.Game2_VibrationChanged);
            // Load the environment.

            // Load Lightrig scene.
            lightRig = Engine.Content.Load<Scene>("Content/lightRig");

                // Resolves to Content/Environment/Environment through the root set in the
                // constructor.
                environment = base.Content.Load<SceneEnvironment>("Environment/Environment");
            

            //Add scene to manager for automatic rendering.
            sceneInterface.LightManager.Submit(lightRig);

            // Gameplay state starts at the SunburnScreen stage after loading.
            gameState = GamePlayState.SunburnScreen;
            player.camOffset = new Vector3(0, 10f, 35f);
            player.camLookOffset = new Vector3(0, 6f, 0);
            env = Engine.Content.Load<SceneEnvironment>("Content/Environment/Environment");

            fps = new FrameRateCounter();
            // Marked not disposable so the counter is kept rather than released with other
            // disposable objects.
            fps.IsDisposable = false;

            // Screen position in pixels for the player's health display.
            player.HealthPosition = new Vector2(190f, 120f);
        }

        bool flashScreenDisplayed = false;
        bool loaded = false;
        bool pausedForGuide = false;
        bool pausedForConnectionLost = false;
        bool Isinitialized = false;
        string trailModeMsg; 
        string trailModeMsg1; 

        bool isfirsttime;
        bool gameHasControl = false;
        bool executeOnce = false; 
        bool trailOnce = false;


        // Sample Attack Objects


        FullEyeBlock sampleFullEyeBlock;

        // BLOODING
        BloodPlane bloodP;

        VerticalLaserBox sampleVertLaserBox;
        HorizontalLaserBox sampleHorizLaserBox; 
        VerticalBlade sampleVertLaser;
        HorizontalBlade sampleHorizLaser;
        Magazine sampleMagazine;
        VerticalBlade sampleVertBlade;
        HorizontalBlade sampleHorizBlade;

        // Orbs
        BlueOrb sampleBlueOrb;
        BlueOrb sampleGreenOrb;
        DarkOrb sampleDarkOrb;
        HealthOrb sampleHOrb;
        GoldenOrb sampleGoldenOrb;

        // Diffuse Bomb
        DiffuseBomb sampleDiffuseBomb;
        DiffuseBomb sampleFortDiffuseBomb;
        DiffuseBomb sampleStoneDiffuseBomb;

        MemoryTransport sampleMemTransport;
        SparkMemoryTransport sampleSparkMemTransport;

        DreamPipe sampleDreamPipe;

        ManWoman audien1;
        private int randomAlienAttackModelNumber;


        /// <summary>
        /// HUD boxes in 1280x720 screen pixels, given as x, y, width, height; the health and
        /// grenade boxes share x 150 and sit 60 pixels apart vertically.
        /// </summary>
        private Rectangle healthBoxDrawRectangle = new Rectangle(150, 440, 50, 50);
        private Rectangle grenadeBoxDrawRectangle = new Rectangle(150, 500, 50, 50);
        private Vector2 grenadesDrawVec = new Vector2(240, 500);
        private Rectangle zoomBoxDrawRectangle = new Rectangle(1050, 200, 100, 100);
        private Rectangle taskBoxDrawRectangle = new Rectangle(1050, 100, 100, 100);
        private Rectangle keyGotTexDrawRectangle = new Rectangle(1050, 220, 100, 100);
        private Rectangle latchControlTexDrawRectangle = new Rectangle(475, 325, 50, 50);
        private Rectangle invisibleLatchTexDrawRectangle = new Rectangle(1050, 340, 100, 100);
        /// <summary>
        /// markerControlTexDrawRectangle and nearToAltarDrawRectangle share the same 50x50 box at
        /// (550, 420).
        /// </summary>
        private Rectangle markerControlTexDrawRectangle = new Rectangle(550, 420, 50, 50);
        private Rectangle nearToAltarDrawRectangle = new Rectangle(550, 420, 50, 50);

        // Memory Screen Visual Resources

        private Rectangle MemoryIndTexRectangle = new Rectangle(970, 170, 120, 88);
        /// <summary>
        /// Each memory-screen icon is paired with a count position at x 1070, 15 pixels below the
        /// icon's top; for example, the game-points icon at y 520 has its count at y 535.
        /// </summary>
        private Vector2 MemoryIndVector = new Vector2(1070, 520);

        private Rectangle GamePointsTexRectangle = new Rectangle(970, 520, 75, 75);
        private Vector2 GamePointsCountVector = new Vector2(1070, 535);

        private Rectangle PlatinumOrbTexRectangle = new Rectangle(970, 420, 75, 75);
        private Vector2 PlatinumOrbCountVector = new Vector2(1070, 435);

        /// <summary>
        /// The crown, platinum and game-points rows are spaced 100 pixels apart, at y 320, 420 and
        /// 520.
        /// </summary>
        private Rectangle CrownOrbTexRectangle = new Rectangle(970, 320, 75, 75);
        private Vector2 CrownOrbCountVector = new Vector2(1070, 335);

        /// <summary>
        /// Ten fixed slots that stay null until a texture is assigned.
        /// </summary>
        Texture2D[] lstMemoryScreens = new Texture2D[10];

        Texture2D[] lstMemoryLockScreens = new Texture2D[10];
        private Rectangle NewMemoryUnlcokTexRect = new Rectangle(450, 420, 400, 100);

        // Intro Text

        private Rectangle IntroTexRectangle = new Rectangle(270, 350, 700, 200);

        #endregion

    
        bool blinkEnabled;
        int newMemoryUnlockedCounter;
 


        int scriptIntroCounter1;
        int memoryTransportLoadingCounter1;
        int memoryTransportLoadingCounter2; 
        int MTScreenSkipCounter; 

        /// <summary>
        /// Two minutes: zero hours, two minutes, zero seconds.
        /// </summary>
        TimeSpan totalTime = new TimeSpan(0, 2, 0);
        /// <summary>
        /// Time-seeded, so random picks differ between runs.
        /// </summary>
        Random random = new Random();
        TimeSpan timer = TimeSpan.Zero;

        /// <summary>
        /// A four-item menu layout at x 670, starting at y 220 with 80-pixel steps (220, 300, 380,
        /// 460).
        /// </summary>
        private Vector2 menuItemPos1 = new Vector2(670, 220);
        private Vector2 menuItemPos2 = new Vector2(670, 300);
        private Vector2 menuItemPos3 = new Vector2(670, 380);
        private Vector2 menuItemPos4 = new Vector2(670, 460);
        /// <summary>
        /// A five-item menu layout at x 670, starting at y 180 with the same 80-pixel steps, ending
        /// at y 500.
        /// </summary>
        private Vector2 menuItemPos11 = new Vector2(670, 180);
        private Vector2 menuItemPos22 = new Vector2(670, 260);
        private Vector2 menuItemPos33 = new Vector2(670, 340);
        private Vector2 menuItemPos44 = new Vector2(670, 420);
        private Vector2 menuItemPos55 = new Vector2(670, 500); 





        Vector3 spotLightRotOffset = new Vector3(0, 0f, 0);
        /// <summary>
        /// Rotation step about the Y axis only, 0.1 per application.
        /// </summary>
        Vector3 mtRotIncr = new Vector3(0, 0.1f, 0);
        Matrix spotLightRotMatrix;
        Vector3 tempSpotLightDirection;

        
        int mtRotCounter = 0;

       int randomSelectBetweenScientistAndHero; 
        #region Level ending Screen Constants.

        /// <summary>
        /// Matches the 1280x720 back buffer requested in the constructor.
        /// </summary>
        Rectangle fullScreenRect = new Rectangle(0, 0, 1280, 720);
        Vector2 leftArrowVec = new Vector2(100, 300);
        Vector2 rightArrowVec = new Vector2(1100, 300);
        Rectangle MScreenBButtonRect = new Rectangle(780, 500, 40, 40);
        Vector2 MScreenBButtonVec = new Vector2(880, 520);


        bool isDrawTrasitionTexture = false;



        Vector2 loadingTexVec = new Vector2(720, 370);
        /// <summary>
        /// Size of the loading texture in pixels when drawn at loadingTexVec.
        /// </summary>
        Vector2 loadingTexSize = new Vector2(128, 128);

        Vector2 levelEndTextDiedVec = new Vector2(500, 300);
        Vector2 levelEndTextCongVec = new Vector2(370, 300);

       string levelEndScreenText;
        

        Texture2D leftArrow;
        Texture2D rightArrow;
        

        bool isPausedForObjectives = false;
        #endregion
        /// <summary>
        /// Step moves along Z only, 0.03 per application.
        /// </summary>
        Vector3 MTplayerIncr = new Vector3(0, 0, 0.03f);
        /// <summary>
        /// Rotation step about the Z axis only, 0.01 per application.
        /// </summary>
        Vector3 dreamPipeRotIncr = new Vector3(0, 0, 0.01f);
        SynapseGaming.LightingSystem.Lights.SpotLight examNTLight;
        SynapseGaming.LightingSystem.Lights.SpotLight examMTLight;

        /// <summary>
        /// Unit vector pointing straight down the negative Y axis.
        /// </summary>
        Vector3 topLightDirection = new Vector3(0, -1, 0);

        //Audio

        Song backGroundSong1;
        Song backGroundSong2;
        Song backGroundSong3;

        
        bool highestReached = false;
        bool isTransition = false;


        CollisionManager collisionManager;
        FrameRateCounter fps;
        bool firstTimeHappeningTheUpdate = false;


        Scene lightRig;
        SceneEnvironment env;



        #region ASSETLOAD Variable Declaration


        /// <summary>
        /// Twenty-four flags for the first minigame's assets, all false at start.
        /// </summary>
        bool IsMini1Asset1Loaded = false;
        bool IsMini1Asset2Loaded = false;
        bool IsMini1Asset3Loaded = false;
        bool IsMini1Asset4Loaded = false;
        bool IsMini1Asset5Loaded = false;
        bool IsMini1Asset6Loaded = false;
        bool IsMini1Asset7Loaded = false;
        bool IsMini1Asset8Loaded = false;
        bool IsMini1Asset9Loaded = false;
        bool IsMini1Asset10Loaded = false;
        bool IsMini1Asset11Loaded = false;
        bool IsMini1Asset12Loaded = false;
        bool IsMini1Asset13Loaded = false;
        bool IsMini1Asset14Loaded = false;
        bool IsMini1Asset15Loaded = false;
        bool IsMini1Asset16Loaded = false;
        bool IsMini1Asset17Loaded = false;
        bool IsMini1Asset18Loaded = false;
        bool IsMini1Asset19Loaded = false;
        bool IsMini1Asset20Loaded = false;
        bool IsMini1Asset21Loaded = false;
        bool IsMini1Asset22Loaded = false;
        bool IsMini1Asset23Loaded = false;
        bool IsMini1Asset24Loaded = false;

        /// <summary>
        /// The matching twenty-four flags for the second minigame, also false at start.
        /// </summary>
        bool IsMini2Asset1Loaded = false;
        bool IsMini2Asset2Loaded = false;
        bool IsMini2Asset3Loaded = false;
        bool IsMini2Asset4Loaded = false;
        bool IsMini2Asset5Loaded = false;
        bool IsMini2Asset6Loaded = false;
        bool IsMini2Asset7Loaded = false;
        bool IsMini2Asset8Loaded = false;
        bool IsMini2Asset9Loaded = false;
        bool IsMini2Asset10Loaded = false;
        bool IsMini2Asset11Loaded = false;
        bool IsMini2Asset12Loaded = false;
        bool IsMini2Asset13Loaded = false;
        bool IsMini2Asset14Loaded = false;
        bool IsMini2Asset15Loaded = false;
        bool IsMini2Asset16Loaded = false;
        bool IsMini2Asset17Loaded = false;
        bool IsMini2Asset18Loaded = false;
        bool IsMini2Asset19Loaded = false;
        bool IsMini2Asset20Loaded = false;
        bool IsMini2Asset21Loaded = false;
        bool IsMini2Asset22Loaded = false;
        bool IsMini2Asset23Loaded = false;
        bool IsMini2Asset24Loaded = false;
        #endregion
    }
}
