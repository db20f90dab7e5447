/*
 * Renders each frame and steps the memory-transition sequence. Draw defers to the base components
 * until the lighting system's splash screen has finished. After that, when the window is active
 * and a level is running, it renders the 3D scene through sceneState and sceneInterface and then
 * draws particles. It then opens one sprite batch and layers 2D overlays chosen by gameState: the
 * in-game HUD or intro slides, loading screens, objective memory screens, map and level-end
 * screens, video frames, menus and the shop. Counters kept in fields time the intro, the unlock
 * banner and the spinner by the number of calls, not by elapsed time, and UpdateInMemoryTransition
 * likewise counts calls before returning play to Run.
 */
namespace RecallSpace
{
    using System;
    using ValdaLor;
    using System.Runtime.InteropServices;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Microsoft.Xna.Framework.Media;
    using Microsoft.Xna.Framework.GamerServices;
    using GameTemplateUpdated;

    #region WindowsGame Sample
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Until SplashScreenGameComponent reports DisplayComplete, only the base components draw.
        /// The sprite batch and every overlay below are skipped in that time, so no state-specific
        /// screen appears during the splash.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            //This wait for the splash screen to complete. The reason is if the scene tries
            //to draw stuff before splash screen completion, level one will skip the splash screen and pass it as a blank screen 
            if (!SynapseGaming.LightingSystem.Rendering.SplashScreenGameComponent.DisplayComplete)
                base.Draw(gameTime);
            else
            {
                // Without focus the 3D scene is not rendered. The screen is cleared to dark slate
                // grey, and the 2D overlays further down are still drawn over it, because the
                // sprite batch section sits outside both focus tests.
                if (!IsActive)
                {
                    ValdaLor.Engine.GraphicsDevice.Clear(Color.DarkSlateGray);
                    base.Draw(gameTime);
                }
                if (IsActive)
                {
                    // The scene renders only when all of these hold: level1's entry at index 1 is
                    // visible, the engine reports GameRunning, the play state is Run,
                    // MemoryTransition or Camerazoom, and the level manager has left its None
                    // state. Every other combination leaves just the 2D layers.
                    if (level1[1].Visible == true && Engine.StateOfGame == ValdaLor.StateOfGame.GameRunning && (gameState == GamePlayState.Run || gameState == GamePlayState.MemoryTransition || gameState == GamePlayState.Camerazoom) && levelManager.levelManagerState != LevelManagerState.None)
                    {
                        // sceneState must begin the frame with the current camera view and
                        // projection before sceneInterface begins with it and renders. The two
                        // EndFrameRendering calls below close them in the reverse order.
                        sceneState.BeginFrameRendering(ValdaLor.Engine.camera.ViewMatrix, ValdaLor.Engine.camera.ProjectionMatrix, gameTime, env, frameBuffers, true);
                        sceneInterface.BeginFrameRendering(sceneState);
                        sceneInterface.RenderManager.Render();

                        // The avatar bone conversion is limited to states other than the mini game
                        // and the objective, message and map roll screens.
                        if (gameState != GamePlayState.MiniGame && gameState != GamePlayState.ObjectiveScreen && gameState != GamePlayState.MessageRollScreen && gameState != GamePlayState.MapRollScreen)
                        {

                            //another hack- to set the avatar bone transforms
                            if (Engine.avatarRenderer != null)
                            {
                                // Bone transforms are converted only once the avatar renderer
                                // reports Ready. Until then this call is skipped and
                                // SceneEnv.bonesWorldSpace is not touched here.
                                if (Engine.avatarRenderer.State == Microsoft.Xna.Framework.GamerServices.AvatarRendererState.Ready)
                                    BonesToWorldSpace(Engine.avatarRenderer, SceneEnv.currentBoneTransforms, SceneEnv.bonesWorldSpace);
                            }

                            if (player.fpsCamOn == false)
                            {
                            }
                        }

                        sceneInterface.EndFrameRendering();
                        sceneState.EndFrameRendering();

                        // The particle system is drawn after both scene frames are ended, so
                        // particles go on top of the finished scene image.
                        SceneEnv.DrawParticleSystem();
                    }
                }
                    // This one deferred, alpha-blended batch holds every overlay that follows and
                    // is ended once after the shop screen. Any new 2D drawing belongs between
                    // these two calls, or SpriteBatch will refuse draws outside Begin and End.
                    Engine.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);

                    // The HUD and intro slides appear only in Run once the level manager has left
                    // None. Run with None is instead the case where the menu system is drawn
                    // further down.
                    if (gameState == GamePlayState.Run && levelManager.levelManagerState != LevelManagerState.None)
                    {
                        // The intro slides replace the HUD until SceneEnv.LevelScriptSceneDone is
                        // set.
                        if (SceneEnv.LevelScriptSceneDone)
                        {
                            #region  Draw Orbs and Game Points in Screen
                            /**
                             * Collectable Orbs and the Game points will be shown on the upper right side of the screen,
                             * first Crown Orbs, then the platinum orb, after that the game points.
                             */
                            if (SceneEnv.NoOfCrownOrbsCollected >= 1)
                            {
                                // The crown orb icon and count show only after at least one is
                                // collected, and the platinum orb follows the same rule. Game
                                // points and the memory indicator are drawn on every HUD frame,
                                // even at zero.
                                Engine.SpriteBatch.Draw(SceneEnv.CrownOrbCountTex, CrownOrbTexRectangle, Color.White);
                                Engine.SpriteBatch.DrawString(menuFont, SceneEnv.NoOfCrownOrbsCollected.ToString(), CrownOrbCountVector, Color.White);
                            }
                            if (SceneEnv.NoOfPlatinumOrbsCollected >= 1)
                            {
                                Engine.SpriteBatch.Draw(SceneEnv.PlatinumOrbCountTex, PlatinumOrbTexRectangle, Color.White);
                                Engine.SpriteBatch.DrawString(menuFont, SceneEnv.NoOfPlatinumOrbsCollected.ToString(), PlatinumOrbCountVector, Color.White);
                            }
                            Engine.SpriteBatch.Draw(SceneEnv.GamePointsTex, GamePointsTexRectangle, Color.White);
                            Engine.SpriteBatch.DrawString(menuFont, SceneEnv.GamePointsAchieved.ToString(), GamePointsCountVector, Color.White);

                            Engine.SpriteBatch.Draw(SceneEnv.MemoryIndTex, MemoryIndTexRectangle, Color.White);

                            #endregion

                            #region Draw New Memory Indications on Screen
                            // The unlock banner needs IsNewMemoryUnlocked set and the displayed
                            // flag still false. Once the flag turns true, the banner stays hidden
                            // for as long as it remains true.
                            if (SceneEnv.IsNewMemoryUnlocked)
                            {
                                if (SceneEnv.IsNewMemroyUnlockTexDisplayed == false)
                                {
                                    // The counter tracks how many frames the banner has been
                                    // shown. On the 200th frame it goes back to 0 and the
                                    // displayed flag is set, so one unlock shows the banner for
                                    // 200 Draw calls.
                                    newMemoryUnlockedCounter++;
                                    Engine.SpriteBatch.Draw(SceneEnv.NewMemoryUnlockTex, NewMemoryUnlcokTexRect, Color.White);
                                    if (newMemoryUnlockedCounter % 200 == 0)
                                    {
                                        newMemoryUnlockedCounter = 0;
                                        SceneEnv.IsNewMemroyUnlockTexDisplayed = true;
                                    }
                                }
                            }
                            #endregion

                            //Draw the weapon texture and the current magazine, clip count
                            if (player.currentGun == player.pistol)
                            {
                                Engine.SpriteBatch.Draw(SceneEnv.pistolTex, SceneEnv.pistolLaserTexDrawRectangle, Color.White);
                                Engine.SpriteBatch.Draw(SceneEnv.pistolMagTex, SceneEnv.pistolLaserMagTexDrawRectangle, Color.White);
                                // The pistol reads fired shots out of 6, so 2 shots fired shows
                                // "2/6". Every other gun is drawn with the laser textures, a limit
                                // of 30 and the laser gun's totalmags, even if currentGun is some
                                // third weapon.
                                Engine.SpriteBatch.DrawString(screenFont, SceneEnv.NoOfBulletsFired + "/6", SceneEnv.bulletCountVec, Color.White);
                                Engine.SpriteBatch.DrawString(screenFont, player.pistol.totalmags.ToString(), SceneEnv.magCountVec, Color.White);
                            }
                            else
                            {
                                Engine.SpriteBatch.Draw(SceneEnv.laserTex, SceneEnv.pistolLaserTexDrawRectangle, Color.White);
                                Engine.SpriteBatch.Draw(SceneEnv.laserMagTex, SceneEnv.pistolLaserMagTexDrawRectangle, Color.White);
                                Engine.SpriteBatch.DrawString(screenFont, SceneEnv.NoOfBulletsFired + "/30", SceneEnv.bulletCountVec, Color.White);
                                Engine.SpriteBatch.DrawString(screenFont, player.laserGun.totalmags.ToString(), SceneEnv.magCountVec, Color.White);
                            }
                            //draw the health strip
                            player.DrawHealth();
                        }
                        #region Intro Section
                        else
                        {
                            // scriptIntroCounter1 grows once per Draw. Values below 200 show the
                            // first slide, 200 to 399 the second and 400 to 599 the third. From
                            // 600 on, no slide is drawn and only the Skip prompt remains.
                            scriptIntroCounter1++;
                            if (scriptIntroCounter1 < 200)
                            {
                                Engine.SpriteBatch.Draw(SceneEnv.IntroTex1, IntroTexRectangle, Color.White);
                            }
                            else if (scriptIntroCounter1 >= 200 && scriptIntroCounter1 < 400)
                            {
                                Engine.SpriteBatch.Draw(SceneEnv.IntroTex2, IntroTexRectangle, Color.White);
                            }
                            else if (scriptIntroCounter1 >= 400 && scriptIntroCounter1 < 600)
                            {
                                Engine.SpriteBatch.Draw(SceneEnv.IntroTex3, IntroTexRectangle, Color.White);
                            }

                            //Draw the controller image
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 200;
                            // The A icon is a 40 by 40 square 200 pixels right of centre and 125
                            // above the bottom. On a 1280 by 720 viewport it sits at (840, 595),
                            // with the Skip label 55 pixels further right at x 895.
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 255;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "Skip", pos, Color.Gold);
                        }
                        #endregion
                    }

                    #region In Memory Transition

                    if (gameState == GamePlayState.MemoryTransition)
                    {
                    }
                    #endregion

                    #region Transition

                    // Both loading transitions draw the background, threadMessage and a spinner.
                    // The spinner uses loadingTexSize as its origin and is drawn at 0.3 scale, and
                    // its rotation is RotationAngle times 0.01. Since the angle grows by 5 each
                    // frame, the spinner turns 0.05 radians per Draw.
                    if (gameState == GamePlayState.ScriptSceneTransition && isDrawTrasitionTexture)
                    {
                        Engine.SpriteBatch.Draw(backGroundTexture, rectangle, Color.White);
                        //Draw it in th middle
                        Engine.SpriteBatch.DrawString(bigFont, threadMessage, loadingTextPos, Color.Gold);
                        //Draw the circular tex with styles
                        Engine.SpriteBatch.Draw(loadingTex,
                        loadingTexVec, null, Color.WhiteSmoke,
                        RotationAngle*0.01f, loadingTexSize, 0.3f,
                        SpriteEffects.None, 0);
                        // RotationAngle is shared by both transitions and the storage-check
                        // screen, so the spinner keeps its angle when moving between them instead
                        // of restarting.
                        RotationAngle += 5;
                    }
                    // This transition has the same layout and timing as the script-scene
                    // transition above. Both need isDrawTrasitionTexture set as well as the
                    // matching state.
                    if (gameState == GamePlayState.StartTransition && isDrawTrasitionTexture)
                    {
                        Engine.SpriteBatch.Draw(backGroundTexture, rectangle, Color.White);
                        //Draw it in th middle
                        Engine.SpriteBatch.DrawString(bigFont, threadMessage, loadingTextPos, Color.Gold);
                        //Draw the circular tex with styles
                        Engine.SpriteBatch.Draw(loadingTex,
                        loadingTexVec, null, Color.WhiteSmoke,
                        RotationAngle*0.01f, loadingTexSize, 0.3f,
                        SpriteEffects.None, 0);
                        RotationAngle += 5;
                    }
                    if (gameState == GamePlayState.EndTransition && isDrawTrasitionTexture)
                    {

                        // This overload treats rectangle as the source region of
                        // transitionTexture1, drawn at the top-left corner, tinted by bgcolor and
                        // at depth 1.
                        Engine.SpriteBatch.Draw(transitionTexture1, Vector2.Zero, rectangle, bgcolor, 0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1.0f);
                        Engine.SpriteBatch.DrawString(menuFont, "", new Vector2(0, 0), Color.Black);
                    }

                    // The storage check needs no flag. It reuses the loading layout with fixed
                    // text in place of threadMessage and advances the same shared spinner angle.
                    if (gameState == GamePlayState.CheckProfileStorage)
                    {
                        Engine.SpriteBatch.Draw(backGroundTexture, rectangle, Color.White);
                        //Draw it in th middle
                        Engine.SpriteBatch.DrawString(bigFont, "Loading", loadingTextPos, Color.Gold);
                        //Draw the circular tex with styles
                        Engine.SpriteBatch.Draw(loadingTex,
                        loadingTexVec, null, Color.WhiteSmoke,
                        RotationAngle*0.01f, loadingTexSize, 0.3f,
                        SpriteEffects.None, 0);
                        RotationAngle += 5;
                    }

                    #endregion

                    // The intro screen is a single texture stretched over fullScreenRect.
                    if (gameState == GamePlayState.IntroScreen)
                    {
                        Engine.SpriteBatch.Draw(introScreenTex, fullScreenRect, Color.White);
                    }
                    #region Memory Screens in Objectives Screen

                    if (gameState == GamePlayState.ObjectiveScreen)
                    {
                        // MemoryScreenShowIndex selects the unlocked image when
                        // MemoryScrensUnlocked is true at that index and the locked image
                        // otherwise. Both image lists and the flag array therefore need an entry
                        // at every index this screen can reach.
                        if (SceneEnv.MemoryScrensUnlocked[SceneEnv.MemoryScreenShowIndex] == true)
                            Engine.SpriteBatch.Draw(lstMemoryScreens[SceneEnv.MemoryScreenShowIndex], fullScreenRect, Color.White);
                        else
                            Engine.SpriteBatch.Draw(lstMemoryLockScreens[SceneEnv.MemoryScreenShowIndex], fullScreenRect, Color.White);
                        // The right arrow shows for indices 0 to 8 and the left arrow for 1 to 9.
                        // Index 0 shows only the right arrow, 9 only the left, and every index
                        // between shows both.
                        if (SceneEnv.MemoryScreenShowIndex >= 0 && SceneEnv.MemoryScreenShowIndex < 9)
                        {
                            Engine.SpriteBatch.Draw(rightArrow, rightArrowVec, null, Color.White, 0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1f);
                        }
                        if (SceneEnv.MemoryScreenShowIndex > 0 && SceneEnv.MemoryScreenShowIndex <= 9)
                        {
                            Engine.SpriteBatch.Draw(leftArrow, leftArrowVec, null, Color.White, 0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1f);
                        }
                        //Draw the Back button
                        if (SceneEnv.MemoryScreenShowIndex == 1)
                        {
                            // On index 1 the Y Back prompt moves to the left side, with the icon
                            // 455 pixels left of centre. On any other index it sits 255 right of
                            // centre. Either way the label starts 55 pixels after the icon.
                            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 455;
                            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_Y, rect, Color.White);
                            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 400;
                            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                        }
                        else
                        {
                            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
                            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_Y, rect, Color.White);
                            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 310;
                            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                            Engine.SpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                        }
                    }

                    #endregion

                    #region Message Roll Screen
                    if (gameState == GamePlayState.MessageRollScreen)
                    {
                    }
                    #endregion
                    #region Map Roll Screen
                    if (gameState == GamePlayState.MapRollScreen)
                    {
                        if (isPausedForObjectives == false)
                        {
                            //Draw the Exit from map button
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 250;
                            // The B back prompt sits 250 pixels right of centre and 175 above the
                            // bottom, with its label 65 pixels further right. On a 1280 by 720
                            // viewport the icon lands at (890, 545).
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 175;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 315;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 175;
                            Engine.SpriteBatch.DrawString(menuFont, "back", pos, Color.Gold);
                        }
                        else
                        {
                            rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 250;
                            rect.Y = Engine.GraphicsDevice.Viewport.Height - 175;
                            rect.Width = 40;
                            rect.Height = 40;
                            Engine.SpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                            pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 315;
                            pos.Y = Engine.GraphicsDevice.Viewport.Height - 175;
                            Engine.SpriteBatch.DrawString(menuFont, "back", pos, Color.Gold);
                        }
                    }
                    #endregion

                    #region Mini Game
                    if (gameState == GamePlayState.MiniGame)
                    {
                    }

                    #endregion

                    #region Level End Screen
                    if (gameState == GamePlayState.LevelEndScreen)
                    {
                        // The level-end image fills the screen first, so the Continue prompt and
                        // the heading text drawn after it appear on top.
                        Engine.SpriteBatch.Draw(Levelendscreen, fullScreenRect, Color.White);

                        #region Continue button
                        //DRAW CONTINUE BUTTON            
                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 200;
                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 175;
                        rect.Width = 40;
                        rect.Height = 40;
                        Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 265;
                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 175;
                        Engine.SpriteBatch.DrawString(menuFont, "Continue", pos, Color.LightSkyBlue);
                        #endregion

                        // levelEndScreenText is compared by exact string. The congratulation text
                        // resets SceneEnv.GamePointsAchieved to 0 on every frame this screen is
                        // drawn. The death text uses its own position. Any other text is drawn at
                        // the congratulation position and leaves the points alone.
                        if (levelEndScreenText == "Congratulations!!!")
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, levelEndTextCongVec, Color.Gold);
                            SceneEnv.GamePointsAchieved = 0;
                        }
                        else if (levelEndScreenText == "You Died?")
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, levelEndTextDiedVec, Color.Gold);
                        }
                        else
                        {
                            Engine.SpriteBatch.DrawString(bigFont, levelEndScreenText, levelEndTextCongVec, Color.Gold);
                        }
                    }
                    #endregion
                    if (gameState == GamePlayState.FlashScreen)
                    {
                        // The null-conditional test lets a missing videoPlayer draw nothing. A
                        // frame texture is fetched only while the player reports Playing, so a
                        // paused or stopped video leaves this area undrawn.
                        if (videoPlayer?.State == MediaState.Playing)
                        {
                            Engine.SpriteBatch.Draw(videoPlayer.GetTexture(), rectangle, Color.White);
                        }
                    }
                    if (threadFlag == true)
                    {
                        //Let the thread do the work and draw the loading screen message
                        //until that here's the loading screen pictures in.
                    }
                    // The menu system draws only while no loading thread is flagged and the level
                    // manager is in None, with gameState set to Menu, Run or StartScreen.
                    if (threadFlag == false && ((gameState == GamePlayState.Menu ||
                        gameState == GamePlayState.Run || gameState == GamePlayState.StartScreen) && levelManager.levelManagerState == LevelManagerState.None))
                    {
                        //Let's draw the menuSystem after all the existenceof the avatar resource BS
                        levelManager.MenuSystem.Draw();
                    }
                    //for the exit screen, let's draw it afterwards
                    if (LevelManager.confirmExit == true)
                        levelManager.Draw();
                    if (Guide.IsTrialMode && levelManager.MenuSystem.ActiveScreen
                        == levelManager.MenuSystem.MenuScreens[0] &&
                        gameState == GamePlayState.Menu && levelManager.MenuSystem.ActiveScreen.windowState == WindowState.Block)
                    {
                    }
            #region Shopping Screen
                    if (gameState == GamePlayState.Shoppingscreen)
                    {
                        // The shop draws the background, the money left and the X "DONE" prompt.
                        // It then walks Player.lstMachineItem in two passes over the same index
                        // range.
                        Engine.SpriteBatch.Draw(backGroundTexture, fullScreenRect, Color.White);
                        Engine.SpriteBatch.DrawString(menuFont, "Money Left: $ " + Player.MoneyLeft, new Vector2(200f, 50f), Color.White);
                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2 + 245;
                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        rect.Width = 40;
                        rect.Height = 40;
                        Engine.SpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 300;
                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                        Engine.SpriteBatch.DrawString(menuFont, "DONE", pos, Color.White);
                        // The first pass draws each unselected tab darkened at tabPos together
                        // with its arm tab at the item's own pos. A selected item gets only its
                        // arm tab here; its full panel comes in the second pass so it lies over
                        // the others.
                        for (int i = 0; i < Player.lstMachineItem.Count; i++)
                        {
                            if (Player.lstMachineItem[i].isSelected == false)
                            {
                                Engine.SpriteBatch.Draw(Player.lstMachineItem[i].tabTexture, tabPos, null, Color.DarkGray);
                                Engine.SpriteBatch.Draw(Player.lstMachineItem[i].armtab, Player.lstMachineItem[i].pos, null, Color.White);
                            }
                            else
                                Engine.SpriteBatch.Draw(Player.lstMachineItem[i].armtab, Player.lstMachineItem[i].pos, null, Color.White);
                        }
                        for (int i = 0; i < Player.lstMachineItem.Count; i++)
                        {
                            // For the selected item, the tab is drawn at full colour and the arm
                            // tab at the shared armtab position, and the weapon image is drawn at
                            // (250, 300).
                            if (Player.lstMachineItem[i].isSelected == true)
                            {
                                Engine.SpriteBatch.Draw(Player.lstMachineItem[i].tabTexture, tabPos, null, Color.White);
                                Engine.SpriteBatch.Draw(Player.lstMachineItem[i].armtab, armtab, null, Color.White);
                                Engine.SpriteBatch.Draw(Player.lstMachineItem[i].texture, new Vector2(250f, 300f), null, Color.White);
                                // An unbought item shows its name, info and price at x 700 with an
                                // A "BUY" prompt. A bought item shows its ammo texture at half
                                // scale. When AmmunoPrice is above 0 it adds the ammo price, the
                                // bullets left and "BUY AMMO"; otherwise it shows unlimited ammo.
                                if (Player.lstMachineItem[i].IsBought == false)
                                {
                                    rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                                    rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                    rect.Width = 40;
                                    rect.Height = 40;
                                    Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                                    pricePos.X = 700f;
                                    pricePos.Y = 450f;
                                    Engine.SpriteBatch.DrawString(menuFont, Player.lstMachineItem[i].WeaponName.ToString(), new Vector2(700f, 275f), Color.White);
                                    Engine.SpriteBatch.DrawString(menuFont, Player.lstMachineItem[i].Info.ToString(), new Vector2(700f, 300f), Color.White);
                                    Engine.SpriteBatch.DrawString(menuFont, "$: " + Player.lstMachineItem[i].GunPrice, pricePos, Color.White);
                                    pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                                    pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                    Engine.SpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                }
                                else
                                {
                                    pricePos.X = 800f;
                                    pricePos.Y = 450f;
                                    Engine.SpriteBatch.Draw(Player.lstMachineItem[i].ammunoTex, new Vector2(700f, 400f), null, Color.White, 0f, Vector2.Zero, 0.5f, SpriteEffects.None, 0);
                                    if (Player.lstMachineItem[i].AmmunoPrice > 0)
                                    {
                                        rect.X = Engine.GraphicsDevice.Viewport.Width / 2;
                                        rect.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                        rect.Width = 40;
                                        rect.Height = 40;
                                        Engine.SpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                                        Engine.SpriteBatch.DrawString(menuFont, "$: " + Player.lstMachineItem[i].AmmunoPrice, pricePos, Color.White);
                                        pricePos.X = 700f;
                                        pricePos.Y = 350f;
                                        Engine.SpriteBatch.DrawString(menuFont, Player.lstMachineItem[i].WeaponName.ToString(), new Vector2(700f, 275f), Color.White);
                                        // The bullets left come from Player.lstWeapon at the same
                                        // index i. lstWeapon must therefore hold at least as many
                                        // entries as lstMachineItem, in the same order.
                                        Engine.SpriteBatch.DrawString(menuFont, "Ammuno Left: " + Player.lstWeapon[i].totalbullets, pricePos, Color.White);
                                        pos.X = Engine.GraphicsDevice.Viewport.Width / 2 + 55;
                                        pos.Y = Engine.GraphicsDevice.Viewport.Height - 125;
                                        Engine.SpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                                    }
                                    else
                                    {
                                        pricePos.X = 700f;
                                        pricePos.Y = 350f;
                                        Engine.SpriteBatch.DrawString(menuFont, "Ammuno Left: Inf", pricePos, Color.White);
                                    }
                                }
                            }
                            tabPos.X += 0f;
                            // armtab advances 160 pixels for every item, selected or not. The
                            // selected item's arm tab therefore lands at x 222 + 160 × i; for i =
                            // 2 that is (542, 182).
                            armtab.X += 160f;
                        }
                        // tabPos and armtab are restored to their starting values after the loop.
                        // Without this reset, armtab would keep drifting 160 pixels per item on
                        // every frame the shop is shown.
                        tabPos.X = 0f;
                        tabPos.Y = 0f;
                        armtab.X = 222f;
                        armtab.Y = 182f;
                    }
                    #endregion   
                    // The batch is ended before the additive blend and the disabled depth state
                    // are set. Those settings therefore apply to whatever the base components draw
                    // next, not to the overlays.
                    Engine.SpriteBatch.End();
                    base.GraphicsDevice.BlendState = BlendState.Additive;
                    base.GraphicsDevice.DepthStencilState = DepthStencilState.None;
                    base.Draw(gameTime);
            }
        }
        /// <summary>
        /// Each call moves the current gun back by MTplayerIncr and turns the first dream pipe by
        /// dreamPipeRotIncr, refreshing each world transform after its change. Once
        /// IsMemoryTransitionCanStart is set, memoryTransportLoadingCounter2 counts calls. On the
        /// 100th call it clears the transition flags, places the avatar and blades, and returns
        /// gameState to Run with pausing re-enabled.
        /// </summary>
        private void UpdateInMemoryTransition()
        {
            player.currentGun.body.Position -= MTplayerIncr;
            player.currentGun.UpdateWorld();

            // lstDreamPiples must hold at least one entry, since index 0 is read on every call.
            SceneEnv. lstDreamPiples[0].body.EulerRotation += dreamPipeRotIncr;
            SceneEnv.lstDreamPiples[0].UpdateWorld();

            //After few loading(for possibilities), we can switch the states here
            if(SceneEnv.IsMemoryTransitionCanStart == true)
            {
                memoryTransportLoadingCounter2++;
                if (memoryTransportLoadingCounter2 % 100 == 0)
                {
                    SceneEnv.IsMemoryTransportHappened = false;
                    SceneEnv.IsMemoryTransitionCanStart = false;
                    memoryTransportLoadingCounter2 = 0;
                    // The reset and the three placement calls run before gameState becomes Run.
                    // The first Run frame therefore already sees the avatar and blades in their
                    // level positions.
                    ResetAfterTheMemoryTransportHappening();
                    SceneEnv.PositionAvatarPerLevelForMainGame();
                    SceneEnv.PositionVerticalBlades();
                    SceneEnv.PositionHorizontalBlades();
                    gameState = GamePlayState.Run;
                    levelManager.isPauseingEnabled = true;
                    isPausedForObjectives = false;
                    SceneEnv.IsInMTScreen = false;
                }
            }
        }

        /// <summary>
        /// This variant runs in phases. While the start flag is set, every 50th call clears it and
        /// zeroes both loading counters. Then 150 calls of MTScreenSkipCounter set
        /// IsMemoryTransitionCanEnd. From then on, each call hides the first dream pipe and
        /// memoryTransportLoadingCounter2 counts up. On its 50th call the same reset and return to
        /// Run as the method above take place.
        /// </summary>
        private void UpdateInMemoryTransitionOld()
        {
            if (SceneEnv.IsMemoryTransitionCanStart == false)
            {
                if (SceneEnv.IsMemoryTransitionCanEnd == true)
                {
                    SceneEnv.IsMemoryTransportHappened = false;
                    SceneEnv.IsMemoryTransitionCanStart = false;
                    SceneEnv.lstDreamPiples[0].sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    SceneEnv.lstDreamPiples[0].UpdateWorld();
                }
                else
                {
                    // MTScreenSkipCounter runs only while neither flag is set. It hits 150 and
                    // sets the end flag, and the end-phase check later in the same call already
                    // counts that call toward its 50.
                    MTScreenSkipCounter++;
                    if(MTScreenSkipCounter%150==0)
                    {
                        MTScreenSkipCounter = 0;
                        SceneEnv.IsMemoryTransitionCanEnd = true;
                    }
                }
            }
            if (SceneEnv.IsMemoryTransitionCanStart == true)
            {
                memoryTransportLoadingCounter1++;
                if (memoryTransportLoadingCounter1 % 50 == 0)
                {
                    SceneEnv.IsMemoryTransitionCanStart = false;
                    memoryTransportLoadingCounter1 = 0;
                    memoryTransportLoadingCounter2 = 0;
                }
            }
            if (SceneEnv.IsMemoryTransitionCanEnd == true)
            {
                memoryTransportLoadingCounter2++;
                if (memoryTransportLoadingCounter2 % 50 == 0)
                {
                    SceneEnv.IsMemoryTransitionCanEnd = false;
                    memoryTransportLoadingCounter2 = 0;
                    ResetAfterTheMemoryTransportHappening();
                    SceneEnv.PositionAvatarPerLevelForMainGame();
                    SceneEnv.PositionVerticalBlades();
                    SceneEnv.PositionHorizontalBlades();
                    gameState = GamePlayState.Run;
                    levelManager.isPauseingEnabled = true;
                    isPausedForObjectives = false;
                }
            }
        }
        #region Draw various task on the buttom planes
        private void DrawVariousTasks()
        { }
        #endregion
    }
    #endregion
}
