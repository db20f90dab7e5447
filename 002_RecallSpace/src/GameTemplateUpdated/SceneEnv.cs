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

        public static GameTheme gameTheme;

        public static ValdaLor.Camera camera;

        public static SunburnObject platform;
        public static SunburnObject side, plane, scenecompos;
        public static SunburnObject platformSurr;
        public static SunburnObject platformTerr;
        public static GrenadeBox FirstGrenadeBox;
        /// <summary>
        /// Starts at zero, so a fresh session has no grenades until something grants them.
        /// </summary>
        public static int NoGrenadesLeft = 0;
        public static bool GrenadeOffOn;
        public static bool HealthBoxOn, CanHealthBoxBeOn, HealthBoxDrawOn, IsFirstSetAssetsLoadingDone, IsSecondSetAssetsLoadingDone;
        
        public static int MemoryScreenShowIndex;
        public static Texture2D healthBorderTex;
        

        public static Texture2D CrownOrbCountTex, GamePointsTex, PlatinumOrbCountTex;
        public static Texture2D MemoryIndTex;
        public static Texture2D NewMemoryUnlockTex;
        public static Texture2D IntroTex1, IntroTex2, IntroTex3; 


        public static Texture2D pistolMagTex, laserMagTex;
        public static Texture2D pistolTex, laserTex;
        public static Rectangle pistolLaserTexDrawRectangle, pistolLaserMagTexDrawRectangle;

        public static Vector2 magCountVec;

        public static Vector2 bulletCountVec;
        public static Vector3 camLookOffset;
        public static Vector3 camOffset;




        public static CheckTime Chkburning;
        public static CheckTime ChkPlayerPos;
        public static Player player;

        public static int NoofGrenadeHit;

        public static float showScoreScale;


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
        public static bool IsMoving = false;
        public static bool showScore = false;
        public static bool showScoreUp = false;
        public static bool ShowScoreDown = false;
        public static string scoreString;

        /// <summary>
        /// When set, the three levelRestartBefore fields hold score, grenades and health to put
        /// back on restart.
        /// </summary>
        public static bool IsLevelRestarted;
        public static int levelRestartBeforeScore;
        public static int levelRestartBeforeGrenades;
        public static float levelRestartHealth;
        

        public static int NoofAliensShot = 0;
        public static int Score = 0;
        /// <summary>
        /// Target count of aliens to shoot; NoofAliensShot counts up toward this value.
        /// </summary>
        public static int totalAlientobeShot = 5;
        public static int noOfAliensAlive = 0;
        public static int NoOfRespawns = 0;

        public static CheckTime ChkkillinAliens;

        /// <summary>
        /// Start as the zero vector, so any range built from minPos to maxPos is empty until they
        /// are assigned.
        /// </summary>
        static Vector3 minPos = new Vector3(0, 0, 0);
        static Vector3 maxPos = new Vector3(0, 0, 0);



        

        //==================================== Particle Systems ===========================================
        public static ExplosionFlashParticleSystem FlashParticleSystem;
        public static ExplosionDebrisParticleSystem DebrisParticleSystem;
        public static ExplosionParticleSystem mcExplosionParticleSystem;
        public static SnowParticleSystem SnowParticleSystem;
        public static SmokeParticleSystem SmokeParticleSystem;

        //==================================================================================================

        

        //==================================================================================================
        public static Avatar avatarObject;
        public static IAvatarAnimation[] animations;
        public static AnimationType currentType;
        public static IList<Matrix> currentBoneTransforms;
        public static List<Matrix> bonesWorldSpace;
        public static Gun avatarProp;
        public static Gun propPistol;
        public static Gun propUGI;
        public static Gun propMachineGun;
        public static Gun propLaserGun;
        public static Gun propMissileLancher;
        public static int currentLevel;

        public static Vector3 prevPropPosition;
        public static Vector3 currentPropPosition;
        //==================================================================================================


        // controller vibration data
        public static float leftVibration, rightVibration;
        /// <summary>
        /// Raised only as a guard: the setters check it for subscribers but call
        /// Game2_VibrationChanged directly, so the handler runs once per set whenever any
        /// subscriber exists, and never runs when there is none.
        /// </summary>
        public static event EventHandler VibrationChanged;
        public static float LeftVibration
        {
            get { return leftVibration; }
            // Setting one motor pushes both stored values to the pad, so setting left then right
            // sends two updates, the first with the old right value.
            set { leftVibration = value; if (VibrationChanged != null) { Game2_VibrationChanged(null, EventArgs.Empty); } }
        }
        public static float RightVibration
        {
            get { return rightVibration; }
            set { rightVibration = value; if (VibrationChanged != null) { Game2_VibrationChanged(null, EventArgs.Empty); } }
        }
        /// <summary>
        /// Both motors must be non-zero for any rumble to reach the pad; if either is zero the pad
        /// is stopped, so a left-only value such as (0.5, 0) produces no vibration at all.
        /// </summary>
        public static void Game2_VibrationChanged(object sender, EventArgs e)
        {
            if (leftVibration != 0 && rightVibration != 0)
                Engine.GamePadDevice.SetVibration(leftVibration, rightVibration);
            else
                Engine.GamePadDevice.SetVibration(0, 0);
        }
        /// <summary>
        /// Fades rumble by 0.01 per call while either motor is above zero. From 0.5 that takes 50
        /// calls, under a second at 60 updates per second. The current level is sent before the
        /// decrement, so the last value sent can be as low as 0.01.
        /// </summary>
        public static void UpdateVibration()
        {
            // Motors are only ever stepped down here, never clamped, so a motor can end slightly
            // below zero (0.005 becomes -0.005); the greater-than-zero tests then treat it as
            // stopped.
            if (Engine.GamePadDevice.leftMotor > 0 || Engine.GamePadDevice.rightMotor > 0)
            {
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, Engine.GamePadDevice.rightMotor);
                if (Engine.GamePadDevice.leftMotor > 0)
                {
                    Engine.GamePadDevice.leftMotor -= 0.01f;
                }
                if (Engine.GamePadDevice.rightMotor > 0)
                {
                    Engine.GamePadDevice.rightMotor -= 0.01f;
                }
            }
            else
            {
                // Once both motors are at or below zero the pad is told to stop on every call,
                // which keeps it silent without tracking whether it was already off.
                Engine.GamePadDevice.SetVibration(0, 0);
            }
        }

        #region healthbox arrays

        /// <summary>
        /// Fixed sizes: indexing past 8 health box, or the given per-machine and per-UFO counts,
        /// throws IndexOutOfRangeException.
        /// </summary>
        public static Vector3[] healthBoxVectors = new Vector3[8];

        public static Vector3[] firstCropMachineVectors = new Vector3[9];
        public static Vector3[] secondCropMachineVectors = new Vector3[6];
        public static Vector3[] thirdCropMachineVectors = new Vector3[9];
        public static Vector3[] fourthCropMachineVectors = new Vector3[5];
        public static Vector3[] firstUFOVectors = new Vector3[9];
        public static Vector3[] secondUFOVectors = new Vector3[6];
        public static Vector3[] thirdUFOVectors = new Vector3[9];

        public static bool IsScientistPresentInLevel;
        public static bool IsScientistToBeSucked;


        
        //**************** lights ******************//
        public static SynapseGaming.LightingSystem.Lights.AmbientLight ambientLight1;
        public static SpotLight spotLightOfHero; 
        /// <summary>
        /// Created empty at load so lights can be added without a null check.
        /// </summary>
        public static List<SpotLight> NowThenLights = new List<SpotLight>();
        public static SpotLight CentralLight;
        public static List<SpotLight> MTLights = new List<SpotLight>();


        public static Vector3 spotLight1Position;
        public static Vector3 spotLight1Direction;
        
        public static Vector3 spotLightHeroPosition;
        public static Vector3 spotLightheroDirection;

        public static Vector3 heroSpotLightOffset;
        public static Vector3 lay1LightPos1;
        public static Vector3 lay1LightPos2;
        public static Vector3 lay1LightPos3;
        public static Vector3 lay1LightPos4;
        public static Vector3 lay1LightPos5;
        public static Vector3 lay1LightPos6;
        public static Vector3 lay1LightPos7;
        public static Vector3 lay1LightPos8;

        public static Vector3 lay2LightPos1;
        public static Vector3 lay2LightPos2;
        public static Vector3 lay2LightPos3;
        public static Vector3 lay2LightPos4;
        public static Vector3 lay2LightPos5;
        public static Vector3 lay2LightPos6;
        public static Vector3 lay2LightPos7;
        public static Vector3 lay2LightPos8;

        public static Vector3 lay3LightPos1;
        public static Vector3 lay3LightPos2;
        public static Vector3 lay3LightPos3;
        public static Vector3 lay3LightPos4;
        public static Vector3 lay3LightPos5;
        public static Vector3 lay3LightPos6;
        public static Vector3 lay3LightPos7;
        public static Vector3 lay3LightPos8;





        public static SunburnObject OuterBlackBox;

        public static bool LevelScriptSceneDone;
        public static bool IsBackGroundMusicStarted;
        public static bool IsPositionAvatarDoneForScriptScene;
        public static bool IsPositionAvatarDoneForMainGame;
        public static CheckTime scriptSceneCT;

        public static HighScoreData firstHighScoreData;
        public static bool levelTask1Shown;
        public static bool levelTask2Shown;

        public static bool LevelRestartSceneHappened;
        //*********************** Aliens *****************//
        public static int totalAliensGenerated;
        public static bool CanReloadGun;
        public static Vector3 gunStoredRotation;
        
        #endregion




        #region Memory Transport

        public static bool IsInMTScreen;
        public static bool LevelInitialSettingsTakenPlace;
        public static bool IsAllMemoryToBeUnlocked;
        public static bool IsMemoryTransportHappened;
        public static bool IsMemoryTransitionCanStart;
        public static bool IsMemoryTransitionCanEnd;
        public static bool IsNewMemoryUnlocked;
        public static bool IsNewMemroyUnlockTexDisplayed;
        public static int CheckPointReachedScore;
        public static int CheckPointReachedPlatinumOrbCount;
        public static int CheckPointReachedCrownOrbCount;

        /// <summary>
        /// These four arrays are declared without being created; they stay null until assigned, and
        /// indexing them before then throws.
        /// </summary>
        public static int[] MemoryUnlockPlat;
        public static int[] MemoryUnlockCrown;
        public static int[] MemoryUnlockScore;
        public static bool[] MemoryScrensUnlocked;

        public static Layout layout1;
        public static Layout layout2;
        public static Layout layout3;
        public static SunburnObject layout1WindowsFrame;
        public static SunburnObject layout1WindowGlass;
        public static SunburnObject layout4WindowsFrame;
        public static SunburnObject layout4WindowGlass;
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
        /// Each layout has three sets of part bounds (plain, doubled and tripled suffix, plus a Rev
        /// set); none are allocated here.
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
        public static UniverseBall uniBall1;

        public static List<VerticalLaserBox> lstVerticalLaserBoxes;
        public static List<HorizontalLaserBox> lstHorizontalLaserBoxes;
        public static List<VerticalBlade> lstVerticalLasers;
        public static List<HorizontalBlade> lstHorizontalLasers;


        public static List<VerticalBlade> lstVerticalBlades;
        public static List<HorizontalBlade> lstHorizontalBlades;


        public static List<FullEyeBlock> lstFullEyes;
        public static EyeBlockWound EyeBlockSpecialObject;
        public static PlatinumProtectMachine OnePlatinumProtectMachine;
        public static DeityMachine OneDietyMachine;


        public static List<BloodPlane> bloodPlanes;
        public static List<BloodPlane> bloodPlanesForAliens;
        public static Vector3 bloodPlaneOffset1;

        public static List<HealthOrb> lstHealthOrbs;
        public static List<DarkOrb> lstDarkOrbs;

        public static bool IsBackGroundAudiosGotLoaded;
        public static bool IsDarkOrbEffectToStart;
        public static bool IsFreezeOrbEffectToStart;
        public static int NoOfDarkOrbsPresentNow;
        public static int NoOfFreezeOrbsPresentNow;
        public static int NoOfHealthOrbsPresentNow;
        public static int NoOfMagazinesPresentNow;
        
        public static List<Magazine> lstMagazines;

        public static List<DiffuseBomb> lstLaserDiffuseBombs;
        public static List<DiffuseBomb> lstFortDiffuseBombs;
        public static List<DiffuseBomb> lstStoneDiffuseBombs;
        //**************** Platinum Orbs related ***********//
        public static List<GoldenOrb> lstGoldenOrbs;
        public static List<BlueOrb> lstBlueOrbs, lstGreenOrbs;
        //**************** Platinum Orbs related ***********//


        public static DreamPipe ScriptDreamPipe;
        public static List<DreamPipe> lstDreamPiples;
        public static List<MemoryTransport> lstMemoryTransports;
        public static List<SparkMemoryTransport> lstSparkMemoryTransports;
        public static MemoryTransport InnerMemoryTransport;

        public static List<ManWoman> lstAudinces; 

        public static bool IsAnyTypeOfOrbToBeGenerated;
        public static int NoOfOrbsToBeGenerated;
        public static int NoObsThatGotBorn;
        public static Vector3 OrbStartVector;


        /// <summary>
        /// Each layout has a machine position and an orb position, plus a second pair with the two
        /// swapped, so either spot can take either object.
        /// </summary>
        public static Vector3 layout0PPMachinePostion = new Vector3(0, 10000, 300);
        public static Vector3 layout0POrbPosition = new Vector3(45000, 10000, 300);
        public static Vector3 layout0PPMachinePostion1 = new Vector3(45000, 10000, 300);
        public static Vector3 layout0POrbPosition1 = new Vector3(0, 10000, 300);

        public static Vector3 layout1PPMachinePostion = new Vector3(128600, 150, -50000);
        public static Vector3 layout1POrbPosition = new Vector3(128600, 0, -55000);
        public static Vector3 layout1PPMachinePostion1 = new Vector3(128600, 0, -55000);
        public static Vector3 layout1POrbPosition1 = new Vector3(128600, 150, -50000);

        public static Vector3 layout2PPMachinePostion = new Vector3(-138400, 100, -50000);
        public static Vector3 layout2POrbPosition = new Vector3(-138400, 0, -55000);
        public static Vector3 layout2PPMachinePostion1 = new Vector3(-138400, 0, -55000);
        public static Vector3 layout2POrbPosition1 = new Vector3(-138400, 100, -50000);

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
        /// Defaults to 3, so without a selection the third layout is used.
        /// </summary>
        public static int LayoutNumberSelected = 3;
        public static bool IsGunReloadingDone;
        public static bool LayoutCompleted;
        public static bool IsLayoutThatRequestedGotLoaded;

        /// <summary>
        /// 100 slots per layout and wave; index 100 or above throws.
        /// </summary>
        public static bool[] Layout1AliensGen1 = new bool[100];
        public static bool[] Layout2AliensGen2 = new bool[100];

        public static bool[] Layout3AliensGen3 = new bool[100];


        public static bool[] Layout1AliensGen11 = new bool[100];
        public static bool[] Layout2AliensGen22 = new bool[100];

        public static bool[] Layout3AliensGen33 = new bool[100];


        public static bool[] Layout1AliensGen111 = new bool[100];
        public static bool[] Layout2AliensGen222 = new bool[100];

        public static bool[] Layout3AliensGen333 = new bool[100];

        
        //*************Crop Machines ************//
        public static Vector3 CropMachineBBOffset, CropMachineBBSize, CarnictBBOffset, CarnictBBSize;

        /// <summary>
        /// Past index starts at -1, never a valid part index, so the first compare with the current
        /// part (0) reads as a layout change.
        /// </summary>
        public static int CurrentLayOutPartIndex = 0;
        public static int PastLayoutPartIndex = -1;
        public static bool IsLayoutGotChangedForHero;

        public static int AliensBornPerLayoutNumber;
        public static int LaserDiffuseBombsPerLayout;
        public static int LaserDiffuseBombsDeterminedByScore;


        public static bool IsEyeBlockSplObjectCanBePlaced;
        public static Vector3 EBSplObjectPosition;
        public static int NoOFEyesToBeGenerated;
        public static int NoEyesPresent;
        public static int NoOfBulletsFired;
        public static bool IsReloadSoundPlayed;

        /// <summary>
        /// Three shoot positions, four start and end positions for each of left and right eyes;
        /// start and end arrays of the same side pair up by index.
        /// </summary>
        public static Vector3[] FullEyeShootPositions = new Vector3[3];

        public static Vector3[] LeftEyeStartPositions = new Vector3[4];
        public static Vector3[] LeftEyeEndPositions = new Vector3[4];

        public static Vector3[] RihtEyeStartPositions = new Vector3[4];
        public static Vector3[] RightEyeEndPositions = new Vector3[4];



        /// <summary>
        /// Crop machine start, last and carnict positions share six slots, matched by index.
        /// </summary>
        public static Vector3[] CMStartPositions = new Vector3[6];
        public static Vector3[] CMLastPositions = new Vector3[6];
        public static Vector3[] CarnictPositions = new Vector3[6];

       //***************Freez Orbs ******************/
        public static Vector3[] FreezeOrbPositionForLay1 = new Vector3[5];
        public static Vector3[] FreezeOrbPositionForLay2 = new Vector3[5];
        public static Vector3[] FreezeOrbPositionForLay3 = new Vector3[5];

        //***************Dark Orbs ******************//
        public static Vector3[] DarkOrbPositionForLay1 = new Vector3[5];
        public static Vector3[] DarlOrbPositionForLay2 = new Vector3[5];
        public static Vector3[] DarkOrbPositionForLay3 = new Vector3[5];


        //***************Health Orbs ******************//
        public static Vector3[] HealthOrbPositionForLay1 = new Vector3[5];
        public static Vector3[] HealthOrbPositionForLay2 = new Vector3[5];
        public static Vector3[] HealthOrbPositionForLay3 = new Vector3[5];

        //***************Memory Transport ******************//
        public static Vector3[] memoryTransportVecForLay1 = new Vector3[4];
        public static Vector3[] memoryTransportVecForLay2 = new Vector3[4];
        public static Vector3[] memoryTransportVecForLay3 = new Vector3[4];
        public static Vector3[] BladeVerticalPositionsForLay1 = new Vector3[4];
        public static Vector3[] BladeVerticalPositionsForLay2 = new Vector3[4];
        public static Vector3[] BladeVerticalPositionsForLay3 = new Vector3[4];
        

        //******* Blades **********//
        public static Vector3[] BladeHorizontalPositionsForLay1 = new Vector3[5];
        public static Vector3[] BladeHorizontalPositionsForLay2 = new Vector3[5];
        public static Vector3[] BladeHorizontalPositionsForLay3 = new Vector3[5];





        //****************** Game Points *******************//
        public static int GamePointsAchieved;
        public static int OldGamePointAchieved;

        public static bool IsGameFinsihed;
        #endregion



        public static CheckTime reloadCT;
        public static List<CropMachine> lstCropMachines;
        public static List<Carnict> lstCarnicts;
        public static List<Alien> lstAliens;
        public static List<FortZombie> lstFortZombies;
        public static List<StoneZombie> lstStoneZombies;
        public static Vector3 jumpUpOffset;

        /// <summary>
        /// The ToBePresent counts are targets and the Generated counts are how many exist so far;
        /// both start at zero.
        /// </summary>
        public static int NoOfCropMachinesToBePresent = 0;
        public static int NoCropMachinesGenerated = 0;

        public static int NoOfCarnictsToBePresent = 0;
        public static int NoCarnictsGenerated = 0;


        public static int MemoryTransportTunnelNumber;
        public static int NoOfMemoryTransportsGenerated;
        public static int FreeMemoryTransportNumber;
        public static int randomTunnelNumerSelect;
        public static int randomMemoryTransportLocationVecSelection;

        public static Vector3 MTLightDirection;

        public static Vector3 MemoryTransportRotIncr;
        public static Vector3 SparkMemoryTransportRotIncr;
        public static Vector3 SparkMemoryTransportScale;
        public static int MemoryTestCounter;
        
        
        public static Vector3 uniballRotationIncr;
        
        public static Vector3 ScrDreamPipePosition;
        public static Vector3 ScrDreamPipeRotation;
        public static Vector3 ScrDreamPipeRotIncr;


        static Vector3 audiencedropMinPos = new Vector3(0, 0, 0);
        static Vector3 audiencedropMaxPos = new Vector3(0, 0, 0);
        static Vector3 audiencetargetMinPos = new Vector3(0, 0, 0);
        static Vector3 audiencetargetMaxPos = new Vector3(0, 0, 0);


        //******************** Diffuse Bomb *******************//
        static Vector3 stdDiamondRotation = new Vector3(0, 0, 160);
        public static Vector3 DiffuseBombOffset1;
        public static Vector3 DiffuseBombOffset2;
        public static Vector3 LaserDiffBoxBBOffset;
        public static Vector3 LaserDiffuseBombScale;
        /// <summary>
        /// Laser bombs drop 500 units per step on Y; OnGroundOffset lifts objects 10 units above
        /// the ground.
        /// </summary>
        public static Vector3 laserbombDownVecIncr = new Vector3(0, -500, 0);
        public static Vector3 OnGroundOffset = new Vector3(0, 10, 0);

        public static Vector3 StoneDiffuseBombOffset1;
        public static Vector3 StoneDiffuseBombOffset2;


        public static Vector3 carnictStartOffset;

        //***************** Magazine ************** //
        static int NoOfMagazines = 5;
        public static Vector3 magCollOffset;
        static int randomMagaLayNumber;
        public static Vector3 magazineOffset;


 

        public static Vector3 darkOrbPosOffset;
        static int darkOrbCounter;
        static int freezeOrbCounter;
        public static Vector3 healthOrbPosOffset;


        /// <summary>
        /// Starts at -1 so it never equals a real layout part index at first.
        /// </summary>
        static int TempPastLayoutIndex = -1;

        public static Vector3 POrbRotIncr;
        public static Vector3 POrbOffset;
        public static Vector3 OrbTempLocation;
        public static Vector3 crownIntRotIncr;
        public static Vector3 crownOuterRotIncr;


        static int randomPlatinumDietyPosSelector;
        public static Vector3 ppObject1Offset, ppObject2Offset, ppObject3Offset;

        public static Vector3 ppObject1MovinIncr;
        public static Vector3 ppFireBallScale;

        
        public static Vector3 MachineTempLocation;
       

        public static Vector3 PPMiddlePartRotIncr;
       
        
        public static Vector3 PlatCrownOrbPosOffset;
        public static int PlatinumOrCrownOrbBirthChoice;

        
        
        public static Vector3 dmObject2Offset;
        public static Vector3 BlockEyeFireBallOffset, BEFireBallTargetOffset;

        public static Vector3 EyeFireBallScale;

        public static Vector3 ebObject1FirstScale;
        
        public static Vector3 ebObject2FirstScale, ebObject3FirstScale;

        public static Vector3 ebObject1LastScale;
        public static Vector3 ebObject2LastScale;
        public static Vector3 ebObject3LastScale;

        public static Vector3 ebObject2IncrScale;
        public static Vector3 ebObject3IncrScale;

        



        public static Vector3 ScriptSceneLightPos1, ScriptSceneLightPos2, ScriptSceneLightPos3, ScriptSceneLightPos4, ScriptSceneLightPos5;

        public static Vector3 ScriptLookingAt;
        public static Vector3 ScriptLightDirecton;

        public static float light1Incr;
        public static float light2Incr;
        public static bool NTLightDecreasing;

        
        //=====================Orbs==============================//

        public static int randomOrbSelector = 0;

        /// <summary>
        /// Starts at 2, while randomOrbSelector starts at 0.
        /// </summary>
        public static int freeOrbNumber = 2;

        public static Vector3 OrbFinalDropOffset;

        public static Vector3 OrbDropDownIncr;
       

        public static Vector3 OrbCollsionOffset;

        public static Vector3 OrbScale;


        //=====================Blades======================//

        public static Vector3 bladePosOffsetLeft;
        public static Vector3 bladePosOffsetRight;
        public static Vector3 bladeScale;

        public static Vector3 LaserBoxScale;

        public static Vector3 LaserScale;

        public static Vector3 horzbladePosOffsetDown;
        public static Vector3 horzbladePosOffsetTop;

        

        public static Vector3 horzBladeRotation;
        
        public static Vector3 bladeLeftToRightIncr;
        public static Vector3 bladeToPlayerDiff;

        public static Vector3 bladeDownToUpIncr;


        //***************Grenades Box**************//

        static Vector3 grenadeMin = new Vector3(0, 0, 0);
        static Vector3 grenadeMax = new Vector3(0, 0, 0);



    }
}
