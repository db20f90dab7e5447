/*
 * Fills shared scene state in GameTemplateUpdated.SceneEnv for TemplateGame: two tables of flat
 * layout boxes, the current player's saved score and orb counts, a fixed set of lights submitted
 * to the scene's light manager, and background music. Each call builds everything anew, so calling
 * a loader again replaces an array or submits a second set of lights. The audio loaders depend on
 * order: LoadAudio creates gameAudio, LoadAudio1 and LoadAudio2 load songs, and LoadAudio3 loads
 * the last song and hands all three to gameAudio. LevelEndedOrnot and LevelRestartReset read and
 * write the same SceneEnv score fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using ValdaLor;
using BoundingBox = Microsoft.Xna.Framework.BoundingBox;
using Color = Microsoft.Xna.Framework.Color;
using Game = Microsoft.Xna.Framework.Game;
using UpdateType = SynapseGaming.LightingSystem.Core.UpdateType;
using Vector3 = Microsoft.Xna.Framework.Vector3;

namespace RecallSpace
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Builds the 18 boxes of the second layout. Every corner has y = 0, so each box is a flat
        /// rectangle in the x-z plane, and each is a strip 2 units wide on a grid line spaced 100
        /// units apart. For example, box 0 spans x -1..1 and z -110..20, a 130-unit strip along z
        /// on the line x = 0. Box 1 spans x -90..-10 at z -101..-99, an 80-unit strip along x on
        /// the line z = -100.
        /// </summary>
        public void LoadLay2BoundingBoxesRev()
        {
            // Index is set to each slot's position so Index and array position agree; the array
            // length and the loop bound are the same literal and must change together.
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs = new GameTemplateUpdated.LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
            {
                GameTemplateUpdated.SceneEnv.lstLayRev2BBs[i].Index = i;
            }
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[0].LOBBox = new BoundingBox(new Vector3(-1, 0, -110), new Vector3(1, 0, 20));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0, -101), new Vector3(-10, 0, -99));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[2].LOBBox = new BoundingBox(new Vector3(10, 0, -101), new Vector3(190, 0, -99));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[3].LOBBox = new BoundingBox(new Vector3(-101, 0, -210), new Vector3(-99, 0, -90));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[4].LOBBox = new BoundingBox(new Vector3(-90, 0, -201), new Vector3(-10, 0, -199));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[5].LOBBox = new BoundingBox(new Vector3(-1, 0, -410), new Vector3(1, 0, -190));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[6].LOBBox = new BoundingBox(new Vector3(10, 0, -301), new Vector3(190, 0, -299));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[7].LOBBox = new BoundingBox(new Vector3(10, 0, -401), new Vector3(90, 0, -399));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[8].LOBBox = new BoundingBox(new Vector3(99, 0, -505), new Vector3(101, 0, -395));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[9].LOBBox = new BoundingBox(new Vector3(10, 0, -501), new Vector3(90, 0, -499));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[10].LOBBox = new BoundingBox(new Vector3(-1, 0, -590), new Vector3(1, 0, -490));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0, -501), new Vector3(290, 0, -499));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[12].LOBBox = new BoundingBox(new Vector3(299, 0, -510), new Vector3(301, 0, -310));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[13].LOBBox = new BoundingBox(new Vector3(310, 0, -401), new Vector3(390, 0, -399));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[14].LOBBox = new BoundingBox(new Vector3(210, 0, -401), new Vector3(290, 0, -399));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[15].LOBBox = new BoundingBox(new Vector3(199, 0, -410), new Vector3(201, 0, -90));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[16].LOBBox = new BoundingBox(new Vector3(210, 0, -201), new Vector3(285, 0, -199));
            GameTemplateUpdated.SceneEnv.lstLayRev2BBs[17].LOBBox = new BoundingBox(new Vector3(99, 0, -185), new Vector3(101, 0, -110));

        }

        /// <summary>
        /// Builds the 22 boxes of the third layout in the same form as the second: flat strips 2
        /// units wide on the 100-unit grid. Strips along x usually stop 10 units short of the
        /// crossing lines, as in x 10..90 between x = 0 and x = 100. Boxes 0 and 1 are the same as
        /// boxes 0 and 1 of the second layout.
        /// </summary>
        public void LoadLay3BoundingBoxesRev()
        {
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs = new GameTemplateUpdated.LayoutPartInfo[22];
            for (int i = 0; i < 22; i++)
            {
                GameTemplateUpdated.SceneEnv.lstLayRev3BBs[i].Index = i;
            }
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[0].LOBBox = new BoundingBox(new Vector3(-1, 0, -110), new Vector3(1, 0, 20));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[1].LOBBox = new BoundingBox(new Vector3(-90, 0, -101), new Vector3(-10, 0, -99));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[2].LOBBox = new BoundingBox(new Vector3(-101, 0, -210), new Vector3(-99, 0, -90));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[3].LOBBox = new BoundingBox(new Vector3(-190, 0, -201), new Vector3(-110, 0, -199));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[4].LOBBox = new BoundingBox(new Vector3(-201, 0, -310), new Vector3(-199, 0, -190));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[5].LOBBox = new BoundingBox(new Vector3(-190, 0, -301), new Vector3(-110, 0, -299));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[6].LOBBox = new BoundingBox(new Vector3(-101, 0, -490), new Vector3(-99, 0, -290));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[7].LOBBox = new BoundingBox(new Vector3(-90, 0, -401), new Vector3(90, 0, -399));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[8].LOBBox = new BoundingBox(new Vector3(99, 0, -510), new Vector3(101, 0, -290));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[9].LOBBox = new BoundingBox(new Vector3(110, 0, -401), new Vector3(190, 0, -399));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[10].LOBBox = new BoundingBox(new Vector3(199, 0, -510), new Vector3(201, 0, -190));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[11].LOBBox = new BoundingBox(new Vector3(110, 0, -501), new Vector3(190, 0, -499));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[12].LOBBox = new BoundingBox(new Vector3(10, 0, -501), new Vector3(90, 0, -499));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[13].LOBBox = new BoundingBox(new Vector3(-1, 0, -585), new Vector3(1, 0, -490));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[14].LOBBox = new BoundingBox(new Vector3(110, 0, -201), new Vector3(190, 0, -199));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[15].LOBBox = new BoundingBox(new Vector3(99, 0, -210), new Vector3(101, 0, -90));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[16].LOBBox = new BoundingBox(new Vector3(110, 0, -101), new Vector3(190, 0, -99));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[17].LOBBox = new BoundingBox(new Vector3(10, 0, -101), new Vector3(90, 0, -99));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[18].LOBBox = new BoundingBox(new Vector3(-90, 0, -201), new Vector3(-10, 0, -199));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[19].LOBBox = new BoundingBox(new Vector3(-1, 0, -310), new Vector3(1, 0, -190));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[20].LOBBox = new BoundingBox(new Vector3(10, 0, -301), new Vector3(90, 0, -299));
            GameTemplateUpdated.SceneEnv.lstLayRev3BBs[21].LOBBox = new BoundingBox(new Vector3(10, 0, -301), new Vector3(190, 0, -299));

        }
        /// <summary>
        /// Finds the current player's row in the high-score table stored in the global variable
        /// pool under "HighScoreData". It loads that row's score into the current, old and
        /// checkpoint score fields, and the two orb counts from the level1 and level2 columns. The
        /// scan has no break, so if the name appears twice the last matching row wins; if it never
        /// appears, the SceneEnv fields keep whatever they held.
        /// </summary>
        public void LoadFirstHighScoreData()
        {
            GameTemplateUpdated.SceneEnv.firstHighScoreData = (HighScoreData)ValdaLor.GlobalVariablePool.GetValue("HighScoreData");
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.firstHighScoreData.Count; i++)
            {
                if (GameTemplateUpdated.SceneEnv.firstHighScoreData.PlayerName[i] == levelManager.MenuSystem.PlayerName)
                {
                    GameTemplateUpdated.SceneEnv.OldGamePointAchieved = GameTemplateUpdated.SceneEnv.firstHighScoreData.Score[i];
                    GameTemplateUpdated.SceneEnv.GamePointsAchieved = GameTemplateUpdated.SceneEnv.OldGamePointAchieved;
                    GameTemplateUpdated.SceneEnv.CheckPointReachedScore = GameTemplateUpdated.SceneEnv.OldGamePointAchieved;
                    GameTemplateUpdated.SceneEnv.NoOfPlatinumOrbsCollected = GameTemplateUpdated.SceneEnv.firstHighScoreData.level1[i];
                    GameTemplateUpdated.SceneEnv.NoOfCrownOrbsCollected = GameTemplateUpdated.SceneEnv.firstHighScoreData.level2[i];
                }
            }
        }


        /// <summary>
        /// Creates and submits every light here: one ambient light, eight disabled spot lights kept
        /// in NowThenLights, the enabled hero spot light, three disabled spot lights kept in
        /// MTLights, and a disabled central light, 14 lights in all.
        /// </summary>
        public void LoadSpotLights()
        {
            GameTemplateUpdated.SceneEnv.ambientLight1 = new AmbientLight();
            GameTemplateUpdated.SceneEnv.ambientLight1.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.ambientLight1.Intensity = 0.8f;
            GameTemplateUpdated.SceneEnv.ambientLight1.Name = "AmbietLight1";
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.ambientLight1);
            // examNTLight is one field reused on each pass, so after the loop it refers only to
            // the eighth light while NowThenLights holds all eight. Each starts at the origin,
            // disabled, with topLightDirection, radius 300 and the shared name "Light1", so the
            // list, not the name, tells them apart.
            for (int i = 0; i < 8; i++)
            {
                examNTLight = new SpotLight();
                examNTLight.Position = Vector3.Zero;
                examNTLight.Direction = topLightDirection;
                examNTLight.DiffuseColor = Color.WhiteSmoke.ToVector3();
                examNTLight.Intensity = 1f;
                examNTLight.Angle = 360;
                examNTLight.Radius = 300;
                examNTLight.Name = "Light1";
                examNTLight.Enabled = false;           

                sceneInterface.LightManager.Submit(examNTLight);
                GameTemplateUpdated.SceneEnv.NowThenLights.Add(examNTLight);
            }
            GameTemplateUpdated.SceneEnv.spotLightOfHero = new SpotLight();
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Position = GameTemplateUpdated.SceneEnv.spotLightHeroPosition;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Direction = GameTemplateUpdated.SceneEnv.spotLightheroDirection;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.DiffuseColor = Color.WhiteSmoke.ToVector3();
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Intensity = 1.2f;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Angle = 360;
            // The hero light's radius comes from moveScale rather than the fixed 300 used by the
            // others. It is the only light here set to UpdateType.Automatic and the only spot
            // light enabled at creation.
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Radius = moveScale;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Name = "SpotLightHero";
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Enabled = true;
            GameTemplateUpdated.SceneEnv.spotLightOfHero.UpdateType = UpdateType.Automatic;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.spotLightOfHero);
            // Same pattern as the eight lights above, but these three go into MTLights, and
            // afterwards examMTLight points at the third.
            for (int i = 0; i < 3; i++)
            {
                examMTLight = new SpotLight();
                examMTLight.Position = Vector3.Zero;
                examMTLight.Direction = topLightDirection;
                examMTLight.DiffuseColor = Color.WhiteSmoke.ToVector3();
                examMTLight.Intensity = 1f;
                examMTLight.Angle = 360;
                examMTLight.Radius = 300;
                examMTLight.Name = "Light1";
                examMTLight.Enabled = false;
                sceneInterface.LightManager.Submit(examMTLight);
                GameTemplateUpdated.SceneEnv.MTLights.Add(examMTLight);
            }
            // Placed 40 units above the origin and tinted blue-violet, unlike the white-smoke
            // lights above; it is submitted disabled.
            GameTemplateUpdated.SceneEnv.CentralLight = new SpotLight();
            GameTemplateUpdated.SceneEnv.CentralLight.Position = new Vector3(0, 40, 0);
            GameTemplateUpdated.SceneEnv.CentralLight.Direction = topLightDirection;
            GameTemplateUpdated.SceneEnv.CentralLight.DiffuseColor = Color.BlueViolet.ToVector3();
            GameTemplateUpdated.SceneEnv.CentralLight.Intensity = 1f;
            GameTemplateUpdated.SceneEnv.CentralLight.Angle = 360;
            GameTemplateUpdated.SceneEnv.CentralLight.Radius = 300;
            GameTemplateUpdated.SceneEnv.CentralLight.Name = "Central Light";
            GameTemplateUpdated.SceneEnv.CentralLight.Enabled = false;
            sceneInterface.LightManager.Submit(GameTemplateUpdated.SceneEnv.CentralLight);

        }
        /// <summary>
        /// Returns true only when GamePointsAchieved is at least 400000, and in that case also
        /// marks the game finished and calls LevelAfterReset. A score of exactly 400000 ends the
        /// game; 399999 returns false and changes nothing.
        /// </summary>
        public bool LevelEndedOrnot(int Level)
        {
            if (GameTemplateUpdated.SceneEnv.GamePointsAchieved >= 400000)
            {
                GameTemplateUpdated.SceneEnv.IsGameFinsihed = true;
                LevelAfterReset();
                return true;
            }
            return false;
        }
        public void LevelAfterReset()
        {
            if (!GameTemplateUpdated.SceneEnv.LevelRestartSceneHappened)
            {
            }
        }
        /// <summary>
        /// Acts only when IsLevelRestarted is set, putting back the values saved before the
        /// restart. Score and the player's MoneyLeft both take levelRestartBeforeScore, and the
        /// grenade count takes levelRestartBeforeGrenades. Otherwise nothing changes.
        /// </summary>
        private void LevelRestartReset()
        {
            if (GameTemplateUpdated.SceneEnv.IsLevelRestarted)
            {
                GameTemplateUpdated.SceneEnv.Score = GameTemplateUpdated.SceneEnv.levelRestartBeforeScore;
                GameTemplateUpdated.Player.MoneyLeft = GameTemplateUpdated.SceneEnv.levelRestartBeforeScore;
                GameTemplateUpdated.SceneEnv.NoGrenadesLeft = GameTemplateUpdated.SceneEnv.levelRestartBeforeGrenades;
            }
        }
        /// <summary>
        /// Posts "Bang" to the lighting system's console for every collision, whatever the objects,
        /// and leaves collisionhandled unchanged.
        /// </summary>
        private void OnCollision(IMovableObject collider, IMovableObject collidee, SynapseGaming.LightingSystem.Collision.CollisionPoint worldcollisionpoint, ref bool collisionhandled)
        {
                SynapseGaming.LightingSystem.Core.SystemConsole.AddMessage("Bang", 1);
        }
        /// <summary>
        /// Creates the shared looping Sound on the engine's background screen and registers it as
        /// Engine.GameSound. It must run before LoadAudio3, which writes the songs into gameAudio.
        /// </summary>
        private void LoadAudio()
        {
            gameAudio = new Sound("gameAudio", ValdaLor.Engine.BackgroundScreen);
            gameAudio.Name = "GameAudio";
            gameAudio.PlayBackgroundInLoop = true;
            gameAudio.PlaySimultaniously = true;
            gameAudio.IsDisposable = false;
            ValdaLor.Engine.GameSound = gameAudio;
        }
        private void LoadAudio1()
        {
            backGroundSong1 = Content.Load<Song>("Audio/BackgroundMusic/BSineWaves");
        }
        private void LoadAudio2()
        {
            backGroundSong2 = Content.Load<Song>("Audio/BackgroundMusic/CoverBlown");
        }
        /// <summary>
        /// Must run after LoadAudio1 and LoadAudio2, because it copies backGroundSong1 and
        /// backGroundSong2 into gameAudio along with the third song. The loaded flag is set only
        /// here, once all three songs are attached.
        /// </summary>
        private void LoadAudio3()
        {
            backGroundSong3 = Content.Load<Song>("Audio/BackgroundMusic/ChillEthereal");
            gameAudio.mBackgroundMusic1 = backGroundSong1;
            gameAudio.mBackgroundMusic2 = backGroundSong2;
            gameAudio.mBackgroundMusic3 = backGroundSong3;
            GameTemplateUpdated.SceneEnv.IsBackGroundAudiosGotLoaded = true;
        }

        private void LoadHowToPlayXML()
        {
        }

        /// <summary>
        /// The phases the game's flow can be in, from splash and start screens through menu and
        /// play to level end, end screens and transitions. None is the default (0) value of a new
        /// field of this type.
        /// </summary>
        private enum GamePlayState
        {
            None,
            SunburnScreen,
            FlashScreen,
            StartScreen,
            Menu,
            Run,
            CheckProfileStorage,
            StartTransition,
            ScriptSceneTransition,
            EndTransition,
            GameStart,
            GameEnd,
            Shoppingscreen,
            LevelReStart,
            LevelDone,
            LevelEnd,
            LevelFinishTransisition,
            LevelEndScreen,
            EndScreen,
            MiniGame,
            Camerazoom,
            ObjectiveScreen,
            IntroScreen,
            PyramidEntranceScreen,
            MessageRollScreen,
            MapRollScreen,
            MemoryTransition
        }
    }
}
