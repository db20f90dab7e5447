/*
 * Holds the game's shared state as static members of a partial class, so any code that names
 * SceneEnv reads and writes the same camera, player, avatar props, HUD textures, particle systems,
 * lights, object lists, counters and flags. Most of the rest is tables of fixed positions,
 * offsets, scales and per-step increments for layouts, orbs, machines, blades, bombs and the
 * scripted scene. The only behavior is rumble: the two vibration properties push values to
 * Engine.GamePadDevice through Game2_VibrationChanged, and UpdateVibration, called repeatedly,
 * decays the device's own motor levels to zero. Static initializers run once per process, so
 * values persist between levels until something reassigns them.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;
using Microsoft.Xna.Framework.Media;

using ValdaLor;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Collision;
using SynapseGaming.LightingSystem.Rendering;
using DPSF;
using DPSF.ParticleSystems;
using RecallSpace;


namespace GameTemplateUpdated
{
    public partial class SceneEnv
    {

        /// <summary>
        /// One theme instance shared by every reader of SceneEnv; as a static reference field it is
        /// null until something assigns it.
        /// </summary>
        public static GameTheme gameTheme;

        /// <summary>
        /// Camera of the ValdaLor type, written with its namespace; one shared instance, null until
        /// assigned.
        /// </summary>
        public static ValdaLor.Camera camera;

        /// <summary>
        /// Scene objects of the SunBurn-based SunburnObject type; none has an initializer, so each
        /// stays null until loaded.
        /// </summary>
        public static SunburnObject platform;
        public static SunburnObject side, plane, scenecompos;
        public static SunburnObject platformSurr;
        public static SunburnObject platformTerr;
        /// <summary>
        /// A single grenade box reference, null until created.
        /// </summary>
        public static GrenadeBox FirstGrenadeBox;
        /// <summary>
        /// Grenade count, starting at 0.
        /// </summary>
        public static int NoGrenadesLeft = 0;
        /// <summary>
        /// Two independent loading flags, both false at start, so the first asset set can be
        /// tracked apart from the second.
        /// </summary>
        public static bool IsFirstSetAssetsLoadingDone, IsSecondSetAssetsLoadingDone;
        
        public static int MemoryScreenShowIndex;
        /// <summary>
        /// Texture fields start null and must be loaded before any draw call uses them.
        /// </summary>
        public static Texture2D healthBorderTex;
        

        /// <summary>
        /// Three HUD textures declared together, each loaded separately.
        /// </summary>
        public static Texture2D CrownOrbCountTex, GamePointsTex, PlatinumOrbCountTex;
        public static Texture2D MemoryIndTex;
        public static Texture2D NewMemoryUnlockTex;
        /// <summary>
        /// Three intro textures, null until loaded.
        /// </summary>
        public static Texture2D IntroTex1, IntroTex2, IntroTex3; 


        /// <summary>
        /// Magazine icons for the pistol and the laser, paired with the weapon icons on the next
        /// line.
        /// </summary>
        public static Texture2D pistolMagTex, laserMagTex;
        public static Texture2D pistolTex, laserTex;


        /// <summary>
        /// Two separate camera offsets, one for the look point and one for the position; both are
        /// zero vectors until set.
        /// </summary>
        public static Vector3 camLookOffset;
        public static Vector3 camOffset;




        /// <summary>
        /// The one Player instance every part of the game shares; null until created.
        /// </summary>
        public static Player player;




        /// <summary>
        /// Game-state flags; as static bools each starts false unless given an initializer.
        /// </summary>
        public static bool Isburning;
        public static bool Isburned;
        public static bool IsUFOburned;
        public static bool Isattacking;
        public static bool IsMovingdown;
        public static bool firstTime;
        public static bool Scientist1_Rescued;
        public static bool Scientist2_Rescued;
        public static bool CCM1_Killed;
        public static bool BigbaseDestroyed;
        public static bool AMEcollected;
        public static bool MiniBaseDestroyed;
        /// <summary>
        /// The three score display flags are set to false explicitly, the same as their default.
        /// </summary>
        public static bool showScore = false;
        public static bool showScoreUp = false;
        public static bool ShowScoreDown = false;

        /// <summary>
        /// IsLevelRestarted sits with three stored values of different types: an int score, an int
        /// grenade count and a float health.
        /// </summary>
        public static bool IsLevelRestarted;
        public static int levelRestartBeforeScore;
        public static int levelRestartBeforeGrenades;
        public static float levelRestartHealth;
        






        

        //==================================== Particle Systems ===========================================
        public static ExplosionFlashParticleSystem FlashParticleSystem;
        /// <summary>
        /// DPSF particle system references, null until each system is created and initialized.
        /// </summary>
        public static ExplosionDebrisParticleSystem DebrisParticleSystem;
        public static ExplosionParticleSystem mcExplosionParticleSystem;
        public static SnowParticleSystem SnowParticleSystem;
        public static SmokeParticleSystem SmokeParticleSystem;

        //==================================================================================================

        

        //==================================================================================================
        public static Avatar avatarObject;
        /// <summary>
        /// Avatar animations from the XNA avatar API; currentType holds an AnimationType value
        /// alongside them.
        /// </summary>
        public static IAvatarAnimation[] animations;
        public static AnimationType currentType;
        /// <summary>
        /// currentBoneTransforms is typed as the IList interface while bonesWorldSpace is a
        /// concrete List, so only the second exposes List methods without a cast.
        /// </summary>
        public static IList<Matrix> currentBoneTransforms;
        public static List<Matrix> bonesWorldSpace;
        /// <summary>
        /// avatarProp has the same Gun type as the five named guns below, so it can reference any
        /// one of them.
        /// </summary>
        public static Gun avatarProp;
        public static Gun propPistol;
        public static Gun propUGI;
        public static Gun propMachineGun;
        public static Gun propLaserGun;
        public static Gun propMissileLancher;
        /// <summary>
        /// Level number, 0 until assigned.
        /// </summary>
        public static int currentLevel;

        /// <summary>
        /// A previous/current pair of prop positions, both zero vectors at start; holding both lets
        /// the change between two points in time be taken as current minus previous.
        /// </summary>
        public static Vector3 prevPropPosition;
        public static Vector3 currentPropPosition;
        //==================================================================================================


        // controller vibration data
        public static float leftVibration, rightVibration;
        /// <summary>
        /// Checked by the two vibration setters: they push the new value to the pad only when this
        /// event has at least one subscriber, and then call Game2_VibrationChanged directly rather
        /// than invoking the subscribers.
        /// </summary>
        public static event EventHandler VibrationChanged;
        /// <summary>
        /// Setting this stores the value in leftVibration and, when VibrationChanged has a
        /// subscriber, sends it with the current right level; writing the public field
        /// leftVibration directly skips the pad update.
        /// </summary>
        public static float LeftVibration
        {
            get { return leftVibration; }
            // The field is assigned before the handler runs; the other order would send the old
            // left value to the pad.
            set { leftVibration = value; if (VibrationChanged != null) { Game2_VibrationChanged(null, EventArgs.Empty); } }
        }
        /// <summary>
        /// Mirror of LeftVibration for the right motor: setting 0.3 while left is 0 sends (0, 0.3)
        /// to the pad.
        /// </summary>
        public static float RightVibration
        {
            get { return rightVibration; }
            // Same order as the left setter: store first, then update the pad.
            set { rightVibration = value; if (VibrationChanged != null) { Game2_VibrationChanged(null, EventArgs.Empty); } }
        }
        /// <summary>
        /// Either motor being non-zero sends both values to the pad, so a left-only value such as
        /// (0.5, 0) rumbles the left motor; the pad is stopped only when both are zero.
        /// </summary>
        public static void Game2_VibrationChanged(object sender, EventArgs e)
        {
            // When both levels are zero the else branch sends an explicit (0, 0), so the pad keeps
            // no leftover rumble.
            if (leftVibration != 0 || rightVibration != 0)
                Engine.GamePadDevice.SetVibration(leftVibration, rightVibration);
            else
                Engine.GamePadDevice.SetVibration(0, 0);
        }
        /// <summary>
        /// Plays the device's own leftMotor and rightMotor levels and then lowers each positive one
        /// by 0.01 per call. A left motor starting at 0.5 therefore rumbles for about 50 calls;
        /// once neither is above zero the else branch stops the pad. Each motor is lowered on its
        /// own, so a 0.2 right motor drops out about 30 calls before a 0.5 left one.
        /// </summary>
        public static void UpdateVibration()
        {
            if (Engine.GamePadDevice.leftMotor > 0 || Engine.GamePadDevice.rightMotor > 0)
            {
                // The levels are sent before they are lowered, so the first call plays the full
                // starting value.
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, Engine.GamePadDevice.rightMotor);
                if (Engine.GamePadDevice.leftMotor > 0)
                {
                    // A level that is not a multiple of 0.01 can step just below zero; the > 0
                    // checks treat that as off.
                    Engine.GamePadDevice.leftMotor -= 0.01f;
                }
                if (Engine.GamePadDevice.rightMotor > 0)
                {
                    // Decays independently of the left motor, even when the left one is already at
                    // zero.
                    Engine.GamePadDevice.rightMotor -= 0.01f;
                }
            }
            else
            {
                // Reached only when both motor levels are at or below zero.
                Engine.GamePadDevice.SetVibration(0, 0);
            }
        }

        #region healthbox arrays



        /// <summary>
        /// Scientist flags, false at start.
        /// </summary>
        public static bool IsScientistPresentInLevel;
        public static bool IsScientistToBeSucked;


        
        //**************** lights ******************//
        public static SynapseGaming.LightingSystem.Lights.AmbientLight ambientLight1;
        /// <summary>
        /// SunBurn spotlights, null until created and added to the scene.
        /// </summary>
        public static SpotLight spotLightOfHero; 
        public static SpotLight CentralLight;


        








        public static SunburnObject OuterBlackBox;

        /// <summary>
        /// Separate positioning flags for the scripted scene and for the main game, so one being
        /// done says nothing about the other.
        /// </summary>
        public static bool IsPositionAvatarDoneForScriptScene;
        public static bool IsPositionAvatarDoneForMainGame;

        /// <summary>
        /// High score data reference, null until loaded or created.
        /// </summary>
        public static HighScoreData firstHighScoreData;
        public static bool levelTask1Shown;
        public static bool levelTask2Shown;

        public static bool LevelRestartSceneHappened;
        //*********************** Aliens *****************//
        public static int totalAliensGenerated;
        /// <summary>
        /// Reload permission flag and stored gun rotation; the rotation starts as a zero vector.
        /// </summary>
        public static bool CanReloadGun;
        public static Vector3 gunStoredRotation;
        
        #endregion




        #region Memory Transport

        /// <summary>
        /// Memory transport state flags, all false at start.
        /// </summary>
        public static bool IsInMTScreen;
        public static bool LevelInitialSettingsTakenPlace;
        public static bool IsAllMemoryToBeUnlocked;
        public static bool IsMemoryTransportHappened;
        public static bool IsMemoryTransitionCanStart;
        public static bool IsMemoryTransitionCanEnd;
        public static bool IsNewMemoryUnlocked;
        public static bool IsNewMemroyUnlockTexDisplayed;
        /// <summary>
        /// Checkpoint values stored as three ints: score, platinum orb count and crown orb count,
        /// all 0 at start.
        /// </summary>
        public static int CheckPointReachedScore;
        public static int CheckPointReachedPlatinumOrbCount;
        public static int CheckPointReachedCrownOrbCount;


        /// <summary>
        /// Three Layout objects, one per layout number, null until built.
        /// </summary>
        public static Layout layout1;
        public static Layout layout2;
        public static Layout layout3;
        public static SunburnObject layout1WindowsFrame;
        public static SunburnObject layout1WindowGlass;
        public static SunburnObject layout4WindowsFrame;
        public static SunburnObject layout4WindowGlass;
        /// <summary>
        /// Layout two has five exit objects and one entry; layout three below has three exits and
        /// one entry.
        /// </summary>
        public static SunburnObject lay2Exit1;
        public static SunburnObject lay2Exit2;
        public static SunburnObject lay2Exit3;
        public static SunburnObject lay2Exit4;
        public static SunburnObject lay2Exit5;
        public static SunburnObject lay2Entry;
        public static SunburnObject lay3Exit1;
        public static SunburnObject lay3Exit2;
        public static SunburnObject lay3Exit3;
        public static SunburnObject lay3Entry;

        /// <summary>
        /// Nine LayoutPartInfo arrays in three groups of three, one per layout number in each
        /// group; all null until assigned.
        /// </summary>
        public static LayoutPartInfo[] lstLayRev1BBs;
        public static LayoutPartInfo[] lstLayRev2BBs;
        public static LayoutPartInfo[] lstLayRev3BBs;
        public static LayoutPartInfo[] lstLay1BBs;
        public static LayoutPartInfo[] lstLay2BBs;
        public static LayoutPartInfo[] lstLay3BBs;
        public static LayoutPartInfo[] lstLay11BBs;
        public static LayoutPartInfo[] lstLay22BBs;
        public static LayoutPartInfo[] lstLay33BBs;
        /// <summary>
        /// UniverseBall instance; its rotation step is uniballRotationIncr further down.
        /// </summary>
        public static UniverseBall uniBall1;





        /// <summary>
        /// Three special machine and block objects, each a single shared reference.
        /// </summary>
        public static EyeBlockWound EyeBlockSpecialObject;
        public static PlatinumProtectMachine OnePlatinumProtectMachine;
        public static DeityMachine OneDietyMachine;




        /// <summary>
        /// Counters of orbs and magazines currently present, all 0 at start.
        /// </summary>
        public static bool IsBackGroundAudiosGotLoaded;
        public static bool IsDarkOrbEffectToStart;
        public static bool IsFreezeOrbEffectToStart;
        public static int NoOfDarkOrbsPresentNow;
        public static int NoOfFreezeOrbsPresentNow;
        public static int NoOfHealthOrbsPresentNow;
        public static int NoOfMagazinesPresentNow;
        

        //**************** Platinum Orbs related ***********//
        //**************** Platinum Orbs related ***********//


        public static DreamPipe ScriptDreamPipe;
        /// <summary>
        /// Memory transport reference kept apart from the lstMemoryTransports list.
        /// </summary>
        public static MemoryTransport InnerMemoryTransport;


        /// <summary>
        /// Orb generation state: a flag, a target count, a born count and a start position, all
        /// zero or false at start.
        /// </summary>
        public static bool IsAnyTypeOfOrbToBeGenerated;
        public static int NoOfOrbsToBeGenerated;
        public static int NoObsThatGotBorn;
        public static Vector3 OrbStartVector;





        /// <summary>
        /// Platinum and crown orb state: birth and collection flags, collected counts and a shared
        /// location vector.
        /// </summary>
        public static int NoOfPlatinumMachinesGenerated;
        public static bool IsPlatinumOrbToBeBorn;
        public static bool IsPlatinumOrbCollected;
        public static Vector3 PlatinumCrownOrbLocation;
        public static bool IsCrownOrbToBeBorn;
        public static bool IsCrownOrbCollected;
        public static int NoOfPlatinumOrbsCollected;
        public static int NoOfCrownOrbsCollected;
        public static SunburnObject PlatinumOrb;
        public static SunburnObject CrownOrb1;

        
        /// <summary>
        /// Reload and layout progress flags, false at start.
        /// </summary>
        public static bool IsGunReloadingDone;
        public static bool LayoutCompleted;
        public static bool IsLayoutThatRequestedGotLoaded;









        
        //*************Crop Machines ************//

        public static bool IsLayoutGotChangedForHero;

        /// <summary>
        /// Per-layout counts of aliens and laser diffuse bombs, 0 at start.
        /// </summary>
        public static int AliensBornPerLayoutNumber;
        public static int LaserDiffuseBombsPerLayout;


        /// <summary>
        /// Placement flag and position for the eye block special object, plus a fired bullet
        /// counter.
        /// </summary>
        public static bool IsEyeBlockSplObjectCanBePlaced;
        public static Vector3 EBSplObjectPosition;
        public static int NoOfBulletsFired;
        public static bool IsReloadSoundPlayed;







       //***************Freez Orbs ******************/

        //***************Dark Orbs ******************//


        //***************Health Orbs ******************//

        //***************Memory Transport ******************//
        

        //******* Blades **********//





        //****************** Game Points *******************//
        public static int GamePointsAchieved;
        /// <summary>
        /// A second points value of the same int type as GamePointsAchieved, 0 at start.
        /// </summary>
        public static int OldGamePointAchieved;

        /// <summary>
        /// Game completion flag, false at start.
        /// </summary>
        public static bool IsGameFinsihed;
        #endregion







        /// <summary>
        /// Memory transport selection values as ints, 0 at start.
        /// </summary>
        public static int MemoryTransportTunnelNumber;
        public static int NoOfMemoryTransportsGenerated;
        public static int FreeMemoryTransportNumber;
        public static int randomTunnelNumerSelect;
        public static int randomMemoryTransportLocationVecSelection;


        /// <summary>
        /// Counter starting at 0.
        /// </summary>
        public static int MemoryTestCounter;
        
        
        




        //******************** Diffuse Bomb *******************//




        //***************** Magazine ************** //
        static int randomMagaLayNumber;


 

        /// <summary>
        /// Private counters: reachable only from other parts of the SceneEnv partial class.
        /// </summary>
        static int darkOrbCounter;
        static int freezeOrbCounter;


        /// <summary>
        /// Starts at -1, outside any zero-based index, so it matches no real layout index until
        /// assigned.
        /// </summary>
        static int TempPastLayoutIndex = -1;

        /// <summary>
        /// Scratch location for orbs, a zero vector at start.
        /// </summary>
        public static Vector3 OrbTempLocation;


        /// <summary>
        /// Private selector, 0 at start.
        /// </summary>
        static int randomPlatinumDietyPosSelector;


        
        /// <summary>
        /// Scratch location for machines, a zero vector at start.
        /// </summary>
        public static Vector3 MachineTempLocation;
       

       
        
        /// <summary>
        /// Choice value, 0 at start.
        /// </summary>
        public static int PlatinumOrCrownOrbBirthChoice;

        
        


        



        





        /// <summary>
        /// Light direction flag, false at start.
        /// </summary>
        public static bool NTLightDecreasing;

        
        //=====================Orbs==============================//

        public static int randomOrbSelector = 0;

        /// <summary>
        /// Starts at 2, unlike randomOrbSelector which starts at 0.
        /// </summary>
        public static int freeOrbNumber = 2;


       




        //=====================Blades======================//





        

        



        //***************Grenades Box**************//





        #region Laser Diffuse Box Variables
        /// <summary>
        /// Some Objects Have 2 Scale Values for new Objects Being Generated and Old one has Different Scale
        /// </summary>

        public static EnumCurvelinearState initialState;
        #endregion
        #region Global Variables Common among all Levels

        #region Pistol Laser Pic Draw Variables
        /// <summary>
        /// Four independent HUD flags, all false at start.
        /// </summary>
        public static bool GrenadeOffOn, HealthBoxOn, CanHealthBoxBeOn, HealthBoxDrawOn;
        /// <summary>
        /// Weapon icon rectangle: top-left (200, 420), 75 by 75 pixels, so it covers x 200 to 275
        /// and y 420 to 495.
        /// </summary>
        public static Microsoft.Xna.Framework.Rectangle pistolLaserTexDrawRectangle = new Microsoft.Xna.Framework.Rectangle(200, 420, 75, 75);
        /// <summary>
        /// Same X and size as the weapon icon but 100 pixels lower, leaving a 25 pixel gap between
        /// them (495 to 520).
        /// </summary>
        public static Microsoft.Xna.Framework.Rectangle pistolLaserMagTexDrawRectangle = new Microsoft.Xna.Framework.Rectangle(200, 520, 75, 75);
        /// <summary>
        /// Sits 25 pixels right of the magazine rectangle's right edge at 275 and 20 pixels below
        /// its top at 520.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2 magCountVec = new Microsoft.Xna.Framework.Vector2(300, 540);
        /// <summary>
        /// Sits 25 pixels right of the weapon rectangle's right edge and 20 pixels below its top at
        /// 420, matching the magazine count layout.
        /// </summary>
        public static Microsoft.Xna.Framework.Vector2 bulletCountVec = new Microsoft.Xna.Framework.Vector2(300, 440);
        #endregion
        #region Player Dead Check Variables
        /// <summary>
        /// Each CheckTime is created by the static initializer, so one timer instance per field
        /// exists for the whole run.
        /// </summary>
        public static CheckTime Chkburning = new CheckTime();
        public static CheckTime ChkPlayerPos = new CheckTime();
        #endregion
        #region Remaining HUD Variables
        /// <summary>
        /// Grenade hit counter, 0 at start.
        /// </summary>
        public static int NoofGrenadeHit = 0;
        /// <summary>
        /// Score display scale, starting at half size.
        /// </summary>
        public static float showScoreScale = 0.5f;
        /// <summary>
        /// Starts true, unlike most flags in this class.
        /// </summary>
        public static bool IsMoving = true;
        public static string scoreString = string.Empty;
        #endregion

        #region Score and Part Point Variables
        /// <summary>
        /// Shot counter and score, both 0 at start.
        /// </summary>
        public static int NoofAliensShot = 0;
        public static int Score = 0;
        #endregion

        #region Control to whether alien has to be generated and any alien dies, respawned
        /// <summary>
        /// Variable for Player to Complete the Level, it denote maximum Aliens that can be produced in current level
        /// </summary>
        public static int totalAlientobeShot = 20;
        /// <summary>
        /// Starts equal to totalAlientobeShot, both 20.
        /// </summary>
        public static int noOfAliensAlive = 20;
        /// <summary>
        /// No of Respawns Currently in Place and Making way of BuildFort Against Aliens
        /// </summary>
        public static int NoOfRespawns = 0;
        #endregion

        #region Control the Death and Generation of Aliens
        /// <summary>
        /// Shared timer instance, created once by the static initializer.
        /// </summary>
        public static CheckTime ChkkillinAliens = new CheckTime();
        #endregion
        #region Bounding Variables
        /// <summary>
        /// Computing the Grids in which the Objects Are spawned
        /// </summary>
        public Vector3 gridMin, gridMax, gridCenter;
        /// <summary>
        /// With maxPos these bound an 800 by 800 square centered on the origin at height 1: X and Z
        /// each run from -400 to 400.
        /// </summary>
        public static Vector3 minPos = new Vector3(-400, 1, -400);
        public static Vector3 maxPos = new Vector3(400, 1, 400);
        #endregion
        #region Particle System object Declarations
        #endregion

        #region Position Variables
        /// <summary>
        /// These Both are used for Cropmachine Intialization and Destruction
        /// </summary>

        public static Vector3[] healthBoxVectors = {new Vector3(-40, 4, 0),
                                                    new Vector3(0, 4, -40),
                                                    new Vector3(40, 4, 0),
                                                    new Vector3(0, 4, 40)};

        /// <summary>
        /// The four crop machine tables hold three points each and mirror one another: the first
        /// lies at negative X and positive Z, e.g. (-190, 0, 190); the second flips X to (190, 0,
        /// 190), the third flips Z, and the fourth flips both.
        /// </summary>
        public static Vector3[] firstCropMachineVectors = { new Vector3(-190, 0, 190), new Vector3(-110, 0, 210),
                                                                  new Vector3(-50, 0, 150) };
        public static Vector3[] secondCropMachineVectors = { new Vector3(190, 0, 190), new Vector3(110, 0, 210),
                                                                   new Vector3(50, 0, 150) };
        public static Vector3[] thirdCropMachineVectors = { new Vector3(-190, 0, -190), new Vector3(-110, 0, -210),
                                                                  new Vector3(-50, 0, -150) };
        public static Vector3[] fourthCropMachineVectors = { new Vector3(190, 0, -190), new Vector3(110, 0, -210),
                                                                   new Vector3(50, 0, -150) };

        #region UFO Spawn Positions Vectors
        /// <summary>
        /// Three UFO tables of three ground points each, all at Y 0.
        /// </summary>
        public static Vector3[] firstUFOVectors = { new Vector3(10, 0, 150), new Vector3(-10, 0, 220),
                                                             new Vector3(10, 0, -250) };

        public static Vector3[] secondUFOVectors = { new Vector3(-10, 0, -190), new Vector3(-10, 0, 120),
                                                           new Vector3(-50, 0, -150) };

        public static Vector3[] thirdUFOVectors = { new Vector3(30, 0, -200), new Vector3(50, 0, -50), 
                                                      new Vector3(60, 0, -150) };
        #endregion
        #region Lighting Variables
        /// <summary>
        /// This has been declared and defined for Now and then sequence
        /// </summary>
        public static List<SpotLight> NowThenLights = new List<SpotLight>();
        /// <summary>
        /// This has been declared and defined for Middle Age Sequence
        /// </summary>
        public static List<SpotLight> MTLights = new List<SpotLight>();
        /// <summary>
        /// spotLight1Direction holds the same X and Z as spotLight1Position with Y 0, a point 50
        /// units straight below it.
        /// </summary>
        public static Vector3 spotLight1Position = new Vector3(-350, 50, -350),
                       spotLight1Direction = new Vector3(-350, 0, -350);
        public static Vector3 spotLightHeroPosition = new Vector3(-200, 100, -200);
        public static Vector3 spotLightheroDirection = new Vector3(10, 0, 0);
        /// <summary>
        /// Upward offset of 8 units kept with the hero spotlight position and direction.
        /// </summary>
        public static Vector3 heroSpotLightOffset = new Vector3(0, 8, 0);
        #endregion
        #region Level Lighting Variables
        /// <summary>
        /// Eight light positions per layout, all at height 20; only X and Z vary, with layout 1
        /// spanning Z -200 to -590.
        /// </summary>
        public static Vector3 lay1LightPos1 = new Vector3(0, 20, -200);
        public static Vector3 lay1LightPos2 = new Vector3(200, 20, -200);
        public static Vector3 lay1LightPos3 = new Vector3(100, 20, -400);
        public static Vector3 lay1LightPos4 = new Vector3(-100, 20, -300);
        public static Vector3 lay1LightPos5 = new Vector3(100, 20, -400);
        public static Vector3 lay1LightPos6 = new Vector3(-200, 20, -400);
        public static Vector3 lay1LightPos7 = new Vector3(100, 20, -200);
        public static Vector3 lay1LightPos8 = new Vector3(0, 20, -590);

        /// <summary>
        /// Layout 2 light positions, also at height 20.
        /// </summary>
        public static Vector3 lay2LightPos1 = new Vector3(0, 20, -100);
        public static Vector3 lay2LightPos2 = new Vector3(100, 20, -500);
        public static Vector3 lay2LightPos3 = new Vector3(0, 20, -200);
        public static Vector3 lay2LightPos4 = new Vector3(0, 20, -300);
        public static Vector3 lay2LightPos5 = new Vector3(200, 20, -100);
        public static Vector3 lay2LightPos6 = new Vector3(-300, 20, -400);
        public static Vector3 lay2LightPos7 = new Vector3(-100, 20, -200);
        public static Vector3 lay2LightPos8 = new Vector3(100, 20, -160);

        /// <summary>
        /// Layout 3 light positions, also at height 20.
        /// </summary>
        public static Vector3 lay3LightPos1 = new Vector3(0, 20, -90);
        public static Vector3 lay3LightPos2 = new Vector3(160, 20, -200);
        public static Vector3 lay3LightPos3 = new Vector3(100, 20, -400);
        public static Vector3 lay3LightPos4 = new Vector3(0, 20, -500);
        public static Vector3 lay3LightPos5 = new Vector3(-100, 20, -300);
        public static Vector3 lay3LightPos6 = new Vector3(0, 20, -200);
        public static Vector3 lay3LightPos7 = new Vector3(-200, 20, -200);
        public static Vector3 lay3LightPos8 = new Vector3(-100, 20, -100);
        #endregion

        #endregion

        #region Script Scene Variables And Memory Unlock Varibales
        /// <summary>
        /// Scripted Scene Var Defs
        /// </summary>
        public static bool LevelScriptSceneDone = false;
        /// <summary>
        /// Script scene flags, both false at start, set explicitly.
        /// </summary>
        public static bool IsBackGroundMusicStarted = false;
        /// <summary>
        /// Shared timer for the script scene, created once.
        /// </summary>
        public static CheckTime scriptSceneCT = new CheckTime();

        /// <summary>
        /// Nonzero entries 1, 2, 3 and 5 sit at indices 3, 5, 7 and 9; every other entry is 0.
        /// </summary>
        public static int[] MemoryUnlockPlat = { 0, 0, 0, 1, 0, 2, 0, 3, 0, 5, 0, 0 };
        /// <summary>
        /// Nonzero entries 1, 2, 3 and 5 sit at indices 4, 6, 8 and 9; every other entry is 0.
        /// </summary>
        public static int[] MemoryUnlockCrown = { 0, 0, 0, 0, 1, 0, 2, 0, 3, 5, 0, 0, 0 };
        ///<summary>
        ///Score or points are the trigger for the unlocking of the screens in the memory mode
        ///</summary>
        public static int[] MemoryUnlockScore = { 5000, 10000, 20000, 30000, 40000, 50000, 60000, 70000, 80000, 100000 };

        /// <summary>
        /// Same length, ten, as MemoryUnlockScore, so one index can address both; a new bool array
        /// is all false.
        /// </summary>
        public static bool[] MemoryScrensUnlocked = new bool[10];
        #endregion

        #region Layout Part Variables
        //Laser Diffuse Objects Intializing Ending Lists 
        public static List<VerticalLaserBox> lstVerticalLaserBoxes = new List<VerticalLaserBox>();
        /// <summary>
        /// The laser lists reuse the blade types: lstVerticalLasers holds VerticalBlade and
        /// lstHorizontalLasers holds HorizontalBlade, the same element types as the blade lists
        /// below.
        /// </summary>
        public static List<HorizontalLaserBox> lstHorizontalLaserBoxes = new List<HorizontalLaserBox>();
        public static List<VerticalBlade> lstVerticalLasers = new List<VerticalBlade>();
        public static List<HorizontalBlade> lstHorizontalLasers = new List<HorizontalBlade>();

        //Blade Objects Intializing Ending Lists 
        public static List<VerticalBlade> lstVerticalBlades = new List<VerticalBlade>();
        public static List<HorizontalBlade> lstHorizontalBlades = new List<HorizontalBlade>();

        //FullEyeBlock Objects Intializing Ending Lists 
        public static List<FullEyeBlock> lstFullEyes = new List<FullEyeBlock>();

        //BloodPlane Object Intializing Ending Lists and Variables
        public static List<BloodPlane> bloodPlanes = new List<BloodPlane>();
        /// <summary>
        /// A second BloodPlane list kept apart from bloodPlanes.
        /// </summary>
        public static List<BloodPlane> bloodPlanesForAliens = new List<BloodPlane>();
        /// <summary>
        /// Lifts by 0.5 on Y.
        /// </summary>
        public static Vector3 bloodPlaneOffset1 = new Vector3(0, 0.5f, 0);

        //Health Orbs Intializing Ending Lists and Variables 
        public static List<HealthOrb> lstHealthOrbs = new List<HealthOrb>();

        //Dark Orbs Intializing Ending Lists and Variables
        public static List<DarkOrb> lstDarkOrbs = new List<DarkOrb>();

        //DreamPipe Objects
        public static List<DreamPipe> lstDreamPiples = new List<DreamPipe>();

        //Audinces Objects
        public static List<ManWoman> lstAudinces = new List<ManWoman>();

        //Golden Orb Lists and Colletions
        public static List<GoldenOrb> lstGoldenOrbs = new List<GoldenOrb>();

        //Blue Orb List Intializations
        public static List<BlueOrb> lstBlueOrbs = new List<BlueOrb>();

        //Green Orb List Intializations
        public static List<BlueOrb> lstGreenOrbs = new List<BlueOrb>();

        //Magazine List Intializations
        public static List<Magazine> lstMagazines = new List<Magazine>();

        //Diffuse Bomb Objects Intializing Objects
        public static List<DiffuseBomb> lstLaserDiffuseBombs = new List<DiffuseBomb>();
        /// <summary>
        /// Three DiffuseBomb lists of the same element type, kept as separate collections.
        /// </summary>
        public static List<DiffuseBomb> lstFortDiffuseBombs = new List<DiffuseBomb>();
        public static List<DiffuseBomb> lstStoneDiffuseBombs = new List<DiffuseBomb>();

        //MemoryTransport initialize list
        public static List<MemoryTransport> lstMemoryTransports = new List<MemoryTransport>();

        //SparkMemory Transport List intializing object
        public static List<SparkMemoryTransport> lstSparkMemoryTransports = new List<SparkMemoryTransport>();

        //Positions of all the objects that needed to be created and are visible
        public static Vector3 layout0PPMachinePostion = new Vector3(-50, 0, -600), layout0POrbPosition = new Vector3(-50, 5, -600),
                              layout0PPMachinePostion1 = new Vector3(300, 0, -295), layout0POrbPosition1 = new Vector3(300, 5, -295);

        /// <summary>
        /// Each orb position equals its machine position plus POrbOffset (0, 5, 0): (0, 0, -540) +
        /// (0, 5, 0) = (0, 5, -540). Layouts 1 and 2 share their first machine point; only the
        /// second pair differs.
        /// </summary>
        public static Vector3 layout1PPMachinePostion = new Vector3(0, 0, -540), layout1POrbPosition = new Vector3(0, 5, -540),
                              layout1PPMachinePostion1 = new Vector3(350, 0, -400), layout1POrbPosition1 = new Vector3(350, 5, -400);

        /// <summary>
        /// Second pair here: machine at (200, 0, -485), orb 5 units above at (200, 5, -485).
        /// </summary>
        public static Vector3 layout2PPMachinePostion = new Vector3(0, 0, -540), layout2POrbPosition = new Vector3(0, 5, -540),
                              layout2PPMachinePostion1 = new Vector3(200, 0, -485), layout2POrbPosition1 = new Vector3(200, 5, -485);

        /// <summary>
        /// Layout selection, 0 at start.
        /// </summary>
        public static int LayoutNumberSelected = 0;

        //Boolean Arrays for the Enemys
        public static bool[] Layout1AliensGen1 = new bool[24];
        /// <summary>
        /// Nine arrays of 24 flags each, all false at start; valid indices run from 0 to 23.
        /// </summary>
        public static bool[] Layout2AliensGen2 = new bool[24];
        public static bool[] Layout3AliensGen3 = new bool[24];
        public static bool[] Layout1AliensGen11 = new bool[24];
        public static bool[] Layout2AliensGen22 = new bool[24];
        public static bool[] Layout3AliensGen33 = new bool[24];
        public static bool[] Layout1AliensGen111 = new bool[24];
        public static bool[] Layout2AliensGen222 = new bool[24];
        public static bool[] Layout3AliensGen333 = new bool[24];
        #endregion

        #region CropMachine Count, Names in List List and Collection's Variables
        /// <summary>
        /// Crop machine box: raised by 3.5 on Y, with size 2.5 wide, 3.5 tall and 2.5 deep.
        /// </summary>
        public static Vector3 CropMachineBBOffset = new Vector3(0, 3.5f, 0);
        public static Vector3 CropMachineBBSize = new Vector3(2.5f, 3.5f, 2.5f);

        //CarnictSaw BBOffset and Size intializing Variables
        public static Vector3 CarnictBBOffset = new Vector3(0, 1, 0);
        /// <summary>
        /// Carnict box: raised by 1 on Y, with a 2.5 cube size.
        /// </summary>
        public static Vector3 CarnictBBSize = new Vector3(2.5f, 2.5f, 2.5f);

        //Layout Part Count in which Player Is standing
        public static int CurrentLayOutPartIndex = 0;

        //Layout Past Part to remember Any Layout Part Player Left
        public static int PastLayoutPartIndex = 100;

        //LaserDiffusible Bombs Count
        public static int LaserDiffuseBombsDeterminedByScore = 2;

        #region Full Eye Variables
        /// <summary>
        /// Four, the same as the number of entries in FullEyeShootPositions and each eye start and
        /// end table.
        /// </summary>
        public static int NoOFEyesToBeGenerated = 4;
        /// <summary>
        /// Eyes present, 0 at start.
        /// </summary>
        public static int NoEyesPresent = 0;

        /// <summary>
        /// All four shoot points are at height 6.75; the eye tables below share their Z values,
        /// e.g. Z -350 for the second.
        /// </summary>
        public static Vector3[] FullEyeShootPositions = { new Vector3(-100, 6.75f, -150),
                                                            new Vector3(200, 6.75f, -350), new Vector3(300,6.75f, -430),
                                                                new Vector3(0,6.75f, -520)};

        /// <summary>
        /// Constant Position Definations Respective to Level 1 
        /// </summary>
        public static Vector3[] LeftEyeStartPositions = { new Vector3(-105.5f, 0, -150), new Vector3(194.5f, 0, -350), 
                                                                new Vector3(294.5f, 0, -430), new Vector3(-5.5f, 0, -520)};
        /// <summary>
        /// Left eyes move toward negative X: for the second entry from X 194.5 to 190, 4.5 units,
        /// beside a shoot point at X 200.
        /// </summary>
        public static Vector3[] LeftEyeEndPositions = { new Vector3(-110.5f, 0, -150), new Vector3(190, 0, -350),
                                                                new Vector3(290, 0, -430), new Vector3(-10, 0, -520)};
        /// <summary>
        /// Right eyes mirror the left: for the second entry from X 205.5 to 210.
        /// </summary>
        public static Vector3[] RihtEyeStartPositions = { new Vector3(-94.5f, 0, -150), new Vector3(205.5f, 0, -350), 
                                                                new Vector3(305.5f, 0, -430), new Vector3(5.5f, 0, -520)};
        /// <summary>
        /// Right end positions; each lies on the same Z as its start.
        /// </summary>
        public static Vector3[] RightEyeEndPositions = { new Vector3(-90.5f, 0, -150), new Vector3(210, 0, -350),
                                                               new Vector3(310, 0, -430), new Vector3(10, 0, -520)};

        /// <summary>
        /// Constant Positions for Cropmachines Respective to Level 1
        /// </summary>
        public static Vector3[] CMStartPositions = { new Vector3(-100, 0, -400), new Vector3(0, 0, -575),
                                                             new Vector3(100, 0,-250), new Vector3(100, 0, -525)};
        /// <summary>
        /// Each last position keeps the X of its start in CMStartPositions and changes only Z: the
        /// first runs from -400 to -250, 150 units, the second from -575 to -520, 55 units.
        /// </summary>
        public static Vector3[] CMLastPositions = { new Vector3(-100, 0, -250), new Vector3(0, 0, -520),
                                                            new Vector3(100, 0, -125), new Vector3(100, 0,-425)};
        #endregion

        #region Carnict Positions for All Three Layouts
        /// <summary>
        /// Constant Position Definations Respective to Level 1 
        /// </summary>
        public static Vector3[] CarnictPositions = { new Vector3(-50, 0, -100), new Vector3(-100, 0, -170), 
                                                                new Vector3(-100, 0, -334), new Vector3(-35, 0, -400),
                                                                new Vector3(-35, 0, -500), new Vector3(135, 0, -500),
                                                                    new Vector3(200, 0, -450), new Vector3(100, 0, -150),
                                                                        new Vector3(200, 0, -250)};
        #endregion

        #region Golden, Blue, Green Lists Position Definations

        //Position Definations for Golden Orbe List to be Intialized
        public static Vector3[] FreezeOrbPositionForLay1 = { new Vector3(250, 0, -300), new Vector3(-50, 0, -400), 
                                                                   new Vector3(-100, 0, -140), new Vector3(-100, 0, -350)};
        /// <summary>
        /// Four freeze orb ground points per layout, all at Y 0.
        /// </summary>
        public static Vector3[] FreezeOrbPositionForLay2 = { new Vector3(150, 0, -100), new Vector3(160, 0, -300), 
                                                                   new Vector3(200, 0, -500), new Vector3(-50, 0, -200)};
        /// <summary>
        /// Layout 3 freeze orb points, also at Y 0.
        /// </summary>
        public static Vector3[] FreezeOrbPositionForLay3 = { new Vector3(-150, 0, -200), new Vector3(100, 0, -150), 
                                                                   new Vector3(100, 0, -350), new Vector3(-128, 0, -300)};

        // Position Definations for the DarkOrb List to be Intialized
        public static Vector3[] DarkOrbPositionForLay1 = { new Vector3(100, 0, -435), new Vector3(-50, 0, -500),
                                                                 new Vector3(-250, 0, -300), new Vector3(-250, 0, -400)};
        /// <summary>
        /// Layout 2 dark orb points; four entries like the other layouts.
        /// </summary>
        public static Vector3[] DarlOrbPositionForLay2 = { new Vector3(250, 0, -200), new Vector3(260, 0, -400),
                                                                 new Vector3(40, 0, -500), new Vector3(200, 0, -250)};
        /// <summary>
        /// Layout 3 dark orb points, also at Y 0.
        /// </summary>
        public static Vector3[] DarkOrbPositionForLay3 = { new Vector3(200, 0, -250), new Vector3(60, 0, -500), 
                                                                 new Vector3(-20, 0, -400), new Vector3(0, 0, -250)};

        //Position Definations for the HealthOrb
        public static Vector3[] HealthOrbPositionForLay1 = { new Vector3(-150, 0, -300), new Vector3(0, 0, -350), 
                                                                   new Vector3(150, 0, -200)};
        /// <summary>
        /// Three health orb points per layout, one fewer than the freeze and dark orb tables.
        /// </summary>
        public static Vector3[] HealthOrbPositionForLay2 = { new Vector3(300, 0, -450), new Vector3(0, 0, -350), 
                                                                   new Vector3(200, 0, -300)};
        /// <summary>
        /// Layout 3 health orb points, also at Y 0.
        /// </summary>
        public static Vector3[] HealthOrbPositionForLay3 = { new Vector3(-100, 0, -350), new Vector3(100, 0, -300), 
                                                                   new Vector3(200, 0, -350)};
        #endregion

        #region Memory Transport Positions
        /// <summary>
        /// Memory Transport Position definations for all the three layouts
        /// </summary>
        public static Vector3[] memoryTransportVecForLay1 = { new Vector3(-195, 0, -300), new Vector3(0, 0, -400), 
                                                                    new Vector3(200, 0, -200)};
        /// <summary>
        /// Layout 2 differs from layouts 1 and 3 only in its first point (300, 0, -500); layouts 1
        /// and 3 hold identical points.
        /// </summary>
        public static Vector3[] memoryTransportVecForLay2 = { new Vector3(300, 0, -500), new Vector3(0, 0, -400), 
                                                                    new Vector3(200, 0, -200)};
        public static Vector3[] memoryTransportVecForLay3 = { new Vector3(-195, 0, -300), new Vector3(0, 0, -400), 
                                                                    new Vector3(200, 0, -200)};
        #endregion

        #region Blade Positions
        /// <summary>
        /// Position Definations for laser(blade) positions in all three layout parts
        /// </summary>
        public static Vector3[] BladeVerticalPositionsForLay1 = { new Vector3(0, 0, -165), new Vector3(0, 0, -365),
                                                                      new Vector3(100, 0, -465), new Vector3(300, 0, -265),
                                                                          new Vector3(-100, 0, -265), new Vector3(-200, 0, -370)};
        /// <summary>
        /// The three vertical blade tables hold the same six points.
        /// </summary>
        public static Vector3[] BladeVerticalPositionsForLay2 = { new Vector3(0, 0, -165), new Vector3(0, 0, -365),
                                                                      new Vector3(100, 0, -465), new Vector3(300, 0, -265),
                                                                          new Vector3(-100, 0, -265), new Vector3(-200, 0, -370)};
        public static Vector3[] BladeVerticalPositionsForLay3 = { new Vector3(0, 0, -165), new Vector3(0, 0, -365),
                                                                      new Vector3(100, 0, -465), new Vector3(300, 0, -265),
                                                                          new Vector3(-100, 0, -265), new Vector3(-200, 0, -370)};
        #endregion

        #region Horizontal Blade Positions
        /// <summary>
        /// Position Definations for Horizontal Blade in all three layout parts
        /// </summary>
        public static Vector3[] BladeHorizontalPositionsForLay1 = { new Vector3(66, 0, -400), new Vector3(66, 0, -300),
                                                                        new Vector3(66, 0, -100), new Vector3(170, 0, -200),
                                                                            new Vector3(270, 0, -200), new Vector3(-180, 0, -300)};
        /// <summary>
        /// The horizontal tables differ only in the last entry: X -180 for layout 1, -166 for
        /// layouts 2 and 3.
        /// </summary>
        public static Vector3[] BladeHorizontalPositionsForLay2 = { new Vector3(66, 0, -400), new Vector3(66, 0, -300),
                                                                        new Vector3(66, 0, -100), new Vector3(170, 0, -200),
                                                                            new Vector3(270, 0, -200), new Vector3(-166, 0, -300)};
        public static Vector3[] BladeHorizontalPositionsForLay3 = { new Vector3(66, 0, -400), new Vector3(66, 0, -300),
                                                                        new Vector3(66, 0, -100), new Vector3(170, 0, -200),
                                                                            new Vector3(270, 0, -200), new Vector3(-166, 0, -300)};
        #endregion

        /// <summary>
        /// Shared reload timer, created once.
        /// </summary>
        public static CheckTime reloadCT = new CheckTime();
        /// <summary>
        /// List Objects for CropMachine and Carnict
        /// </summary>
        public static List<CropMachine> lstCropMachines = new List<CropMachine>();
        /// <summary>
        /// Carnict list; empty until objects are added.
        /// </summary>
        public static List<Carnict> lstCarnicts = new List<Carnict>();

        /// <summary>
        /// List Objects for ZombieCharacters and Spawn Aliens
        /// </summary>
        public static List<Alien> lstAliens = new List<Alien>();

        /// <summary>
        /// List Objects of FortZombie and Orb of Fort
        /// </summary>
        public static List<FortZombie> lstFortZombies = new List<FortZombie>();

        /// <summary>
        /// List Objects of StoneZombie(one who turns Hero into Stone Statue) and Spawn StoneBomb
        /// </summary>
        public static List<StoneZombie> lstStoneZombies = new List<StoneZombie>();
        #region Check Time for FullEyeShooting Aliens
        /// <summary>
        /// Lifts by 10 on Y.
        /// </summary>
        public static Vector3 jumpUpOffset = new Vector3(0, 10, 0);
        #endregion

        #region No of Objects to be Present on Screen and Being Generated
        /// <summary>
        /// 4, the number of entries in CMStartPositions and CMLastPositions.
        /// </summary>
        public static int NoOfCropMachinesToBePresent = 4;
        /// <summary>
        /// Generated count, 0 at start.
        /// </summary>
        public static int NoCropMachinesGenerated = 0;

        /// <summary>
        /// 9, the number of entries in CarnictPositions.
        /// </summary>
        public static int NoOfCarnictsToBePresent = 9;
        public static int NoCarnictsGenerated = 0;
        #endregion
        #endregion

        #region Memory Transport and Spark Memory Transport Unlock Variables
        /// <summary>
        /// Points straight up along +Y.
        /// </summary>
        public static Vector3 MTLightDirection = new Vector3(0, 1, 0);
        /// <summary>
        /// Y step 0.02; SparkMemoryTransportRotIncr at 0.1 is five times this.
        /// </summary>
        public static Vector3 MemoryTransportRotIncr = new Vector3(0, 0.02f, 0);

        /// <summary>
        /// Spark Memory Transport Unlock Variables
        /// </summary>
        public static Vector3 SparkMemoryTransportRotIncr = new Vector3(0, 0.1f, 0);
        /// <summary>
        /// Wider in X and Z (1.5) than tall (1.2).
        /// </summary>
        public static Vector3 SparkMemoryTransportScale = new Vector3(1.5f, 1.2f, 1.5f);
        #endregion

        #region Unity World Ball Variables
        /// <summary>
        /// Unity World Light Variables and Unity World Rotation Speed Incremental
        /// </summary>
        public static Vector3 uniballRotationIncr = new Vector3(0, 0.001f, 0);
        #endregion

        #region Dream Pipe Unlock Variables
        /// <summary>
        /// Dream pipe placed 15 up and 50 along -Z.
        /// </summary>
        public static Vector3 ScrDreamPipePosition = new Vector3(0, 15, -50);
        /// <summary>
        /// Y rotation 3.14, close to π.
        /// </summary>
        public static Vector3 ScrDreamPipeRotation = new Vector3(0, 3.14f, 0);
        /// <summary>
        /// Steps only Z, by 0.001.
        /// </summary>
        public static Vector3 ScrDreamPipeRotIncr = new Vector3(0, 0, 0.001f);

        public static Vector3 audiencedropMinPos = new Vector3(-7, 16, 60), audiencedropMaxPos = new Vector3(7, 14, 80);
        public static Vector3 audiencetargetMinPos = new Vector3(-3, 10, -60), audiencetargetMaxPos = new Vector3(3, 10, -72);

        /// <summary>
        /// Zero rotation.
        /// </summary>
        public static Vector3 stdDiamondRotation = new Vector3(0, 0, 0);
        #endregion

        #region Diffuse Bomb Positions
        /// <summary>
        /// Laser Diffuse Bomb Definations And Variables
        /// </summary>
        public static Vector3 DiffuseBombOffset1 = new Vector3(0, 18, 0);
        /// <summary>
        /// Offset1 minus Offset2 is (0, 14, 0), the same value as OnGroundOffset.
        /// </summary>
        public static Vector3 DiffuseBombOffset2 = new Vector3(0, 4, 0);
        /// <summary>
        /// Same numeric value as LaserDiffuseBombScale, 1.5 on each axis.
        /// </summary>
        public static Vector3 LaserDiffBoxBBOffset = new Vector3(1.5f, 1.5f, 1.5f);
        public static Vector3 LaserDiffuseBombScale = new Vector3(1.5f, 1.5f, 1.5f);
        /// <summary>
        /// At 0.1 per step, covering the 14 unit difference between the two bomb offsets takes 140
        /// steps.
        /// </summary>
        public static Vector3 laserbombDownVecIncr = new Vector3(0, 0.1f, 0);

        /// <summary>
        /// Diffuse Bomb Common Variables and Spawning in all the layout parts
        /// </summary>
        public static Vector3 OnGroundOffset = new Vector3(0, 14, 0);

        /// <summary>
        /// Stone Diffuse Bomb Definations And Variables
        /// </summary>
        public static Vector3 StoneDiffuseBombOffset1 = new Vector3(0, 18, 0);
        /// <summary>
        /// Stone bomb offsets hold the same values as the laser bomb offsets, 18 and 4 on Y.
        /// </summary>
        public static Vector3 StoneDiffuseBombOffset2 = new Vector3(0, 4, 0);
        /// <summary>
        /// Lifts by 5 on Y.
        /// </summary>
        public static Vector3 carnictStartOffset = new Vector3(0, 5, 0);
        #endregion

        #region Magazine Position Offsets And No Of Magazines
        /// <summary>
        /// Six magazines.
        /// </summary>
        public static int NoOfMagazines = 6;
        /// <summary>
        /// Same value as magazineOffset, 4 on Y.
        /// </summary>
        public static Vector3 magCollOffset = new Vector3(0, 4, 0);
        public static Vector3 magazineOffset = new Vector3(0, 4, 0);
        #endregion

        #region  Start Dark and Health Orb Position Offsets
        /// <summary>
        /// Same 4 unit lift as healthOrbPosOffset, OrbFinalDropOffset and OrbCollsionOffset.
        /// </summary>
        public static Vector3 darkOrbPosOffset = new Vector3(0, 4, 0);

        public static Vector3 healthOrbPosOffset = new Vector3(0, 4, 0);
        #endregion

        #region Position and Rotational Incr of POrb and Crown
        /// <summary>
        /// Y step 0.1.
        /// </summary>
        public static Vector3 POrbRotIncr = new Vector3(0, 0.1f, 0);
        /// <summary>
        /// Same value as PlatCrownOrbPosOffset, 5 on Y.
        /// </summary>
        public static Vector3 POrbOffset = new Vector3(0, 5, 0);
        /// <summary>
        /// The inner crown step of 0.03 is three times the outer step of 0.01.
        /// </summary>
        public static Vector3 crownIntRotIncr = new Vector3(0, 0.03f, 0);
        public static Vector3 crownOuterRotIncr = new Vector3(0, 0.01f, 0);
        #endregion

        #region Position and Rotational Incr of PPMachine Over All Platform
        /// <summary>
        /// Three stacked heights: 0, 6 and 10 on Y.
        /// </summary>
        public static Vector3 ppObject1Offset = new Vector3(0, 0, 0);
        public static Vector3 ppObject2Offset = new Vector3(0, 6, 0);
        public static Vector3 ppObject3Offset = new Vector3(0, 10, 0);
        /// <summary>
        /// Y step 0.1.
        /// </summary>
        public static Vector3 ppObject1MovinIncr = new Vector3(0, 0.1f, 0);
        #endregion

        #region Comman Platform and CrownOrb Variables
        /// <summary>
        /// Uniform 2.5 scale.
        /// </summary>
        public static Vector3 ppFireBallScale = new Vector3(2.5f, 2.5f, 2.5f);

        /// <summary>
        /// Next Portal Rotational Incrementation
        /// </summary>
        public static Vector3 PPMiddlePartRotIncr = new Vector3(0, 0.1f, 0);
        /// <summary>
        /// Same 5 unit lift as POrbOffset.
        /// </summary>
        public static Vector3 PlatCrownOrbPosOffset = new Vector3(0, 5, 0);

        /// <summary>
        /// Same value as ppObject2Offset, 6 on Y.
        /// </summary>
        public static Vector3 dmObject2Offset = new Vector3(0, 6, 0);
        #endregion

        #region Block Eye Variables
        /// <summary>
        /// X 5.5 matches the X gap between each FullEyeShootPositions point and its left and right
        /// eye start positions.
        /// </summary>
        public static Vector3 BlockEyeFireBallOffset = new Vector3(5.5f, 6.5f, 0);
        /// <summary>
        /// Lifts the target by 4 on Y.
        /// </summary>
        public static Vector3 BEFireBallTargetOffset = new Vector3(0, 4, 0);
        /// <summary>
        /// BlockEyeFireBall Scale 
        /// </summary>
        public static Vector3 EyeFireBallScale = new Vector3(2, 2, 2);
        #endregion

        #region Platform Crown Orb Scaling
        /// <summary>
        /// Object1 goes from 2 down to 1 while objects 2 and 3 grow from 1 to 3; at 0.1 per step
        /// object2 needs 20 steps, at 0.05 object3 needs 40.
        /// </summary>
        public static Vector3 ebObject1FirstScale = new Vector3(2, 2, 2);
        public static Vector3 ebObject2FirstScale = new Vector3(1, 1, 1);
        public static Vector3 ebObject3FirstScale = new Vector3(1, 1, 1);
        public static Vector3 ebObject1LastScale = new Vector3(1f, 1f, 1f);
        public static Vector3 ebObject2LastScale = new Vector3(3, 3, 3);
        public static Vector3 ebObject3LastScale = new Vector3(3, 3, 3);
        public static Vector3 ebObject2IncrScale = new Vector3(0.1f, 0.1f, 0.1f);
        public static Vector3 ebObject3IncrScale = new Vector3(0.05f, 0.05f, 0.05f);
        #endregion

        #region Script Scene Variables Def
        /// <summary>
        /// Five script lights in a row at Y 3 and Z 20, with X -20, -16, -18, -14 and -12.
        /// </summary>
        public static Vector3 ScriptSceneLightPos1 = new Vector3(-20, 3, 20);
        public static Vector3 ScriptSceneLightPos2 = new Vector3(-16, 3, 20);
        public static Vector3 ScriptSceneLightPos3 = new Vector3(-18, 3, 20);
        public static Vector3 ScriptSceneLightPos4 = new Vector3(-14, 3, 20);
        public static Vector3 ScriptSceneLightPos5 = new Vector3(-12, 3, 20);
        /// <summary>
        /// Look target 12 up and 50 along -Z.
        /// </summary>
        public static Vector3 ScriptLookingAt = new Vector3(0, 12, -50);
        public static Vector3 ScriptLightDirecton = new Vector3(0, -1, -1);
        /// <summary>
        /// Zero vector until assigned.
        /// </summary>
        public static Vector3 ScriptSceneLightPos;
        /// <summary>
        /// Both increments start at 0.1.
        /// </summary>
        public static float light1Incr = 0.1f, light2Incr = 0.1f;
        #endregion

        #region Orb Rotations Drops and Collections Variables
        /// <summary>
        /// Final drop height of 4 on Y.
        /// </summary>
        public static Vector3 OrbFinalDropOffset = new Vector3(0, 4, 0);
        /// <summary>
        /// 0.0001 per step, so falling 4 units at that rate takes 40,000 steps.
        /// </summary>
        public static Vector3 OrbDropDownIncr = new Vector3(0, .0001f, 0);
        public static Vector3 OrbCollsionOffset = new Vector3(0, 4, 0);
        /// <summary>
        /// Unit scale.
        /// </summary>
        public static Vector3 OrbScale = new Vector3(1, 1, 1);
        #endregion

        #region Blade Positions 
        //LeftBlade Position Definations
        public static Vector3 bladePosOffsetLeft = new Vector3(-10, 3.5f, 0);

        //RightBlade Position Difinations
        public static Vector3 bladePosOffsetRight = new Vector3(10, 3.5f, 0);

        //Scale of Blades
        public static Vector3 bladeScale = new Vector3(2, 2, 2);
        #endregion

        #region Laser Box Loading Position Variables
        /// <summary>
        /// Boxes scale by 3, while LaserScale below is 2, the same as bladeScale.
        /// </summary>
        public static Vector3 LaserBoxScale = new Vector3(3, 3, 3);

        //Rotation determination for Endings
        public static Vector3 LaserScale = new Vector3(2, 2, 2);
        #endregion

        #region Horizontal Blades Positions Vector Definations
        //Blade Position Difinations Top And Down
        public static Vector3 horzbladePosOffsetDown = new Vector3(0, 3.5f, -10);
        /// <summary>
        /// Top and down offsets mirror each other at ±10 on Z, both at height 3.5.
        /// </summary>
        public static Vector3 horzbladePosOffsetTop = new Vector3(0, 3.5f, 10);
        /// <summary>
        /// Y rotation -1.57, close to -π/2.
        /// </summary>
        public static Vector3 horzBladeRotation = new Vector3(0, -1.57f, 0);
        #endregion

        #region Move Blade according to Player and to Other sides
        /// <summary>
        /// Left-to-right steps 0.1 on X and down-to-up steps 0.1 on Z; crossing from the -10 to the
        /// +10 blade offset at that rate takes 200 steps.
        /// </summary>
        public static Vector3 bladeLeftToRightIncr = new Vector3(0.1f, 0, 0);
        /// <summary>
        /// Lowers by 3 on Y.
        /// </summary>
        public static Vector3 bladeToPlayerDiff = new Vector3(0, -3, 0);
        public static Vector3 bladeDownToUpIncr = new Vector3(0, 0, 0.1f);
        #endregion

        #region Grenade Positions to Choose on Ground
        /// <summary>
        /// A 300 by 300 square at height 1, X and Z from -150 to 150, inside the 800 by 800
        /// minPos/maxPos area.
        /// </summary>
        public static Vector3 grenadeMin = new Vector3(-150, 1, -150), grenadeMax = new Vector3(150, 1, 150);
        #endregion
        #endregion
    }
}
