/*
 * Runs the per-update gameplay for pickup orbs and moving traps in the scene, plus particle bursts
 * and a few geometry helpers. Orbs come from three fixed pools: an orb is reused when its
 * Visibility is None, sent flying toward a random landing point, timed out after landing, and
 * turned into points when it comes near the player's gun. Blades and lasers are first laid out by
 * the Position methods, which hide them. The ActivateAndUpdate methods then show each trap while
 * the player is within 50 units of its home point, move it back and forth, and call HurtPlayerOne
 * on contact. All of this works through static scene state: the object lists, player,
 * GamePointsAchieved, Engine.GameSound, Player.Health, the vibration values and the shared
 * DebrisParticleSystem.
 */
#region --------------- Added Usings Here ---------------

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Editor;

using DPSF;
using DPSF.ParticleSystems;

using ValdaLor;

#endregion

namespace GameTemplateUpdated
{
    /// <summary>
    /// This class will handle all the required entities
    /// for this scene instance
    /// </summary>
    public partial class SceneEnv
    {
        #region --- class fields ---

        public int NoofbasesHit = 0;

        #endregion
        #region ---------------- lay-1 scene methods ----------------

        /// <summary>
        /// Spawns at most one orb per call while IsAnyTypeOfOrbToBeGenerated is set, then advances
        /// every visible golden, blue and green orb. A visible orb moves along its direction until
        /// its Y drops to 3.5 or below. It then waits out a 300-tick timer, and it can be collected
        /// by the gun at any point along the way.
        /// </summary>
        public static void ActivateAndUpdateGoldenNBlueOrbs()
        {
            // Activate if required
            #region
            if (IsAnyTypeOfOrbToBeGenerated)
            {
                // Results 0 and 1 pick the golden and blue pools, and any other result falls
                // through to the green pool.
                randomOrbSelector = RandomVarClass.GetRandomInt(0, 3);

                if (randomOrbSelector == 0)
                {
                    // A result of -10 means every golden orb is visible. In that case nothing
                    // spawns and NoObsThatGotBorn is not advanced, so the spawn is tried again on
                    // a later call.
                    freeOrbNumber = GetTheFreeGoldenOrbNumber();

                    if (freeOrbNumber >= 0)
                    {
                        lstGoldenOrbs[freeOrbNumber].startPosition = OrbStartVector;
                        // The landing point is built by GetPosInACircle around a spot offset from
                        // the start vector, using a random angle that is the random float scaled
                        // by 360. Each spawn therefore scatters to a different point.
                        lstGoldenOrbs[freeOrbNumber].finalPosition = GetPosInACircle(
                            OrbStartVector - OrbFinalDropOffset,
                            2,
                            3,
                            (RandomVarClass.GetRandomFloat() * 360));
                        // The orb steps along this unit vector in the update loop. If the start
                        // and final points were equal, Normalize would get a zero vector and the
                        // direction would not be a usable number.
                        lstGoldenOrbs[freeOrbNumber].movingDirection = Vector3.Normalize(
                            lstGoldenOrbs[freeOrbNumber].finalPosition - lstGoldenOrbs[freeOrbNumber].startPosition);

                        lstGoldenOrbs[freeOrbNumber].body.Position = OrbStartVector;
                        // The counter is reset so a reused orb gets its full 300 landed ticks
                        // again, not whatever it had left over from its last use.
                        lstGoldenOrbs[freeOrbNumber].orbCounter = 0;
                        lstGoldenOrbs[freeOrbNumber].body.Scale = OrbScale;
                        // Making the orb Rendered also marks its pool slot as taken, because the
                        // free-slot search and the update loop both key on Visibility.
                        lstGoldenOrbs[freeOrbNumber].sceneObject.Visibility = ObjectVisibility.Rendered;
                        lstGoldenOrbs[freeOrbNumber].UpdateWorld();

                        // This counts only orbs that actually spawned, so failed attempts on a
                        // full pool do not use up the spawn quota.
                        NoObsThatGotBorn++;
                    }
                }
                else if (randomOrbSelector == 1)
                {
                    freeOrbNumber = GetTheFreeBlueOrbNumber();

                    if (freeOrbNumber >= 0)
                    {
                        lstBlueOrbs[freeOrbNumber].startPosition = OrbStartVector;
                        lstBlueOrbs[freeOrbNumber].finalPosition = GetPosInACircle(
                            OrbStartVector - OrbFinalDropOffset,
                            2,
                            3,
                            (RandomVarClass.GetRandomFloat() * 360));
                        lstBlueOrbs[freeOrbNumber].movingDirection = Vector3.Normalize(
                            lstBlueOrbs[freeOrbNumber].finalPosition - lstBlueOrbs[freeOrbNumber].startPosition);

                        lstBlueOrbs[freeOrbNumber].body.Position = OrbStartVector;
                        lstBlueOrbs[freeOrbNumber].orbCounter = 0;
                        lstBlueOrbs[freeOrbNumber].body.Scale = OrbScale;
                        lstBlueOrbs[freeOrbNumber].sceneObject.Visibility = ObjectVisibility.Rendered;
                        lstBlueOrbs[freeOrbNumber].UpdateWorld();

                        NoObsThatGotBorn++;
                    }
                }
                else
                {
                    // Green is the fallback branch, so it is chosen for every selector value other
                    // than 0 and 1.
                    freeOrbNumber = GetTheFreeGreenOrbNumber();

                    if (freeOrbNumber >= 0)
                    {
                        lstGreenOrbs[freeOrbNumber].startPosition = OrbStartVector;
                        lstGreenOrbs[freeOrbNumber].finalPosition = GetPosInACircle(
                            OrbStartVector - OrbFinalDropOffset,
                            2,
                            3,
                            (RandomVarClass.GetRandomFloat() * 360));
                        lstGreenOrbs[freeOrbNumber].movingDirection = Vector3.Normalize(
                            lstGreenOrbs[freeOrbNumber].finalPosition - lstGreenOrbs[freeOrbNumber].startPosition);

                        lstGreenOrbs[freeOrbNumber].body.Position = OrbStartVector;
                        lstGreenOrbs[freeOrbNumber].orbCounter = 0;
                        lstGreenOrbs[freeOrbNumber].body.Scale = OrbScale;
                        lstGreenOrbs[freeOrbNumber].sceneObject.Visibility = ObjectVisibility.Rendered;
                        lstGreenOrbs[freeOrbNumber].UpdateWorld();

                        NoObsThatGotBorn++;
                    }
                }

                // Once the quota is met, spawning stops. The counter is not reset here, so
                // starting another wave needs both the flag and this counter to be set again
                // somewhere else.
                if (NoObsThatGotBorn >= NoOfOrbsToBeGenerated)
                {
                    IsAnyTypeOfOrbToBeGenerated = false;
                }
            }// Now the check for activate required has been checked
            #endregion

            // Update if Active
            #region 

            for (int i = 0; i < lstGoldenOrbs.Count; i++)
            {
                // Hidden orbs are skipped entirely. They neither move nor score, and they stay
                // available for GetTheFreeGoldenOrbNumber.
                if (lstGoldenOrbs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    // Movement stops by height rather than by reaching finalPosition. The orb
                    // stops at the first step that takes Y to 3.5 or below, wherever that is along
                    // the path.
                    if (lstGoldenOrbs[i].body.Position.Y > 3.5f)
                    {
                        lstGoldenOrbs[i].body.Position = lstGoldenOrbs[i].body.Position + (
                            lstGoldenOrbs[i].movingDirection * 0.175f);
                    }
                    else
                    {
                        // The counter starts at 0 and grows by one per landed update, so 0 % 300
                        // never hides the orb at spawn. On the 300th landed update, 300 % 300 == 0
                        // and the orb is hidden.
                        lstGoldenOrbs[i].orbCounter++;

                        // 300 ticks to destroy it
                        if ((lstGoldenOrbs[i].orbCounter % 300) == 0)
                        {
                            lstGoldenOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        }
                    }

                    // The pickup test still runs in the same update in which the timeout above hid
                    // the orb. It compares against the gun position shifted by OrbCollsionOffset,
                    // using a 3.0 unit radius.
                    if (Vector3.Distance(lstGoldenOrbs[i].body.Position, 
                        player.currentGun.body.Position + OrbCollsionOffset) <= 3.0f)
                    {
                        lstGoldenOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        // Golden orbs add 100 points. Blue and green orbs below both add 200.
                        GamePointsAchieved += 100;
                        Engine.GameSound.SoundName = "orb_sound_6";
                        Engine.GameSound.PlaySound();
                    }

                    // UpdateWorld runs even after the orb was hidden in this update, so its stored
                    // transform matches its last position.
                    lstGoldenOrbs[i].UpdateWorld();
                }
            }

            for (int i = 0; i < lstBlueOrbs.Count; i++)
            {
                if (lstBlueOrbs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    // Blue orbs use the same landing height, timer and pickup radius as golden
                    // ones. Only the step length (0.15 per update) and the points differ.
                    if (lstBlueOrbs[i].body.Position.Y > 3.5f)
                    {
                        lstBlueOrbs[i].body.Position = lstBlueOrbs[i].body.Position + (
                            lstBlueOrbs[i].movingDirection * 0.15f);
                    }
                    else
                    {
                        lstBlueOrbs[i].orbCounter++;

                        // 300 ticks to destroy it
                        if ((lstBlueOrbs[i].orbCounter % 300) == 0)
                        {
                            lstBlueOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        }
                    }

                    if (Vector3.Distance(lstBlueOrbs[i].body.Position, 
                        player.currentGun.body.Position + OrbCollsionOffset) <= 3.0f)
                    {
                        lstBlueOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        GamePointsAchieved += 200;
                        Engine.GameSound.SoundName = "orb_sound_6";
                        Engine.GameSound.PlaySound();
                    }

                    lstBlueOrbs[i].UpdateWorld();
                }
            }

            for (int i = 0; i < lstGreenOrbs.Count; i++)
            {
                if (lstGreenOrbs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    // Green orbs step 0.2 per update, the fastest of the three kinds, and
                    // otherwise follow the same rules.
                    if (lstGreenOrbs[i].body.Position.Y > 3.5f)
                    {
                        lstGreenOrbs[i].body.Position = lstGreenOrbs[i].body.Position + (
                            lstGreenOrbs[i].movingDirection * 0.2f);
                    }
                    else
                    {
                        lstGreenOrbs[i].orbCounter++;

                        // 300 ticks to destroy it
                        if ((lstGreenOrbs[i].orbCounter % 300) == 0)
                        {
                            lstGreenOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        }
                    }

                    if (Vector3.Distance(lstGreenOrbs[i].body.Position, 
                        player.currentGun.body.Position + OrbCollsionOffset) <= 3.0f)
                    {
                        lstGreenOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        GamePointsAchieved += 200;
                        Engine.GameSound.SoundName = "orb_sound_6";
                        Engine.GameSound.PlaySound();
                    }

                    lstGreenOrbs[i].UpdateWorld();
                }
            }
            #endregion
        }

        /// <summary>
        /// This method will get you the first available GoldenOrb
        /// which currently isn't rendered on screen, so that we can use it
        /// </summary>
        /// <returns>The index of the required object</returns>
        public static int GetTheFreeGoldenOrbNumber()
        {
            // The search is linear and returns the lowest hidden index, so low slots are reused
            // first.
            for (int i = 0; i < lstGoldenOrbs.Count; i++)
            {
                if (lstGoldenOrbs[i].sceneObject.Visibility == ObjectVisibility.None)
                {
                    return i;
                }
            }

            // Callers treat any negative value as "no free orb". They test for >= 0, so the exact
            // value -10 only matters for being negative.
            return -10;
        }

        /// <summary>
        /// This method will get you the first available BlueOrb
        /// which currently isn't rendered on screen, so that we can use it
        /// </summary>
        /// <returns>The index of the required object</returns>
        public static int GetTheFreeBlueOrbNumber()
        {
            for (int i = 0; i < lstBlueOrbs.Count; i++)
            {
                if (lstBlueOrbs[i].sceneObject.Visibility == ObjectVisibility.None)
                {
                    return i;
                }
            }

            return -10;
        }

        /// <summary>
        /// This method will get you the first available green orb
        /// which currently isn't rendered on screen, so that we can use it
        /// </summary>
        /// <returns>The index of the required object</returns>
        public static int GetTheFreeGreenOrbNumber()
        {
            for (int i = 0; i < lstGreenOrbs.Count; i++)
            {
                if (lstGreenOrbs[i].sceneObject.Visibility == ObjectVisibility.None)
                {
                    return i;
                }
            }

            return -10;
        }

        /// <summary>
        /// This method will place all the vertical Blades
        /// </summary>
        public static void PositionVerticalBlades()
        {
            // Index i is also used on BladeVerticalPositionsForLay1, so that array must have at
            // least as many entries as there are blades.
            for (int i = 0; i < lstVerticalBlades.Count; i++)
            {
                lstVerticalBlades[i].IsActive = true;
                // Each blade swings between its base position plus the left offset and its base
                // position plus the right offset, and it starts at the left end.
                lstVerticalBlades[i].leftPosition = BladeVerticalPositionsForLay1[i] + bladePosOffsetLeft;
                lstVerticalBlades[i].rightPosition = BladeVerticalPositionsForLay1[i] + bladePosOffsetRight;
                lstVerticalBlades[i].body.Position = lstVerticalBlades[i].leftPosition;
                lstVerticalBlades[i].body.EulerRotation = Vector3.Zero;
                lstVerticalBlades[i].body.Scale = bladeScale;

                // Blades start hidden on purpose. ActivateAndUpdateVerticalBlades only activates
                // objects whose Visibility is None.
                lstVerticalBlades[i].sceneObject.Visibility = ObjectVisibility.None;
                lstVerticalBlades[i].UpdateWorld();
            }
        }

        /// <summary>
        /// This method will place all the vertical Lasers
        /// </summary>
        public static void PositionVerticalLasers()
        {
            // Lasers reuse the vertical blade base positions and offsets. Both
            // BladeVerticalPositionsForLay1 and lstVerticalLaserBoxes are indexed by i, so each
            // must be at least as long as lstVerticalLasers.
            for (int i = 0; i < lstVerticalLasers.Count; i++)
            {
                lstVerticalLasers[i].IsActive = true;
                lstVerticalLasers[i].leftPosition = BladeVerticalPositionsForLay1[i] + bladePosOffsetLeft;
                lstVerticalLasers[i].rightPosition = BladeVerticalPositionsForLay1[i] + bladePosOffsetRight;
                lstVerticalLasers[i].body.Position = lstVerticalLasers[i].leftPosition;
                lstVerticalLasers[i].body.EulerRotation = Vector3.Zero;
                lstVerticalLasers[i].body.Scale = LaserScale;
                
                lstVerticalLasers[i].sceneObject.Visibility = ObjectVisibility.None;
                lstVerticalLasers[i].UpdateWorld();

                // The box is placed once at the laser's left end and stays Rendered, while the
                // laser beam itself starts hidden until the player comes near.
                lstVerticalLaserBoxes[i].body.Position = lstVerticalLasers[i].leftPosition;
                lstVerticalLaserBoxes[i].body.Scale = LaserBoxScale;

                lstVerticalLaserBoxes[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                lstVerticalLaserBoxes[i].UpdateWorld();
            }
        }

        /// <summary>
        /// This method will place all the horizontal blades
        /// </summary>
        public static void PositionHorizontalBlades()
        {
            for (int i = 0; i < lstHorizontalBlades.Count; i++)
            {
                lstHorizontalBlades[i].IsActive = true;
                // Horizontal traps move between a down point and a top point built from
                // BladeHorizontalPositionsForLay1. They start at the down point and are turned by
                // horzBladeRotation.
                lstHorizontalBlades[i].downPosition = BladeHorizontalPositionsForLay1[i] + horzbladePosOffsetDown;
                lstHorizontalBlades[i].topPosition = BladeHorizontalPositionsForLay1[i] + horzbladePosOffsetTop;
                lstHorizontalBlades[i].body.Position = lstHorizontalBlades[i].downPosition;
                lstHorizontalBlades[i].body.EulerRotation = horzBladeRotation;
                lstHorizontalBlades[i].body.Scale = bladeScale;

                lstHorizontalBlades[i].sceneObject.Visibility = ObjectVisibility.None;
                lstHorizontalBlades[i].UpdateWorld();
            }
        }

        /// <summary>
        /// This method will place all the Horizontal Lasers
        /// </summary>
        public static void PositionHorizontalLasers()
        {
            for (int i = 0; i < lstHorizontalLasers.Count; i++)
            {
                lstHorizontalLasers[i].IsActive = true;
                // Horizontal lasers reuse the horizontal blade base positions, so that array and
                // lstHorizontalLaserBoxes must both cover every index of lstHorizontalLasers.
                lstHorizontalLasers[i].downPosition = BladeHorizontalPositionsForLay1[i] + horzbladePosOffsetDown;
                lstHorizontalLasers[i].topPosition = BladeHorizontalPositionsForLay1[i] + horzbladePosOffsetTop;
                lstHorizontalLasers[i].body.Position = lstHorizontalLasers[i].downPosition;
                lstHorizontalLasers[i].body.EulerRotation = horzBladeRotation;
                lstHorizontalLasers[i].body.Scale = LaserScale;

                lstHorizontalLasers[i].sceneObject.Visibility = ObjectVisibility.None;
                lstHorizontalLasers[i].UpdateWorld();

                // The box gets the same rotation as the laser so the two line up, and unlike the
                // laser it is shown right away.
                lstHorizontalLaserBoxes[i].body.Position = lstHorizontalLasers[i].downPosition;
                lstHorizontalLaserBoxes[i].body.EulerRotation = horzBladeRotation;
                lstHorizontalLaserBoxes[i].body.Scale = LaserBoxScale;

                lstHorizontalLaserBoxes[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                lstHorizontalLaserBoxes[i].UpdateWorld();
            }
        }

        /// <summary>
        /// This method takes care of all the updates required in the 
        /// vertical blades class instances
        /// </summary>
        public static void ActivateAndUpdateVerticalBlades()
        {
            // Each hidden blade is shown once its left end is within 50 units of the gun. A shown
            // blade moves back and forth, hurts the player on contact and is hidden again when the
            // player moves more than 50 units away.
            for (int i = 0; i < lstVerticalBlades.Count; i++)
            {
                if (lstVerticalBlades[i].sceneObject.Visibility == ObjectVisibility.None)
                {
                    // On activation the blade always restarts from the left end moving right,
                    // whatever point it had reached before it was hidden.
                    if (Vector3.Distance(lstVerticalBlades[i].leftPosition, player.currentGun.body.Position) <= 50.0f)
                    {
                        lstVerticalBlades[i].body.Position = lstVerticalBlades[i].leftPosition;
                        lstVerticalBlades[i].IsMovingRight = true;
                        lstVerticalBlades[i].sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        lstVerticalBlades[i].UpdateWorld();
                    }
                }
                else
                {
                    if (lstVerticalBlades[i].IsMovingRight)
                    {
                        // The blade moves one fixed increment per update. The end check below only
                        // fires if a step lands within 1.0 of the end, so the increment must point
                        // from left to right and be short enough not to jump past that 1.0 window.
                        lstVerticalBlades[i].body.Position += bladeLeftToRightIncr;

                        if (Vector3.Distance(lstVerticalBlades[i].rightPosition, 
                            lstVerticalBlades[i].body.Position) <= 1.0f)
                        {
                            lstVerticalBlades[i].IsMovingRight = false;
                        }
                    }
                    else
                    {
                        lstVerticalBlades[i].body.Position -= bladeLeftToRightIncr;

                        if (Vector3.Distance(lstVerticalBlades[i].leftPosition, 
                            lstVerticalBlades[i].body.Position) <= 1.0f)
                        {
                            // The blade sound plays once per full swing, when the blade gets back
                            // to the left end.
                            lstVerticalBlades[i].IsMovingRight = true;
                            Engine.GameSound.SoundName = "blade_1";
                            Engine.GameSound.PlaySound();
                        }
                    }

                    // Check for hit and player health affected
                    // just decrease by 1 first
                    if (Vector3.Distance(
                        lstVerticalBlades[i].body.Position + bladeToPlayerDiff, 
                        player.currentGun.body.Position) <= 3.0f)
                    {
                        // This runs on every update the blade stays within 3.0 units, so damage
                        // adds up at 1 health per update while the blade overlaps the player.
                        HurtPlayerOne();
                    }

                    // This check uses the fixed left end, not the blade's current position, so
                    // activation and deactivation share the same 50 unit boundary and cannot both
                    // be true in one update.
                    if (Vector3.Distance(lstVerticalBlades[i].leftPosition, player.currentGun.body.Position) > 50.0f)
                    {
                        lstVerticalBlades[i].body.Position = lstVerticalBlades[i].leftPosition;
                        lstVerticalBlades[i].sceneObject.Visibility = ObjectVisibility.None;
                    }

                    lstVerticalBlades[i].UpdateWorld();
                }
            }
        }

        /// <summary>
        /// This method takes care of all the updates required in the 
        /// vertical lasers class instances
        /// </summary>
        public static void ActivateAndUpdateVerticalLasers()
        {
            // Unlike blades, a laser only sweeps one way. When it reaches the right end it is
            // hidden and reset to the left. On the next update it is found hidden, and if the
            // player is still within 50 units it is shown again with a fresh sound, so the sweeps
            // and sounds repeat.
            for (int i = 0; i < lstVerticalLasers.Count; i++)
            {
                if (lstVerticalLasers[i].sceneObject.Visibility == ObjectVisibility.None)
                {
                    if (Vector3.Distance(lstVerticalLasers[i].leftPosition, player.currentGun.body.Position) <= 50.0f)
                    {
                        lstVerticalLasers[i].body.Position = lstVerticalLasers[i].leftPosition;
                        lstVerticalLasers[i].IsMovingRight = true;
                        // No UpdateWorld is called in this branch. The laser's transform is
                        // refreshed by the UpdateWorld at the end of the active branch on the
                        // following update.
                        lstVerticalLasers[i].sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                        Engine.GameSound.SoundName = "laser_sound_2";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    if (lstVerticalLasers[i].IsMovingRight)
                    {
                        lstVerticalLasers[i].body.Position += bladeLeftToRightIncr;

                        if (Vector3.Distance(lstVerticalLasers[i].rightPosition,
                            lstVerticalLasers[i].body.Position) <= 1.0f)
                        {
                            // After this reset, the hit test below still runs in this update using
                            // the left end position.
                            lstVerticalLasers[i].IsMovingRight = false;
                            lstVerticalLasers[i].body.Position = lstVerticalLasers[i].leftPosition;
                            lstVerticalLasers[i].sceneObject.Visibility = ObjectVisibility.None;
                            lstVerticalLasers[i].UpdateWorld();
                        }
                    }

                    // Check for hit and player health affected
                    // just decrease by 1 first
                    if (Vector3.Distance(
                        lstVerticalLasers[i].body.Position + bladeToPlayerDiff,
                        player.currentGun.body.Position) <= 3.0f)
                    {
                        HurtPlayerOne();
                    }

                    // To stop using render on target
                    if (Vector3.Distance(lstVerticalLasers[i].leftPosition, player.currentGun.body.Position) > 50.0f)
                    {
                        lstVerticalLasers[i].body.Position = lstVerticalLasers[i].leftPosition;
                        lstVerticalLasers[i].sceneObject.Visibility = ObjectVisibility.None;
                    }

                    lstVerticalLasers[i].UpdateWorld();
                }
            }
        }

        /// <summary>
        /// This method takes care of all the updates required in the 
        /// horizontal blades class instances
        /// </summary>
        public static void ActivateAndUpdateHorizontalBlades()
        {
            // Same activate, move and deactivate cycle as the vertical blades, but moving between
            // the down and top points using bladeDownToUpIncr.
            for (int i = 0; i < lstHorizontalBlades.Count; i++)
            {
                if (lstHorizontalBlades[i].sceneObject.Visibility == ObjectVisibility.None)
                {
                    if (Vector3.Distance(lstHorizontalBlades[i].downPosition,
                        player.currentGun.body.Position) <= 50.0f)
                    {
                        lstHorizontalBlades[i].body.Position = lstHorizontalBlades[i].downPosition;
                        lstHorizontalBlades[i].IsMovingUp = true;
                        lstHorizontalBlades[i].sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        lstHorizontalBlades[i].UpdateWorld();
                    }
                }
                else
                {
                    if (lstHorizontalBlades[i].IsMovingUp)
                    {
                        lstHorizontalBlades[i].body.Position += bladeDownToUpIncr;

                        // For horizontal blades the sound plays at the top turn, while vertical
                        // blades play theirs at the left turn.
                        if (Vector3.Distance(lstHorizontalBlades[i].topPosition, 
                            lstHorizontalBlades[i].body.Position) <= 1.0f)
                        {
                            lstHorizontalBlades[i].IsMovingUp = false;
                            Engine.GameSound.SoundName = "blade_1";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    else
                    {
                        // The same step-size rule applies as for vertical blades: the step must
                        // land within 1.0 of the down point, or the blade never turns back up.
                        lstHorizontalBlades[i].body.Position -= bladeDownToUpIncr;

                        if (Vector3.Distance(lstHorizontalBlades[i].downPosition, 
                            lstHorizontalBlades[i].body.Position) <= 1.0f)
                        {
                            lstHorizontalBlades[i].IsMovingUp = true;
                        }
                    }

                    // Check for hit and player health affected
                    // just decrease by 1 first
                    if (Vector3.Distance(
                        lstHorizontalBlades[i].body.Position + bladeToPlayerDiff, 
                        player.currentGun.body.Position) <= 3.0f)
                    {
                        HurtPlayerOne();
                    }

                    // To stop using render on target
                    if (Vector3.Distance(lstHorizontalBlades[i].downPosition, 
                        player.currentGun.body.Position) > 50.0f)
                    {
                        lstHorizontalBlades[i].body.Position = lstHorizontalBlades[i].downPosition;
                        lstHorizontalBlades[i].sceneObject.Visibility = ObjectVisibility.None;
                    }

                    lstHorizontalBlades[i].UpdateWorld();
                }
            }
        }

        /// <summary>
        /// This method takes care of all the updates required in the 
        /// horizontal lasers class instances
        /// </summary>
        public static void ActivateAndUpdateHorizontalLasers()
        {
            // Works like the vertical lasers but upward. Each sweep runs from down to top, then
            // the laser hides and resets, and it re-fires with a sound while the player stays
            // within 50 units.
            for (int i = 0; i < lstHorizontalLasers.Count; i++)
            {
                if (lstHorizontalLasers[i].sceneObject.Visibility == ObjectVisibility.None)
                {
                    if (Vector3.Distance(lstHorizontalLasers[i].downPosition,
                        player.currentGun.body.Position) <= 50.0f)
                    {
                        lstHorizontalLasers[i].body.Position = lstHorizontalLasers[i].downPosition;
                        lstHorizontalLasers[i].IsMovingUp = true;
                        lstHorizontalLasers[i].sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        lstHorizontalLasers[i].UpdateWorld();

                        Engine.GameSound.SoundName = "laser_sound_2";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    if (lstHorizontalLasers[i].IsMovingUp)
                    {
                        lstHorizontalLasers[i].body.Position += bladeDownToUpIncr;

                        if (Vector3.Distance(lstHorizontalLasers[i].topPosition,
                            lstHorizontalLasers[i].body.Position) <= 1.0f)
                        {
                            // Unlike the vertical laser, no UpdateWorld is called here. The shared
                            // call at the end of the active branch refreshes the transform in this
                            // same update.
                            lstHorizontalLasers[i].IsMovingUp = false;
                            lstHorizontalLasers[i].body.Position = lstHorizontalLasers[i].downPosition;
                            lstHorizontalLasers[i].sceneObject.Visibility = ObjectVisibility.None;
                        }
                    }

                    // Check for hit and player health affected
                    // just decrease by 1 first
                    if (Vector3.Distance(
                        lstHorizontalLasers[i].body.Position + bladeToPlayerDiff,
                        player.currentGun.body.Position) <= 3.0f)
                    {
                        HurtPlayerOne();
                    }

                    // To stop using render on target
                    if (Vector3.Distance(lstHorizontalLasers[i].downPosition,
                        player.currentGun.body.Position) > 50.0f)
                    {
                        lstHorizontalLasers[i].body.Position = lstHorizontalLasers[i].downPosition;
                        lstHorizontalLasers[i].sceneObject.Visibility = ObjectVisibility.None;
                    }

                    lstHorizontalLasers[i].UpdateWorld();
                }
            }
        }

        /// <summary>
        /// Shared contact handler for every trap. It takes 1 health per call and sets both
        /// vibration values to 0.2. Nothing here clamps Health at zero.
        /// </summary>
        public static void HurtPlayerOne()
        {
            Player.Health -= 1.0f;

            LeftVibration = 0.2f;
            RightVibration = 0.2f;
        }

        /// <summary>
        /// Works like HurtPlayerOne but takes 10 health per call, with the same vibration values.
        /// </summary>
        public static void HurtPlayerTen()
        {
            Player.Health -= 10.0f;

            LeftVibration = 0.2f;
            RightVibration = 0.2f;
        }
        #endregion

        #region ---------------- particle system updates ----------------
        /// <summary>
        /// This is a generalized method that can be used to fire a 
        /// particle system burst at any position specified, with the
        /// color specified as well
        /// </summary>
        /// <param name="positionPart">Position vector</param>
        /// <param name="localColor">Color vector</param>
        public static void ExplodeParticlesAT(Vector3 positionPart, Color localColor)
        {
            // Every field set here belongs to the single shared DebrisParticleSystem. If this
            // method or ExplodeParticlesATCarnict is called twice before the system next updates,
            // the later call's count, size, texture, colour and position replace the earlier ones.
            DebrisParticleSystem.Emitter.BurstParticles = 100;
            DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
            DebrisParticleSystem.ExplosionParticleSize = 0.2f;
            // The texture is set on each call because the Carnict variant switches the same system
            // to a different texture.
            DebrisParticleSystem.SetTexture("Textures/NewTex/reddish_yellow_chunk");
            DebrisParticleSystem.EndColorOfUser = localColor;
            DebrisParticleSystem.Emitter.PositionData.Position = positionPart;

            // The camera position is passed along with each burst so the particle system has the
            // current viewpoint when it updates.
            DebrisParticleSystem.CameraPosition = Engine.camera.Position;
        }

        /// <summary>
        /// This is a generalized method that can be used to fire a 
        /// particle system burst at any position specified, with the
        /// color specified as well
        /// </summary>
        /// <param name="positionPart">Position vector</param>
        /// <param name="localColor">Color vector</param>
        public static void ExplodeParticlesATCarnict(Vector3 positionPart, Color localColor)
        {
            // Same setup as ExplodeParticlesAT but with 30 larger particles (size 0.5) and a
            // different texture.
            DebrisParticleSystem.Emitter.BurstParticles = 30;
            DebrisParticleSystem.LifeTimeOfParticles = 0.5f;
            DebrisParticleSystem.ExplosionParticleSize = 0.5f;
            DebrisParticleSystem.SetTexture("Textures/NewTex/carnicts_particle128");
            DebrisParticleSystem.EndColorOfUser = localColor;
            DebrisParticleSystem.Emitter.PositionData.Position = positionPart;

            DebrisParticleSystem.CameraPosition = Engine.camera.Position;
        }
        #endregion

        #region ---------------- misc helper functions ----------------

        /// <summary>
        /// This method will return a boundign box with the 
        /// offset specified about the position desired
        /// </summary>
        /// <param name="localBBPos">Local bounding box position vector</param>
        /// <param name="OffsetReq">Offset required vector</param>
        /// <returns>Required bounding box</returns>
        public static BoundingBox ReturnBoundingBoxWithOffset(Vector3 localBBPos, Vector3 OffsetReq)
        {
            // The offset acts as a half-extent on each axis. For example, position (10,0,0) with
            // offset (1,2,3) gives min (9,-2,-3) and max (11,2,3). A negative component would make
            // min larger than max on that axis.
            return new BoundingBox(localBBPos - OffsetReq, localBBPos + OffsetReq);
        }

        /// <summary>
        /// Using this trigonometric method, we'll get a point in a plane
        /// which will revolve around in a round circular fashion instead
        /// of using X and Y
        /// </summary>
        /// <param name="radius">Circle radius.</param>
        /// <param name="angle">Angle desired.</param>
        /// <returns>Required point.</returns>
        public static Vector3 GiveAPointOnARoundCircle(float radius, double angle)
        {
            // Math.Cos and Math.Sin take radians and Y is fixed at 0, so the point lies on a
            // circle in the XZ plane. For example, radius 2 at angle π/2 gives roughly (0,0,2).
            return new Vector3((float)(radius * Math.Cos(angle)), 0, (float)(radius * Math.Sin(angle)));
        }
        #endregion

        #region ---------------- all draw methods ----------------

        /// <summary>
        /// Generalized method to draw all types of Particle systems
        /// </summary>
        public static void DrawParticleSystem()
        {
            // The world matrix is Identity because particle positions are already in world space.
            // Only the view and projection come from camera, and they must be set before Draw on
            // every frame so the particles follow camera movement.
            DebrisParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, camera.ViewMatrix, camera.ProjectionMatrix);
            DebrisParticleSystem.Draw();
        }

        #endregion
    }
}
