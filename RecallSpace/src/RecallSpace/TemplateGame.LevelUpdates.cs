/*
 * Holds per-frame update and reset helpers for the game, all working on the shared state in
 * GameTemplateUpdated.SceneEnv and on the player, camera and engine fields of this class.
 * LayoutNumberSelected drives most of the branching: 0, 1 and any other value each pick the
 * background music, which enemy lists are updated, and whether lasers or blades are positioned. In
 * a memory transport, UpdatePlayerOnMemoryTransportHappened first spins the current gun until the
 * transition may start. ResetAfterTheMemoryTransportHappening later clears counters, flags and
 * visibility so the next layout starts fresh, and it re-arms the music. Unlock checks compare
 * points and orb counts with per-screen thresholds and save a checkpoint, and the remaining
 * methods drive avatar animation, gamepad vibration and drawing models attached to avatar bones.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;


using ValdaLor;


using Microsoft.Xna.Framework.Input;
using DPSF;
using DPSF.ParticleSystems;
using Microsoft.Xna.Framework.Storage;

using Microsoft.Xna.Framework.Input.Touch;

namespace RecallSpace
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Starts the layout's track once: layout 0 plays BackGroundSound1, layout 1 plays
        /// BackGroundSound2, and any other value, negative included, plays BackGroundSound3.
        /// MediaPlayer.Stop is called first so the previous track ends before the new one begins.
        /// </summary>
        void PlayBackGroundMusicAccordingToLayouts()
        {
            if (GameTemplateUpdated.SceneEnv.IsBackGroundMusicStarted == false)
            {
                if (Engine.GameSound != null)
                {
                    if (GameTemplateUpdated.SceneEnv.LayoutNumberSelected == 0)
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(Engine.GameSound.BackGroundSound1);
                    }
                    else if (GameTemplateUpdated.SceneEnv.LayoutNumberSelected == 1)
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(Engine.GameSound.BackGroundSound2);
                    }
                    else
                    {
                        MediaPlayer.Stop();
                        MediaPlayer.Play(Engine.GameSound.BackGroundSound3);
                    }
                }
                // The flag is set even when Engine.GameSound is null, so no further attempt is
                // made until ResetAfterTheMemoryTransportHappening clears it.
                GameTemplateUpdated.SceneEnv.IsBackGroundMusicStarted = true;
            }
        }
       
        /// <summary>
        /// Updates only the enemies of the selected layout, using the same 0 / 1 / other split as
        /// the music: aliens and crop machines for 0, fort zombies for 1, and stone zombies and
        /// lstCarnicts otherwise. Lists of the other layouts are not touched, so their members do
        /// not advance while another layout is active.
        /// </summary>
        void UpdateAccordingToDifferentLayouts()
        {
            if (GameTemplateUpdated.SceneEnv.LayoutNumberSelected == 0)
            {
                for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstAliens.Count; ++i)
                {
                    GameTemplateUpdated.SceneEnv.lstAliens[i].Update();
                }
                for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstCropMachines.Count; ++i)
                {
                    GameTemplateUpdated.SceneEnv.lstCropMachines[i].Update();
                }
            }
            else if (GameTemplateUpdated.SceneEnv.LayoutNumberSelected == 1)
            {
                for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstFortZombies.Count; ++i)
                {
                    GameTemplateUpdated.SceneEnv.lstFortZombies[i].Update();
                }
            }
            else
            {
                for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstStoneZombies.Count; ++i)
                {
                    GameTemplateUpdated.SceneEnv.lstStoneZombies[i].Update();
                }
                for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstCarnicts.Count; ++i)
                {
                    GameTemplateUpdated.SceneEnv.lstCarnicts[i].Update();
                }
            }
        }

        /// <summary>
        /// Keeps the hero spotlight attached to the current gun; it is meant to be called each
        /// frame after the gun has moved.
        /// </summary>
        void UpdateSpotLights()
        {
            // The light's base direction is turned by the gun's Euler rotation minus
            // spotLightRotOffset; with a zero offset the light follows the gun's full rotation.
            spotLightRotMatrix = MathUtil.Vector3ToMatrix(player.currentGun.body.EulerRotation - spotLightRotOffset);
            tempSpotLightDirection = Vector3.Transform(GameTemplateUpdated.SceneEnv.spotLightheroDirection, spotLightRotMatrix);
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Direction = tempSpotLightDirection;
            // Position and the translation in World below use the same sum of gun position and
            // heroSpotLightOffset, so the two agree.
            GameTemplateUpdated.SceneEnv.spotLightOfHero.Position = player.currentGun.body.Position + GameTemplateUpdated.SceneEnv.heroSpotLightOffset;

            // World turns only about Y and uses player.rotation.Y rather than the gun's rotation;
            // multiplying by Matrix.Identity first leaves the product unchanged.
            GameTemplateUpdated.SceneEnv.spotLightOfHero.World = Matrix.Identity * Matrix.CreateRotationY(player.rotation.Y) * Matrix.CreateTranslation(player.currentGun.body.Position + GameTemplateUpdated.SceneEnv.heroSpotLightOffset);

        }
        
        /// <summary>
        /// Runs the spin phase of a memory transport: while a transport has happened and the
        /// transition is not yet allowed, the gun turns by mtRotIncr on each call.
        /// </summary>
        void UpdatePlayerOnMemoryTransportHappened()
        {
            if (GameTemplateUpdated.SceneEnv.IsMemoryTransportHappened == true)
            {
                if (GameTemplateUpdated.SceneEnv.IsMemoryTransitionCanStart == false)
                {
                    player.currentGun.body.EulerRotation += mtRotIncr;
                    player.currentGun.UpdateWorld();
                    mtRotCounter += 1;
                    // mtRotCounter is not reset here, so if it starts at 0 the test first holds on
                    // the 50th call; from then on IsMemoryTransitionCanStart is true and the spin
                    // branch no longer runs.
                    if (mtRotCounter % 50 == 0)
                    {
                        GameTemplateUpdated.SceneEnv.IsMemoryTransitionCanStart = true;
                        // Hides the inner transport and shows the first dream pipe at a fixed
                        // position with unit scale and no rotation, so lstDreamPiples must hold at
                        // least one element when this runs.
                        GameTemplateUpdated.SceneEnv.InnerMemoryTransport.sceneObject.Visibility = ObjectVisibility.None;
                        GameTemplateUpdated.SceneEnv.InnerMemoryTransport.UpdateWorld();
                        GameTemplateUpdated.SceneEnv.lstDreamPiples[0].body.Position = new Vector3(0, 12, 50.0f);
                        GameTemplateUpdated.SceneEnv.lstDreamPiples[0].body.Scale = new Vector3(1, 1, 1);
                        GameTemplateUpdated.SceneEnv.lstDreamPiples[0].body.EulerRotation = Vector3.Zero;
                        GameTemplateUpdated.SceneEnv.lstDreamPiples[0].sceneObject.Visibility = ObjectVisibility.Rendered;
                        GameTemplateUpdated.SceneEnv.lstDreamPiples[0].UpdateWorld();
                        // The gun is hidden and its position and rotation are set back to fixed
                        // values, which undoes the spin for whatever shows it next.
                        player.currentGun.sceneObject.Visibility = ObjectVisibility.None;
                        player.currentGun.body.Position = new Vector3(0, 5, 0);
                        player.currentGun.body.EulerRotation = Vector3.Zero;
                    }

                }
            }

        }

        /// <summary>
        /// Copies the current points and the platinum and crown orb counts into the checkpoint
        /// fields.
        /// </summary>
        void RecordScoreAndStoreCKPoint()
        {
            GameTemplateUpdated.SceneEnv.CheckPointReachedScore = GameTemplateUpdated.SceneEnv.GamePointsAchieved;
            GameTemplateUpdated.SceneEnv.CheckPointReachedPlatinumOrbCount = GameTemplateUpdated.SceneEnv.NoOfPlatinumOrbsCollected;
            GameTemplateUpdated.SceneEnv.CheckPointReachedCrownOrbCount = GameTemplateUpdated.SceneEnv.NoOfCrownOrbsCollected;

            // Score data for the current level is written only when the game is not in trial mode;
            // the checkpoint fields above are updated in both cases.
            if ( Guide.IsTrialMode == false )
            {
                UpdateScoreData(GameTemplateUpdated.SceneEnv.currentLevel, GameTemplateUpdated.SceneEnv.CheckPointReachedScore);
            }
        }


        /// <summary>
        /// Checks screens 0 to 9 in order. Screens 0 to 2 need points only, screens 3, 5, 7 and 9
        /// need points and platinum orbs, and screens 4, 6 and 8 need points and crown orbs.
        /// MemoryScrensUnlocked and the threshold arrays must each hold at least ten entries.
        /// </summary>
        void CheckWhetherAchievedAnyMemoryUnlcokings()
        {
            VerifyToUnlockOneScreen(0, false, false, false);
            VerifyToUnlockOneScreen(1, false, false, false);
            VerifyToUnlockOneScreen(2, false, false, false);

            VerifyToUnlockOneScreen(3, true, true, false);
            VerifyToUnlockOneScreen(4, true, false, true);

            VerifyToUnlockOneScreen(5, true, true, false);
            VerifyToUnlockOneScreen(6, true, false, true);

            VerifyToUnlockOneScreen(7, true, true, false);
            VerifyToUnlockOneScreen(8, true, false, true);

            VerifyToUnlockOneScreen(9, true, true, false);
            
        }

        /// <summary>
        /// Unlocks one memory screen when its thresholds are met, and screens already unlocked are
        /// skipped. With IsScoreNotImp false only MemoryUnlockScore is checked. With it true,
        /// IsPlatSpl adds the platinum check, otherwise IsCrownSpl adds the crown check, and if
        /// both are false nothing happens.
        /// </summary>
        void VerifyToUnlockOneScreen(int ScreenNum, bool IsScoreNotImp, bool IsPlatSpl, bool IsCrownSpl)
        {
            if (IsScoreNotImp == true)
            {
                if (IsPlatSpl == true)
                {
                    if (GameTemplateUpdated.SceneEnv.MemoryScrensUnlocked[ScreenNum] == false)
                    {
                        if (GameTemplateUpdated.SceneEnv.GamePointsAchieved >= GameTemplateUpdated.SceneEnv.MemoryUnlockScore[ScreenNum])
                        {
                            if (GameTemplateUpdated.SceneEnv.NoOfPlatinumOrbsCollected >= GameTemplateUpdated.SceneEnv.MemoryUnlockPlat[ScreenNum])
                            {
                                GameTemplateUpdated.SceneEnv.MemoryScrensUnlocked[ScreenNum] = true;

                                // Raising IsNewMemoryUnlocked and clearing
                                // IsNewMemroyUnlockTexDisplayed marks a fresh unlock whose notice
                                // has not been shown yet.
                                GameTemplateUpdated.SceneEnv.IsNewMemoryUnlocked = true;
                                GameTemplateUpdated.SceneEnv.IsNewMemroyUnlockTexDisplayed = false;
                            }

                            // This runs whenever the score threshold is met, even if the orb count
                            // is still short and the screen stays locked. For example, with 500
                            // points against a 400 threshold but 1 platinum orb against 2, the
                            // checkpoint is recorded on every call.
                            RecordScoreAndStoreCKPoint();
                        }
                    }
                }
                else if (IsCrownSpl == true)
                {
                    if (GameTemplateUpdated.SceneEnv.MemoryScrensUnlocked[ScreenNum] == false)
                    {
                        if (GameTemplateUpdated.SceneEnv.GamePointsAchieved >= GameTemplateUpdated.SceneEnv.MemoryUnlockScore[ScreenNum])
                        {
                            if (GameTemplateUpdated.SceneEnv.NoOfCrownOrbsCollected >= GameTemplateUpdated.SceneEnv.MemoryUnlockCrown[ScreenNum])
                            {
                                GameTemplateUpdated.SceneEnv.MemoryScrensUnlocked[ScreenNum] = true;

                                GameTemplateUpdated.SceneEnv.IsNewMemoryUnlocked = true;
                                GameTemplateUpdated.SceneEnv.IsNewMemroyUnlockTexDisplayed = false;
                            }

                            RecordScoreAndStoreCKPoint();
                        }
                    }
                }
            }
            else
            {
                if (GameTemplateUpdated.SceneEnv.MemoryScrensUnlocked[ScreenNum] == false)
                {
                    if (GameTemplateUpdated.SceneEnv.GamePointsAchieved >= GameTemplateUpdated.SceneEnv.MemoryUnlockScore[ScreenNum])
                    {
                        GameTemplateUpdated.SceneEnv.MemoryScrensUnlocked[ScreenNum] = true;

                        GameTemplateUpdated.SceneEnv.IsNewMemoryUnlocked = true;
                        GameTemplateUpdated.SceneEnv.IsNewMemroyUnlockTexDisplayed = false;


                        // In the points-only path the checkpoint is recorded once per screen,
                        // because the screen becomes unlocked in the same step and later calls
                        // skip it.
                        RecordScoreAndStoreCKPoint();
                    }
                }
            }
        }


        /// <summary>
        /// Returns the scene to its starting state after a memory transport. Counters and flags are
        /// cleared first, and then ammo, health and generation flags are restored. Next, every
        /// layout, orb, machine and enemy object is hidden or unpositioned, and last both avatar
        /// positioning flags are cleared.
        /// </summary>
        public void ResetAfterTheMemoryTransportHappening()
        {

            // PastLayoutPartIndex is set to 100 while CurrentLayOutPartIndex is 0, so the two
            // start out different.
            GameTemplateUpdated.SceneEnv.IsLayoutThatRequestedGotLoaded = false;
            GameTemplateUpdated.SceneEnv.CurrentLayOutPartIndex = 0;
            GameTemplateUpdated.SceneEnv.PastLayoutPartIndex = 100;

            // Clearing this lets PlayBackGroundMusicAccordingToLayouts start a track again.
            GameTemplateUpdated.SceneEnv.IsBackGroundMusicStarted = false;
            scriptIntroCounter1 = 0;
            GameTemplateUpdated.SceneEnv.IsInMTScreen = false;

            GameTemplateUpdated.SceneEnv.NoCropMachinesGenerated = 0;
            GameTemplateUpdated.SceneEnv.NoEyesPresent = 0;
            GameTemplateUpdated.SceneEnv.NoOfDarkOrbsPresentNow = 0;
            GameTemplateUpdated.SceneEnv.NoOfFreezeOrbsPresentNow = 0;
            GameTemplateUpdated.SceneEnv.AliensBornPerLayoutNumber = 0;
            GameTemplateUpdated.SceneEnv.LaserDiffuseBombsPerLayout = 0;
            GameTemplateUpdated.SceneEnv.NoCarnictsGenerated = 0;
            GameTemplateUpdated.SceneEnv.NoOfPlatinumMachinesGenerated = 0;

            GameTemplateUpdated.SceneEnv.IsPlatinumOrbToBeBorn = false;
            GameTemplateUpdated.SceneEnv.IsPlatinumOrbCollected = false;

            GameTemplateUpdated.SceneEnv.IsCrownOrbToBeBorn = false;
            GameTemplateUpdated.SceneEnv.IsCrownOrbCollected = false;

            GameTemplateUpdated.SceneEnv.IsGunReloadingDone = false;


            // Each gun that exists gets 10 magazines; the null checks allow for a player that
            // lacks one of them.
            if (player.pistol != null)
                player.pistol.totalmags = 10;

            if (player.laserGun != null)
                player.laserGun.totalmags = 10;
            GameTemplateUpdated.Player.Health = 100;

            // The starting NoOfBulletsFired depends on which gun is current: 6 when it is the
            // pistol and 30 for any other gun.
            if (player.currentGun == player.pistol)
            {
                GameTemplateUpdated.SceneEnv.NoOfBulletsFired = 6;
            }
            else
            {
                GameTemplateUpdated.SceneEnv.NoOfBulletsFired = 30;
            }
            
            // Clears the nine per-layout generation flag arrays.
            ResetLayoutAliensGen();

            

            GameTemplateUpdated.SceneEnv.UnPositionAllOrbs();

            GameTemplateUpdated.SceneEnv.UnpositionLasersAndBlades();

            GameTemplateUpdated.SceneEnv.UnpositionCropCarnicsEyes();

            // Each hidden object gets UpdateWorld right after its visibility change, the same
            // pairing used throughout this file.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstDreamPiples.Count; ++i)
            {
                GameTemplateUpdated.SceneEnv.lstDreamPiples[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstDreamPiples[i].UpdateWorld();
            }

            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstMemoryTransports.Count; ++i)
            {
                GameTemplateUpdated.SceneEnv.lstMemoryTransports[i].sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstMemoryTransports[i].UpdateWorld();
            }

            // These special objects may be absent, so each group is hidden only when its holder is
            // not null.
            if (GameTemplateUpdated.SceneEnv.EyeBlockSpecialObject != null)
            {
                GameTemplateUpdated.SceneEnv.EyeBlockSpecialObject.ebObject1.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.EyeBlockSpecialObject.ebObject2.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.EyeBlockSpecialObject.ebObject3.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.EyeBlockSpecialObject.ebObject1.UpdateWorld();
                GameTemplateUpdated.SceneEnv.EyeBlockSpecialObject.ebObject2.UpdateWorld();
                GameTemplateUpdated.SceneEnv.EyeBlockSpecialObject.ebObject3.UpdateWorld();
            }

            if (GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine != null)
            {
                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.ppObject1.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.ppObject2.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.ppObject3.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;

                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.ppObject1.UpdateWorld();
                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.ppObject2.UpdateWorld();
                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.ppObject3.UpdateWorld();
                GameTemplateUpdated.SceneEnv.OnePlatinumProtectMachine.fireBall.UpdateWorld();
            }

            if (GameTemplateUpdated.SceneEnv.OneDietyMachine != null)
            {
                GameTemplateUpdated.SceneEnv.OneDietyMachine.ppObject1.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.OneDietyMachine.ppObject2.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.OneDietyMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;

                GameTemplateUpdated.SceneEnv.OneDietyMachine.ppObject1.UpdateWorld();
                GameTemplateUpdated.SceneEnv.OneDietyMachine.ppObject2.UpdateWorld();
                GameTemplateUpdated.SceneEnv.OneDietyMachine.fireBall.UpdateWorld();
            }

            if (GameTemplateUpdated.SceneEnv.PlatinumOrb != null)
            {
                GameTemplateUpdated.SceneEnv.PlatinumOrb.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.PlatinumOrb.UpdateWorld();
            }

            if (GameTemplateUpdated.SceneEnv.CrownOrb1 != null)
            {
                GameTemplateUpdated.SceneEnv.CrownOrb1.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.CrownOrb1.UpdateWorld();
            }

            GameTemplateUpdated.SceneEnv.UnpositionLayout1();
            GameTemplateUpdated.SceneEnv.UnpositionLayout2();
            GameTemplateUpdated.SceneEnv.UnpositionLayout3();

            // Enemies of all three layouts are marked not alive and hidden together with their
            // attack effects, whatever layout was active.
            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstAliens.Count; ++i)
            {
                GameTemplateUpdated.SceneEnv.lstAliens[i].IsAlive = false;
                GameTemplateUpdated.SceneEnv.lstAliens[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstAliens[i].AttackEffect.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstAliens[i].AttackEffect.UpdateWorld();
            }

            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstFortZombies.Count; ++i)
            {
                GameTemplateUpdated.SceneEnv.lstFortZombies[i].IsAlive = false;
                GameTemplateUpdated.SceneEnv.lstFortZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstFortZombies[i].AttackEffect.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstFortZombies[i].AttackEffect.UpdateWorld();
            }

            for (int i = 0; i < GameTemplateUpdated.SceneEnv.lstStoneZombies.Count; ++i)
            {
                GameTemplateUpdated.SceneEnv.lstStoneZombies[i].IsAlive = false;
                GameTemplateUpdated.SceneEnv.lstStoneZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstStoneZombies[i].AttackEffect.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.lstStoneZombies[i].AttackEffect.UpdateWorld();
            }

            GameTemplateUpdated.SceneEnv.NoOfMemoryTransportsGenerated = 0;

            if (GameTemplateUpdated.SceneEnv.uniBall1 != null)
            {
                GameTemplateUpdated.SceneEnv.uniBall1.sceneObject.Visibility = ObjectVisibility.None;
                GameTemplateUpdated.SceneEnv.uniBall1.UpdateWorld();
            }

            // These are cleared last so that avatar positioning runs again for both the main game
            // and the script scene.
            GameTemplateUpdated.SceneEnv.IsPositionAvatarDoneForMainGame = false;
            GameTemplateUpdated.SceneEnv.IsPositionAvatarDoneForScriptScene = false;
        }

        /// <summary>
        /// Clears entries 0 to 19 of each of the nine arrays; each array must hold at least 20
        /// elements, or the loop throws IndexOutOfRangeException.
        /// </summary>
        void ResetLayoutAliensGen()
        {
            for (int i = 0; i < 20; ++i)
            {
                GameTemplateUpdated.SceneEnv.Layout1AliensGen1[i] = false;
                GameTemplateUpdated.SceneEnv.Layout2AliensGen2[i] = false;
                GameTemplateUpdated.SceneEnv.Layout3AliensGen3[i] = false;

                GameTemplateUpdated.SceneEnv.Layout1AliensGen11[i] = false;
                GameTemplateUpdated.SceneEnv.Layout2AliensGen22[i] = false;
                GameTemplateUpdated.SceneEnv.Layout3AliensGen33[i] = false;

                GameTemplateUpdated.SceneEnv.Layout1AliensGen111[i] = false;
                GameTemplateUpdated.SceneEnv.Layout2AliensGen222[i] = false;
                GameTemplateUpdated.SceneEnv.Layout3AliensGen333[i] = false;
            }
        }

        /// <summary>
        /// Each call lowers a running motor by 0.1, down to zero; a motor at 1.0 stops after about
        /// 10 calls.
        /// </summary>
        void UpdateVibration()
        {
            // The device is sent the new pair right after each motor is lowered. When both motors
            // run, the left step sends the right motor's old value, and the right step then sends
            // both new values.
            if (Engine.GamePadDevice.leftMotor > 0.0f)
            {
                Engine.GamePadDevice.leftMotor = MathHelper.Max(0.0f, Engine.GamePadDevice.leftMotor - 0.1f);
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, Engine.GamePadDevice.rightMotor);
            }
            else
            {
                // A value that is neither above zero nor zero, that is a negative one, is sent as
                // 0 while the stored field keeps its value.
                if (Engine.GamePadDevice.leftMotor != 0.0f)
                {
                    Engine.GamePadDevice.SetVibration(0.0f, Engine.GamePadDevice.rightMotor);
                }
            }

            if (Engine.GamePadDevice.rightMotor > 0.0f)
            {
                Engine.GamePadDevice.rightMotor = MathHelper.Max(0.0f, Engine.GamePadDevice.rightMotor - 0.1f);
                Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, Engine.GamePadDevice.rightMotor);
            }
            else
            {
                if (Engine.GamePadDevice.rightMotor != 0.0f)
                {
                    Engine.GamePadDevice.SetVibration(Engine.GamePadDevice.leftMotor, 0.0f);
                }
            }
        }

        /// <summary>
        /// Positions lasers for layout 0 and blades for any other layout, then places the spotlight
        /// for the script scene.
        /// </summary>
        void LevelBasedAssetsLoadingForScriptScene()
        {
            if (GameTemplateUpdated.SceneEnv.LayoutNumberSelected == 0)
            {
                GameTemplateUpdated.SceneEnv.PositionHorizontalLasers();
                GameTemplateUpdated.SceneEnv.PositionVerticalLasers();
            }
            else
            {
                GameTemplateUpdated.SceneEnv.PositionVerticalBlades();
                GameTemplateUpdated.SceneEnv.PositionHorizontalBlades();
            }
            GameTemplateUpdated.SceneEnv.PositionSpotLight4ScriptScene();
        }



        /// <summary>
        /// Makes the same laser or blade choice as the script-scene version but without the
        /// spotlight. High-score data is loaded only on the first call, guarded by
        /// firstTimeHappeningTheUpdate.
        /// </summary>
        void LevelBasedAssetsLoading()
        {
            
            if (GameTemplateUpdated.SceneEnv.LayoutNumberSelected == 0)
            {
                GameTemplateUpdated.SceneEnv.PositionHorizontalLasers();
                GameTemplateUpdated.SceneEnv.PositionVerticalLasers();
            }
            else
            {
                GameTemplateUpdated.SceneEnv.PositionVerticalBlades();
                GameTemplateUpdated.SceneEnv.PositionHorizontalBlades();
            }

            if (firstTimeHappeningTheUpdate == false)
            {
                LoadFirstHighScoreData();
                firstTimeHappeningTheUpdate = true;
            }
        }

        /// <summary>
        /// Saves the score, grenades left and player health as the values for a level restart, and
        /// clears IsLevelRestarted.
        /// </summary>
        void LevelBeforeReset()
        {
            GameTemplateUpdated.SceneEnv.IsLevelRestarted = false;
            GameTemplateUpdated.SceneEnv.levelRestartBeforeScore = GameTemplateUpdated.SceneEnv.Score;
            GameTemplateUpdated.SceneEnv.levelRestartBeforeGrenades = GameTemplateUpdated.SceneEnv.NoGrenadesLeft;

            GameTemplateUpdated.SceneEnv.levelRestartHealth = GameTemplateUpdated.Player.Health;
        }
        /// <summary>
        /// Moves the avatar with the left stick. At a stick length of 0.2 or less nothing moves and
        /// forward stays world.Forward; above it the stick direction becomes the new forward.
        /// </summary>
        void UpdateAvatarMovement(GameTime gameTime)
        {
            Vector2 leftstick = Engine.GamePadDevice.LeftStickPosition;
            Vector3 camerafwd = world.Forward;
            Vector3 position = Vector3.Zero;
            if (leftstick.Length() > 0.2f)
            {
                
                // Normalising makes the speed the same however far the stick is pushed past the
                // dead zone.
                leftstick.Normalize();
                camerafwd.X = leftstick.X;
                camerafwd.Y = 0;
                // Pushing the stick up, with Y positive, maps to negative Z, which is forward in
                // XNA's right-handed coordinates.
                camerafwd.Z = -leftstick.Y;
                // A rotation of 0 radians leaves the vector unchanged.
                camerafwd = Vector3.Transform(camerafwd, Matrix.CreateRotationY(0));
                camerafwd.Normalize();

                // Speed is 0.0009 units per millisecond, so a 16 ms frame moves 16 × 0.0009 =
                // 0.0144 units.
                position = camerafwd * ((float)gameTime.ElapsedGameTime.TotalMilliseconds * 0.0009f);
                GameTemplateUpdated.SceneEnv.currentType = AnimationType.GunIdle;
            }
            else
            {
                // With the stick at rest, a new idle animation is chosen only when the current
                // type is GunIdle.
                if (GameTemplateUpdated.SceneEnv.currentType == AnimationType.GunIdle)
                    PlayRandomIdle();
                
            }

            // Rebuilds an orthonormal basis from the new forward: Right is Forward × Up and Up is
            // Right × Forward, each normalised.
            world.Forward = camerafwd;
            world.Right = Vector3.Cross(world.Forward, Vector3.Up);
            world.Right = Vector3.Normalize(world.Right);
            world.Up = Vector3.Cross(world.Right, world.Forward);
            world.Up = Vector3.Normalize(world.Up);

            world.Translation += position;

            if (Engine.avatarRenderer != null)
                Engine.avatarRenderer.World = world;
        }

        /// <summary>
        /// Advances the current avatar animation and rebuilds the avatar's world matrix from
        /// player.Position.
        /// </summary>
        void UpdateAvatar(GameTime gameTime)
        {
            bool isIdle = GameTemplateUpdated.SceneEnv.currentType == AnimationType.GunIdle;

            if (GameTemplateUpdated.SceneEnv.avatarObject != null)
            {
                // animations is indexed by the AnimationType value cast to int, so it needs an
                // entry for every type that is used.
                GameTemplateUpdated.SceneEnv.avatarObject.ApplyAnimation(GameTemplateUpdated.SceneEnv.animations[(int)GameTemplateUpdated.SceneEnv.currentType]);
            }

            // isIdle is passed as the second argument to the animation's Update.
            GameTemplateUpdated.SceneEnv.animations[(int)GameTemplateUpdated.SceneEnv.currentType].Update(gameTime.ElapsedGameTime, isIdle);

            if (!isIdle)
            {
                // A non-idle animation switches to a random idle once its position equals its
                // length exactly.
                if (GameTemplateUpdated.SceneEnv.animations[(int)GameTemplateUpdated.SceneEnv.currentType].CurrentPosition ==
                    GameTemplateUpdated.SceneEnv.animations[(int)GameTemplateUpdated.SceneEnv.currentType].Length)
                {
                    PlayRandomIdle();
                }
            }

            // Rotations of 0 and a scale of 1 give a pure translation to player.Position. This
            // replaces the whole world field, so any orientation or translation set by
            // UpdateAvatarMovement earlier in the same frame does not carry over.
            world = Matrix.CreateRotationX(0) * Matrix.CreateRotationY(0) * Matrix.CreateRotationZ(0)
                            * Matrix.CreateScale(1) * Matrix.CreateTranslation(player.Position);
            if (Engine.avatarRenderer != null)
                Engine.avatarRenderer.View = camera.ViewMatrix;

            if (Engine.avatarRenderer != null)
            {
                Engine.avatarRenderer.World = world;
                // The engine renderer and the avatar object's renderer both get the same world
                // matrix.
                GameTemplateUpdated.SceneEnv.avatarObject.Renderer.World = world;
            }




        }

        /// <summary>
        /// Draws a model attached to an avatar bone. Only rotation.Y is used, and it is given in
        /// degrees. The local transform applies rotation, then scale, then offset, and the bone's
        /// world matrix is applied after that.
        /// </summary>
        public void DrawProp(GameObject g, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            // This local world shadows the field of the same name, so the avatar's world is not
            // changed.
            Matrix world = Matrix.CreateRotationY(MathHelper.ToRadians(rotation.Y))
            * Matrix.CreateScale(g.Scale) * Matrix.CreateTranslation(posOffset);

                // The previous prop position is kept before being overwritten below; after the
                // loops, currentPropPosition holds the translation of the last effect processed.
                GameTemplateUpdated.SceneEnv.prevPropPosition = GameTemplateUpdated.SceneEnv.currentPropPosition;
                foreach (ModelMesh mesh in g.Model.Meshes)
                {
                  
                    // Every effect is cast to BasicEffect, so a mesh with another effect type
                    // throws InvalidCastException.
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.EnableDefaultLighting();
                        // bonesWorldSpace[boneNumber] must be a valid index, and the prop follows
                        // that bone's world transform.
                        effect.World = world * GameTemplateUpdated.SceneEnv.bonesWorldSpace[boneNumber];
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;

                        GameTemplateUpdated.SceneEnv.currentPropPosition = effect.World.Translation;
                    }
                    mesh.Draw();


                }
            

        }

        /// <summary>
        /// This overload takes rotation in radians, uses all three axes in Y, X, Z order, and takes
        /// its scale from g.body.Scale. Unlike the other overload it does not enable default
        /// lighting, so the effects keep their current lighting settings.
        /// </summary>
        public void DrawProp(GameTemplateUpdated.Gun g, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            

            Matrix world = Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z)
            * Matrix.CreateScale(g.body.Scale) * Matrix.CreateTranslation(posOffset);

            
                GameTemplateUpdated.SceneEnv.prevPropPosition = GameTemplateUpdated.SceneEnv.currentPropPosition;
                foreach (ModelMesh mesh in g.body.Model.Meshes)
                {
                   
                    foreach (BasicEffect effect in mesh.Effects)
                    {
                        effect.World = world * GameTemplateUpdated.SceneEnv.bonesWorldSpace[boneNumber];
                        effect.View = camera.ViewMatrix;
                        effect.Projection = camera.ProjectionMatrix;

                        // As in the other overload, this ends holding the translation of the last
                        // effect's world matrix.
                        GameTemplateUpdated.SceneEnv.currentPropPosition = effect.World.Translation;
                    }
                    mesh.Draw();

                }
            


        }
    }
}
