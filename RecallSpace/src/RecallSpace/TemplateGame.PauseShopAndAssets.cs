/*
 * Manages pausing, gamepad choice, the return to the menu, the in-game weapon shop and asset
 * loading for the game. CheckControllerConnected pauses through BeginPause when the chosen gamepad
 * disconnects and later calls EndPause, with pausedForConnectionLost telling that pause apart from
 * one the user started. promptCallBack ends a message box and sends the game back to the menu,
 * using BackToMenuReset to roll score and counters back to checkpoint or starting values. Shopping
 * is driven by input each time it runs and changes Player's item lists and MoneyLeft, copying
 * MoneyLeft into SceneEnv.Score. LoadAssets builds the outer box and particle systems, then calls
 * LoadSet1Assets, which reads player.pistol, so player must exist first.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;
using SynapseGaming.LightingSystem.Rendering;
using ValdaLor;
using DPSF.ParticleSystems;
using GameTemplateUpdated;
using SynapseGaming.LightingSystem.Core; // this namespace is used by the Lightbuffer renderer

namespace RecallSpace
{
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Only a pause caused by disconnection is undone here. When the device exists and is
        /// disconnected, each call pauses again and sets the flag. A later call with the pad
        /// connected resumes only if the engine is still paused and the flag is set, so a pause the
        /// user started is left alone.
        /// </summary>
        void CheckControllerConnected()
        {
            if (Engine.GamePadDevice != null && !Engine.GamePadDevice.IsConnected)
            {
                // Passing false marks the pause as not user-initiated, so BeginPause sets
                // pausedForGuide to true.
                BeginPause(false);
                pausedForConnectionLost = true;
            }
            else
                if (Engine.IsPaused && pausedForConnectionLost)
                {
                    // EndPause clears both pause flags and resumes the music.
                    EndPause();
                    // Clearing the flag stops a later user pause from being resumed by the
                    // connected branch.
                    pausedForConnectionLost = false;
                }
        }

        /// <summary>
        /// pausedForGuide is the negation of UserInitiated. A pause from code (false) sets it true,
        /// and a pause from the player (true) sets it false. The music is paused before the engine
        /// flag is set.
        /// </summary>
        public void BeginPause(bool UserInitiated)
        {
            MediaPlayer.Pause();
            Engine.IsPaused = true;
            pausedForGuide = !(UserInitiated);
        }

        /// <summary>
        /// This doesn't check whether the pause came from the user or from code. Any caller resumes
        /// the music and clears pausedForGuide and Engine.IsPaused together.
        /// </summary>
        public void EndPause()
        {
            //Put back the audio that was playing while pausing
            MediaPlayer.Resume();
            pausedForGuide = false;
            Engine.IsPaused = false;
        }

        /// <summary>
        /// Used to monitor the gamepad
        /// </summary>
        private void SelectGamePadDevice()
        {
            // Once LockGamePaddevice is true, the current device is kept and no pads are scanned.
            // promptCallBack and BackToMenuReset set it back to false so a new scan can run.
            if (Engine.LockGamePaddevice == false)
            {
                // The four player indices are scanned in order, and every match overwrites
                // Engine.GamePadDevice, so the highest matching index wins. For example, if pads
                // One and Three both qualify, the result is gamePadDevice3.
                for (int aPlayerIndex = 0; aPlayerIndex < 4; ++aPlayerIndex)
                {
                    // The shared gamePadState field is overwritten on each pass. After the loop it
                    // holds the state of PlayerIndex.Four.
                    gamePadState = GamePad.GetState((PlayerIndex)aPlayerIndex);

                    // Both guitar controller types are turned away even when active, so only other
                    // pad types can become the game's device.
                    if ((IsControllerActive(gamePadState)) && //Check if this controller is currently connected or was previously connected
                        (GamePad.GetCapabilities((PlayerIndex)aPlayerIndex).GamePadType != GamePadType.Guitar) && //Check if this controller is not a guitar or an alternate guitar
                        (GamePad.GetCapabilities((PlayerIndex)aPlayerIndex).GamePadType != GamePadType.AlternateGuitar))
                    {
                        // Each index maps to one of four prebuilt device fields. The default
                        // branch can't be reached because the loop index stays between 0 and 3.
                        switch (aPlayerIndex)
                        {
                            case (int)PlayerIndex.One:
                                Engine.GamePadDevice = gamePadDevice1;
                                break;

                            case (int)PlayerIndex.Two:
                                Engine.GamePadDevice = gamePadDevice2;
                                break;

                            case (int)PlayerIndex.Three:
                                Engine.GamePadDevice = gamePadDevice3;
                                break;

                            case (int)PlayerIndex.Four:
                                Engine.GamePadDevice = gamePadDevice4;
                                break;

                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The message box result is taken from the Guide, but every outcome leads to the same move
        /// back to the start screen. The game goes to menu mode, the level manager is marked
        /// complete and initialized, and per-run state is reset.
        /// </summary>
        private void promptCallBack(IAsyncResult result)
        {
            int? chosen = Guide.EndShowMessageBox(result);
            Engine.StateOfGame = StateOfGame.MenuMode;
            gameState = GamePlayState.StartScreen;
            levelManager.MenuSystem.MenuState = MenuState.MenuOn;
            levelManager.levelCompletionFlag = true;
            levelManager.levelManagerState = LevelManagerState.Initialized;
            // Index 10 of MenuScreens becomes the active screen and is woken at once, so the list
            // must hold at least eleven screens.
            levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10];
            levelManager.MenuSystem.ActiveScreen.WakeUp();
            // Unlocking the pad lets SelectGamePadDevice pick a controller again from the menu.
            Engine.LockGamePaddevice = false;
            // BackToMenuReset may restore GamePointsAchieved from the checkpoint, but the next
            // line sets it to 0 afterwards. Points end at zero, while the platinum and crown orb
            // counts keep their restored checkpoint values.
            BackToMenuReset();
            SceneEnv.GamePointsAchieved = 0;
        }

        private void ResetTheLights()
        {
        }

        /// <summary>
        /// Vibration resumes only when level1[1] is visible and vibration had been paused. level1
        /// must hold at least two entries, and Engine.GamePadDevice must not be null.
        /// </summary>
        private void ResumeSound_Vibration()
        {
            if (MediaPlayer.State == MediaState.Paused)
            {
            }


            if (level1[1].Visible == true && Engine.GamePadDevice.vibrationPaused == true)
                Engine.GamePadDevice.ResumeVibration();
        }

        /// <summary>
        /// Clears the per-run state before going back to the menu. When IsBacktoMenuCalled is set,
        /// score and orb counts first roll back to their checkpoint values.
        /// </summary>
        private void BackToMenuReset()
        {
            trailOnce = false;
            if (LevelManager.IsBacktoMenuCalled == true)
            {
                SceneEnv.GamePointsAchieved = SceneEnv.CheckPointReachedScore;
                SceneEnv.NoOfPlatinumOrbsCollected = SceneEnv.CheckPointReachedPlatinumOrbCount;
                SceneEnv.NoOfCrownOrbsCollected = SceneEnv.CheckPointReachedCrownOrbCount;
            }
            // The flag is cleared after use, so a second call won't roll the counts back again.
            LevelManager.IsBacktoMenuCalled = false;
            SceneEnv.LayoutNumberSelected = 0;
            SceneEnv.LevelScriptSceneDone = false;
            SceneEnv.scriptSceneCT.timeFlagStart = false;
            SceneEnv.LevelRestartSceneHappened = false;
            SceneEnv.IsPositionAvatarDoneForScriptScene = false;
            SceneEnv.IsPositionAvatarDoneForMainGame = false;
            SceneEnv.NoOfRespawns = 0;
            SceneEnv.totalAliensGenerated = 0;
            
            PutOffAllLights();
            SceneEnv.IsLevelRestarted = false;
            // The restart baseline for score, grenades and health is taken here, before
            // SceneEnv.Reset runs below. The baseline holds the values as they stand at this point
            // of the reset.
            SceneEnv.levelRestartBeforeScore = SceneEnv.Score;
            SceneEnv.levelRestartBeforeGrenades = SceneEnv.NoGrenadesLeft;
            SceneEnv.levelRestartHealth = Player.Health;
            SceneEnv.currentLevel = 0; //No need to write in HighScoreData
            // The level timer starts again at two minutes.
            totalTime = new TimeSpan(0, 2, 0);
            SceneEnv.NoofAliensShot = 0;
            // The kill target is 20 aliens. The alive count starts equal to the target, so with
            // NoofAliensShot at 0, all 20 are still counted alive.
            SceneEnv.totalAlientobeShot = 20;
            SceneEnv.noOfAliensAlive = SceneEnv.totalAlientobeShot;

            SceneEnv.Reset();
            ResetAfterTheMemoryTransportHappening();
            // Both motor strengths are zeroed so no rumble carries into the menu.
            SceneEnv.LeftVibration = 0;
            SceneEnv.RightVibration = 0;
            levelManager.levelManagerState = LevelManagerState.Initialized;
            
            level1.Initialized = true;
            
            // The pad is unlocked so the menu can choose a controller again.
            Engine.LockGamePaddevice = false;
            if (player != null && SceneEnv.avatarObject == null)
            {
            }

        }

        private void PutOffAllLights()
        {
        }

        /// <summary>
        /// The music and the game audio pause only when the music is playing. Vibration pauses only
        /// when it isn't already paused, so repeated calls don't pause it twice.
        /// Engine.GamePadDevice must not be null.
        /// </summary>
        private void PauseSound_Vibration()
        {
            if (MediaPlayer.State == MediaState.Playing)
            {
                MediaPlayer.Pause();
                gameAudio.PauseSound();
            }
            if (Engine.GamePadDevice.vibrationPaused == false)
                Engine.GamePadDevice.PauseVibration();
        }
        
        /// <summary>
        /// Only sets the loaded flag. No assets are loaded here.
        /// </summary>
        private void InitializeAssets()
        {
            loaded = true;
        }

        /// <summary>
        /// The saved entry uses the menu's player name, level 0, and the checkpoint score and orb
        /// counts from SceneEnv, not the level and gamePoints arguments.
        /// </summary>
        private void UpdateScoreData(int level, int gamePoints)
        {

            HighScores.SaveHighScore(levelManager.MenuSystem.PlayerName, 0,
                SceneEnv.CheckPointReachedScore, SceneEnv.CheckPointReachedPlatinumOrbCount, SceneEnv.CheckPointReachedCrownOrbCount);
        }

        /// <summary>
        /// Wraps the engine's avatar renderer and description in a new Avatar placed at the current
        /// world matrix. The scene's resource manager takes ownership of the renderer, and the
        /// avatar is submitted to the avatar manager, so world must be set before this call.
        /// </summary>
        public void AddAvatar()
        {
            SceneEnv.avatarObject = new Avatar(Engine.avatarRenderer, Engine.avatarDescription);
            SceneEnv.avatarObject.World = world;
            this.sceneInterface.ResourceManager.AssignOwnership(Engine.avatarRenderer);
            this.sceneInterface.AvatarManager.Submit(SceneEnv.avatarObject);
        }

        public void GameEndConditions()
        {
        }

        /// <summary>
        /// Clears the objectives pause, sets player health to the value of moveScale and resets the
        /// generated-alien count.
        /// </summary>
        private void LevelRestart()
        {
            isPausedForObjectives = false;
            Player.Health = moveScale;
            SceneEnv.totalAliensGenerated = 0;
        }

        /// <summary>
        /// Places the current gun body at (0, 1.5, 0) and makes every arrow in lstarrow visible.
        /// player and its currentGun must not be null.
        /// </summary>
        public void LevelStart()
        {
            isPausedForObjectives = false;
            player.currentGun.body.Position = new Vector3(0f, 1.5f, 0f);
            for (int i = 0; i < lstarrow.Count; i++)
            {
                lstarrow[i].sceneObject.Visibility = ObjectVisibility.Visible;
            }
        }

        /// <summary>
        /// Reads input once per call. Cycling right is checked before left, so if both are pressed
        /// in the same frame only the right move happens.
        /// </summary>
        private void Shopping()
        {
            //cycling the objects
            if (Engine.KeyBoardDevice.WasKeyPressed(Keys.R) ||
                Engine.GamePadDevice.WasButtonPressed(Buttons.DPadRight) ||
                Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickRight))
            {
                // The old item is deselected before the index moves, so at most one item is marked
                // as selected.
                Player.lstMachineItem[Player.selectedGunItem].isSelected = false;
                Player.selectedGunItem++;
                // The index wraps forward. With five items, index 4 becomes 5, which equals Count,
                // so it goes back to 0.
                if (Player.selectedGunItem == Player.lstMachineItem.Count)
                {
                    Player.selectedGunItem = 0;
                }
                Player.lstMachineItem[Player.selectedGunItem].isSelected = true;
            }
            else if (Engine.KeyBoardDevice.WasKeyPressed(Keys.L) ||
                Engine.GamePadDevice.WasButtonPressed(Buttons.DPadLeft) ||
                Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickLeft))
            {
                Player.lstMachineItem[Player.selectedGunItem].isSelected = false;
                Player.selectedGunItem--;
                // The index wraps backward. From 0 it becomes -1, so with five items it goes to
                // Count - 1, which is 4.
                if (Player.selectedGunItem == -1)
                {
                    Player.selectedGunItem = Player.lstMachineItem.Count - 1;
                }
                Player.lstMachineItem[Player.selectedGunItem].isSelected = true;
            }

            // The A button and the A key each buy once per press.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.A) ||
                Engine.KeyBoardDevice.WasKeyPressed(Keys.A))
            {
                //buying
                switch (Player.selectedGunItem)
                {
                    // The selected index is compared with GunKind values, so the order of
                    // lstMachineItem must match the order of that enum. Pistol has no ammunition
                    // branch, so pressing A on an owned pistol does nothing.
                    case (int)GunType.GunKind.Pistol:
                        if (Player.lstMachineItem[Player.selectedGunItem].IsBought == false)
                        {
                            // A purchase needs MoneyLeft at least equal to the price, so an exact
                            // match is allowed and leaves 0. For example, with 500 money and a
                            // price of 300, MoneyLeft and Score both become 200.
                            if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                            {
                                Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                // Score mirrors the money left after every purchase, so the
                                // displayed score is the spending balance.
                                SceneEnv.Score = Player.MoneyLeft;
                                // IsBought is set first, so a second press takes the
                                // already-bought branch and the item isn't added to
                                // lstAvailableWeapons twice.
                                Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                            }

                            else
                            {
                            }
                        }
                        else
                        {
                        }
                        break;
                    case (int)GunType.GunKind.MachineGun:


                        if (Player.lstMachineItem[Player.selectedGunItem].IsBought == false)
                        {
                            if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                            {
                                Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                                Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                            }

                            else
                            {
                            }
                        }
                        else
                        {
                            // Once the gun is owned, A buys one ammunition box. The box is read
                            // from lstWeapon at the same index, so lstWeapon must line up with
                            // lstMachineItem. For example, with a box price of 50 and 30 rounds
                            // per box, money goes from 200 to 150 and totalbullets rises by 30.
                            if (Player.MoneyLeft >= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice)
                            {
                                Player.lstWeapon[Player.selectedGunItem].noOfAmmunoBox += 1;
                                Player.lstWeapon[Player.selectedGunItem].totalbullets += Player.lstWeapon[Player.selectedGunItem].noOfRoundsPerBox;
                                Player.MoneyLeft -= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                            }

                            else
                            {
                            }
                        }
                        break;
                    // This is the same buy-or-restock flow as the machine gun, using the rocket
                    // launcher's index in both lists.
                    case (int)GunType.GunKind.RocketLauncher:
                        if (Player.lstMachineItem[Player.selectedGunItem].IsBought == false)
                        {
                            if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                            {
                                Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                                Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                            }

                            else
                            {
                            }
                        }
                        else
                        {
                            if (Player.MoneyLeft >= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice)
                            {
                                Player.lstWeapon[Player.selectedGunItem].noOfAmmunoBox += 1;
                                Player.lstWeapon[Player.selectedGunItem].totalbullets += Player.lstWeapon[Player.selectedGunItem].noOfRoundsPerBox;
                                Player.MoneyLeft -= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                            }

                            else
                            {
                            }
                        }

                        break;
                    // This is the same buy-or-restock flow again, using the rifle's index.
                    case (int)GunType.GunKind.RifleGun:
                        if (Player.lstMachineItem[Player.selectedGunItem].IsBought == false)
                        {
                            if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                            {
                                Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                                Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                            }

                            else
                            {
                            }
                        }
                        else
                        {
                            if (Player.MoneyLeft >= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice)
                            {
                                Player.lstWeapon[Player.selectedGunItem].noOfAmmunoBox += 1;
                                Player.lstWeapon[Player.selectedGunItem].totalbullets += Player.lstWeapon[Player.selectedGunItem].noOfRoundsPerBox;
                                Player.MoneyLeft -= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                            }

                            else
                            {
                            }
                        }
                        break;
                    case (int)GunType.GunKind.LaserGun:
                        if (Player.lstMachineItem[Player.selectedGunItem].IsBought == false)
                        {
                            if (Player.MoneyLeft >= Player.lstMachineItem[Player.selectedGunItem].GunPrice)
                            {
                                Player.lstMachineItem[Player.selectedGunItem].IsBought = true;
                                Player.MoneyLeft -= Player.lstMachineItem[Player.selectedGunItem].GunPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                                Player.lstAvailableWeapons.Add(Player.lstMachineItem[Player.selectedGunItem]);
                            }

                            else
                            {
                            }
                        }
                        else
                        {
                            if (Player.MoneyLeft >= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice)
                            {
                                Player.lstWeapon[Player.selectedGunItem].noOfAmmunoBox++;
                                // Unlike the other guns, a laser box adds a fixed 10 rounds rather
                                // than noOfRoundsPerBox.
                                Player.lstWeapon[Player.selectedGunItem].totalbullets += 10;
                                Player.MoneyLeft -= Player.lstWeapon[Player.selectedGunItem].AmmunoPrice;
                                SceneEnv.Score = Player.MoneyLeft;
                            }

                            else
                            {
                            }
                        }
                        break;
                    // An index that matches none of the five gun kinds buys nothing.
                    default:
                        break;
                }
            }

            // The gamepad X uses WasButtonPressed, but the keyboard X uses IsKeyDown. Holding the
            // key sets the level-end state on every call while it is held.
            if (Engine.GamePadDevice.WasButtonPressed(Buttons.X) ||
                Engine.KeyBoardDevice.IsKeyDown(Keys.X))
            {
                gameState = GamePlayState.LevelEndScreen;
            }

            
        }
        /// <summary>
        /// Loads the scene's outer box, the explosion, snow and smoke particle systems, the first
        /// weapon set and a few menu textures.
        /// </summary>
        public void LoadAssets()
        {
            Model outerBlackBoxmodel = Engine.Content.Load<Model>(@"Content/Models/OutBox/outer_model1");

            SceneEnv.OuterBlackBox = new SunburnObject();
            // The box is created at the origin with an oriented bounding box. Its boundary comes
            // from the minPos and maxPos fields, and it is marked not disposable.
            SceneEnv.OuterBlackBox.body = new GameObject(ref outerBlackBoxmodel,
                new Vector3(0f, 0f, 0f), BoundingBoxTypes.OrientedBoundingBox);
            SceneEnv.OuterBlackBox.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OuterBlackBox.body.IsDisposable = false;
            SceneEnv.OuterBlackBox.body.Scale = new Vector3(1f, 1f, 1f);
            // The bounding box is 2000 units on each side, far larger than the unit-scale model.
            SceneEnv.OuterBlackBox.body.BoundingBoxSize = new Vector3(2000.0f, 2000.0f, 2000.0f);
            // The world matrix is built as Y, X, then Z rotation, then scale, then translation.
            // With unit scale and the origin position, it reduces to the rotation alone.
            SceneEnv.OuterBlackBox.World = Matrix.CreateRotationY(SceneEnv.OuterBlackBox.body.EulerRotation.Y)
                    * Matrix.CreateRotationX(SceneEnv.OuterBlackBox.body.EulerRotation.X)
                    * Matrix.CreateRotationZ(SceneEnv.OuterBlackBox.body.EulerRotation.Z)
                    * Matrix.CreateScale(SceneEnv.OuterBlackBox.body.Scale)
                    * Matrix.CreateTranslation(SceneEnv.OuterBlackBox.body.Position);
            // World and sceneObject are passed by ref, so LoadEffect can fill in the scene object
            // that the next line makes visible.
            LoadEffect(SceneEnv.OuterBlackBox.body.Model, ref SceneEnv.OuterBlackBox.World, ref SceneEnv.OuterBlackBox.sceneObject);
            SceneEnv.OuterBlackBox.sceneObject.Visibility = ObjectVisibility.Visible;


            // Each particle system is created with this game and then auto-initialized with a
            // graphics device, a content manager and the shared sprite batch before use.
            SceneEnv.FlashParticleSystem = new ExplosionFlashParticleSystem(this);
            SceneEnv.FlashParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);

            SceneEnv.DebrisParticleSystem = new ExplosionDebrisParticleSystem(this);
            SceneEnv.DebrisParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);

            SceneEnv.SnowParticleSystem = new SnowParticleSystem(this);
            SceneEnv.SnowParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);

            SceneEnv.SmokeParticleSystem = new SmokeParticleSystem(this);
            SceneEnv.SmokeParticleSystem.AutoInitialize(Engine.GraphicsDevice, Content, Engine.SpriteBatch);


            // Color and particle size are set after AutoInitialize, so they replace whatever
            // values initialization set.
            SceneEnv.mcExplosionParticleSystem = new ExplosionParticleSystem(this);
            SceneEnv.mcExplosionParticleSystem.AutoInitialize(base.GraphicsDevice, base.Content, Engine.SpriteBatch);
            SceneEnv.mcExplosionParticleSystem.ExplosionColor = Color.Beige;
            SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize = 1;

            // This must run after player is built, because LoadSet1Assets reads player.pistol.
            LoadSet1Assets();
            // The level-end screen and the intro screen load the same texture path.
            Levelendscreen = Engine.Content.Load<Texture2D>(@"Content/Models/MenuScreens/Menu/plain_screen_1");
            introScreenTex = Engine.Content.Load<Texture2D>(@"Content/Models/MenuScreens/Menu/plain_screen_1");

            buttonTexture_X = Engine.Content.Load<Texture2D>(@"Content/Buttons/X");

        }


        /// <summary>
        /// Loads the intro text pages and HUD textures into SceneEnv fields for later drawing.
        /// </summary>
        public void LoadVariousTextures2()
        {
            //intro texts
            SceneEnv.IntroTex1 = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/intro_text_1");
            SceneEnv.IntroTex2 = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/intro_text_2");
            SceneEnv.IntroTex3 = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/intro_text_3");

            SceneEnv.healthBorderTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/healthtex_border");
            SceneEnv.NewMemoryUnlockTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/newmemoryunlocked_tex1");
            SceneEnv.MemoryIndTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/memories_hud1");
            SceneEnv.GamePointsTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/points_100");
            SceneEnv.PlatinumOrbCountTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/platinum_orb100");
            SceneEnv.CrownOrbCountTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/crown_100");
            SceneEnv.pistolTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/pistol_2");
            SceneEnv.pistolMagTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/magazine_2");
            SceneEnv.laserTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/laser_gun_2");
            SceneEnv.laserMagTex = Engine.Content.Load<Texture2D>(@"Content/Textures/NewTex/laser_catridge_2");
        }

        /// <summary>
        /// Loads bounding boxes for three layouts in three variants (plain, Rev and New), giving
        /// nine loader calls in a fixed order.
        /// </summary>
        public void LoadVariousBoundingBoxes()
        {
            LoadLay1BoundingBoxes();
            LoadLay2BoundingBoxes();
            LoadLay3BoundingBoxes();

            LoadLay1BoundingBoxesRev();
            LoadLay2BoundingBoxesRev();
            LoadLay3BoundingBoxesRev();

            LoadLay1BoundingBoxesNew();
            LoadLay2BoundingBoxesNew();
            LoadLay3BoundingBoxesNew();
        }



        /// <summary>
        /// The weapon loaders run before player.pistol is read. The pistol then becomes the
        /// avatar's prop and is made visible.
        /// </summary>
        public void LoadSet1Assets()
        {
            LoadVariousWeapons();
            LoadVariousPropWeapons();
            
            SceneEnv.avatarProp = player.pistol;
            SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.Visible;
        }
        /// <summary>
        /// Each LoadSet method below wraps one or two loader calls, so callers can run loading in
        /// separate steps.
        /// </summary>
        public void LoadSet21Assets()
        {
            LoadScriptDreamPipe();
        }
        public void LoadSet22Assets()
        {
            LoadAudiences();
        }
        public void LoadSet23Assets()
        {
            LoadFortDiffuseBombs();
        }
        public void LoadSet24Assets()
        {
            LoadStoneDiffuseBombs();
        }
        public void LoadSet25Assets()
        {
            LoadOnePlatinumProtectionMachine();
        }
        public void LoadSet26Assets()
        {
            LoadGreenOrbs();
            LoadDarkOrbs();
        }
        public void LoadSet27Assets()
        {
            LoadGoldenOrbs();
            LoadBlueOrbs();
        }
        public void LoadSet28Assets()
        {
            LoadHealthOrbs();
        }
        public void LoadSet29Assets()
        {
            LoadPlatinumOrb();
        }
        public void LoadSet210Assets()
        {
            LoadCrownOrb();
        }
        public void LoadSet211Assets()
        {
            LoadMagazineObjects();
        }
        public void LoadSet212Assets()
        {
            // This step loads the deity machine and the laser bombs together.
            LoadOneDeityMachine();
            LoadLaserDiffuseBombs();
        }



        /// <summary>
        /// The set-3 wrappers load the ball, eye effect, memory transports, dream pipes, blood
        /// planes, eye blocks, lasers and blades, one group per call.
        /// </summary>
        public void LoadSet31Assets()
        {
            LoadUniversalBall();
        }
        public void LoadSet32Assets()
        {
            LoadEyeSplEffect();
        }
        public void LoadSet33Assets()
        {
            LoadMemoryTransports();
        }
        public void LoadSet34Assets()
        {
            LoadInnerMemoryTransport();
        }
        public void LoadSet35Assets()
        {
            LoadSparkMemoryTransports();
        }
        public void LoadSet36Assets()
        {
            LoadDreamPipes();
        }
        public void LoadSet37Assets()
        {
            LoadBloodPlanes();
            LoadFullEyeBlocks();
        }
        public void LoadSet38Assets()
        {
            LoadHorizontalLaserBoxes();
        }
        public void LoadSet39Assets()
        {
            LoadHorizontalLasers();
        }
        public void LoadSet310Assets()
        {
            LoadVerticalLaserBoxes();
        }

        public void LoadSet311Assets()
        {
            LoadVerticalLasers();
            LoadHorizontalBlades();

        }
        public void LoadSet312Assets()
        {
            LoadVerticalBlades();

        }


        /// <summary>
        /// The last step loads the crop machines, then the carnicts.
        /// </summary>
        public void LoadSet41Assets()
        {
            LoadCropMachines();
            LoadCarnicts();
        }
    }
}
