/*
 * Drives one frame of scene logic as static state on the partial SceneEnv class, switching between
 * a scripted dream scene and the main game on LevelScriptSceneDone. In the main game, Update first
 * places the requested layout, then cycles pooled objects (orbs, enemies, bombs, guns, memory
 * transports) by toggling their visibility, which also serves as each object's free or in-use
 * flag. Layout-specific work branches on LayoutNumberSelected: 0, 1, or any other value. Touching
 * a memory transport sets IsInMTScreen, clears the arena and changes LayoutNumberSelected, which
 * pauses the main-game branch until those flags change again. Shared counters such as
 * AliensBornPerLayoutNumber and NoOfMemoryTransportsGenerated limit how much is spawned per
 * layout.
 */
using ValdaLor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Lights;



namespace GameTemplateUpdated
{
    public partial class SceneEnv
    {
        /// <summary>
        /// Called once per frame. The main-game branch runs only when the script scene is done and
        /// the memory-transport screen is not showing. The script branch runs until
        /// LevelScriptSceneDone becomes true. Both paths then update the explosion and smoke
        /// particles.
        /// </summary>
        public static void Update()
        {
            if (LevelScriptSceneDone)
            {
                if (!IsInMTScreen)
                {
                    // One-time setup on the first main-game frame. The flag stops the avatar and
                    // spotlight from being re-placed every frame.
                    if (!IsPositionAvatarDoneForMainGame)
                    {
                        ResetStuffAfterDreamScene();
                        PositionAvatarPerLevelForMainGame();
                        PositionSpotLightPerLevel();
                        IsPositionAvatarDoneForMainGame = true;
                    }
                    // The layout must be placed before the universe ball and outer box, because
                    // those two check the layout objects' visibility to decide whether to appear.
                    RegenerateLayoutsAccordingToTheRequest();
                    RegenerateAndUpdateUniverBall();
                    RegenerateAndUpdateOuterBox();

                    ActivateAndUpdateGoldenNBlueOrbs();

                    // Spawn, animate, then test for contact, so a transport spawned this frame can
                    // be touched in the same frame.
                    RegenerateMemoryTransports();
                    UpdateMemoryTransports();
                    CheckCollisionWithMemoryTransport();

                    // The layout-change cleanup runs before the per-layout regeneration below. Its
                    // reset of AliensBornPerLayoutNumber therefore lets new enemies spawn in the
                    // same frame.
                    VerifyTheCurrrentLayoutPartIndex();
                    MakeAllItemsVanishOnceLayoutChanged();

                    RegenerateHealthOrbsAndUpdate();
                    RegenerateDarkOrbsAndUpdate();
                    BringInDarkOrbEffect();
                    RegenerateMagazines();
                    VerifyMagazinesCollection();

                    LevelBasedUpdate();
                    RegenerateVariousStuffAccordingToLayout();
                    RegenerateGunsAccordingToLayout();
                    ReloadGun();
                    // While the dark-orb effect is pending, nearby lights are left unchanged,
                    // presumably so the effect can drive the lighting itself.
                    if (!IsDarkOrbEffectToStart)
                    {
                        UpdateLightsNearBy();
                    }
                    UnlockAllMemoriesForTesting();
                }
            }
            else
            {
                // Placement runs only once per script scene. The regeneration and update calls
                // below run every frame.
                if(!IsPositionAvatarDoneForScriptScene)
                {
                    PositionSpotLight4ScriptScene();
                    PositionAvatarPerLevelForScriptSCene();
                    IsPositionAvatarDoneForScriptScene = true;
                }
                RegenerateDreamPipeAndUpdateInScriptScene();
                RegenerateAudiences();
                UpdateAudiences();
                UpdateSpotLightsInScript();
                
            }

            // Shrinks the explosion by 5 units per frame, with a floor of 1. For example, starting
            // at 12 the size goes 12, 7, 2, then -3, which is clamped to 1.
            mcExplosionParticleSystem.ExplosionParticleSize -= 5;
            mcExplosionParticleSystem.ExplosionParticleSize = mcExplosionParticleSystem.ExplosionParticleSize < 1 ? 1 : mcExplosionParticleSystem.ExplosionParticleSize;
            // Rebuilds the world matrix at a fixed 0.15 scale around the system's current
            // translation. The camera's view and projection are passed in, so the particles follow
            // camera movement each frame.
            mcExplosionParticleSystem.SetWorldViewProjectionMatrices(Matrix.CreateScale(0.15f) * Matrix.CreateTranslation(mcExplosionParticleSystem.World.Translation), camera.ViewMatrix, camera.ProjectionMatrix);
            // Both particle systems are advanced by the frame's elapsed seconds, so their speed
            // does not depend on frame rate.
            mcExplosionParticleSystem.Update((float)Engine.GameTime.ElapsedGameTime.TotalSeconds);
            SmokeParticleSystem.Update((float)Engine.GameTime.ElapsedGameTime.TotalSeconds);
        }

        public static void Reset()
        {
            
        }

        public static void LevelBasedUpdate()
        {
            
        }
        /// <summary>
        /// Chooses the hazards, enemies and pickups for the current layout. Layout 0 uses crop
        /// machines, aliens and lasers. Layout 1 uses fort zombies, block eyes and blades. Any
        /// other value uses stone zombies, carnicts and blades. The eye-block effect and the
        /// platinum and crown orbs run in every layout.
        /// </summary>
        public static void RegenerateVariousStuffAccordingToLayout()
        {
           
                if (LayoutNumberSelected == 0)
                {
                    RegenerateCropMachines();
                    RegenerateAllAliens();
                    ActivateAndUpdateHorizontalLasers();
                    ActivateAndUpdateVerticalLasers();

                    RegenerateNUpdateLaserDiffuseBombs();
                    RegenerateNUpdateEyeBlockSplEffect();

                    RegenerateNUpdateOnePlatinumProtMachine();
                    RegenerateNUpdatePlatinumOrb();
                    RegenerateNUpdateCrownOrb();

                    // Layout 0 uses the separate alien blood-plane pool. The other layouts call
                    // VanishBloodPlanes instead.
                    VanishBloodPlanesForAliens();

            }
                else if (LayoutNumberSelected == 1)
                {
                   RegenerateFortZombies();
                   RegenerateNUpdateLeftAndRightBlockEyes();
                   RegenerateNUpdateFortDiffuseBombs();
                   ActivateAndUpdateVerticalBlades();
                   ActivateAndUpdateHorizontalBlades();
                   RegenerateNUpdateEyeBlockSplEffect();

                   RegenerateNUpdateOneDeityMachine();
                   RegenerateNUpdatePlatinumOrb();
                   RegenerateNUpdateCrownOrb();
                   VanishBloodPlanes();
            }
                else
                {
                    RegenerateStoneZombies();
                    RegenerateCarnicts();
                    RegenerateNUpdateStoneDiffuseBombs();
                    ActivateAndUpdateVerticalBlades();
                    ActivateAndUpdateHorizontalBlades();
                    RegenerateNUpdateEyeBlockSplEffect();

                    RegenerateNUpdateOneDeityMachine();
                    RegenerateNUpdatePlatinumOrb();
                    RegenerateNUpdateCrownOrb();
                    VanishBloodPlanes();
            }
            
        }
        /// <summary>
        /// Selects and equips the gun for the current layout once per reload cycle, guarded by
        /// IsGunReloadingDone. Layout 0 gets the laser gun with NoOfBulletsFired set to 30. Every
        /// other layout gets the pistol with 6. Both guns get 10 magazines.
        /// </summary>
        public static void RegenerateGunsAccordingToLayout()
        {
           

                if (!IsGunReloadingDone)
                {
                    if (LayoutNumberSelected == 0)
                    {
                        if (player.currentGun != player.laserGun)
                        {
                            player.currentGun = player.laserGun;
                        }
                        NoOfBulletsFired = 30;
                    }
                    else if (LayoutNumberSelected == 1)
                    {
                        if (player.currentGun != player.pistol)
                        {
                            player.currentGun = player.pistol;
                        }
                        NoOfBulletsFired = 6;
                    }
                    else
                    {
                        if (player.currentGun != player.pistol)
                        {
                            player.currentGun = player.pistol;
                        }
                        NoOfBulletsFired = 6;
                    }
                    player.pistol.totalmags = 10;
                    player.laserGun.totalmags = 10;

                    // The prop models are switched only when the player's matching gun object is
                    // disabled. Exactly one prop is rendered, and all props are reset to unit
                    // scale.
                    if (player.currentGun == player.pistol)
                    {
                        if (player.pistol.sceneObject.Visibility == ObjectVisibility.Disabled)
                        {
                            propPistol.sceneObject.Visibility = ObjectVisibility.Rendered;
                            propUGI.sceneObject.Visibility = ObjectVisibility.Disabled;
                            propMachineGun.sceneObject.Visibility = ObjectVisibility.Disabled;
                            propLaserGun.sceneObject.Visibility = ObjectVisibility.Disabled;
                            propMissileLancher.sceneObject.Visibility = ObjectVisibility.Disabled;

                            propPistol.body.Scale = new Vector3(1.0f);
                            propUGI.body.Scale = new Vector3(1.0f);
                            propMachineGun.body.Scale = new Vector3(1.0f);
                            propLaserGun.body.Scale = new Vector3(1.0f);
                            propMissileLancher.body.Scale = new Vector3(1.0f);
                        }
                    }
                    else
                    {
                        if (player.laserGun.sceneObject.Visibility == ObjectVisibility.Disabled)
                        {
                            propPistol.sceneObject.Visibility = ObjectVisibility.Disabled;
                            propUGI.sceneObject.Visibility = ObjectVisibility.Disabled;
                            propMachineGun.sceneObject.Visibility = ObjectVisibility.Disabled;
                            propLaserGun.sceneObject.Visibility = ObjectVisibility.Rendered;
                            propMissileLancher.sceneObject.Visibility = ObjectVisibility.Disabled;

                            propPistol.body.Scale = new Vector3(1.0f);
                            propUGI.body.Scale = new Vector3(1.0f);
                            propMachineGun.body.Scale = new Vector3(1.0f);
                            propLaserGun.body.Scale = new Vector3(1.0f);
                            propMissileLancher.body.Scale = new Vector3(1.0f);
                        }
                    }
                    // Setting this flag keeps the block above from running again until the flag is
                    // cleared.
                    IsGunReloadingDone = true;
                }
            
        }

        /// <summary>
        /// Runs once after a layout change, gated by IsLayoutGotChangedForHero. For the current
        /// layout it recycles enemies whose animation objects are already hidden and hides that
        /// layout's diffuse bombs. It then clears the flag and the per-layout spawn counters.
        /// </summary>
        public static void MakeAllItemsVanishOnceLayoutChanged()
        {

                if (IsLayoutGotChangedForHero)
                {
                    if (LayoutNumberSelected == 0)
                    {
                        for (int i = 0; i < lstAliens.Count; i++)
                        {
                            // Only enemies that are already invisible are set back to the None
                            // state. Visible ones keep their current state. Update is then called
                            // so the object picks up the new state right away.
                            if (lstAliens[i].body.AnimationSceneObject.Visibility == ObjectVisibility.Disabled)
                            {
                                lstAliens[i].state = AlienState.None;
                                lstAliens[i].Update();
                            }
                        }
                        for (int i = 0; i < lstLaserDiffuseBombs.Count; i++)
                        {
                            lstLaserDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                            lstLaserDiffuseBombs[i].UpdateWorld();
                        }
                    }
                    else if (LayoutNumberSelected == 1)
                    {
                        for (int i = 0; i < lstFortZombies.Count; i++)
                        {
                            if (lstFortZombies[i].body.AnimationSceneObject.Visibility == ObjectVisibility.Disabled)
                            {
                                lstFortZombies[i].state = FortZombieState.None;
                                lstFortZombies[i].Update();
                            }
                        }
                        for (int i = 0; i < lstFortDiffuseBombs.Count; i++)
                        {
                            lstFortDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                            lstFortDiffuseBombs[i].UpdateWorld();
                        }
                    }
                    else
                    {
                        for (int i = 0; i < lstStoneZombies.Count; i++)
                        {
                            if (lstStoneZombies[i].body.AnimationSceneObject.Visibility == ObjectVisibility.Disabled)
                            {
                                lstStoneZombies[i].state = StoneZombieState.None;
                                lstStoneZombies[i].Update();
                            }
                        }
                        for (int i = 0; i < lstStoneDiffuseBombs.Count; i++)
                        {
                            lstStoneDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                            lstStoneDiffuseBombs[i].UpdateWorld();
                        }
                    }
                    IsLayoutGotChangedForHero = false;
                    // Resetting these counters lets the regeneration methods spawn up to two new
                    // enemies in the new layout. AliensBornPerLayoutNumber is shared by aliens,
                    // fort zombies and stone zombies.
                    AliensBornPerLayoutNumber = 0;
                    LaserDiffuseBombsPerLayout = 0;
                }
            
        }
        

        /// <summary>
        /// Respawns aliens in the None state, but at most two per layout in total, as counted by
        /// AliensBornPerLayoutNumber. For example, with three idle aliens and a counter of 0, the
        /// first two respawn and the third waits until the counter is reset.
        /// </summary>
        public static void RegenerateAllAliens()
        {
           
                for (int i = 0; i < lstAliens.Count; i++)
                {
                    if (lstAliens[i].state == AlienState.None)
                    {
                        // On the Update path this method is reached only inside the
                        // LevelScriptSceneDone branch, so this check already holds there.
                        if (LevelScriptSceneDone)
                        {
                            if (AliensBornPerLayoutNumber < 2)
                            {
                                lstAliens[i].ReGenerateThisAlien();
                                AliensBornPerLayoutNumber++;
                            }
                        }
                    }
                }

        }
        /// <summary>
        /// Same two-per-layout respawn rule as RegenerateAllAliens, applied to fort zombies. It
        /// uses the same shared counter.
        /// </summary>
        public static void RegenerateFortZombies()
        {
                for (int i = 0; i < lstFortZombies.Count; i++)
                {
                    if (lstFortZombies[i].state == FortZombieState.None)
                    {
                        if (LevelScriptSceneDone)
                        {
                            if (AliensBornPerLayoutNumber < 2)
                            {
                                lstFortZombies[i].ReGenerateThisFortZombie();
                                AliensBornPerLayoutNumber++;
                            }
                        }
                    }
                }

        }
        /// <summary>
        /// Same two-per-layout respawn rule, applied to stone zombies, again with the shared
        /// AliensBornPerLayoutNumber counter.
        /// </summary>
        public static void RegenerateStoneZombies()
        {
            
                for (int i = 0; i < lstStoneZombies.Count; i++)
                {
                    if (lstStoneZombies[i].state == StoneZombieState.None)
                    {
                        if (LevelScriptSceneDone)
                        {
                            if (AliensBornPerLayoutNumber < 2)
                            {
                                lstStoneZombies[i].ReGenerateThisStoneZombie();
                                AliensBornPerLayoutNumber++;
                            }
                        }
                    }
                }
        }


        /// <summary>
        /// Spawns at most one memory transport while NoOfMemoryTransportsGenerated is below 1. It
        /// takes the first hidden transport from the pool and places it at a randomly chosen spot
        /// from the current layout's position table. It also assigns the tunnel number that becomes
        /// the next layout when the player touches the transport.
        /// </summary>
        public static void RegenerateMemoryTransports()
        {
                if (NoOfMemoryTransportsGenerated < 1)
                {
                    // The index search returns -10 when every transport is visible. The >= 0 check
                    // below then skips spawning, and the counter is left unchanged, so the search
                    // is retried next frame.
                    FreeMemoryTransportNumber = GetFreeMemoryTransportNumber();
                    randomMemoryTransportLocationVecSelection = RandomVarClass.GetRandomInt(0, 3);
                    if (FreeMemoryTransportNumber >= 0)
                    {

                        if (LayoutNumberSelected == 0)
                        {

                            lstMemoryTransports[FreeMemoryTransportNumber].body.Position = memoryTransportVecForLay1[randomMemoryTransportLocationVecSelection];
                            lstMemoryTransports[FreeMemoryTransportNumber].MemoryTunnelNumber = RandomVarClass.GetRandomInt(1, 3);
                        }
                        else if (LayoutNumberSelected == 1)
                        {
                            // In layout 1 a coin flip picks tunnel 0 or tunnel 2.
                            randomTunnelNumerSelect = RandomVarClass.GetRandomInt(0, 2);
                            lstMemoryTransports[FreeMemoryTransportNumber].body.Position = memoryTransportVecForLay2[randomMemoryTransportLocationVecSelection];

                            if (randomTunnelNumerSelect == 0)
                            {
                                lstMemoryTransports[FreeMemoryTransportNumber].MemoryTunnelNumber = 0;
                            }
                            else
                            {
                                lstMemoryTransports[FreeMemoryTransportNumber].MemoryTunnelNumber = 2;
                            }

                        }
                        else
                        {
                            lstMemoryTransports[FreeMemoryTransportNumber].body.Position = memoryTransportVecForLay3[randomMemoryTransportLocationVecSelection];
                            lstMemoryTransports[FreeMemoryTransportNumber].MemoryTunnelNumber = RandomVarClass.GetRandomInt(0, 2);

                        }

                        // The transport is widened on X and Z to 1.75 while its height stays at 1.
                        // This is smaller than the 2 x 1 x 2 inner transport shown on contact.
                        lstMemoryTransports[FreeMemoryTransportNumber].body.Scale = new Vector3(1.75f, 1.0f, 1.75f);
                        lstMemoryTransports[FreeMemoryTransportNumber].sceneObject.Visibility = ObjectVisibility.Rendered;
                        lstMemoryTransports[FreeMemoryTransportNumber].UpdateWorld();


                        // The light with the same index as the pooled transport is aimed from the
                        // transport's position in the shared MTLightDirection with a goldenrod
                        // colour. It is left disabled here, so some other code must switch it on.
                        if (FreeMemoryTransportNumber == 0)
                        {
                            MTLights[0].Position = lstMemoryTransports[0].body.Position;
                            MTLights[0].Direction = MTLightDirection;
                            MTLights[0].DiffuseColor = Color.Goldenrod.ToVector3();
                            MTLights[0].Intensity = 1.0f;
                            MTLights[0].Enabled = false;
                        }
                        else if (FreeMemoryTransportNumber == 1)
                        {
                            MTLights[1].Position = lstMemoryTransports[1].body.Position;
                            MTLights[1].Direction = MTLightDirection;
                            MTLights[1].DiffuseColor = Color.Goldenrod.ToVector3();
                            MTLights[1].Intensity = 1.0f;
                            MTLights[1].Enabled = false;
                        }
                        else
                        {
                            MTLights[2].Position = lstMemoryTransports[2].body.Position;
                            MTLights[2].Direction = MTLightDirection;
                            MTLights[2].DiffuseColor = Color.Goldenrod.ToVector3();
                            MTLights[2].Intensity = 1.0f;
                            MTLights[2].Enabled = false;
                        }


                        // The counter is raised only after a successful spawn. This is what limits
                        // the method to one transport per counter reset.
                        NoOfMemoryTransportsGenerated++;
                    }
                }
            
        }
        /// <summary>
        /// Spins every visible memory transport and runs its spark effect as a blink cycle. The
        /// spark stays hidden until its counter reaches a multiple of 50. It then appears at the
        /// transport and spins until the counter reaches 25, and then hides again. From a counter
        /// of 0, that gives about 50 frames hidden and 25 frames shown.
        /// </summary>
        public static void UpdateMemoryTransports()
        {
                for (int i = 0; i < lstMemoryTransports.Count; i++)
                {
                    if (lstMemoryTransports[i].sceneObject.Visibility != ObjectVisibility.Disabled)
                    {
                        lstMemoryTransports[i].body.EulerRotation += MemoryTransportRotIncr;
                        lstMemoryTransports[i].UpdateWorld();

                        // lstSparkMemoryTransports is indexed in parallel with
                        // lstMemoryTransports, so it needs at least as many entries.
                        if (lstSparkMemoryTransports[i].sceneObject.Visibility == ObjectVisibility.Disabled)
                        {
                            lstSparkMemoryTransports[i].sparkCounter++;
                            if (lstSparkMemoryTransports[i].sparkCounter % 50 == 0)
                            {
                                lstSparkMemoryTransports[i].body.Position = lstMemoryTransports[i].body.Position;
                                lstSparkMemoryTransports[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                                lstSparkMemoryTransports[i].body.Scale = SparkMemoryTransportScale;
                                lstSparkMemoryTransports[i].sparkCounter = 0;
                                lstSparkMemoryTransports[i].UpdateWorld();
                            }
                        }
                        else
                        {
                            lstSparkMemoryTransports[i].body.EulerRotation += SparkMemoryTransportRotIncr;
                            lstSparkMemoryTransports[i].sparkCounter++;
                            if (lstSparkMemoryTransports[i].sparkCounter % 25 == 0)
                            {
                                lstSparkMemoryTransports[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                                lstSparkMemoryTransports[i].sparkCounter = 0;
                            }
                        }
                        // The spark's world matrix is refreshed every frame, whether the spark is
                        // hidden or visible.
                        lstSparkMemoryTransports[i].UpdateWorld();
                    }
                }
            
        }

        /// <summary>
        /// Detects the player reaching a visible memory transport, measured as a distance of less
        /// than 8 units from the current gun's position. On contact it restores health to 100 and
        /// switches to the transport screen. It also sets the next layout from the transport's
        /// tunnel number, plays a sound and clears all three layouts, all transports and all
        /// pickups.
        /// </summary>
        public static void CheckCollisionWithMemoryTransport()
        {
           

                for (int i = 0; i < lstMemoryTransports.Count; i++)
                {
                    if (lstMemoryTransports[i].sceneObject.Visibility != ObjectVisibility.Disabled)
                    {
                        if (Vector3.Distance(lstMemoryTransports[i].body.Position, player.currentGun.body.Position) < 8)
                        {
                            IsMemoryTransportHappened = true;
                            // Once IsInMTScreen is true, the main-game branch of Update stops
                            // running, so none of the per-layout logic runs while the transport
                            // screen is up.
                            IsInMTScreen = true;
                            Player.Health = 100.0f;
                            MemoryTransportTunnelNumber = lstMemoryTransports[i].MemoryTunnelNumber;
                            // The tunnel number is reused directly as the layout index. For
                            // example, a transport with tunnel 2 sends the player to the layout
                            // handled by the final else branches.
                            LayoutNumberSelected = lstMemoryTransports[i].MemoryTunnelNumber;

                            // The inner transport is shown at the touched transport's position,
                            // slightly wider at 2 x 1 x 2.
                            InnerMemoryTransport.body.Position = lstMemoryTransports[i].body.Position;
                            InnerMemoryTransport.body.Scale = new Vector3(2.0f, 1.0f, 2.0f);
                            InnerMemoryTransport.sceneObject.Visibility = ObjectVisibility.Rendered;
                            InnerMemoryTransport.UpdateWorld();
                            Engine.GameSound.SoundName = "special_effect";
                            Engine.GameSound.PlaySound();
                            lstMemoryTransports[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                            lstMemoryTransports[i].UpdateWorld();



                            UnpositionLayout1();
                            UnpositionLayout2();
                            UnpositionLayout3();
                            // This hides every transport, including the one just touched. Later
                            // passes of this loop therefore find nothing visible and cannot
                            // trigger a second time in this frame.
                            UnPositionMemoryTransports();
                            UnPositionAllOrbs();

                            ResetLightsForDream();
                        }
                    }
                }
            
        }

        /// <summary>
        /// Hides every pooled bomb, orb, magazine and dark orb, plus the universe ball. Each is
        /// marked Disabled and has its world matrix refreshed. Because the regeneration methods
        /// treat Disabled as free, every pool is ready to respawn afterwards.
        /// </summary>
        public static void UnPositionAllOrbs()
        {
            for (int i = 0; i < lstLaserDiffuseBombs.Count; i++)
            {
                lstLaserDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstLaserDiffuseBombs[i].UpdateWorld();
            }
            for (int i = 0; i < lstStoneDiffuseBombs.Count; i++)
            {
                lstStoneDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstStoneDiffuseBombs[i].UpdateWorld();
            }
            for (int i = 0; i < lstFortDiffuseBombs.Count; i++)
            {
                lstFortDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstFortDiffuseBombs[i].UpdateWorld();
            }
            for (int i = 0; i < lstBlueOrbs.Count; i++)
            {

                lstBlueOrbs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstBlueOrbs[i].UpdateWorld();
            }
            for (int i = 0; i < lstGoldenOrbs.Count; i++)
            {
                lstGoldenOrbs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstGoldenOrbs[i].UpdateWorld();
            }
            for (int i = 0; i < lstGreenOrbs.Count; i++)
            {

               
                lstGreenOrbs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstGreenOrbs[i].UpdateWorld();
            }
            for (int i = 0; i < lstHealthOrbs.Count; i++)
            {
                lstHealthOrbs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstHealthOrbs[i].UpdateWorld();
            }
            for (int i = 0; i < lstMagazines.Count; i++)
            {
                lstMagazines[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstMagazines[i].UpdateWorld();
            }
            for(int i = 0; i < lstDarkOrbs.Count; i++)
            {
                lstDarkOrbs[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstDarkOrbs[i].UpdateWorld();
            }

            // uniBall1 is the only object here with a null check. The list loops assume their
            // lists exist.
            if (uniBall1 != null)
            {
                uniBall1.sceneObject.Visibility = ObjectVisibility.Disabled;
                uniBall1.UpdateWorld();
            }



            
           
            
        }

        /// <summary>
        /// Hides every blade, laser box, laser and both blood-plane pools by disabling each object
        /// and refreshing its world matrix.
        /// </summary>
        public static void UnpositionLasersAndBlades()
        {
            for (int i = 0; i < lstHorizontalBlades.Count; i++)
            {
                lstHorizontalBlades[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstHorizontalBlades[i].UpdateWorld();
            }
            for (int i = 0; i < lstVerticalBlades.Count; i++)
            {
                lstVerticalBlades[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstVerticalBlades[i].UpdateWorld();
            }
            for (int i = 0; i < lstHorizontalLaserBoxes.Count; i++)
            {
                lstHorizontalLaserBoxes[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstHorizontalLaserBoxes[i].UpdateWorld();
            }
            for (int i = 0; i < lstVerticalLaserBoxes.Count; i++)
            {
                lstVerticalLaserBoxes[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstVerticalLaserBoxes[i].UpdateWorld();
            }
            for (int i = 0; i < lstHorizontalLasers.Count; i++)
            {
                lstHorizontalLasers[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstHorizontalLasers[i].UpdateWorld();
            }
            for (int i = 0; i < lstVerticalLasers.Count; i++)
            {
                lstVerticalLasers[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstVerticalLasers[i].UpdateWorld();
            }

            for (int i = 0; i < bloodPlanes.Count; i++)
            {
                bloodPlanes[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                bloodPlanes[i].UpdateWorld();
            }

            for (int i = 0; i < bloodPlanesForAliens.Count; i++)
            {
                bloodPlanesForAliens[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                bloodPlanesForAliens[i].UpdateWorld();
            }
        }

        /// <summary>
        /// Hides crop machines, the eye blocks with their fire balls, and the carnicts. Carnicts
        /// are also marked not alive and given the None state, which lets their regeneration treat
        /// them as free.
        /// </summary>
        public static void UnpositionCropCarnicsEyes()
        {
            for (int i = 0; i < lstCropMachines.Count; i++)
            {
                lstCropMachines[i].body.AnimationSceneObject.Visibility = ObjectVisibility.Disabled;
                lstCropMachines[i].UpDateWorld();
            }

            for (int i = 0; i < lstFullEyes.Count; i++)
            {
                lstFullEyes[i].leftBlock.sceneObject.Visibility = ObjectVisibility.Disabled;
                lstFullEyes[i].leftBlock.UpdateWorld();
                lstFullEyes[i].rightBlock.sceneObject.Visibility = ObjectVisibility.Disabled;
                lstFullEyes[i].rightBlock.UpdateWorld();
                lstFullEyes[i].fireBall.sceneObject.Visibility = ObjectVisibility.Disabled;
                lstFullEyes[i].fireBall.UpdateWorld();
                
            }
            for (int i = 0; i < lstCarnicts.Count; i++)
            {
                lstCarnicts[i].IsAlive = false;
                lstCarnicts[i].state = CarnictState.None;
                lstCarnicts[i].body.AnimationSceneObject.Visibility = ObjectVisibility.Disabled;
                lstCarnicts[i].UpDateWorld();
            }

        }

        public static void UnPositionMemoryTransports()
        {
            for (int i = 0; i < lstMemoryTransports.Count; i++)
            {
                lstMemoryTransports[i].sceneObject.Visibility = ObjectVisibility.Disabled;
                lstMemoryTransports[i].UpdateWorld();
            }
        }

        /// <summary>
        /// While IsAllMemoryToBeUnlocked is set, the first ten memory screens are forced to
        /// unlocked every frame. MemoryTestCounter is incremented each frame. When it reaches a
        /// multiple of 2001 (for example, after 2001 frames from a count of 0), all ten are locked
        /// again and the flag is cleared.
        /// </summary>
        public static void UnlockAllMemoriesForTesting()
        {
            if(IsAllMemoryToBeUnlocked)
            {
                // MemoryScrensUnlocked must have at least ten entries.
                for(int i = 0; i < 10; i++)
                {
                    if (!MemoryScrensUnlocked[i])
                    {
                        MemoryScrensUnlocked[i] = true;
                    }
                }
                MemoryTestCounter++;
                if(MemoryTestCounter % 2001 == 0)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        if (MemoryScrensUnlocked[i])
                        {
                            MemoryScrensUnlocked[i] = false;
                        }
                    }
                    IsAllMemoryToBeUnlocked = false;
                }
            }
            
        }

        /// <summary>
        /// Prepares lighting for the dream or transport scene. It sets the ambient intensity to 0.5
        /// and switches off the first eight NowThenLights and the three transport lights. Those
        /// arrays need at least eight and three entries.
        /// </summary>
        public static void ResetLightsForDream()
        {
            ambientLight1.Intensity = 0.5f;
            for (int i = 0; i < 8; i++)
            {
                NowThenLights[i].Enabled = false;
            }
            for (int i = 0; i < 3; i++)
            {
                MTLights[i].Enabled = false;
            }

        }
        

        /// <summary>
        /// Linear scan for the lowest-index hidden transport. For example, if transports 0 and 1
        /// are visible and 2 is hidden, it returns 2. The -10 sentinel is negative so callers can
        /// test for &gt;= 0.
        /// </summary>
        public static int GetFreeMemoryTransportNumber()
        {
            for (int i = 0; i < lstMemoryTransports.Count; i++)
            {
                if (lstMemoryTransports[i].sceneObject.Visibility == ObjectVisibility.Disabled)
                {
                    return i;
                }
            }
            return -10; // No free memory transport found
        }

        
        /// <summary>
        /// The universe ball appears only while layout 1 is visible. The first frame it finds the
        /// ball hidden, it places the ball at the origin at unit scale. On later frames it spins
        /// the ball by uniballRotationIncr. After UnPositionAllOrbs hides it, it is placed again at
        /// the origin.
        /// </summary>
        public static void RegenerateAndUpdateUniverBall()
        {
            if (layout1.sceneObject.Visibility != ObjectVisibility.Disabled)
            {
                if (uniBall1.sceneObject.Visibility == ObjectVisibility.Disabled)
                {
                    uniBall1.body.Position = Vector3.Zero;
                    uniBall1.body.Scale = new Vector3(1.0f);

                    uniBall1.sceneObject.Visibility = ObjectVisibility.Rendered;
                    uniBall1.UpdateWorld();
                }
                else
                {
                    uniBall1.body.EulerRotation += uniballRotationIncr;
                    uniBall1.UpdateWorld();
                }

            }
        }
        /// <summary>
        /// The outer black box is shown when either layout 2 or layout 3 is visible. It is placed
        /// once at y = -1 and unit scale, and is not moved or rotated afterwards.
        /// </summary>
        public static void RegenerateAndUpdateOuterBox()
        {
            if (layout2.sceneObject.Visibility != ObjectVisibility.Disabled || layout3.sceneObject.Visibility != ObjectVisibility.Disabled)
            {
                if (OuterBlackBox.sceneObject.Visibility == ObjectVisibility.Disabled)
                {
                    OuterBlackBox.body.Position = new Vector3(0.0f, -1.0f, 0.0f);
                    OuterBlackBox.body.Scale = new Vector3(1.0f);
                    OuterBlackBox.sceneObject.Visibility = ObjectVisibility.Rendered;
                    OuterBlackBox.UpdateWorld();
                }

            }
        }

        /// <summary>
        /// Places the layout matching LayoutNumberSelected once, then sets the flag so later frames
        /// skip this. A value outside 0–2 matches no case and leaves the flag false, so the switch
        /// is tried again every frame.
        /// </summary>
        public static void RegenerateLayoutsAccordingToTheRequest()
        {
            if (IsLayoutThatRequestedGotLoaded == false)
            {
                switch (LayoutNumberSelected)
                {
                    case 0:
                        {
                            PositionLayout1();
                            IsLayoutThatRequestedGotLoaded = true;
                            break;
                        }
                    case 1:
                        {
                            PositionLayout2();
                            IsLayoutThatRequestedGotLoaded = true;
                            break;
                        }
                    case 2:
                        {
                            PositionLayout3();
                            IsLayoutThatRequestedGotLoaded = true;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Runs the scripted scene's dream pipe. The first frame it finds the pipe hidden, it sets
        /// the pipe's position, rotation and unit scale. On later frames it adds
        /// ScrDreamPipeRotIncr to spin it. The world matrix is refreshed in both cases.
        /// </summary>
        public static void RegenerateDreamPipeAndUpdateInScriptScene()
        {
            if (ScriptDreamPipe.sceneObject.Visibility == ObjectVisibility.Disabled)
            {
                ScriptDreamPipe.body.Position = ScrDreamPipePosition;
                ScriptDreamPipe.body.EulerRotation = ScrDreamPipeRotation;
                ScriptDreamPipe.body.Scale = new Vector3(1.0f, 1.0f, 1.0f);
                ScriptDreamPipe.sceneObject.Visibility = ObjectVisibility.Rendered;
            }
            else
            {
                ScriptDreamPipe.body.EulerRotation += ScrDreamPipeRotIncr;
                
            }
            ScriptDreamPipe.UpdateWorld();
        }

        /// <summary>
        /// Recycles every hidden audience member with fresh random values. Each gets a start
        /// position inside the drop box and a target inside the target box. It also gets a Z
        /// rotation of GetRandomFloat scaled by 3.14, and a speed of GetRandomInt(1, 8) times 0.1,
        /// so a roll of 5 gives 0.5.
        /// </summary>
        public static void RegenerateAudiences()
        {
            for (int i = 0; i < lstAudinces.Count; i++)
            {
                if (lstAudinces[i].sceneObject.Visibility == ObjectVisibility.Disabled)
                {
                    lstAudinces[i].body.Position = RandomVarClass.GetRandomVector3(audiencedropMinPos, audiencedropMaxPos);
                    lstAudinces[i].targetPosition = RandomVarClass.GetRandomVector3(audiencetargetMinPos, audiencetargetMaxPos);
                    lstAudinces[i].body.EulerRotation = new Vector3(0.0f, 0.0f, RandomVarClass.GetRandomFloat() * 3.14f);
                    lstAudinces[i].speed = RandomVarClass.GetRandomInt(1, 8) * 0.1f;
                    // Audience members are shown with shadow casting, unlike the other pooled
                    // objects in this file, which use plain Rendered.
                    lstAudinces[i].sceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadows;
                    lstAudinces[i].UpdateWorld();
                }
            }
        }
    }
}
