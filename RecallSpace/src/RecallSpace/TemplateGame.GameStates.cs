/*
 * Runs the game's per-frame state machine: CheckGameStates is called with the current GameTime and
 * switches on the shared gameState field, doing that state's work and possibly assigning the next
 * state. The usual flow is splash screens, then the start screen, then the profile check and menu,
 * then Run, with fade transitions and level-end screens around it. The overlay screens (map,
 * message, objectives, memory transition) pause play and hand control back to Run. The fade states
 * share bgLayerDepth, highestReached and bgcolor, and the Run, overlay and transition states share
 * isPausedForObjectives and levelManager.isPauseingEnabled, so each state leaves these values
 * ready for the next one.
 */
using System; using System.Collections.Generic;
using Microsoft.Xna.Framework; using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics; using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage; using Microsoft.Xna.Framework.Content; using Microsoft.Xna.Framework.GamerServices; using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;
using XnaColor = Microsoft.Xna.Framework.Color;
using SystemRandom = System.Random;
using ValdaLor; using System.Diagnostics; using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Editor; using GameTemplateUpdated;
namespace RecallSpace
{
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Advances gameState by at most one branch of the switch per call; gTimeLocal is used only
        /// to update the avatar while in Run.
        /// </summary>
        private void CheckGameStates(GameTime gTimeLocal)
        {
            switch (gameState)
            {
                // Keeps menu updates blocked every frame while the splash shows; FlashScreen
                // clears the block when it moves on to StartScreen.
                case GamePlayState.SunburnScreen:
                    if (SplashScreenGameComponent.DisplayComplete)
                        gameState = GamePlayState.FlashScreen;
                    levelManager.blockMenuUpdate = true;
                    break;
                case GamePlayState.FlashScreen:
                    // Stops any flash video and marks it shown, so the next line always moves on
                    // to StartScreen in this same call.
                    flashScreenDisplayed = true; videoPlayer?.IsLooped = false; videoPlayer?.Stop();
                    if (flashScreenDisplayed) { gameState = GamePlayState.StartScreen; levelManager.blockMenuUpdate = false; }
                    break;
                case GamePlayState.StartScreen:
                    // Select or Start moves on to the profile check unless an exit confirmation is
                    // pending; the gamepad is locked at this point.
                    if ((Engine.TriggerState == TriggerStates.Select || Engine.TriggerState == TriggerStates.Start) && !LevelManager.confirmExit)
                    { Engine.LockGamePaddevice = true; gameState = GamePlayState.CheckProfileStorage; }
                    // Back does not leave the start screen: the trigger is cleared and
                    // LevelManager is told to ignore the trigger once.
                    if (Engine.TriggerState == TriggerStates.Back) { LevelManager.LockTriggerStateOnce = true; Engine.TriggerState = TriggerStates.None; }
                    break;
                // AskForStorage is called on every frame until decisionState becomes Yes, and only
                // then does the state move on to Menu.
                case GamePlayState.CheckProfileStorage: levelManager.AskForStorage();
                    // The signed-in gamer is looked up by the active pad's PlayerIndex; a null
                    // slot means nobody is signed in on that pad, so a random avatar is loaded
                    // instead.
                    if (LevelManager.decisionState == DecisionState.Yes)
                    { if (Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex] != null)
                        { Engine.InvertY = Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex].GameDefaults.InvertYAxis;
                            // Only when the profile's InvertYAxis is true, item 4 of menu screen 7
                            // is passed to UpDateWithMenu with Selection.Right.
                            if (Engine.InvertY) levelManager.MenuSystem.MenuScreens[7].UpDateWithMenu(levelManager.MenuSystem.MenuScreens[7].itemList[4], MenuScreen.Selection.Right);
                            LoadAvatar(Gamer.SignedInGamers[Engine.GamePadDevice.PlayerIndex]); } else { LoadRandomAvatar(); }
                        gameState = GamePlayState.Menu; }
                    break;
                // This method never leaves Menu, so the state stays until something else assigns
                // gameState.
                case GamePlayState.Menu: break;
                case GamePlayState.Run:
                    // In Adventure, the O key or the Y button opens the objectives screen, but
                    // only when play is not already paused for objectives.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        if (!isPausedForObjectives)
                        {
                            // Both rumble motors are zeroed and pushed through UpdateVibration
                            // before pausing, and the objectives view starts at page 0 with
                            // pausing disabled.
                            if (Engine.KeyBoardDevice.IsKeyDown(Keys.O) || Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
                            { if (gameState != GamePlayState.ObjectiveScreen) { Engine.GamePadDevice.leftMotor = 0f; Engine.GamePadDevice.rightMotor = 0f; SceneEnv.UpdateVibration(); isPausedForObjectives = true; gameState = GamePlayState.ObjectiveScreen; SceneEnv.MemoryScreenShowIndex = 0; levelManager.isPauseingEnabled = false; } }
                        }
                    }
                    // Enters the memory transition only when a memory transport has happened and
                    // the transition is allowed to start; isPausedForObjectives is set here too.
                    if (SceneEnv.gameTheme == GameTheme.Adventure)
                    {
                        if (!isPausedForObjectives)
                        { if (SceneEnv.IsMemoryTransportHappened && SceneEnv.IsMemoryTransitionCanStart)
                            { if (gameState != GamePlayState.MemoryTransition) { Engine.GamePadDevice.leftMotor = 0f; Engine.GamePadDevice.rightMotor = 0f; SceneEnv.UpdateVibration(); isPausedForObjectives = true; gameState = GamePlayState.MemoryTransition; levelManager.isPauseingEnabled = false; } } }
                    }
                    // LevelScriptSceneDone selects between normal play (this branch) and the intro
                    // script scene (the else branch).
                    if (SceneEnv.LevelScriptSceneDone)
                    {
                        // Death marks a restart, resets memory-transport state and rolls the score
                        // back to the last checkpoint score before the end fade. The rest of the
                        // frame's update still runs after this.
                        if (Player.Health <= 0)
                        { SceneEnv.LevelRestartSceneHappened = true; ResetAfterTheMemoryTransportHappening();
                            SceneEnv.GamePointsAchieved = SceneEnv.CheckPointReachedScore;
                            // Here both motors are set to worldScale, not 0, before the end
                            // transition starts.
                            Engine.GamePadDevice.leftMotor = worldScale; Engine.GamePadDevice.rightMotor = worldScale; SceneEnv.UpdateVibration(); gameState = GamePlayState.EndTransition; }
                        // A finished level ends only after
                        // checkLevelEndedTime.CheckTimeCounter(1f) returns true; unlike the death
                        // path, this one also zeroes rumble and calls SceneEnv.Reset.
                        if (LevelEndedOrnot(SceneEnv.currentLevel)) { if (checkLevelEndedTime.CheckTimeCounter(1f)) { ResetAfterTheMemoryTransportHappening(); Engine.GamePadDevice.leftMotor = 0f; Engine.GamePadDevice.rightMotor = 0f; SceneEnv.UpdateVibration(); gameState = GamePlayState.EndTransition; SceneEnv.Reset(); } }
                        // The avatar and its prop are set to RenderedAndCastShadows on every
                        // frame, and the value is written only when it differs.
                        if (SceneEnv.avatarObject != null) { if (SceneEnv.avatarObject.Visibility != ObjectVisibility.RenderedAndCastShadows) { SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows; } }
                        if (SceneEnv.avatarProp != null) { if (SceneEnv.avatarProp.sceneObject.Visibility != ObjectVisibility.RenderedAndCastShadows) { SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; } }
                        // Background music is driven only after SceneEnv reports the background
                        // audio as loaded.
                        if (SceneEnv.IsBackGroundAudiosGotLoaded) { PlayBackGroundMusicAccordingToLayouts(); }
                        // The per-frame order is scene, layouts, avatar, then the player, and only
                        // after that the camera, memory unlocks, memory transport and spotlights.
                        SceneEnv.Update(); UpdateAccordingToDifferentLayouts(); UpdateAvatar(gTimeLocal); player.UpDate();
                        player.currentGun.body.EulerRotation += Vector3.Zero; player.UpDateCamera(); player.currentGun.body.EulerRotation += Vector3.Zero; CheckWhetherAchievedAnyMemoryUnlcokings(); player.currentGun.body.EulerRotation += Vector3.Zero;
                        UpdatePlayerOnMemoryTransportHappened(); player.currentGun.body.EulerRotation += Vector3.Zero; UpdateSpotLights(); player.currentGun.body.EulerRotation += Vector3.Zero;
                    }
                    else
                    { if (Engine.GameSound.SoundName != "special_effect_intronew") { Engine.GameSound.SoundName = "special_effect_intronew"; Engine.GameSound.PlaySound(); }
                        if (SceneEnv.avatarObject != null) { if (SceneEnv.avatarObject.Visibility != ObjectVisibility.RenderedAndCastShadows) { SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows; } }
                        if (SceneEnv.avatarProp != null) { if (SceneEnv.avatarProp.sceneObject.Visibility != ObjectVisibility.RenderedAndCastShadows) { SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; } }
                        // The script camera replaces the normal player camera while the intro
                        // runs.
                        SceneEnv.Update(); player.UpDate(); player.UpDateCamera4Script();
                        // The intro ends after the scriptSceneCT counter reaches 18 or when A is
                        // pressed. Either way it sets full health from moveScale, resets
                        // scriptIntroCounter1 and fades into StartTransition.
                        if (SceneEnv.scriptSceneCT.CheckTimeCounter(18)) { SceneEnv.LevelScriptSceneDone = true; Player.Health = moveScale; scriptIntroCounter1 = 0; gameState = GamePlayState.StartTransition; }
                        if (Engine.GamePadDevice.WasButtonPressed(Buttons.A)) { SceneEnv.LevelScriptSceneDone = true; Player.Health = moveScale; scriptIntroCounter1 = 0; gameState = GamePlayState.StartTransition; }
                    }
                    // Rumble is applied at the end of every Run frame on both branches, and a
                    // paused MediaPlayer is resumed.
                    SceneEnv.UpdateVibration();
                    if (MediaPlayer.State == MediaState.Paused) { MediaPlayer.Resume(); }
                    break;
                // The shop runs Shopping on every frame and never changes state here.
                case GamePlayState.Shoppingscreen: Shopping(); break;
                case GamePlayState.EndScreen: break;
                // This fade is entered from IntroScreen. It raises bgLayerDepth by 0.05 per frame
                // to 1, which takes about 20 frames, and then lowers it back to 0 in about 20
                // more, with bgcolor taking that alpha.
                case GamePlayState.ScriptSceneTransition:
                    isDrawTrasitionTexture = true;
                    if (!highestReached) { bgLayerDepth += 0.05f; bgcolor = new XnaColor(new Vector4(1, 1, 1, bgLayerDepth)); if (bgLayerDepth >= 1.0f) { highestReached = true; isTransition = false; } }
                    else
                    { bgLayerDepth -= 0.05f; bgcolor = new XnaColor(new Vector4(1, 1, 1, bgLayerDepth));
                        // When the fade-out bottoms out, the depth is clamped to 0, the level is
                        // reset and the gun is placed at (0,0,50) with no rotation before play
                        // resumes.
                        if (bgLayerDepth <= 0.0f) { bgLayerDepth = 0.0f; highestReached = false; LevelBeforeReset(); player.currentGun.body.Position = new Vector3(0, 0, 50); player.currentGun.body.EulerRotation = new Vector3(0, 0, 0);
                            // Pitch is kept in [0.07, 0.5]: for example, 0.8 becomes 0.5 and 0.0
                            // becomes 0.07.
                            if (player.fpsCamOn) { player.camOffset = new Vector3(0, 6, 2); player.camLookOffset = new Vector3(0, 5, -33.5f); player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f); }
                            else { player.camOffset = player.scriptStartCamOffset; player.camLookOffset = new Vector3(0, 5, 20); }
                            levelManager.isPauseingEnabled = true; gameState = GamePlayState.Run; } }
                    break;
                // Uses the same fade-in and fade-out as above. Its work runs only on the frame
                // when the fade-out reaches 0, so each load step below costs one full fade cycle
                // of about 40 frames.
                case GamePlayState.StartTransition:
                    isDrawTrasitionTexture = true;
                    if (!highestReached) { bgLayerDepth += 0.05f; bgcolor = new XnaColor(new Vector4(1, 1, 1, bgLayerDepth)); if (bgLayerDepth >= 1.0f) { highestReached = true; isTransition = false; } }
                    else
                    { bgLayerDepth -= 0.05f; bgcolor = new XnaColor(new Vector4(1, 1, 1, bgLayerDepth));
                        if (bgLayerDepth <= 0.0f) { bgLayerDepth = 0.0f; highestReached = false;
                            // LevelBeforeReset is skipped while a death restart is in progress.
                            if (!SceneEnv.LevelRestartSceneHappened) { LevelBeforeReset(); }
                            // Before the intro script has run, the first asset sets are loaded;
                            // after it, the second sets are loaded.
                            if (!SceneEnv.LevelScriptSceneDone)
                            {
                                // Each completed fade loads exactly one of 24 batches, in order,
                                // tracked by the IsMini1AssetNLoaded flags. The first batch also
                                // loads extra textures. The cycle repeats until batch 24 has been
                                // loaded, and that marks the first set as done.
                                if (!SceneEnv.IsFirstSetAssetsLoadingDone)
                                { if (!IsMini1Asset1Loaded) { LoadSet21Assets(); LoadVariousTextures2(); IsMini1Asset1Loaded = true; } else if (!IsMini1Asset2Loaded) { LoadSet22Assets(); IsMini1Asset2Loaded = true; } else if (!IsMini1Asset3Loaded) { LoadSet23Assets(); IsMini1Asset3Loaded = true; } else if (!IsMini1Asset4Loaded) { LoadSet24Assets(); IsMini1Asset4Loaded = true; } else if (!IsMini1Asset5Loaded) { LoadSet25Assets(); IsMini1Asset5Loaded = true; } else if (!IsMini1Asset6Loaded) { LoadSet26Assets(); IsMini1Asset6Loaded = true; } else if (!IsMini1Asset7Loaded) { LoadSet27Assets(); IsMini1Asset7Loaded = true; } else if (!IsMini1Asset8Loaded) { LoadSet28Assets(); IsMini1Asset8Loaded = true; } else if (!IsMini1Asset9Loaded) { LoadSet29Assets(); IsMini1Asset9Loaded = true; } else if (!IsMini1Asset10Loaded) { LoadSet210Assets(); IsMini1Asset10Loaded = true; } else if (!IsMini1Asset11Loaded) { LoadSet211Assets(); IsMini1Asset11Loaded = true; } else if (!IsMini1Asset12Loaded) { LoadSet212Assets(); IsMini1Asset12Loaded = true; } else if (!IsMini1Asset13Loaded) { LoadSet31Assets(); IsMini1Asset13Loaded = true; } else if (!IsMini1Asset14Loaded) { LoadSet32Assets(); IsMini1Asset14Loaded = true; } else if (!IsMini1Asset15Loaded) { LoadSet33Assets(); IsMini1Asset15Loaded = true; } else if (!IsMini1Asset16Loaded) { LoadSet34Assets(); IsMini1Asset16Loaded = true; } else if (!IsMini1Asset17Loaded) { LoadSet35Assets(); IsMini1Asset17Loaded = true; } else if (!IsMini1Asset18Loaded) { LoadSet36Assets(); IsMini1Asset18Loaded = true; } else if (!IsMini1Asset19Loaded) { LoadSet37Assets(); IsMini1Asset19Loaded = true; } else if (!IsMini1Asset20Loaded) { LoadSet38Assets(); IsMini1Asset20Loaded = true; } else if (!IsMini1Asset21Loaded) { LoadSet39Assets(); IsMini1Asset21Loaded = true; } else if (!IsMini1Asset22Loaded) { LoadSet310Assets(); IsMini1Asset22Loaded = true; } else if (!IsMini1Asset23Loaded) { LoadSet311Assets(); IsMini1Asset23Loaded = true; } else if (!IsMini1Asset24Loaded) { LoadSet312Assets(); IsMini1Asset24Loaded = true; } if (IsMini1Asset24Loaded) { SceneEnv.IsFirstSetAssetsLoadingDone = true; } }
                                // Play resumes only once the whole first set has been loaded;
                                // until then the state stays in StartTransition and fades again.
                                if (SceneEnv.IsFirstSetAssetsLoadingDone) { levelManager.isPauseingEnabled = true; gameState = GamePlayState.Run; }
                            }
                            else
                            {
                                // Same one-batch-per-fade scheme over 24 batches, tracked by the
                                // IsMini2AssetNLoaded flags; the first batch also loads bounding
                                // boxes.
                                if (!SceneEnv.IsSecondSetAssetsLoadingDone)
                                { if (!IsMini2Asset1Loaded) { LoadVariousBoundingBoxes(); LoadSet41Assets(); IsMini2Asset1Loaded = true; } else if (!IsMini2Asset2Loaded) { LoadSet42Assets(); IsMini2Asset2Loaded = true; } else if (!IsMini2Asset3Loaded) { LoadSet43Assets(); IsMini2Asset3Loaded = true; } else if (!IsMini2Asset4Loaded) { LoadSet44Assets(); IsMini2Asset4Loaded = true; } else if (!IsMini2Asset5Loaded) { LoadSet45Assets(); IsMini2Asset5Loaded = true; } else if (!IsMini2Asset6Loaded) { LoadSet46Assets(); IsMini2Asset6Loaded = true; } else if (!IsMini2Asset7Loaded) { LoadSet47Assets(); IsMini2Asset7Loaded = true; } else if (!IsMini2Asset8Loaded) { LoadSet48Assets(); IsMini2Asset8Loaded = true; } else if (!IsMini2Asset9Loaded) { LoadSet49Assets(); IsMini2Asset9Loaded = true; } else if (!IsMini2Asset10Loaded) { LoadSet410Assets(); IsMini2Asset10Loaded = true; } else if (!IsMini2Asset11Loaded) { LoadSet411Assets(); IsMini2Asset11Loaded = true; } else if (!IsMini2Asset12Loaded) { LoadSet412Assets(); IsMini2Asset12Loaded = true; } else if (!IsMini2Asset13Loaded) { LoadSet51Assets(); IsMini2Asset13Loaded = true; } else if (!IsMini2Asset14Loaded) { LoadSet52Assets(); IsMini2Asset14Loaded = true; } else if (!IsMini2Asset15Loaded) { LoadSet53Assets(); IsMini2Asset15Loaded = true; } else if (!IsMini2Asset16Loaded) { LoadSet54Assets(); IsMini2Asset16Loaded = true; } else if (!IsMini2Asset17Loaded) { LoadSet55Assets(); IsMini2Asset17Loaded = true; } else if (!IsMini2Asset18Loaded) { LoadSet56Assets(); IsMini2Asset18Loaded = true; } else if (!IsMini2Asset19Loaded) { LoadSet57Assets(); IsMini2Asset19Loaded = true; } else if (!IsMini2Asset20Loaded) { LoadSet58Assets(); IsMini2Asset20Loaded = true; } else if (!IsMini2Asset21Loaded) { LoadSet59Assets(); IsMini2Asset21Loaded = true; } else if (!IsMini2Asset22Loaded) { LoadSet510Assets(); IsMini2Asset22Loaded = true; } else if (!IsMini2Asset23Loaded) { LoadSet511Assets(); IsMini2Asset23Loaded = true; } else if (!IsMini2Asset24Loaded) { LoadSet512Assets(); IsMini2Asset24Loaded = true; } if (IsMini2Asset24Loaded) { SceneEnv.IsSecondSetAssetsLoadingDone = true; } }
                                // After the second set, the level-specific assets load, play
                                // resumes, and the death-restart flag is cleared. This is the only
                                // place in this method that clears it.
                                if (SceneEnv.IsSecondSetAssetsLoadingDone) { LevelBasedAssetsLoading(); levelManager.isPauseingEnabled = true; gameState = GamePlayState.Run; SceneEnv.LevelRestartSceneHappened = false; }
                            }
                            // First-person camera is forced on, and the offsets and avatar
                            // visibility below are reapplied after every completed fade cycle.
                            player.fpsCamOn = true;
                            if (player.fpsCamOn) { player.camOffset = new Vector3(0, 6, 2); player.camLookOffset = new Vector3(0, 5, -33.5f); player.camOffset = new Vector3(0, 1f, 1.3f); player.camLookOffset = new Vector3(0, 0f, -30f); player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f);
                                if (SceneEnv.avatarObject != null) { SceneEnv.avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows; }
                                if (SceneEnv.avatarProp != null) { SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; } }
                            else { player.camOffset = new Vector3(0, 10, 20); player.camLookOffset = new Vector3(0, 5, 0); player.missleLancherAim.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; if (SceneEnv.avatarObject != null) { if (SceneEnv.avatarProp != null) { SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; } } }
                            // Pitch is clamped to [0.07, 0.5] on every branch.
                            player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f); } } break;
                case GamePlayState.EndTransition:
                    // The end-screen text is chosen on every frame by whether the level ended by
                    // death.
                    if (SceneEnv.LevelRestartSceneHappened) { levelEndScreenText = "You Died?"; } else { levelEndScreenText = "Congratulations!!!"; }
                    isDrawTrasitionTexture = true;
                    if (!highestReached) { bgLayerDepth += 0.05f; bgcolor = new XnaColor(new Vector4(1, 1, 1, bgLayerDepth)); if (bgLayerDepth >= 1.0f) { highestReached = true; isTransition = false; } }
                    else { bgLayerDepth -= 0.05f; bgcolor = new XnaColor(new Vector4(1, 1, 1, bgLayerDepth));
                        // After a full fade cycle the depth is left at 0, ready for the next fade,
                        // and the level end screen is shown.
                        if (bgLayerDepth <= 0.0f) { bgLayerDepth = 0.0f; highestReached = false; gameState = GamePlayState.LevelEndScreen; bgLayerDepth = 0.0f; } }
                    break;
                // The level is stepped back, restarted, then stepped forward again. For example, 3
                // becomes 2, LevelRestart runs, and it is back to 3. At level 0 it stays 0 and
                // then becomes 1.
                case GamePlayState.LevelReStart: if (SceneEnv.currentLevel >= 1) SceneEnv.currentLevel -= 1; LevelRestart(); levelManager.isPauseingEnabled = false;
                    if (SceneEnv.gameTheme == GameTheme.Adventure) { SceneEnv.currentLevel++; gameState = GamePlayState.StartTransition; }
                    else { SceneEnv.currentLevel++; gameState = GamePlayState.StartTransition; } break;
                // Sets the next alien quota to 20 + 5 × currentLevel; level 2 gives 30 aliens, and
                // all of them are counted as alive. It also adds two minutes to totalTime.
                case GamePlayState.LevelDone: SceneEnv.NoofAliensShot = 0; SceneEnv.totalAlientobeShot = 20 + 5 * SceneEnv.currentLevel; SceneEnv.noOfAliensAlive = SceneEnv.totalAlientobeShot; totalTime += new TimeSpan(0, 2, 0);
                    levelManager.isPauseingEnabled = false;
                    // Only Normal (Adventure) and Wipeout leave this state. Any other theme stays in
                    // LevelDone.
                    if (SceneEnv.gameTheme == GameTheme.Normal || SceneEnv.gameTheme == GameTheme.Wipeout)
                    { if (SceneEnv.LevelRestartSceneHappened) { gameState = GamePlayState.LevelReStart; } else { Engine.StateOfGame = StateOfGame.NewGameStarted; gameState = GamePlayState.StartScreen; levelManager.MenuSystem.MenuState = MenuState.New; levelManager.levelCompletionFlag = true; levelManager.levelManagerState = LevelManagerState.StartScreen; levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10]; levelManager.MenuSystem.ActiveScreen.WakeUp(); Engine.LockGamePaddevice = false; } } break;
                // The end screen waits for the A key or the A button before doing the level-done
                // bookkeeping.
                case GamePlayState.LevelEndScreen: if (Engine.KeyBoardDevice.IsKeyDown(Keys.A) || Engine.GamePadDevice.WasButtonPressed(Buttons.A)) { gameState = GamePlayState.LevelDone; } break;
                // Holds a fixed distant camera on every frame. A advances currentLevel and plays
                // the script-scene fade.
                case GamePlayState.IntroScreen: player.camOffset = new Vector3(-200f, 200f, -400f); player.camLookOffset = new Vector3(0, 0, -200); if (Engine.GamePadDevice.WasButtonPressed(Buttons.A)) { SceneEnv.currentLevel++; gameState = GamePlayState.ScriptSceneTransition; } break;
                // B closes the map and returns to Run, clearing the objectives pause and
                // re-enabling pausing.
                case GamePlayState.MapRollScreen:
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.B))
                    { gameState = GamePlayState.Run;
                        // When player.gun exists, it takes over as currentGun at the old gun's
                        // position and rotation, and it also becomes the avatar prop.
                        if (player.gun != null) { player.gun.body.Position = player.currentGun.body.Position; player.gun.body.EulerRotation = player.currentGun.body.EulerRotation; player.gun.UpdateWorld(); player.currentGun = player.gun;
                            // The missile aim sits 5 units below a gun at Y ≥ 5 and level with it
                            // otherwise. For example, a gun at Y=7 puts the aim at Y=2, and a gun
                            // at Y=3 puts it at Y=3.
                            if (player.currentGun.body.Position.Y >= 5f) player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5f, 0);
                            else player.missleLancherAim.body.Position = player.currentGun.body.Position;
                            SceneEnv.avatarProp = player.currentGun; SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; }
                        if (player.fpsCamOn) player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f);
                        player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f); levelManager.isPauseingEnabled = true; isPausedForObjectives = false; } break;
                // The message screen closes on B with exactly the same gun handover and pitch
                // clamp as the map screen.
                case GamePlayState.MessageRollScreen:
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.B))
                    { gameState = GamePlayState.Run;
                        if (player.gun != null) { player.gun.body.Position = player.currentGun.body.Position; player.gun.body.EulerRotation = player.currentGun.body.EulerRotation; player.gun.UpdateWorld(); player.currentGun = player.gun;
                            if (player.currentGun.body.Position.Y >= 5f) player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5f, 0);
                            else player.missleLancherAim.body.Position = player.currentGun.body.Position;
                            SceneEnv.avatarProp = player.currentGun; SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; }
                        if (player.fpsCamOn) player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f);
                        player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f); levelManager.isPauseingEnabled = true; isPausedForObjectives = false; } break;
                case GamePlayState.ObjectiveScreen:
                    // A or X fades into StartTransition from a reset fade, but only while
                    // isPausedForObjectives is false.
                    if (!isPausedForObjectives) { if (keyboardDevice.IsKeyDown(Keys.X) || Engine.GamePadDevice.WasButtonPressed(Buttons.A)) { bgLayerDepth = 0; isTransition = true; highestReached = false; gameState = GamePlayState.StartTransition; } }
                    // Page index is kept in 0 to 9. Pressing left at 0 or right at 9 plays a sound
                    // instead of moving.
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.DPadLeft) || Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickLeft))
                    { if (SceneEnv.MemoryScreenShowIndex > 0) { SceneEnv.MemoryScreenShowIndex--; } else { Engine.GameSound.SoundName = "some_change"; Engine.GameSound.PlaySound(); } }
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.DPadRight) || Engine.GamePadDevice.WasButtonPressed(Buttons.LeftThumbstickRight))
                    { if (SceneEnv.MemoryScreenShowIndex < 9) { SceneEnv.MemoryScreenShowIndex++; } else { Engine.GameSound.SoundName = "some_change"; Engine.GameSound.PlaySound(); } }
                    // Y closes the objectives view, does the same gun handover as the map screen
                    // and clears the objectives pause.
                    if (Engine.GamePadDevice.WasButtonPressed(Buttons.Y))
                    {   gameState = GamePlayState.Run;
                        if (player.gun != null) { player.gun.body.Position = player.currentGun.body.Position; player.gun.body.EulerRotation = player.currentGun.body.EulerRotation; player.gun.UpdateWorld(); player.currentGun = player.gun;
                            if (player.currentGun.body.Position.Y >= 5f) player.missleLancherAim.body.Position = player.currentGun.body.Position - new Vector3(0, 5f, 0);
                            else player.missleLancherAim.body.Position = player.currentGun.body.Position;
                            SceneEnv.avatarProp = player.currentGun; SceneEnv.avatarProp.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows; }
                        player.rotation.X = MathHelper.Clamp(player.rotation.X, .07f, .5f); levelManager.isPauseingEnabled = true; isPausedForObjectives = false; } break;
                // While in MemoryTransition, each frame updates the transition, the player and the
                // transition-screen camera; this branch never assigns gameState itself.
                case GamePlayState.MemoryTransition: UpdateInMemoryTransition(); player.UpDate(); player.UpDateCameraInMTScreen(); break;
                // MiniGame does nothing in this method.
                case GamePlayState.MiniGame: break;
            }
        }
    }
}
