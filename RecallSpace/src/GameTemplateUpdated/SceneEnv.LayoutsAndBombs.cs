/*
 * Runs per-frame and reset routines for pooled scene objects. Audience objects walk toward their
 * targets and are hidden on arrival. Layout geometry is shown or hidden as a group. Three bomb
 * pools are respawned and animated under one shared spawn count. Crop machines and carnicts are
 * respawned once the level script has finished, and blood planes and magazines are recycled.
 * Across all of them, visibility None marks an object as free for reuse, and each change to
 * position, visibility or scale is followed by UpdateWorld so the rendered transform picks it up.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using GameTemplateUpdated;
using ValdaLor;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;

namespace GameTemplateUpdated
{
    public partial class SceneEnv
    {


        /// <summary>
        /// Call once per frame. Each visible audience object steps along the straight line toward
        /// its targetPosition, and is hidden once it is within 3 units, which frees it as finished.
        /// </summary>
        public static void UpdateAudiences()
        {
            Vector3 dir;
            for (int i = 0; i < lstAudinces.Count; i++)
            {
                // Hidden audience objects are skipped for movement, but they still reach the
                // UpdateWorld call at the bottom of the loop.
                if (lstAudinces[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    // Worked example with speed 2 and a target 10 units away: the distance is 10,
                    // then 8, 6, 4 and 2 over successive frames, so the object moves on four calls
                    // and is hidden on the fifth. This 3-unit threshold also keeps the direction
                    // vector from being normalized at zero length.
                    if (Vector3.Distance(lstAudinces[i].targetPosition, lstAudinces[i].body.Position) > 3.0f)
                    {
                        dir = Vector3.Normalize(lstAudinces[i].targetPosition - lstAudinces[i].body.Position);
                        // The step is one full speed length per call, with no frame-time scaling.
                        // A speed above 3 can carry the object past the target, and the next call
                        // then walks it back.
                        lstAudinces[i].body.Position = lstAudinces[i].body.Position + (dir * lstAudinces[i].speed);

                    }
                    else
                    {
                        // Arrival is signalled only by hiding the object. Its position is left
                        // where it stopped.
                        lstAudinces[i].sceneObject.Visibility = ObjectVisibility.None;                        
                    }
                }
                // This runs for every entry, visible or not, so visibility changes made above are
                // pushed to the scene in the same frame.
                lstAudinces[i].UpdateWorld();
            }
        }

        /// <summary>
        /// Hides the dream pipe and every audience object, whether or not they are still walking.
        /// After this, UpdateAudiences leaves them all where they are.
        /// </summary>
        public static void ResetStuffAfterDreamScene()
        {
            ScriptDreamPipe.sceneObject.Visibility = ObjectVisibility.None;
            ScriptDreamPipe.UpdateWorld();
            for (int i = 0; i < lstAudinces.Count; i++)
            {
                lstAudinces[i].sceneObject.Visibility = ObjectVisibility.None;
                lstAudinces[i].UpdateWorld();
            }
        }

        /// <summary>
        /// Places the three layout-1 pieces at the world origin and makes them visible. The pieces
        /// are modelled in world space around the origin, so each gets a zero position. There is no
        /// null check here, so all three objects must already exist.
        /// </summary>
        public static void PositionLayout1()
        {
            layout1.body.Position = Vector3.Zero;
            layout1.sceneObject.Visibility = ObjectVisibility.Main; ;
            layout1.UpdateWorld();
            layout1WindowGlass.body.Position = Vector3.Zero;
            layout1WindowGlass.sceneObject.Visibility = ObjectVisibility.Main;
            layout1WindowGlass.UpdateWorld(); ;
            layout1WindowsFrame.body.Position = Vector3.Zero;
            layout1WindowsFrame.sceneObject.Visibility = ObjectVisibility.Main;
            layout1WindowsFrame.UpdateWorld();

           
        }

        public static void UnpositionLayout1()
        {
            // Only layout1 is tested for null. The glass and frame objects are assumed to exist
            // whenever layout1 does. Visibility is cleared but positions are left unchanged.
            if (layout1 != null)
            {
                layout1.sceneObject.Visibility = ObjectVisibility.None; 
                layout1.UpdateWorld();
                layout1WindowGlass.sceneObject.Visibility = ObjectVisibility.None; 
                layout1WindowGlass.UpdateWorld();
                layout1WindowsFrame.sceneObject.Visibility = ObjectVisibility.None; 
                layout1WindowsFrame.UpdateWorld();

               
            }
        }

        /// <summary>
        /// Puts layout 2 at the origin and shows it, together with its five exits and its entry
        /// piece. Each piece goes through the same three steps: set position, set visibility, then
        /// UpdateWorld.
        /// </summary>
        public static void PositionLayout2()
        {
            layout2.body.Position = Vector3.Zero;
            layout2.sceneObject.Visibility = ObjectVisibility.Main;
            layout2.UpdateWorld();

            lay2Exit1.body.Position = Vector3.Zero;
            lay2Exit1.sceneObject.Visibility = ObjectVisibility.Main;
            lay2Exit1.UpdateWorld();

            lay2Exit2.body.Position = Vector3.Zero;
            lay2Exit2.sceneObject.Visibility = ObjectVisibility.Main;
            lay2Exit2.UpdateWorld();

            lay2Exit3.body.Position = Vector3.Zero;
            lay2Exit3.sceneObject.Visibility = ObjectVisibility.Main;
            lay2Exit3.UpdateWorld();

            lay2Exit4.body.Position = Vector3.Zero;
            lay2Exit4.sceneObject.Visibility = ObjectVisibility.Main;
            lay2Exit4.UpdateWorld();

            lay2Exit5.body.Position = Vector3.Zero;
            lay2Exit5.sceneObject.Visibility = ObjectVisibility.Main;
            lay2Exit5.UpdateWorld();

            lay2Entry.body.Position = Vector3.Zero;
            lay2Entry.sceneObject.Visibility = ObjectVisibility.Main;
            lay2Entry.UpdateWorld();
        }

        public static void UnpositionLayout2()
        {
            if (layout2 != null)
            {
                // Unlike UnpositionLayout1, this also resets every piece's position to zero while
                // hiding it. Only the null state of layout2 is checked before the exit and entry
                // pieces are touched.
                layout2.body.Position = Vector3.Zero;
                layout2.sceneObject.Visibility = ObjectVisibility.None;
                layout2.UpdateWorld();

                lay2Exit1.body.Position = Vector3.Zero;
                lay2Exit1.sceneObject.Visibility = ObjectVisibility.None;
                lay2Exit1.UpdateWorld();

                lay2Exit2.body.Position = Vector3.Zero;
                lay2Exit2.sceneObject.Visibility = ObjectVisibility.None;
                lay2Exit2.UpdateWorld();

                lay2Exit3.body.Position = Vector3.Zero;
                lay2Exit3.sceneObject.Visibility = ObjectVisibility.None;
                lay2Exit3.UpdateWorld();

                lay2Exit4.body.Position = Vector3.Zero;
                lay2Exit4.sceneObject.Visibility = ObjectVisibility.None;
                lay2Exit4.UpdateWorld();

                lay2Exit5.body.Position = Vector3.Zero;
                lay2Exit5.sceneObject.Visibility = ObjectVisibility.None;
                lay2Exit5.UpdateWorld();

                lay2Entry.body.Position = Vector3.Zero;
                lay2Entry.sceneObject.Visibility = ObjectVisibility.None;
                lay2Entry.UpdateWorld();

                

            }
        }

        /// <summary>
        /// Same pattern as PositionLayout2, but layout 3 has three exits and one entry.
        /// </summary>
        public static void PositionLayout3()
        {
            layout3.body.Position = Vector3.Zero;
            layout3.sceneObject.Visibility = ObjectVisibility.Main;
            layout3.UpdateWorld();

            lay3Exit1.body.Position = Vector3.Zero;
            lay3Exit1.sceneObject.Visibility = ObjectVisibility.Main;
            lay3Exit1.UpdateWorld();

            lay3Exit2.body.Position = Vector3.Zero;
            lay3Exit2.sceneObject.Visibility = ObjectVisibility.Main;
            lay3Exit2.UpdateWorld();

            lay3Exit3.body.Position = Vector3.Zero;
            lay3Exit3.sceneObject.Visibility = ObjectVisibility.Main;
            lay3Exit3.UpdateWorld();

            lay3Entry.body.Position = Vector3.Zero;
            lay3Entry.sceneObject.Visibility = ObjectVisibility.Main;
            lay3Entry.UpdateWorld();
        }

        public static void UnpositionLayout3()
        {
            // The guard checks only layout3. The exit and entry objects are assumed to exist
            // whenever layout3 does.
            if (layout3 != null)
            {
                layout3.body.Position = Vector3.Zero;
                layout3.sceneObject.Visibility = ObjectVisibility.None;
                layout3.UpdateWorld();

                lay3Exit1.body.Position = Vector3.Zero;
                lay3Exit1.sceneObject.Visibility = ObjectVisibility.None;
                lay3Exit1.UpdateWorld();

                lay3Exit2.body.Position = Vector3.Zero;
                lay3Exit2.sceneObject.Visibility = ObjectVisibility.None;
                lay3Exit2.UpdateWorld();

                lay3Exit3.body.Position = Vector3.Zero;
                lay3Exit3.sceneObject.Visibility = ObjectVisibility.None;
                lay3Exit3.UpdateWorld();

                lay3Entry.body.Position = Vector3.Zero;
                lay3Entry.sceneObject.Visibility = ObjectVisibility.None;
                lay3Entry.UpdateWorld();

                
            }
        }

        /// <summary>
        /// Sets the cap on how many diffuse bombs may be spawned per layout, from the current
        /// score. Below 30000 points the cap is 3. At 30000 and above, both branches give 4, so
        /// 29999 gives 3 while 30000 and 100000 both give 4.
        /// </summary>
        public static void SetTheNumberOfHangBombs()
        {
            if (((GamePointsAchieved >= 30000) && (GamePointsAchieved < 70000)))
                LaserDiffuseBombsDeterminedByScore = 4;
            else if (GamePointsAchieved >= 70000)
                LaserDiffuseBombsDeterminedByScore = 4;
            else
                LaserDiffuseBombsDeterminedByScore = 3;



        }

#region LaserDiffuse Bombs
        /// <summary>
        /// Call once per frame. First, hidden pool slots are respawned while the shared spawn count
        /// is below the score-based cap. Then every visible bomb is animated: a slow descent, then
        /// a fast fall triggered by player proximity, ending in an explosion.
        /// </summary>
        public static void RegenerateNUpdateLaserDiffuseBombs()
        {
            // The cap is refreshed on every call, so a score crossing 30000 during play raises it
            // from 3 to 4 at once.
            SetTheNumberOfHangBombs();
            for (int i = 0; i < lstLaserDiffuseBombs.Count; i++)
            {
                // LaserDiffuseBombsPerLayout is shared with the fort and stone routines, and is
                // only ever incremented in this file. The cap therefore limits the total spawned
                // across all three pools, not the number currently visible, until some other code
                // resets the count.
                if(LaserDiffuseBombsPerLayout < LaserDiffuseBombsDeterminedByScore)
                {


                    // A hidden slot is treated as free. Every field of the bomb's state machine is
                    // reinitialised here, so nothing left over from an earlier explosion carries
                    // into the new one.
                    if (lstLaserDiffuseBombs[i].sceneObject.Visibility == ObjectVisibility.None)
                    {
                        lstLaserDiffuseBombs[i].IsBlasted = false;
                        // The child-orb count depends on how far into the layout the player is.
                        // See GiveBackNumberOfChildOrbs for the bands.
                        lstLaserDiffuseBombs[i].NoOfChildOrbs = GiveBackNumberOfChildOrbs();
                        // The spawn point is a random point around the current layout section,
                        // raised by DiffuseBombOffset1 so the bomb starts above its resting spot
                        // and descends into view.
                        lstLaserDiffuseBombs[i].body.Position = SceneEnv.GetARandomVectorAroundTheLayoutOnIndexRev(LayoutNumberSelected,CurrentLayOutPartIndex) + DiffuseBombOffset1;
                        // FinalPosition is where the bomb snaps to when the descent ends.
                        // OnGroundPosition, set from it below, is the point used for the proximity
                        // trigger.
                        lstLaserDiffuseBombs[i].FinalPosition = lstLaserDiffuseBombs[i].body.Position - DiffuseBombOffset2;
                        lstLaserDiffuseBombs[i].IsItMovingDown = true;
                        lstLaserDiffuseBombs[i].IsItCatastrophic = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                        lstLaserDiffuseBombs[i].IsItMovingInCat = false;
                        lstLaserDiffuseBombs[i].OnGroundPosition = lstLaserDiffuseBombs[i].FinalPosition - OnGroundOffset;
                        lstLaserDiffuseBombs[i].body.EulerRotation = stdDiamondRotation;
                        lstLaserDiffuseBombs[i].body.Scale = LaserDiffuseBombScale;
                        // The collision box is centred on FinalPosition, not on the current
                        // position. It therefore describes the resting spot for the whole descent.
                        lstLaserDiffuseBombs[i].CollBox = new BoundingBox(lstLaserDiffuseBombs[i].FinalPosition - LaserDiffBoxBBOffset, lstLaserDiffuseBombs[i].FinalPosition + LaserDiffBoxBBOffset);
                        lstLaserDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.All;
                        lstLaserDiffuseBombs[i].UpdateWorld();

                        // The count is bumped only when a slot is actually respawned. The cap
                        // check above then stops further spawns within this same loop.
                        LaserDiffuseBombsPerLayout++;
                        lstLaserDiffuseBombs[i].UpdateWorld();
                    }
                }
            }
            ///////////////DIAMONDS MOVEMENT////////////////////
            for (int i = 0; i < lstLaserDiffuseBombs.Count; i++)
            {
                // All movement below applies only to visible bombs. A hidden bomb keeps its last
                // position until it is respawned.
                if (lstLaserDiffuseBombs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    {
                        if (lstLaserDiffuseBombs[i].IsItMovingDown)
                        {
                            // The descent moves by laserbombDownVecIncr per frame until Y drops to
                            // 14 or below. The bomb is then snapped to FinalPosition, which can be
                            // a jump if FinalPosition's Y is not near 14.
                            if (lstLaserDiffuseBombs[i].body.Position.Y > 14f)
                            {
                                lstLaserDiffuseBombs[i].body.Position -= laserbombDownVecIncr;
                            }
                            else
                            {
                                
                                // Clearing IsItMovingDown ends the slow phase for good. The bomb
                                // then stays at FinalPosition until the proximity trigger starts
                                // its fall.
                                lstLaserDiffuseBombs[i].body.Position = lstLaserDiffuseBombs[i].FinalPosition;
                                lstLaserDiffuseBombs[i].IsItMovingDown = false;
                            }

                        }
                        // The trigger measures from OnGroundPosition, not from the bomb itself, so
                        // it can fire while the bomb is still descending. In that case both the
                        // slow and the fast steps are applied in the same frame, three increments
                        // in total.
                        if (Vector3.Distance(lstLaserDiffuseBombs[i].OnGroundPosition, player.currentGun.body.Position) < 13f)
                        {
                            // Because the flag is checked first, the swoosh sound plays once per
                            // bomb life, even though the player stays within 13 units over many
                            // frames.
                            if (!lstLaserDiffuseBombs[i].IsItMovingInCat)
                            {
                                lstLaserDiffuseBombs[i].IsItMovingInCat = true;
                                Engine.GameSound.SoundName = "swosh1";
                                Engine.GameSound.PlaySound();
                            }
                            

                        }
                        // The fast fall moves twice the descent increment per frame until Y
                        // reaches 6 or below. Then the bomb detonates at its current position.
                        if (lstLaserDiffuseBombs[i].IsItMovingInCat)
                        {
                            if (lstLaserDiffuseBombs[i].body.Position.Y > 6.0f)
                            {
                                lstLaserDiffuseBombs[i].body.Position -= 2.0f * laserbombDownVecIncr;
                            }
                            else
                            {                               
                                // Hiding the bomb frees its slot for the respawn loop.
                                // IsItMovingInCat stays true until that respawn clears it, but
                                // hidden bombs are never moved, so the flag has no effect until
                                // then.
                                lstLaserDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.None;
                                ExplodeParticlesAT(lstLaserDiffuseBombs[i].body.Position, Color.Red);
                                // Damage depends on the bomb's final position at detonation, not
                                // on OnGroundPosition. A player who has moved 8 or more units away
                                // by then takes no damage, though the sound and particles still
                                // play.
                                if (Vector3.Distance(lstLaserDiffuseBombs[i].body.Position, player.currentGun.body.Position) < 8f)
                                {
                                    HurtPlayerTen();
                                }
                                Engine.GameSound.SoundName = "blade_knife_3";
                                Engine.GameSound.PlaySound();
                                
                            }
                            


                        }


                        // Runs for every visible bomb each frame, so all position changes above
                        // reach the scene.
                        lstLaserDiffuseBombs[i].UpdateWorld();
                    }
                }
            }
        }
#endregion

#region FortDiffuse

        /// <summary>
        /// Same spawn-and-animate cycle as RegenerateNUpdateLaserDiffuseBombs, applied to the fort
        /// pool. It uses the same offsets, thresholds, sounds and damage, and the same shared spawn
        /// count and cap.
        /// </summary>
        public static void RegenerateNUpdateFortDiffuseBombs()
        {
            SetTheNumberOfHangBombs();
            for (int i = 0; i < lstFortDiffuseBombs.Count; i++)
            {
                // LaserDiffuseBombsPerLayout is the shared count, so spawns made by the laser
                // routine earlier in a frame reduce how many fort bombs can appear.
                if (LaserDiffuseBombsPerLayout < LaserDiffuseBombsDeterminedByScore)
                {


                    if (lstFortDiffuseBombs[i].sceneObject.Visibility == ObjectVisibility.None)
                    {
                        lstFortDiffuseBombs[i].IsBlasted = false;
                        lstFortDiffuseBombs[i].NoOfChildOrbs = GiveBackNumberOfChildOrbs();
                        lstFortDiffuseBombs[i].body.Position = SceneEnv.GetARandomVectorAroundTheLayoutOnIndexRev(LayoutNumberSelected, CurrentLayOutPartIndex) + DiffuseBombOffset1;
                        lstFortDiffuseBombs[i].FinalPosition = lstFortDiffuseBombs[i].body.Position - DiffuseBombOffset2;
                        lstFortDiffuseBombs[i].IsItMovingDown = true;
                        lstFortDiffuseBombs[i].IsItCatastrophic = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                        lstFortDiffuseBombs[i].IsItMovingInCat = false;
                        lstFortDiffuseBombs[i].OnGroundPosition = lstFortDiffuseBombs[i].FinalPosition - OnGroundOffset;
                        lstFortDiffuseBombs[i].body.EulerRotation = stdDiamondRotation;
                        lstFortDiffuseBombs[i].body.Scale = LaserDiffuseBombScale;
                        lstFortDiffuseBombs[i].CollBox = new BoundingBox(lstFortDiffuseBombs[i].FinalPosition - LaserDiffBoxBBOffset, lstFortDiffuseBombs[i].FinalPosition + LaserDiffBoxBBOffset);
                        lstFortDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.All;
                        lstFortDiffuseBombs[i].UpdateWorld();

                        LaserDiffuseBombsPerLayout++;
                        lstFortDiffuseBombs[i].UpdateWorld();
                    }
                }
            }
            ///////////////DIAMONDS MOVEMENT////////////////////
            for (int i = 0; i < lstFortDiffuseBombs.Count; i++)
            {
                if (lstFortDiffuseBombs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    {
                        // Slow descent to Y 14, then snap to FinalPosition, as in the laser pool.
                        if (lstFortDiffuseBombs[i].IsItMovingDown)
                        {
                            if (lstFortDiffuseBombs[i].body.Position.Y > 14f)
                            {
                                lstFortDiffuseBombs[i].body.Position -= laserbombDownVecIncr;
                            }
                            else
                            {
                                
                                lstFortDiffuseBombs[i].body.Position = lstFortDiffuseBombs[i].FinalPosition;
                                lstFortDiffuseBombs[i].IsItMovingDown = false;
                            }

                        }
                        // Proximity is measured from OnGroundPosition to the player's gun, with a
                        // 13-unit radius. Once set, the flag keeps the fall going even if the
                        // player moves away.
                        if (Vector3.Distance(lstFortDiffuseBombs[i].OnGroundPosition, player.currentGun.body.Position) < 13f)
                        {
                            if (!lstFortDiffuseBombs[i].IsItMovingInCat)
                            {
                                lstFortDiffuseBombs[i].IsItMovingInCat = true;
                                Engine.GameSound.SoundName = "swosh1";
                                Engine.GameSound.PlaySound();
                            }

                        }
                        if (lstFortDiffuseBombs[i].IsItMovingInCat)
                        {
                            if (lstFortDiffuseBombs[i].body.Position.Y > 6.0f)
                            {
                                lstFortDiffuseBombs[i].body.Position -= 2.0f * laserbombDownVecIncr;
                            }
                            else
                            {
                                // Detonation hides the bomb, spawns red particles, and damages the
                                // player only within 8 units of the bomb's current position.
                                lstFortDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.None;
                                ExplodeParticlesAT(lstFortDiffuseBombs[i].body.Position, Color.Red);
                                if (Vector3.Distance(lstFortDiffuseBombs[i].body.Position, player.currentGun.body.Position) < 8f)
                                {
                                    HurtPlayerTen();
                                }
                                Engine.GameSound.SoundName = "blade_knife_3";
                                Engine.GameSound.PlaySound();
                                
                            }


                        }


                        lstFortDiffuseBombs[i].UpdateWorld();
                        
                    }
                }
            }
        }

#endregion 

#region Stone Diffuse Bombs
        /// <summary>
        /// Third copy of the spawn-and-animate cycle, for the stone pool. It shares the count, the
        /// cap and every threshold with the laser and fort routines.
        /// </summary>
        public static void RegenerateNUpdateStoneDiffuseBombs()
        {
            SetTheNumberOfHangBombs();
            for (int i = 0; i < lstStoneDiffuseBombs.Count; i++)
            {
                // Checked inside the loop, so spawning stops as soon as the combined count across
                // all three pools reaches the cap.
                if (LaserDiffuseBombsPerLayout < LaserDiffuseBombsDeterminedByScore)
                {


                    if (lstStoneDiffuseBombs[i].sceneObject.Visibility == ObjectVisibility.None)
                    {
                        lstStoneDiffuseBombs[i].IsBlasted = false;
                        lstStoneDiffuseBombs[i].NoOfChildOrbs = GiveBackNumberOfChildOrbs();
                        lstStoneDiffuseBombs[i].body.Position = SceneEnv.GetARandomVectorAroundTheLayoutOnIndexRev(LayoutNumberSelected, CurrentLayOutPartIndex) + DiffuseBombOffset1;
                        lstStoneDiffuseBombs[i].FinalPosition = lstStoneDiffuseBombs[i].body.Position - DiffuseBombOffset2;
                        lstStoneDiffuseBombs[i].IsItMovingDown = true;
                        lstStoneDiffuseBombs[i].IsItCatastrophic = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                        lstStoneDiffuseBombs[i].IsItMovingInCat = false;
                        lstStoneDiffuseBombs[i].OnGroundPosition = lstStoneDiffuseBombs[i].FinalPosition - OnGroundOffset;
                        lstStoneDiffuseBombs[i].body.EulerRotation = stdDiamondRotation;
                        lstStoneDiffuseBombs[i].body.Scale = LaserDiffuseBombScale;
                        lstStoneDiffuseBombs[i].CollBox = new BoundingBox(lstStoneDiffuseBombs[i].FinalPosition - LaserDiffBoxBBOffset, lstStoneDiffuseBombs[i].FinalPosition + LaserDiffBoxBBOffset);
                        lstStoneDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.All;
                        lstStoneDiffuseBombs[i].UpdateWorld();

                        LaserDiffuseBombsPerLayout++;
                        lstStoneDiffuseBombs[i].UpdateWorld();
                    }
                }
            }
            ///////////////DIAMONDS MOVEMENT////////////////////
            for (int i = 0; i < lstStoneDiffuseBombs.Count; i++)
            {
                if (lstStoneDiffuseBombs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    {
                        // Descent and snap work exactly as in the other two pools. The Y
                        // thresholds of 14 and 6 are absolute world heights, not offsets from the
                        // spawn point.
                        if (lstStoneDiffuseBombs[i].IsItMovingDown)
                        {
                            if (lstStoneDiffuseBombs[i].body.Position.Y > 14f)
                            {
                                lstStoneDiffuseBombs[i].body.Position -= laserbombDownVecIncr;
                            }
                            else
                            {
                             
                                lstStoneDiffuseBombs[i].body.Position = lstStoneDiffuseBombs[i].FinalPosition;
                                lstStoneDiffuseBombs[i].IsItMovingDown = false;
                            }

                        }
                        if (Vector3.Distance(lstStoneDiffuseBombs[i].OnGroundPosition, player.currentGun.body.Position) < 13f)
                        {
                            if (!lstStoneDiffuseBombs[i].IsItMovingInCat)
                            {
                                lstStoneDiffuseBombs[i].IsItMovingInCat = true;
                                Engine.GameSound.SoundName = "swosh1";
                                Engine.GameSound.PlaySound();
                            }

                        }
                        if (lstStoneDiffuseBombs[i].IsItMovingInCat)
                        {
                            if (lstStoneDiffuseBombs[i].body.Position.Y > 6.0f)
                            {
                                lstStoneDiffuseBombs[i].body.Position -= 2.0f * laserbombDownVecIncr;
                            }
                            else
                            {

                                // Freeing the slot here lets the next call respawn it, provided
                                // the shared count is still below the cap.
                                lstStoneDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.None;
                                ExplodeParticlesAT(lstStoneDiffuseBombs[i].body.Position, Color.Red);
                                if (Vector3.Distance(lstStoneDiffuseBombs[i].body.Position, player.currentGun.body.Position) < 8f)
                                {
                                    HurtPlayerTen();
                                }
                                Engine.GameSound.SoundName = "blade_knife_3";
                                Engine.GameSound.PlaySound();
                                
                            }


                        }


                        lstStoneDiffuseBombs[i].UpdateWorld();
                        
                    }
                }
            }
        }


        /// <summary>
        /// Variant of the stone routine with a fixed cap of 5 instead of the score-based one. It
        /// uses the stone-specific offsets and has only the slow descent phase, with no proximity
        /// trigger, fall or detonation.
        /// </summary>
        public static void RegenerateNUpdateStoneDiffuseBombsOld()
        {
            // The cap is checked once, before the loop. So one call respawns every hidden slot,
            // even if that takes the shared count past 5.
            if (LaserDiffuseBombsPerLayout < 5)
            {
                for (int i = 0; i < lstStoneDiffuseBombs.Count; i++)
                {


                    if (lstStoneDiffuseBombs[i].sceneObject.Visibility == ObjectVisibility.None)
                    {
                        lstStoneDiffuseBombs[i].IsBlasted = false;
                        lstStoneDiffuseBombs[i].NoOfChildOrbs = GiveBackNumberOfChildOrbs();
                        // StoneDiffuseBombOffset1 and StoneDiffuseBombOffset2 replace the
                        // DiffuseBombOffset pair used by the other routines, so spawn height and
                        // resting spot can differ from theirs.
                        lstStoneDiffuseBombs[i].body.Position = SceneEnv.GetARandomVectorAroundTheLayoutOnIndexRev(LayoutNumberSelected, CurrentLayOutPartIndex) + StoneDiffuseBombOffset1;
                        lstStoneDiffuseBombs[i].FinalPosition = lstStoneDiffuseBombs[i].body.Position - StoneDiffuseBombOffset2;
                        lstStoneDiffuseBombs[i].IsItMovingDown = true;
                        lstStoneDiffuseBombs[i].body.EulerRotation = stdDiamondRotation;
                        lstStoneDiffuseBombs[i].body.Scale = LaserDiffuseBombScale;
                        lstStoneDiffuseBombs[i].CollBox = new BoundingBox(lstStoneDiffuseBombs[i].FinalPosition - LaserDiffBoxBBOffset, lstStoneDiffuseBombs[i].FinalPosition + LaserDiffBoxBBOffset);
                        lstStoneDiffuseBombs[i].sceneObject.Visibility = ObjectVisibility.All;
                        lstStoneDiffuseBombs[i].UpdateWorld();

                        LaserDiffuseBombsPerLayout++;
                    }
                    // Runs for every slot in the pool, hidden or not, whenever the count was below
                    // 5 at entry.
                    lstStoneDiffuseBombs[i].UpdateWorld();
                }
            }
            ///////////////DIAMONDS MOVEMENT////////////////////
            for (int i = 0; i < lstStoneDiffuseBombs.Count; i++)
            {
                if (lstStoneDiffuseBombs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    {
                        // Bombs that have finished descending get no further updates from this
                        // routine.
                        if (lstStoneDiffuseBombs[i].IsItMovingDown)
                        {
                            if (lstStoneDiffuseBombs[i].body.Position.Y > 14f)
                            {
                                lstStoneDiffuseBombs[i].body.Position -= laserbombDownVecIncr;
                            }
                            else
                            {
                                lstStoneDiffuseBombs[i].body.Position = lstStoneDiffuseBombs[i].FinalPosition;
                                lstStoneDiffuseBombs[i].IsItMovingDown = false;
                            }
                            lstStoneDiffuseBombs[i].UpdateWorld();
                        
                        }
                    }
                }
            }
        }
#endregion



#region CropMachines
        /// <summary>
        /// Respawns crop machines into hidden slots once the level script scene is done. Each
        /// respawned machine is reset to its start position, full health and a walking state.
        /// </summary>
        public static void RegenerateCropMachines()
        {
            // The target count is checked once, before the loop. One call can therefore respawn
            // every hidden machine, taking NoCropMachinesGenerated past
            // NoOfCropMachinesToBePresent.
            if (NoCropMachinesGenerated < NoOfCropMachinesToBePresent)
            {

                for (int i = 0; i < lstCropMachines.Count; i++)
                {
                    if (lstCropMachines[i].body.AnimationSceneObject.Visibility == ObjectVisibility.None)
                    {
                        // No machine is respawned until LevelScriptSceneDone is true, however many
                        // slots are free.
                        if (LevelScriptSceneDone)
                        {
                            if (lstCropMachines[i].body.AnimationSceneObject.Visibility == ObjectVisibility.None)
                            {
                                // Start and end points are indexed by pool slot, so
                                // CMStartPositions and CMLastPositions need at least as many
                                // entries as lstCropMachines.
                                lstCropMachines[i].startPosition = CMStartPositions[i];
                                lstCropMachines[i].lastPosition = CMLastPositions[i];
                                lstCropMachines[i].body.position = lstCropMachines[i].startPosition;
                                lstCropMachines[i].IsMovFromStartToLast = true;
                                // The start and last positions must differ, because normalizing a
                                // zero-length difference gives no usable direction.
                                lstCropMachines[i].movingDirection = Vector3.Normalize(lstCropMachines[i].lastPosition - lstCropMachines[i].startPosition);
                                lstCropMachines[i].body.Rotation = Vector3.Zero;
                                lstCropMachines[i].body.bbPosOffset = CropMachineBBOffset;
                                lstCropMachines[i].body.bbSize = CropMachineBBSize;
                                lstCropMachines[i].body.scale = new Vector3(1.25f, 1.25f, 1.25f);
                                lstCropMachines[i].Health = 100.0f;
                                // Visibility Main both shows the machine and marks the slot as
                                // taken, since the loop looks only for hidden animation objects.
                                lstCropMachines[i].body.AnimationSceneObject.Visibility = ObjectVisibility.Main;
                                lstCropMachines[i].state = CropMachineState.Walk;
                                lstCropMachines[i].UpDateWorld();
                                // This count only ever grows here, so machines stop respawning
                                // once it reaches the target, unless other code lowers it.
                                NoCropMachinesGenerated++;
                            }

                        }

                    }
                }
            }


        }
#endregion

#region Carnicts

        /// <summary>
        /// Re-arms dead carnicts once the level script is done. Each one is placed below or beside
        /// its post, given full health, and left hidden in the Sleep state.
        /// </summary>
        public static void RegenerateCarnicts()
        {
            if (NoCarnictsGenerated < NoOfCarnictsToBePresent)
            {

                for (int i = 0; i < lstCarnicts.Count; i++)
                {
                    // A slot is reused only when its state is None and it is not alive. Setting
                    // IsAlive and Sleep below keeps it from being picked again.
                    if (lstCarnicts[i].state == CarnictState.None)
                    {
                        if (LevelScriptSceneDone)
                        {
                            if (!lstCarnicts[i].IsAlive)
                            {
                                // The carnict starts offset from its post by carnictStartOffset
                                // and moves toward CarnictPositions[i]. The offset must be
                                // non-zero for the normalize below to give a direction, and
                                // CarnictPositions needs an entry for each pool slot.
                                lstCarnicts[i].startPosition = CarnictPositions[i] - carnictStartOffset;
                                lstCarnicts[i].lastPosition = CarnictPositions[i];
                                lstCarnicts[i].body.position = lstCarnicts[i].startPosition;
                                lstCarnicts[i].IsMovFromStartToLast = true;
                                lstCarnicts[i].IsGroundBallCanAppear = false;
                                lstCarnicts[i].movingDirection = Vector3.Normalize(lstCarnicts[i].lastPosition - lstCarnicts[i].startPosition);
                                lstCarnicts[i].body.Rotation = Vector3.Zero;
                                lstCarnicts[i].body.bbPosOffset = CarnictBBOffset;
                                lstCarnicts[i].body.bbSize = CarnictBBSize;
                                lstCarnicts[i].body.scale = new Vector3(5.0f, 5.0f, 5.0f);
                                lstCarnicts[i].Health = 100.0f;
                                lstCarnicts[i].IsAlive = true;
                                // Unlike crop machines, a re-armed carnict stays invisible. The
                                // Sleep state is set in its place, so showing it is left to the
                                // carnict's own update.
                                lstCarnicts[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                                lstCarnicts[i].state = CarnictState.Sleep;
                                lstCarnicts[i].UpDateWorld();
                                NoCarnictsGenerated++;
                            }

                        }

                    }
                }
            }


        }




#endregion 

        
        /// <summary>
        /// Maps the current layout section to the number of child orbs a bomb spawns with. Sections
        /// 0 to 5 give 1, 6 to 11 give 2, and 12 to 16 give 3. For example, section 7 gives 2 and
        /// section 14 gives 3.
        /// </summary>
        public static int GiveBackNumberOfChildOrbs()
        {
            if ((CurrentLayOutPartIndex >= 0) && (CurrentLayOutPartIndex < 6))
            {
                return 1;
            }
            else if ((CurrentLayOutPartIndex >= 6) && (CurrentLayOutPartIndex < 12))
            {
                return 2;
            }
            else if ((CurrentLayOutPartIndex >= 12) && (CurrentLayOutPartIndex < 17))
            {
                return 3;
            }
            else
            {
                // Any index from 17 up, and any negative index, falls through to 4.
                return 4;
            }

        }

        /// <summary>
        /// Returns the index of the first blood plane that is both hidden and flagged not visible,
        /// so it can be reused. Both conditions must hold, so a plane whose flags disagree is not
        /// handed out.
        /// </summary>
        public static int GiveABloodPlaneNumber()
        {
            for (int i = 0; i < bloodPlanes.Count; i++)
            {
                if ((bloodPlanes[i].sceneObject.Visibility == ObjectVisibility.None) && (!bloodPlanes[i].isVisible))
                    return i;
            }
            // -1 means every plane is in use. Callers must check for it before indexing
            // bloodPlanes.
            return -1;
        }

        /// <summary>
        /// Same first-free search as GiveABloodPlaneNumber, over the separate pool used for aliens.
        /// It also returns -1 when that pool is full.
        /// </summary>
        public static int GiveABloodPlaneNumberForAliens()
        {
            for (int i = 0; i < bloodPlanesForAliens.Count; i++)
            {
                if ((bloodPlanesForAliens[i].sceneObject.Visibility == ObjectVisibility.None) && (!bloodPlanesForAliens[i].isVisible))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Call each frame. A visible blood plane is hidden once its bpTC.CheckTimeCounter(5.0f)
        /// returns true. Both flags are cleared together, so the plane becomes free again for
        /// GiveABloodPlaneNumber.
        /// </summary>
        public static void VanishBloodPlanes()
        {
            for (int i = 0; i < bloodPlanes.Count; i++)
            {
                if (bloodPlanes[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    if (bloodPlanes[i].bpTC.CheckTimeCounter(5.0f))
                    {
                        bloodPlanes[i].sceneObject.Visibility = ObjectVisibility.None;
                        bloodPlanes[i].isVisible = false;
                        bloodPlanes[i].UpdateWorld();
                    }
                }
            }
        }

        /// <summary>
        /// Same timed clearing as VanishBloodPlanes, for the alien pool that
        /// GiveABloodPlaneNumberForAliens draws from.
        /// </summary>
        public static void VanishBloodPlanesForAliens()
        {
            for (int i = 0; i < bloodPlanesForAliens.Count; i++)
            {
                if (bloodPlanesForAliens[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    if (bloodPlanesForAliens[i].bpTC.CheckTimeCounter(5.0f))
                    {
                        bloodPlanesForAliens[i].sceneObject.Visibility = ObjectVisibility.None;
                        bloodPlanesForAliens[i].isVisible = false;
                        bloodPlanesForAliens[i].UpdateWorld();
                    }
                }
            }
        }
        #region Magazines

        /// <summary>
        /// Tops magazines back up when few remain. NoOfMagazinesPresentNow is read after
        /// CheckHowManyMagazinesPresent runs, and only below 2 are the hidden magazines reset and
        /// shown again.
        /// </summary>
        public static void RegenerateMagazines()
        {
            CheckHowManyMagazinesPresent();
            if (NoOfMagazinesPresentNow < 2)
            {
                // LoadMagazinePositionVectors runs before any magazine is shown. The magazine's
                // position itself is not set in this method.
                LoadMagazinePositionVectors();
                // Iterates over the first NoOfMagazines entries, so lstMagazines must hold at
                // least that many. Every hidden one among them is revived, not just enough to
                // reach 2.
                for (int i = 0; i < NoOfMagazines; i++)
                {
                    if (lstMagazines[i].sceneObject.Visibility == ObjectVisibility.None)
                    {
                        // Clearing IsCollected along with making the magazine visible lets it be
                        // picked up again.
                        lstMagazines[i].IsCollected = false;
                        lstMagazines[i].body.EulerRotation = new Vector3(0.0f, 0.7f, 0.0f);
                        lstMagazines[i].body.Scale = new Vector3(0.5f, 0.5f, 0.5f);
                        lstMagazines[i].sceneObject.Visibility = ObjectVisibility.All;
                        lstMagazines[i].UpdateWorld();
                    }
                }
            }
            
        }
        #endregion
    }
}
