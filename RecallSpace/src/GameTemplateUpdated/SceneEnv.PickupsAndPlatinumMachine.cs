/*
 * Runs the per-call game logic for pickups and hazards across three level layouts: magazines, dark
 * and freeze orb effects, health orbs, platinum and crown orbs, and one protector machine that
 * guards the orb. Every method is static and works on shared SceneEnv state, mainly
 * LayoutNumberSelected, the layout bounding-box lists, the player's current gun position and each
 * object's sceneObject.Visibility. Visibility works as the live/dead flag: an object set to
 * ObjectVisibility.None counts as absent and may be placed again, and each change is followed by
 * UpdateWorld. The machine's destruction sets the flags and location that
 * RegenerateNUpdatePlatinumOrb and RegenerateNUpdateCrownOrb read to spawn their orb. Part-index
 * tracking flags layout parts the hero enters for the first and second time.
 */
using System;
using System.Linq;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Lights;
using ValdaLor;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;

namespace GameTemplateUpdated
{
    public partial class SceneEnv
    {
        #region Magazine Update Section

        /// <summary>
        /// Resets the first NoOfMagazines entries to uncollected, with a fixed yaw of 0.7, half
        /// scale and shadow-casting visibility. Positions are not changed here;
        /// LoadMagazinePositionVectors sets them.
        /// </summary>
        public static void UpdateMagazines()
        {
            // The bound is NoOfMagazines, not lstMagazines.Count, so NoOfMagazines must not exceed
            // the list size or the indexer throws.
            for (int i = 0; i < NoOfMagazines; i++)
            {
                lstMagazines[i].IsCollected = false;
                lstMagazines[i].body.EulerRotation = new Vector3(0, 0.7f, 0);
                lstMagazines[i].body.Scale = new Vector3(0.5f, 0.5f, 0.5f);
                lstMagazines[i].sceneObject.Visibility = ObjectVisibility.RenderedAndCastsShadow;//temporarily
                lstMagazines[i].UpdateWorld();
            }
        }
        /// <summary>
        /// Collects any uncollected magazine lying within 5 units of the gun position plus
        /// magCollOffset. It only does so while the relevant weapon holds 10 or fewer spare
        /// magazines, so a full weapon leaves magazines on the floor.
        /// </summary>
        public static void VerifyMagazinesCollection()
        {
            for (int i = 0; i < lstMagazines.Count; i++)
            {
                if (!lstMagazines[i].IsCollected)
                {
                    // Any gun other than the pistol takes the else branch, which reads and adds to
                    // laserGun's total even though distance is still measured from currentGun.
                    if (player.currentGun == player.pistol)
                    {
                        // Example: the pistol at 10 picks one up and goes to 20; at 20 the check
                        // fails, and pickups stop until the total drops back to 10 or below.
                        if (player.pistol.totalmags <= 10)
                        {
                            if (Vector3.Distance(lstMagazines[i].body.Position, player.currentGun.body.Position + magCollOffset) <= 5)
                            {
                                Engine.GameSound.SoundName = "mag_pickup_1";
                                Engine.GameSound.PlaySound();
                                // Setting IsCollected keeps this magazine out of later checks
                                // until UpdateMagazines resets it.
                                lstMagazines[i].IsCollected = true;
                                // A pistol pickup adds 10 magazines; the laser branch below adds
                                // 5.
                                player.pistol.totalmags += 10;
                                // Hiding the object is what CheckHowManyMagazinesPresent counts
                                // on, so it must change together with IsCollected.
                                lstMagazines[i].sceneObject.Visibility = ObjectVisibility.None;
                                lstMagazines[i].UpdateWorld();
                            }
                        }
                    }
                    else
                        if (player.laserGun.totalmags <= 10)
                        {
                            if (Vector3.Distance(lstMagazines[i].body.Position, player.currentGun.body.Position + magCollOffset) <= 5)
                            {
                                Engine.GameSound.SoundName = "mag_pickup_1";
                                Engine.GameSound.PlaySound();
                                lstMagazines[i].IsCollected = true;
                                // The laser gun gains 5 per pickup, half the pistol's amount.
                                player.laserGun.totalmags += 5;
                                lstMagazines[i].sceneObject.Visibility = ObjectVisibility.None;
                                lstMagazines[i].UpdateWorld();
                            }
                        }
                }
            }
        }

        #endregion
        #region Magazine Generation Section
        //depending on the layoutnumberSelected we can update the positions of magazines dynamically..
        public static void LoadMagazinePositionVectors()
        {
            // Layout 0 places six magazines (indices 0 to 5); layouts 1 and 2 place twelve (0 to
            // 11). Any other layout number leaves positions untouched. The second and third
            // arguments are bounding-box indices within the selected layout.
            switch (LayoutNumberSelected)
            {
                case 0:
                    {

                        // A single box index always uses that box; the two-index form picks one of
                        // the two at random per call.
                        APositionForMagazine1(0, 3);
                        APositionForMagazine1(1, 6);
                        APositionForMagazine1(2, 9);
                        APositionForMagazine2(3, 12, 13);
                        APositionForMagazine2(4, 7, 16);
                        APositionForMagazine2(5, 10, 17);
                    }
                    break;
                case 1:
                    {
                        APositionForMagazine2(0, 3, 4);
                        APositionForMagazine1(1, 6);
                        APositionForMagazine2(2, 10, 11);
                        APositionForMagazine2(3, 12, 13);
                        APositionForMagazine2(4, 9, 14);
                        // Magazines 5 and 9 share the same pair of candidate boxes, so both can
                        // land in the same box on one load.
                        APositionForMagazine2(5, 15, 7);
                        APositionForMagazine1(6, 16);
                        APositionForMagazine1(7, 5);
                        APositionForMagazine1(8, 2);
                        APositionForMagazine2(9, 15, 7);
                        APositionForMagazine1(10, 14);
                        APositionForMagazine1(11, 8);
                    }
                    break;
                case 2:
                    {
                        APositionForMagazine2(0, 3, 4);
                        APositionForMagazine2(1, 6, 8);
                        APositionForMagazine2(2, 10, 11);
                        APositionForMagazine2(3, 12, 13);
                        APositionForMagazine2(4, 21, 18);
                        APositionForMagazine2(5, 16, 17);
                        APositionForMagazine1(6, 20);
                        APositionForMagazine1(7, 19);
                        APositionForMagazine1(8, 7);
                        APositionForMagazine1(9, 5);
                        APositionForMagazine1(10, 14);
                        APositionForMagazine1(11, 15);
                    }
                    break;
            }

        }
        /// <summary>
        /// Recounts from scratch on each call: the field is zeroed, then every magazine that is not
        /// hidden adds one.
        /// </summary>
        public static void CheckHowManyMagazinesPresent()
        {
            NoOfMagazinesPresentNow = 0;
            for (int i = 0; i < lstMagazines.Count; i++)
            {
                if (lstMagazines[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    NoOfMagazinesPresentNow++;
                }
            }
        }
        /// <summary>
        /// Chooses lay1 when GetRandomInt(0, 2) returns 0 and lay2 for any other result, then
        /// places the magazine through APositionForMagazine1. The result is also stored in
        /// randomMagaLayNumber.
        /// </summary>
        public static void APositionForMagazine2(int magazineIndexNo, int lay1, int lay2)
        {
            randomMagaLayNumber = RandomVarClass.GetRandomInt(0, 2);
            if (randomMagaLayNumber == 0)
            {
                APositionForMagazine1(magazineIndexNo, lay1);
            }
            else
            {
                APositionForMagazine1(magazineIndexNo, lay2);
            }
        }
        /// <summary>
        /// Passes the selected layout number straight through as the layout index, so each case
        /// differs only by its constant. The magazine lands at a random point from the box's
        /// Min–Max range plus magazineOffset. A layout number outside 0 to 2 matches no case and
        /// leaves the position unchanged.
        /// </summary>
        public static void APositionForMagazine1(int magazineIndexNum, int lay1)
        {
            switch (LayoutNumberSelected)
            {
                case 0:
                    {
                        lstMagazines[magazineIndexNum].body.Position = GetARandomVectorAroundTheLayoutOnIndex(0, lay1) + magazineOffset;
                        break;
                    }
                case 1:
                    {
                        lstMagazines[magazineIndexNum].body.Position = GetARandomVectorAroundTheLayoutOnIndex(1, lay1) + magazineOffset;
                        break;
                    }
                case 2:
                    {
                        lstMagazines[magazineIndexNum].body.Position = GetARandomVectorAroundTheLayoutOnIndex(2, lay1) + magazineOffset;
                        break;
                    }

            }

        }

        #endregion

        #region Darkorbs Section
        /// <summary>
        /// Runs in two passes: first refills hidden dark orbs at their fixed per-layout points,
        /// then checks every visible orb for pickup. An orb collected this call stays hidden until
        /// a later call's refill pass.
        /// </summary>
        public static void RegenerateDarkOrbsAndUpdate()
        {
            //regenration first

            for (int i = 0; i < lstDarkOrbs.Count; i++)
            {
                // The cap is rechecked on every iteration because the counter rises inside the
                // loop. With a count of 2, at most two more hidden orbs are shown this call. This
                // method only raises the counter; the pickup pass below does not lower it.
                if (NoOfDarkOrbsPresentNow < 4)
                {
                    if (lstDarkOrbs[i].sceneObject.Visibility == ObjectVisibility.None)
                    {
                        //determing the position..as with respect to the layout number selected...
                        if (LayoutNumberSelected == 0)
                        {
                            // The position arrays are indexed by orb index, so each array needs at
                            // least as many entries as lstDarkOrbs. Any layout other than 0 or 1
                            // falls through to the third array.
                            lstDarkOrbs[i].body.Position = DarkOrbPositionForLay1[i] + darkOrbPosOffset;
                        }
                        else if (LayoutNumberSelected == 1)
                        {
                            lstDarkOrbs[i].body.Position = DarlOrbPositionForLay2[i] + darkOrbPosOffset;
                        }
                        else
                        {
                            lstDarkOrbs[i].body.Position = DarkOrbPositionForLay3[i] + darkOrbPosOffset;
                        }

                        lstDarkOrbs[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                        lstDarkOrbs[i].UpdateWorld();
                        NoOfDarkOrbsPresentNow++;
                    }
                }
            }



            //then more powerfull..darkorbeffect and collection.........

            for (int i = 0; i < lstDarkOrbs.Count; i++)
            {
                if (lstDarkOrbs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    // Pickup distance is taken from the gun position plus healthOrbPosOffset, the
                    // same offset the health orbs use, with a 5-unit radius.
                    if (Vector3.Distance(player.currentGun.body.Position +healthOrbPosOffset, lstDarkOrbs[i].body.Position) <= 5f)
                    {
                        lstDarkOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        lstDarkOrbs[i].UpdateWorld();
                        Engine.GameSound.SoundName = "power_down_orb2";
                        Engine.GameSound.PlaySound();
                        //turn ontheeffect
                        IsDarkOrbEffectToStart = true;
                        // Resetting the counter to 0 makes the darkness last a full 200 calls of
                        // BringInDarkOrbEffect, counted from this pickup.
                        darkOrbCounter = 0;
                    }
                }
            }
        }
        /// <summary>
        /// While the flag is set, each call drops the ambient light to 0.1, turns off the hero's
        /// spotlight and disables every MTLights and NowThenLights entry. Reapplying on each call
        /// keeps the lights dark even if something else switches them back on.
        /// </summary>
        public static void BringInDarkOrbEffect()
        {
            if (IsDarkOrbEffectToStart)
            {
                ambientLight1.Intensity = 0.1f;
                spotLightOfHero.Intensity = 0.0f;

                for(int i=0;i<MTLights.Count;i++)
                {
                    MTLights[i].Enabled = false;
                }

                for (int i = 0; i < NowThenLights.Count; i++)
                {
                    NowThenLights[i].Enabled = false;
                }


                darkOrbCounter++;
                // Traced: the pickup sets the counter to 0, and the 200th call brings it to 200,
                // which ends the effect. Only the spotlight is restored, to 1.2; the disabled
                // lights are not re-enabled here.
                if (darkOrbCounter % 200 == 0)
                {
                    IsDarkOrbEffectToStart = false;
                    ambientLight1.Intensity = 0.1f;
                    spotLightOfHero.Intensity = 1.2f;
                }
            }
        }
        /// <summary>
        /// Counts calls while the freeze flag is set and clears it when the counter reaches a
        /// multiple of 150. The counter is not reset in this method, so an effect starting at 140
        /// ends after 10 calls, not 150.
        /// </summary>
        public static void BringInFreezeOrbEffect()
        {
            if (IsFreezeOrbEffectToStart)
            {
                freezeOrbCounter++;
                if (freezeOrbCounter % 150 == 0)
                {
                    IsFreezeOrbEffectToStart = false;
                }
            }
        }
        #endregion



        #region HealthOrbSection

        /// <summary>
        /// Refill only happens while Player.Health is under 75 and at most one health orb is
        /// visible; in that case every hidden orb is placed and shown at once. The pickup pass
        /// below runs on every call, whatever the health.
        /// </summary>
        public static void RegenerateHealthOrbsAndUpdate()
        {

            if (Player.Health < 75)
            {
                //regenration first
                CheckHowManyHealthOrbsPresent();
                // The count must be fresh because pickups in earlier calls hide orbs without
                // updating NoOfHealthOrbsPresentNow.
                if ((NoOfHealthOrbsPresentNow <= 1))
                {
                    for (int i = 0; i < lstHealthOrbs.Count; i++)
                    {

                        if (lstHealthOrbs[i].sceneObject.Visibility == ObjectVisibility.None)
                        {
                            //determing the position..as with respect to the layout number selected...
                            if (LayoutNumberSelected == 0)
                            {
                                lstHealthOrbs[i].body.Position = HealthOrbPositionForLay1[i] + healthOrbPosOffset;
                            }
                            else if (LayoutNumberSelected == 1)
                            {
                                lstHealthOrbs[i].body.Position = HealthOrbPositionForLay2[i] + healthOrbPosOffset;
                            }
                            else
                            {
                                lstHealthOrbs[i].body.Position = HealthOrbPositionForLay3[i] + healthOrbPosOffset;
                            }

                            lstHealthOrbs[i].sceneObject.Visibility = ObjectVisibility.Rendered;
                            lstHealthOrbs[i].UpdateWorld();
                        }
                    }
                }
            }

            //then collection.........

            for (int i = 0; i < lstHealthOrbs.Count; i++)
            {
                if (lstHealthOrbs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    // Pickup radius is 5 units around the gun position plus healthOrbPosOffset,
                    // the same offset used to place the orbs.
                    if (Vector3.Distance(player.currentGun.body.Position +healthOrbPosOffset, lstHealthOrbs[i].body.Position) <= 5f)
                    {
                        Player.Health += 20;
                        // Each orb heals 20 and the result is capped at 100: at 90, health goes to
                        // 110 and then back to 100.
                        if (Player.Health > 100)
                        {
                            Player.Health = 100;
                        }

                        lstHealthOrbs[i].sceneObject.Visibility = ObjectVisibility.None;
                        lstHealthOrbs[i].UpdateWorld();
                    }
                }
            }

        }



        /// <summary>
        /// Recounts visible health orbs from zero on every call, like CheckHowManyMagazinesPresent.
        /// </summary>
        public static void CheckHowManyHealthOrbsPresent()
        {
            NoOfHealthOrbsPresentNow = 0;
            for (int i = 0; i < lstHealthOrbs.Count; i++)
            {
                if (lstHealthOrbs[i].sceneObject.Visibility != ObjectVisibility.None)
                {
                    NoOfHealthOrbsPresentNow++;
                }
            }
        }

        #endregion


        #region For Lay Tracking...highLighting Most visited Parts...
        /// <summary>
        /// Keeps a three-step history (TempPastLayoutIndex, PastLayoutPartIndex,
        /// CurrentLayOutPartIndex) of which layout part holds the gun. It acts only when the hero
        /// moves into a different part. Each part has two flags: the first entry sets the
        /// doubled-name flag, the second sets the single-name flag, and each sets
        /// IsLayoutGotChangedForHero. After both are set, that part raises nothing more.
        /// </summary>
        public static void VerifyTheCurrrentLayoutPartIndex()
        {
            if (LayoutNumberSelected == 0)
            {
                TempPastLayoutIndex = PastLayoutPartIndex;
                PastLayoutPartIndex = CurrentLayOutPartIndex;
                // The history shifts one step before the new index is read. A result of -3
                // (outside all boxes) skips the rest of the branch.
                CurrentLayOutPartIndex = GetTheCurrentLayout1PartIndex();
                if (CurrentLayOutPartIndex >= 0)
                {
                    // Staying put is undone here. Traced with Past 2 and Current 5: a new 5 gives
                    // Temp 2, Past 5, Current 5; Past is restored to 2, Temp equals Past, and
                    // nothing fires.
                    if (CurrentLayOutPartIndex == PastLayoutPartIndex)
                    {
                        PastLayoutPartIndex = TempPastLayoutIndex;
                    }
                    // Moving on passes this check. Traced with Past 2 and Current 5: a new 7 gives
                    // Temp 2, Past 5, Current 7; 2 differs from 5, so part 7 counts as entered.
                    if (TempPastLayoutIndex != PastLayoutPartIndex)
                    {
                        // Index order matters: Layout1AliensGen11 records the first entry and
                        // Layout1AliensGen1 the second. Both arrays need an entry for every index
                        // GetTheCurrentLayout1PartIndex can return.
                        if (!Layout1AliensGen1[CurrentLayOutPartIndex])
                        {
                            if (!Layout1AliensGen11[CurrentLayOutPartIndex])
                            {
                                Layout1AliensGen11[CurrentLayOutPartIndex] = true;
                                IsLayoutGotChangedForHero = true;
                            }
                            else
                            {
                                Layout1AliensGen1[CurrentLayOutPartIndex] = true;
                                IsLayoutGotChangedForHero = true;
                            }
                        }
                    }
                }
            }
            else
                if (LayoutNumberSelected == 1)
                {
                    // Same history shift and entry test as layout 0, using the layout-2 boxes and
                    // flags.
                    TempPastLayoutIndex = PastLayoutPartIndex;
                    PastLayoutPartIndex = CurrentLayOutPartIndex;
                    CurrentLayOutPartIndex = GetTheCurrentLayout2PartIndex();
                    if (CurrentLayOutPartIndex >= 0)
                    {
                        if (CurrentLayOutPartIndex == PastLayoutPartIndex)
                        {
                            PastLayoutPartIndex = TempPastLayoutIndex;
                        }
                        if (TempPastLayoutIndex != PastLayoutPartIndex)
                        {
                            if (!Layout2AliensGen2[CurrentLayOutPartIndex])
                            {
                                if (!Layout2AliensGen22[CurrentLayOutPartIndex])
                                {
                                    Layout2AliensGen22[CurrentLayOutPartIndex] = true;
                                    IsLayoutGotChangedForHero = true;
                                }
                                else
                                {
                                    Layout2AliensGen2[CurrentLayOutPartIndex] = true;
                                    IsLayoutGotChangedForHero = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Every layout number other than 0 and 1 lands here and uses the layout-3
                    // boxes and flags.
                    TempPastLayoutIndex = PastLayoutPartIndex;
                    PastLayoutPartIndex = CurrentLayOutPartIndex;
                    CurrentLayOutPartIndex = GetTheCurrentLayout3PartIndex();
                    if (CurrentLayOutPartIndex >= 0)
                    {
                        if (CurrentLayOutPartIndex == PastLayoutPartIndex)
                        {
                            PastLayoutPartIndex = TempPastLayoutIndex;
                        }
                        if (TempPastLayoutIndex != PastLayoutPartIndex)
                        {
                            if (!Layout3AliensGen3[CurrentLayOutPartIndex])
                            {
                                if (!Layout3AliensGen33[CurrentLayOutPartIndex])
                                {
                                    Layout3AliensGen33[CurrentLayOutPartIndex] = true;
                                    IsLayoutGotChangedForHero = true;
                                }
                                else
                                {
                                    Layout3AliensGen3[CurrentLayOutPartIndex] = true;
                                    IsLayoutGotChangedForHero = true;
                                }
                            }
                        }
                    }
                }
        }
        /// <summary>
        /// Scans the first 18 boxes of lstLay11BBs in order and returns the first one holding the
        /// gun position. If boxes overlap, the lower index wins. Returns -3 when none hold it,
        /// which callers treat as outside all parts.
        /// </summary>
        public static int GetTheCurrentLayout1PartIndex()
        {
            for (int i = 0; i < 18; i++)
            {
                // For a point, XNA BoundingBox.Contains returns Contains when the point lies
                // within the box, bounds included, and Disjoint otherwise.
                if ((lstLay11BBs[i].LOBBox.Contains(player.currentGun.body.Position) == ContainmentType.Contains))
                {
                    return i;
                }
            }
            return -3;
        }
        /// <summary>
        /// Same as the layout-1 search over the first 18 boxes of lstLay22BBs, with -3 meaning no
        /// box.
        /// </summary>
        public static int GetTheCurrentLayout2PartIndex()
        {
            for (int i = 0; i < 18; i++)
            {
                if ((lstLay22BBs[i].LOBBox.Contains(player.currentGun.body.Position) == ContainmentType.Contains))
                {
                    return i;
                }
            }
            return -3;
        }
        /// <summary>
        /// Layout 3 has 22 tracked parts, so lstLay33BBs needs at least 22 entries.
        /// </summary>
        public static int GetTheCurrentLayout3PartIndex()
        {
            for (int i = 0; i < 22; i++)
            {
                if ((lstLay33BBs[i].LOBBox.Contains(player.currentGun.body.Position) == ContainmentType.Contains))
                {
                    return i;
                }
            }
            return -3;
        }



        #endregion


        /// <summary>
        /// Uses lstLay1BBs, lstLay2BBs and lstLay3BBs, which are separate lists from the ones used
        /// for part tracking. It passes the chosen box's Min and Max corners to
        /// RandomVarClass.GetRandomVector3. Any LayIndex other than 0 or 1 reads the third list.
        /// </summary>
        public static Vector3 GetARandomVectorAroundTheLayoutOnIndex(int LayIndex, int BBIndexNumber)
        {
            if (LayIndex == 0)
            {
                return RandomVarClass.GetRandomVector3(lstLay1BBs[BBIndexNumber].LOBBox.Min, lstLay1BBs[BBIndexNumber].LOBBox.Max);
            }
            else if (LayIndex == 1)
            {
                return RandomVarClass.GetRandomVector3(lstLay2BBs[BBIndexNumber].LOBBox.Min, lstLay2BBs[BBIndexNumber].LOBBox.Max);
            }
            else
            {
                return RandomVarClass.GetRandomVector3(lstLay3BBs[BBIndexNumber].LOBBox.Min, lstLay3BBs[BBIndexNumber].LOBBox.Max);
            }


        }




        #region for PlatinumOrbs and  CrownOrbs Regeneration and Verification

        /// <summary>
        /// The orb is placed only while IsPlatinumOrbToBeBorn is set and it hasn't been collected.
        /// It goes to PlatinumCrownOrbLocation, which the protector machine sets when it finishes
        /// sinking.
        /// </summary>
        public static void RegenerateNUpdatePlatinumOrb()
        {
            if (IsPlatinumOrbToBeBorn && !IsPlatinumOrbCollected)
            {
                if (PlatinumOrb.sceneObject.Visibility == ObjectVisibility.None)
                {
                    PlatinumOrb.body.Position = PlatinumCrownOrbLocation;
                    PlatinumOrb.sceneObject.Visibility = ObjectVisibility.Rendered;
                    PlatinumOrb.UpdateWorld();
                }
            }


            // While visible, the orb spins by POrbRotIncr on each call and is picked up within 2
            // units of the gun plus POrbOffset. UpdateWorld runs after either change so the
            // rotation or hiding takes effect.
            if (PlatinumOrb.sceneObject.Visibility != ObjectVisibility.None)
            {
                PlatinumOrb.body.EulerRotation += POrbRotIncr;

                if (Vector3.Distance(PlatinumOrb.body.Position, player.currentGun.body.Position + POrbOffset) <= 2)
                {
                    PlatinumOrb.sceneObject.Visibility = ObjectVisibility.None;
                    NoOfPlatinumOrbsCollected++;
                    // IsPlatinumOrbCollected blocks the spawn branch above, so the orb does not
                    // reappear after pickup.
                    IsPlatinumOrbCollected = true;
                    Engine.GameSound.SoundName = "special_effect2";
                    Engine.GameSound.PlaySound();
                }

                PlatinumOrb.UpdateWorld();
            }


        }
        /// <summary>
        /// Mirrors the platinum orb: same spawn point, same 2-unit pickup radius and offset, but
        /// with its own flags, counter and rotation step crownOuterRotIncr.
        /// </summary>
        public static void RegenerateNUpdateCrownOrb()
        {
            if (IsCrownOrbToBeBorn && !IsCrownOrbCollected)
            {
                if (CrownOrb1.sceneObject.Visibility == ObjectVisibility.None)
                {
                    CrownOrb1.body.Position = PlatinumCrownOrbLocation;
                    CrownOrb1.sceneObject.Visibility = ObjectVisibility.Rendered;
                    CrownOrb1.UpdateWorld();
                }
            }


            if (CrownOrb1.sceneObject.Visibility != ObjectVisibility.None)
            {
                CrownOrb1.body.EulerRotation += crownOuterRotIncr;

                if (Vector3.Distance(CrownOrb1.body.Position, player.currentGun.body.Position + POrbOffset) <= 2)
                {
                    CrownOrb1.sceneObject.Visibility = ObjectVisibility.None;
                    NoOfCrownOrbsCollected++;
                    IsCrownOrbCollected = true;
                    Engine.GameSound.SoundName = "special_effect2";
                    Engine.GameSound.PlaySound();
                }

                CrownOrb1.UpdateWorld();
            }


        }


        #endregion
        /// <summary>
        /// Picks one of two preset spots for the current layout and writes both the machine
        /// location and a matching orb location. GetRandomInt returning 0 picks the first set; any
        /// other value picks the second. Layout numbers other than 0 and 1 use the layout-2 fields.
        /// </summary>
        public static void GenerateAPositionForPlatinumAndDietyMachies()
        {
            randomPlatinumDietyPosSelector = RandomVarClass.GetRandomInt(0, 2);
            if (randomPlatinumDietyPosSelector == 0)
            {
                #region select pos 1

                if (LayoutNumberSelected == 0)
                {
                    // MachineTempLocation is read by RegenerateNUpdateOnePlatinumProtMachine right
                    // after this call, so both values are set together here.
                    MachineTempLocation = layout0PPMachinePostion;
                }
                else if (LayoutNumberSelected == 1)
                {
                    MachineTempLocation = layout1PPMachinePostion;
                }
                else
                {
                    MachineTempLocation = layout2PPMachinePostion;
                }

                //PALTINUM ORB REGENERATION
                if (LayoutNumberSelected == 0)
                {
                    OrbTempLocation = layout0POrbPosition;
                }
                else if (LayoutNumberSelected == 1)
                {
                    OrbTempLocation = layout1POrbPosition;
                }
                else
                {
                    OrbTempLocation = layout2POrbPosition;
                }


                #endregion
            }
            else
            {
                #region select pos 2

                if (LayoutNumberSelected == 0)
                {
                    MachineTempLocation = layout0PPMachinePostion1;
                }
                else if (LayoutNumberSelected == 1)
                {
                    MachineTempLocation = layout1PPMachinePostion1;
                }
                else
                {
                    MachineTempLocation = layout2PPMachinePostion1;
                }


                //PALTINUM ORB REGENERATION
                if (LayoutNumberSelected == 0)
                {
                    OrbTempLocation = layout0POrbPosition1;
                }
                else if (LayoutNumberSelected == 1)
                {
                    OrbTempLocation = layout1POrbPosition1;
                }
                else
                {
                    OrbTempLocation = layout2POrbPosition1;
                }

                #endregion
            }

        }
        /// <summary>
        /// Acts as a small state machine keyed on ppObject1's visibility and IsDestroyed. Hidden
        /// and never generated: spawn. Visible and destroyed: sink, then release an orb. Visible
        /// and intact: fire at the player when within range.
        /// </summary>
        public static void RegenerateNUpdateOnePlatinumProtMachine()
        {

            if (OnePlatinumProtectMachine.ppObject1.sceneObject.Visibility == ObjectVisibility.None)
            {
                // NoOfPlatinumMachinesGenerated only goes up in this method. After the first
                // spawn, a hidden machine is not placed again by this code.
                if (NoOfPlatinumMachinesGenerated < 1)
                {
                    GenerateAPositionForPlatinumAndDietyMachies();
                    //Platinum Deity Protector Creature..here the regeneration is done
                    OnePlatinumProtectMachine.ppObject1.body.Position = MachineTempLocation + ppObject1Offset;
                    OnePlatinumProtectMachine.ppObject1.sceneObject.Visibility = ObjectVisibility.Rendered;
                    OnePlatinumProtectMachine.ppObject1.UpdateWorld();

                    OnePlatinumProtectMachine.ppObject2.body.Position = MachineTempLocation + ppObject2Offset;
                    OnePlatinumProtectMachine.ppObject2.sceneObject.Visibility = ObjectVisibility.Rendered;
                    OnePlatinumProtectMachine.ppObject2.UpdateWorld();

                    OnePlatinumProtectMachine.ppObject3.body.Position = MachineTempLocation + ppObject3Offset;
                    OnePlatinumProtectMachine.ppObject3.sceneObject.Visibility = ObjectVisibility.Rendered;
                    OnePlatinumProtectMachine.ppObject3.UpdateWorld();

                    OnePlatinumProtectMachine.fireBallStartPosition = MachineTempLocation + ppObject2Offset;
                    OnePlatinumProtectMachine.headPosition = MachineTempLocation + ppObject3Offset;

                    OnePlatinumProtectMachine.Health = 100;
                    OnePlatinumProtectMachine.IsDestroyed = false;
                    NoOfPlatinumMachinesGenerated++;
                }
            }
            else
            {
                #region If it is Destroyed .....Deity Protector Plais

                if (OnePlatinumProtectMachine.IsDestroyed)
                {
                    // Each call lowers all three parts by the same step, keeping them aligned,
                    // until ppObject1 reaches Y of 0 or below.
                    OnePlatinumProtectMachine.ppObject1.body.Position -= ppObject1MovinIncr;
                    OnePlatinumProtectMachine.ppObject2.body.Position -= ppObject1MovinIncr;
                    OnePlatinumProtectMachine.ppObject3.body.Position -= ppObject1MovinIncr;
                    // This block runs once per destruction. After it hides ppObject1, later calls
                    // take the spawn branch, which the generated count blocks.
                    if (OnePlatinumProtectMachine.ppObject1.body.Position.Y <= 0)
                    {
                        OnePlatinumProtectMachine.ppObject1.sceneObject.Visibility = ObjectVisibility.None;
                        OnePlatinumProtectMachine.ppObject2.sceneObject.Visibility = ObjectVisibility.None;
                        OnePlatinumProtectMachine.ppObject3.sceneObject.Visibility = ObjectVisibility.None;
                        OnePlatinumProtectMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;

                        PlatinumOrCrownOrbBirthChoice = RandomVarClass.GetRandomInt(0, 2);
                        PlatinumOrCrownOrbBirthChoice = 0;//for time being...
                        // A result of 0 queues the platinum orb and any other value queues the
                        // crown orb. Exactly one of the two born flags ends up true.
                        if (PlatinumOrCrownOrbBirthChoice == 0)
                        {
                            IsPlatinumOrbToBeBorn = true;
                            IsCrownOrbToBeBorn = false;
                        }
                        else
                        {
                            IsCrownOrbToBeBorn = true;
                            IsPlatinumOrbToBeBorn = false;
                        }
                        // The orb location comes from the sunken part's final position plus
                        // PlatCrownOrbPosOffset. The orb updater methods read it on their next
                        // call.
                        PlatinumCrownOrbLocation = OnePlatinumProtectMachine.ppObject1.body.Position + PlatCrownOrbPosOffset;



                    }
                    OnePlatinumProtectMachine.ppObject1.UpdateWorld();
                    OnePlatinumProtectMachine.ppObject2.UpdateWorld();
                    OnePlatinumProtectMachine.ppObject3.UpdateWorld();
                    OnePlatinumProtectMachine.fireBall.UpdateWorld();
                }
                #endregion
                else
                {
                    #region If Deity is not destroyed

                    // The machine only reacts while the gun is within 50 units of ppObject1: it
                    // spins its middle part, turns its head toward the gun, and fires when no
                    // fireball is in flight.
                    if (Vector3.Distance(OnePlatinumProtectMachine.ppObject1.body.Position, player.currentGun.body.Position ) <= 50)
                    {
                        // Only one fireball exists, so a new shot starts only after the previous
                        // one has been hidden by a hit or by going out of range.
                        if (OnePlatinumProtectMachine.fireBall.sceneObject.Visibility == ObjectVisibility.None)
                        {

                            OnePlatinumProtectMachine.fireBall.body.Position = OnePlatinumProtectMachine.fireBallStartPosition;
                            OnePlatinumProtectMachine.fireBall.sceneObject.Visibility = ObjectVisibility.Rendered;
                            OnePlatinumProtectMachine.fireBall.body.Scale = ppFireBallScale;
                            OnePlatinumProtectMachine.fireBall.UpdateWorld();
                            Engine.GameSound.SoundName = "laser_sound_2";
                            Engine.GameSound.PlaySound();

                            // The direction is fixed at launch, so the fireball flies in a
                            // straight line toward where the target was, not where it is now.
                            OnePlatinumProtectMachine.fireBallDirection = Vector3.Normalize((player.currentGun.body.Position + BEFireBallTargetOffset) - OnePlatinumProtectMachine.fireBallStartPosition);//25 more to target the head
                        }

                        OnePlatinumProtectMachine.ppObject2.body.EulerRotation += PPMiddlePartRotIncr;
                        // Only the Y (yaw) component of AngleTo is kept, so the head turns around
                        // the vertical axis and does not tilt.
                        OnePlatinumProtectMachine.ppObject3.body.EulerRotation = new Vector3(0, Util.AngleTo(player.currentGun.body.Position, OnePlatinumProtectMachine.ppObject3.body.Position).Y, 0);

                        OnePlatinumProtectMachine.ppObject2.UpdateWorld();
                        OnePlatinumProtectMachine.ppObject3.UpdateWorld();
                    }

                    // Flight continues after the player moves beyond 50 units, because this check
                    // is outside the range test.
                    if (OnePlatinumProtectMachine.fireBall.sceneObject.Visibility != ObjectVisibility.None)
                    {
                        // The fireball moves 0.45 units per call; a full 50-unit range takes about
                        // 112 calls.
                        OnePlatinumProtectMachine.fireBall.body.Position += OnePlatinumProtectMachine.fireBallDirection * 0.45f;
                        if (Vector3.Distance(OnePlatinumProtectMachine.fireBall.body.Position, player.currentGun.body.Position + BEFireBallTargetOffset) <= 2)
                        {
                            // A hit costs 20 health, sets both rumble values to 0.2 and hides the
                            // fireball so another can be launched.
                            Player.Health -= 20;

                            Engine.GameSound.SoundName = "tik-14";
                            Engine.GameSound.PlaySound();

                            leftVibration = 0.2f;
                            rightVibration = 0.2f;

                            OnePlatinumProtectMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;
                        }
                        // The range check is skipped after a hit, since the fireball is already
                        // hidden.
                        if (OnePlatinumProtectMachine.fireBall.sceneObject.Visibility != ObjectVisibility.None)
                            if (Vector3.Distance(OnePlatinumProtectMachine.fireBall.body.Position, OnePlatinumProtectMachine.fireBallStartPosition) > 50)
                            {
                                OnePlatinumProtectMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;
                            }
                        OnePlatinumProtectMachine.fireBall.UpdateWorld();
                    }

                    #endregion
                }
            }
        }

    }
}
