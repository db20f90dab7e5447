/*
 * Loads the avatar animation and bone matrices, saves high scores and releases the scene and
 * lighting system on unload, and drives every frame of the game. Update first updates the scene,
 * handles quitting, gamepad selection and pausing, and switches the main menu between its trial
 * and full layouts. While the window is active and the engine is not paused, it either advances
 * play or, in the menu state, resumes sound and vibration. Entering play starts InitializeAssets
 * on a background thread and skips Engine.Update until that thread clears threadFlag.
 */
#region Using Statements
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Media;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;

using ValdaLor;

using GameTemplateUpdated;

using Microsoft.Xna.Framework.Input.Touch;

#endregion
namespace RecallSpace{
public partial class TemplateGame : Microsoft.Xna.Framework.Game{

//Reading Avatar Animations from file 
//possible to have lots of Avatar Animations
void LoadAvatarAnimations()
{
    // The array holds one animation, so adding clips means enlarging it and filling each index as
    // element 0 is filled below.
    SceneEnv.animations = new IAvatarAnimation[1];

//Animation from Avatar Animation Builder

    CustomAvatarAnimation.CustomAvatarAnimationData clip = Engine.Content.Load<CustomAvatarAnimation.CustomAvatarAnimationData>("Content/AvatarAnimations/standheadtilt_less");
    // The loaded clip's name, length, keyframes and expression keyframes are wrapped in a player
    // stored as element 0.
    SceneEnv.animations[0] = new CustomAvatarAnimation.CustomAvatarAnimationPlayer(clip.Name, clip.Length, clip.Keyframes, clip.ExpressionKeyframes);

    // One identity matrix per avatar bone gives the list exactly BoneCount entries from the start.
    SceneEnv.bonesWorldSpace = new List<Matrix>(AvatarRenderer.BoneCount);
    for (int i = 0; i < AvatarRenderer.BoneCount; i++)
      SceneEnv.bonesWorldSpace.Add(Matrix.Identity);

    // Called only after the animation array and bone list have been filled.
    PlayRandomIdle();

    world = Matrix.Identity;

    // The avatar carries the player's pistol as its prop.
    SceneEnv.avatarProp = player.pistol;
}

//Clears out resources
protected override void UnloadContent(){
    // High scores are saved only outside trial mode, matching the trial message that game data
    // isn't saved.
    if(!Guide.IsTrialMode) {
        levelManager.SaveHighScores();
    }

    // The scene is unloaded before the lighting system manager.
    sceneInterface.Unload();
    lightingSystemManager.Unload();

    environment = null;
}

//Entry Level handling for Adventure and Wipe Out
//Also all State handling
protected override void Update(GameTime gameTime){
     sceneInterface.Update(gameTime);

     // After Exit and UnloadContent the rest of this Update call still runs for the current frame.
     if(Engine.TriggerState == TriggerStates.QuitRecall)
     {
            this.Exit();
            UnloadContent();
     }

        SelectGamePadDevice();
        CheckPauseConditions();

        // trailOnce shows the message once, and only while no Guide screen is open; for example
        // 11001 points in an Adventure trial triggers it.
        if(!Guide.IsVisible && Guide.IsTrialMode && SceneEnv.gameTheme == GameTheme.Adventure && SceneEnv.GamePointsAchieved > 11000 && !trailOnce) {
            Guide.BeginShowMessageBox(Engine.GamePadDevice.PlayerIndex,
                "Trial period expired",
                "Unlock to play full game.",
                new string[]
                {
                    "Ok"
                }, 0, MessageBoxIcon.None,
                promptCallBack, null);
            trailOnce = true;
        }

        // executeOnce limits this to the first trial frame: the four items move to trial
        // positions, screen 10 becomes active, an Unlock item becomes the fifth entry at index 4,
        // and item 1 of screen 12 is locked.
        if(Guide.IsTrialMode && !executeOnce) {

            levelManager.MenuSystem.MenuScreens[0].itemList[0].position = menuItemPos11;
            levelManager.MenuSystem.MenuScreens[0].itemList[1].position = menuItemPos22;
            levelManager.MenuSystem.MenuScreens[0].itemList[2].position = menuItemPos33;
            levelManager.MenuSystem.MenuScreens[0].itemList[3].position = menuItemPos44;
            levelManager.MenuSystem.ActiveScreen = levelManager.MenuSystem.MenuScreens[10];
            levelManager.MenuSystem.MenuScreens[0].AddMenuItem("Unlock FullGame", levelManager.MenuSystem.MenuScreens[0], MenuState.Unlock);
            // Count - 1 addresses the Unlock item just added.
            levelManager.MenuSystem.MenuScreens[0].itemList[levelManager.MenuSystem.MenuScreens[0].itemList.Count - 1].texture = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/unlock_1");
            levelManager.MenuSystem.MenuScreens[0].itemList[levelManager.MenuSystem.MenuScreens[0].itemList.Count - 1].selTexture = Engine.Content.Load<Texture2D>("Content/Models/MenuScreens/Buttons/unlock_sel");
            levelManager.MenuSystem.MenuScreens[0].itemList[levelManager.MenuSystem.MenuScreens[0].itemList.Count - 1].position = menuItemPos55;
            executeOnce = true;
            levelManager.MenuSystem.MenuScreens[12].itemList[1].isLocked = true;
            trailModeMsg = "Trial mode doesn't save your game data";
        }

        // More than four items means the Unlock item at index 4 is still present after the game
        // left trial mode; removing it, resetting the selection to 0 and clearing executeOnce
        // restores the full layout.
        if(!Guide.IsTrialMode && levelManager.MenuSystem.MenuScreens[0].itemList.Count > 4) {
            levelManager.MenuSystem.MenuScreens[0].itemList.RemoveAt(4);
            levelManager.MenuSystem.MenuScreens[0].selectedItem = 0;
            executeOnce = false;
            levelManager.MenuSystem.MenuScreens[12].itemList[1].isLocked = false;
            trailModeMsg = string.Empty;
            levelManager.MenuSystem.MenuScreens[0].itemList[0].position = menuItemPos1;
            levelManager.MenuSystem.MenuScreens[0].itemList[1].position = menuItemPos2;
            levelManager.MenuSystem.MenuScreens[0].itemList[2].position = menuItemPos3;
            levelManager.MenuSystem.MenuScreens[0].itemList[3].position = menuItemPos4;
        }

        // When the window is inactive or the engine is paused, only sound and vibration are paused
        // below.
        if(this.IsActive && !Engine.IsPaused){ 

         if(Engine.StateOfGame != StateOfGame.Menu){

             switch (Engine.StateOfGame){
                        
                    //Playing a State of the game
                    case StateOfGame.Playing:

                    #region Update all GameObjects                
                    // The loader is started only when no thread exists and assets are not yet
                    // loaded.
                    if(level1.Initialized && level1[1].Visible) {
                        if(loadingContentThread == null && !loaded) {
                            // threadFlag is set before Start so Engine.Update is skipped from this
                            // frame until the loader finishes.
                            threadFlag = true;
                            loadingContentThread = new Thread(() => {
                                // A background loader does not keep the process alive if the
                                // game exits while assets are still loading.
                                Thread.CurrentThread.IsBackground = true;
                                InitializeAssets();
                                // The loader clears its own flag and reference when
                                // InitializeAssets returns.
                                threadFlag = false;
                                loadingContentThread = null;
                            });
                            threadMessage = "Loading";
                            loadingContentThread.Start();
                        }
                        // Once loaded, the level manager's theme is copied to the scene, play
                        // starts at level 0, and clearing Initialized keeps this block from
                        // running again.
                        if(loaded) { 
                            if(levelManager.GameThemeReturn == LevelManager.LMGameTheme.Adventure)SceneEnv.gameTheme = GameTheme.Adventure;
                            if(levelManager.GameThemeReturn == LevelManager.LMGameTheme.Wipeout)SceneEnv.gameTheme = GameTheme.Wipeout;
                            SceneEnv.currentLevel = 0;
                            //If game pause is not allowed
                            levelManager.isPauseingEnabled = false;

                            // Both themes enter the same StartTransition state.
                            if(SceneEnv.gameTheme == GameTheme.Adventure) {
                                gameState = GamePlayState.StartTransition;
                            }
                            else {
                                gameState = GamePlayState.StartTransition;
                            }

                            level1.Initialized = false;
                        }
                    }
                    else {
                            //If as if already one has played a level and push to the next level directly
                            if(levelManager.levelCompletionHalfFlag) {
                                // A half-completed level marks level1 initialized again so the
                                // visible check above can start the next level; clearing both
                                // flags keeps this to one frame.
                                level1.Initialized = true;
                                levelManager.levelCompletionHalfFlag = false;
                                levelManager.levelCompletionFlag = false;
                            }
                           
                        }
                    #endregion

                    break;

                    //When comes to Menu State say pause
                    case StateOfGame.Menu:
                        Engine.GamePadDevice.SetVibration(0.0f, 0.0f);
                        break;

                default: 
                        break;
             }
            
        //We will handle all the state here of the game
        if(Engine.StateOfGame == StateOfGame.BackToMenu){
            // Returning to the menu resets the game, sets the engine back to Playing at the start
            // screen, and removes the avatar from the scene's avatar manager before unloading it.
            BackToMenuReset();
            Engine.StateOfGame = StateOfGame.Playing;
            gameState = GamePlayState.StartScreen;

            if(SceneEnv.avatarObject != null)
                sceneInterface.AvatarManager.Remove(SceneEnv.avatarObject);
            UnloadAvatar();
        }

        // Runs every active, unpaused frame outside the menu state, after the switch and
        // back-to-menu handling.
        CheckGameStates(gameTime);
    }

    //If game is in Menu State resume music and vibration
    else {
                        // In the menu state a pending back-to-menu call also resets the game to
                        // its start screen.
                        if(LevelManager.IsBacktoMenuCalled) {
                            gameState = GamePlayState.StartScreen;
                            BackToMenuReset();
                        }
     ResumeSound_Vibration();
    }
    }
    else {
        PauseSound_Vibration();
     }
     // The engine is not updated while the background loader is running.
     if(!threadFlag)Engine.Update(gameTime);

     // Runs on every frame, paused, inactive or not.
     base.Update(gameTime);

      }//End of Update method.

  }//End of class.

}//End of namespace.
