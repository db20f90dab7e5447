/*
 * Drives the per-frame behaviour of the scene's hostile objects, lights, avatar placement and gun
 * reload, all through static state shared on SceneEnv. Each update method is meant to be called
 * once per frame: it spawns an object when its conditions allow, or else advances it by a fixed
 * step. A sceneObject.Visibility of None serves throughout as the mark of an inactive object that
 * is free to respawn. Enemy fireballs are aimed once at launch toward the player's gun plus
 * BEFireBallTargetOffset and fly in a straight line. A fireball vanishes on a hit, which costs 20
 * health, or once it is far enough from its origin. The light setup methods place and colour
 * NowThenLights, which UpdateLightsNearBy or UpdateSpotLightsInScript then switch or pulse each
 * frame.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using ValdaLor;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Core;
namespace GameTemplateUpdated
{
    /// <summary>
    /// Environment includes the Level Module and Entity Modules
    /// </summary>
    public partial class SceneEnv
    {
        /// <summary>
        /// Runs one step of the single deity machine, chosen by ppObject1's visibility and
        /// IsDestroyed. Hidden means spawn, and only while NoOfPlatinumMachinesGenerated is below
        /// 1. Visible and destroyed means sink, then hide. Visible and alive means turn toward the
        /// player and fire.
        /// </summary>
        public static void RegenerateNUpdateOneDeityMachine()
        {
            if (OneDietyMachine.ppObject1.sceneObject.Visibility == ObjectVisibility.None)
            {
                if (NoOfPlatinumMachinesGenerated < 1)
                {
                    // Fills MachineTempLocation, which both parts read next, so this call must
                    // come before the positions are assigned.
                    SceneEnv.GenerateAPositionForPlatinumAndDietyMachies();
                    OneDietyMachine.ppObject1.body.Position = MachineTempLocation;
                    OneDietyMachine.ppObject1.sceneObject.Visibility = ObjectVisibility.Rendered;
                    OneDietyMachine.ppObject1.UpdateWorld();

                    // The second part sits at a fixed offset from the base, and that same point is
                    // reused below as the fireball origin and the head position.
                    OneDietyMachine.ppObject2.body.Position = MachineTempLocation + dmObject2Offset;
                    OneDietyMachine.ppObject2.sceneObject.Visibility = ObjectVisibility.Rendered;
                    OneDietyMachine.ppObject2.UpdateWorld();

                    OneDietyMachine.fireBallStartPosition = MachineTempLocation + dmObject2Offset;
                    OneDietyMachine.headPosition = MachineTempLocation + dmObject2Offset;
                    // Resetting health and the destroyed flag sends later calls into the alive
                    // branch.
                    OneDietyMachine.Health = 100.0f;
                    OneDietyMachine.IsDestroyed = false;
                    // Raising the counter to 1 blocks any further spawn here until something else
                    // lowers it.
                    NoOfPlatinumMachinesGenerated++;
                }
            }
            else
            {
                if (OneDietyMachine.IsDestroyed)
                { 
                    // Both parts sink together by ppObject1MovinIncr each call, so they keep their
                    // relative offset on the way down.
                    OneDietyMachine.ppObject1.body.Position-= ppObject1MovinIncr;
                    OneDietyMachine.ppObject2.body.Position -= ppObject1MovinIncr;
                    // Only the base's height is tested. Once it reaches zero or below, every part
                    // is hidden and the next call goes to the spawn branch, so this block runs
                    // once per destruction.
                    if (OneDietyMachine.ppObject1.body.Position.Y <= 0)
                    {
                        OneDietyMachine.ppObject1.sceneObject.Visibility = ObjectVisibility.None;
                        OneDietyMachine.ppObject2.sceneObject.Visibility = ObjectVisibility.None;
                        OneDietyMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;
                        // The orb type is drawn at random only when LayoutNumberSelected is 1.
                        // Every other layout sets the choice to 1, which the code below turns into
                        // a crown orb.
                        if (LayoutNumberSelected == 1)
                        {
                            PlatinumOrCrownOrbBirthChoice = RandomVarClass.GetRandomInt(0, 2);//Including it to be around 50% for next orb
                        }
                        else
                        {
                            PlatinumOrCrownOrbBirthChoice = 1;//Force only platinum if not in layout 2                         
                        } 
                        // Choice 0 means a platinum orb and any other value a crown orb; the two
                        // flags are set as opposites, so exactly one of them is raised.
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
                        //Play a sound routine after the spining has stopped
                        Engine.GameSound.SoundName = "special_effect2";
                        Engine.GameSound.PlaySound();
                        // The orb's location is the base's final sunken position plus
                        // PlatCrownOrbPosOffset.
                        PlatinumCrownOrbLocation = OneDietyMachine.ppObject1.body.Position + PlatCrownOrbPosOffset; 
                    }
                    // These updates run on every sinking step, including the one that hid the
                    // parts, so the rendered transforms follow the new positions.
                    OneDietyMachine.ppObject1.UpdateWorld();  
                    OneDietyMachine.ppObject2.UpdateWorld();
                    OneDietyMachine.fireBall.UpdateWorld();
                }
                else
                {
                    //This is to keep close to the deity machine for a particular range
                    if (Vector3.Distance(OneDietyMachine.ppObject1.body.Position, player.currentGun.body.Position) <= 50)
                    {
                        // Firing and head tracking happen only while the gun is within 50 units of
                        // the base. A new fireball launches only when the previous one is hidden,
                        // so at most one is in flight.
                        if (OneDietyMachine.fireBall.sceneObject.Visibility == ObjectVisibility.None)
                        {
                            OneDietyMachine.fireBall.body.Position = OneDietyMachine.fireBallStartPosition;
                            OneDietyMachine.fireBall.sceneObject.Visibility = ObjectVisibility.Rendered;
                            OneDietyMachine.fireBall.body.Scale = ppFireBallScale;
                            OneDietyMachine.fireBall.UpdateWorld();
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();                          
                            // The direction is fixed at launch, so the shot does not follow the
                            // player if they move afterwards.
                            OneDietyMachine.fireBallDirection = Vector3.Normalize((player.currentGun.body.Position + BEFireBallTargetOffset) - OneDietyMachine.fireBallStartPosition);
                        }
                        // Only the upper part turns, about the vertical axis, using the Y
                        // component from Util.AngleTo; the base keeps its rotation.
                        OneDietyMachine.ppObject2.body.EulerRotation = new Vector3(0, Util.AngleTo(player.currentGun.body.Position, OneDietyMachine.ppObject2.body.Position).Y, 0);
                        OneDietyMachine.ppObject2.UpdateWorld();
                    }
                    // This block sits outside the range check, so a shot keeps flying after the
                    // player leaves the 50-unit range.
                    if (OneDietyMachine.fireBall.sceneObject.Visibility != ObjectVisibility.None)
                    {
                        // The shot moves 0.45 units per call; if it hits nothing, it passes 50
                        // units from its start on about the 112th call (50 / 0.45 ≈ 111.1) and is
                        // hidden.
                        OneDietyMachine.fireBall.body.Position += OneDietyMachine.fireBallDirection * 0.45f;
                        // A hit is any distance of 2 or less to the aim point; it costs 20 player
                        // health, sets both vibration values to 0.2 and hides the fireball.
                        if (Vector3.Distance(OneDietyMachine.fireBall.body.Position, player.currentGun.body.Position + BEFireBallTargetOffset) <= 2)
                        {
                            Player.Health -= 20;
                            leftVibration = 0.2f;
                            rightVibration = 0.2f;
                            //Using some_change sounds
                            Engine.GameSound.SoundName = "some_change";
                            Engine.GameSound.PlaySound();    
                            OneDietyMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;
                        }
                        // Visibility is checked again because the hit test above may already have
                        // hidden the fireball.
                        if (OneDietyMachine.fireBall.sceneObject.Visibility != ObjectVisibility.None)
                        {
                            if (Vector3.Distance(OneDietyMachine.fireBall.body.Position, OneDietyMachine.fireBallStartPosition) > 50)
                            {
                                OneDietyMachine.fireBall.sceneObject.Visibility = ObjectVisibility.None;
                            }
                        }
                        OneDietyMachine.fireBall.UpdateWorld();
                    }
                }
            }
        }
        /// <summary>
        /// Spawns and updates each entry in lstFullEyes, a left block and a right block that fire
        /// at the player and, once destroyed, slide away and disappear. Entry i takes its points
        /// from index i of the four eye position arrays, so those arrays must be at least as long
        /// as the list.
        /// </summary>
        public static void RegenerateNUpdateLeftAndRightBlockEyes()
        {
            int i;//Need to generate
            // The limit is compared once, before the loop, so a single call revives every eye
            // whose left block is hidden and counts each one in NoEyesPresent.
            if (NoEyesPresent < NoOFEyesToBeGenerated)
            {
                for (i = 0; i < lstFullEyes.Count; i++)
                { 
                     // The left block's visibility stands for the whole eye: hidden means free to
                     // respawn, visible means active.
                     if (lstFullEyes[i].leftBlock.sceneObject.Visibility == ObjectVisibility.None)
                    {
                        
                        lstFullEyes[i].leftBlock.body.Position = LeftEyeStartPositions[i];
                        lstFullEyes[i].leftStartPos = LeftEyeStartPositions[i];
                        // This normalized start-to-end vector is the line along which the block
                        // slides after the eye is destroyed.
                        lstFullEyes[i].leftBlockDirection = Vector3.Normalize(LeftEyeEndPositions[i] - LeftEyeStartPositions[i]);
                        lstFullEyes[i].leftBlock.body.Scale = new Vector3(1f, 1f, 1f);
                        lstFullEyes[i].leftBlock.sceneObject.Visibility = ObjectVisibility.Rendered;
                        lstFullEyes[i].leftBlock.UpdateWorld();
                       

                        lstFullEyes[i].rightBlock.body.Position = RihtEyeStartPositions[i];                        
                        lstFullEyes[i].rightStartPos = RihtEyeStartPositions[i];
                        lstFullEyes[i].rightBlockDirection = Vector3.Normalize(RightEyeEndPositions[i] - RihtEyeStartPositions[i]);
                        lstFullEyes[i].rightBlock.body.Scale = new Vector3(1f, 1f, 1f);
                        lstFullEyes[i].rightBlock.sceneObject.Visibility = ObjectVisibility.Rendered;
                        lstFullEyes[i].rightBlock.UpdateWorld();

                        lstFullEyes[i].Health = 100.0f;
                        lstFullEyes[i].IsDestroyed = false;
                        // The fire origin is the left block's spawn position plus
                        // BlockEyeFireBallOffset, and it is not updated when the block moves.
                        lstFullEyes[i].fireBallStartPosition = lstFullEyes[i].leftBlock.body.Position + BlockEyeFireBallOffset;
                        NoEyesPresent++;
                    }          
                  
                }
            }
            //Regenerate the eye and Update them
            for (i = 0; i < lstFullEyes.Count; i++)
            {
                // Only eyes with a visible left block are driven here. Fireballs are handled in a
                // separate block below, so a shot in flight keeps moving after its eye is gone.
                if (lstFullEyes[i].leftBlock.sceneObject.Visibility != ObjectVisibility.None)
                {
                    if (lstFullEyes[i].IsDestroyed)
                    {
                        // A destroyed block slides 0.1 units per call until it is more than 20
                        // units from its start, which takes about 200 calls, and is then hidden.
                        if (Vector3.Distance(lstFullEyes[i].leftBlock.body.Position, lstFullEyes[i].leftStartPos) <= 20)
                    {
                        lstFullEyes[i].leftBlock.body.Position += lstFullEyes[i].leftBlockDirection * 0.1f;
                            
                        }
                        else
                        {
                            // Hiding the left block also removes the eye's fireball and adds 300
                            // points. From then on a hidden left block skips this whole branch, so
                            // the points are added once per destruction.
                            lstFullEyes[i].leftBlock.sceneObject.Visibility = ObjectVisibility.None;
                            lstFullEyes[i].fireBall.sceneObject.Visibility = ObjectVisibility.None;
                            lstFullEyes[i].fireBall.UpdateWorld();
                            GamePointsAchieved += 300;
                        }
                    // The right block retreats with the same step and limit but is hidden on its
                    // own, without scoring.
                    if (Vector3.Distance(lstFullEyes[i].rightBlock.body.Position, lstFullEyes[i].rightStartPos) <= 20)
                    {
                        lstFullEyes[i].rightBlock.body.Position += lstFullEyes[i].rightBlockDirection * 0.1f;                           
                    }
                    else
                    {
                        lstFullEyes[i].rightBlock.sceneObject.Visibility = ObjectVisibility.None;
                    }
                        lstFullEyes[i].leftBlock.UpdateWorld();
                        lstFullEyes[i].rightBlock.UpdateWorld();
                    }
                    else
                    {
                        // A live eye fires only when its previous shot is gone and the gun is less
                        // than 50 units from the fire origin.
                        if (lstFullEyes[i].fireBall.sceneObject.Visibility == ObjectVisibility.None)
                        {
                            if (Vector3.Distance(lstFullEyes[i].fireBallStartPosition, player.currentGun.body.Position) < 50)
                            { 
                                lstFullEyes[i].fireBall.body.Position = lstFullEyes[i].fireBallStartPosition;
                                lstFullEyes[i].fireBall.body.Scale = EyeFireBallScale;
                                // The aim is fixed at launch toward the gun plus
                                // BEFireBallTargetOffset, and the shot flies straight from then
                                // on.
                                lstFullEyes[i].fireBallDirection = Vector3.Normalize((player.currentGun.body.Position + BEFireBallTargetOffset) - lstFullEyes[i].fireBall.body.Position);
                                lstFullEyes[i].fireBall.sceneObject.Visibility = ObjectVisibility.Rendered;
                                lstFullEyes[i].fireBall.UpdateWorld();
                                Engine.GameSound.SoundName = "swosh1";
                                Engine.GameSound.PlaySound();
                            }
                        }
                    }
                }
                if (lstFullEyes[i].fireBall.sceneObject.Visibility != ObjectVisibility.None)
                {
                    // Eye shots move 0.5 units per call; if nothing is hit, a shot is hidden on
                    // the 100th call, when it is 50 units from its origin.
                    lstFullEyes[i].fireBall.body.Position += lstFullEyes[i].fireBallDirection * 0.5f;
                    // The hit radius here is under 3 units, wider than the deity machine's 2. A
                    // hit costs 20 health, hides the shot and sets vibration and a sound.
                    if (Vector3.Distance(player.currentGun.body.Position + BEFireBallTargetOffset, lstFullEyes[i].fireBall.body.Position) < 3)
                    {
                        Player.Health -= 20;
                        lstFullEyes[i].fireBall.sceneObject.Visibility = ObjectVisibility.None;
                        leftVibration = 0.2f;
                        rightVibration = 0.2f;
                        //Using some_change sounds
                        Engine.GameSound.SoundName = "some_change";
                        Engine.GameSound.PlaySound();
                    }
                    // Checked again because the hit test may have just hidden the shot.
                    if (lstFullEyes[i].fireBall.sceneObject.Visibility != ObjectVisibility.None)
                    {
                        if (Vector3.Distance(lstFullEyes[i].fireBall.body.Position, lstFullEyes[i].fireBallStartPosition) >= 50)
                        {
                            lstFullEyes[i].fireBall.sceneObject.Visibility = ObjectVisibility.None;
                        }
                        
                    }        
                    lstFullEyes[i].fireBall.UpdateWorld();
                }
            }
        }
        /// <summary>
        /// While IsEyeBlockSplObjectCanBePlaced is set, shows a three-part effect at
        /// EBSplObjectPosition and pulses two of its parts. After 50 calls it hides the effect and
        /// clears the flag, which idles this method until the flag is set again.
        /// </summary>
        public static void RegenerateNUpdateEyeBlockSplEffect()
        {
            if (IsEyeBlockSplObjectCanBePlaced)
            { 
                // The first call after the flag is set places all three parts at their first
                // scales and starts ebCounter from 0.
                if (EyeBlockSpecialObject.ebObject1.sceneObject.Visibility == ObjectVisibility.None)
                {
                    EyeBlockSpecialObject.ebObject1.body.Position = EBSplObjectPosition;
                    EyeBlockSpecialObject.ebObject1.body.Scale = ebObject1FirstScale;
                    EyeBlockSpecialObject.ebObject1.sceneObject.Visibility = ObjectVisibility.Rendered;
                    EyeBlockSpecialObject.ebObject1.UpdateWorld();

                    EyeBlockSpecialObject.ebObject2.body.Position = EBSplObjectPosition;
                    EyeBlockSpecialObject.ebObject2.body.Scale = ebObject2FirstScale;
                    EyeBlockSpecialObject.ebObject2.sceneObject.Visibility = ObjectVisibility.Rendered;
                    EyeBlockSpecialObject.ebObject2.UpdateWorld();

                    EyeBlockSpecialObject.ebObject3.body.Position = EBSplObjectPosition;
                    EyeBlockSpecialObject.ebObject3.body.Scale = ebObject3FirstScale;
                    EyeBlockSpecialObject.ebObject3.sceneObject.Visibility = ObjectVisibility.Rendered;
                    EyeBlockSpecialObject.ebObject3.UpdateWorld();
                    EyeBlockSpecialObject.ebCounter = 0;
                }
                else
                {
                    EyeBlockSpecialObject.ebCounter++;
                    // ebCounter reaches 50 on the 50th call after placement, when all parts are
                    // hidden and the flag is cleared. That same call still runs the scaling and
                    // transform updates below.
                    if (EyeBlockSpecialObject.ebCounter % 50 == 0)
                    {
                        EyeBlockSpecialObject.ebObject1.sceneObject.Visibility = ObjectVisibility.None;
                        EyeBlockSpecialObject.ebObject2.sceneObject.Visibility = ObjectVisibility.None;
                        EyeBlockSpecialObject.ebObject3.sceneObject.Visibility = ObjectVisibility.None;
                        IsEyeBlockSplObjectCanBePlaced = false;
                    }
                    // ebObject2 grows by ebObject2IncrScale each call until its X scale reaches
                    // ebObject2LastScale.X, then snaps back to its first scale, giving a repeating
                    // pulse; only X decides when it resets.
                    if (EyeBlockSpecialObject.ebObject2.body.Scale.X < ebObject2LastScale.X)
                    { 
                        EyeBlockSpecialObject.ebObject2.body.Scale+=ebObject2IncrScale;
                    }
                    else
                    {
                        EyeBlockSpecialObject.ebObject2.body.Scale = ebObject2FirstScale;
                    }
                    // ebObject3 pulses the same way with its own first, last and increment scales,
                    // while ebObject1 keeps its first scale.
                    if (EyeBlockSpecialObject.ebObject3.body.Scale.X < ebObject3LastScale.X)
                    {
                        EyeBlockSpecialObject.ebObject3.body.Scale += ebObject3IncrScale;
                    }
                    else
                    {
                        EyeBlockSpecialObject.ebObject3.body.Scale = ebObject3FirstScale;
                    }

                    EyeBlockSpecialObject.ebObject1.UpdateWorld();
                    EyeBlockSpecialObject.ebObject2.UpdateWorld();
                    EyeBlockSpecialObject.ebObject3.UpdateWorld();
                }
            }
        }
        /// <summary>
        /// Returns a point from RandomVarClass.GetRandomVector3 between the Min and Max corners of
        /// one layout bounding box. LayIndex 0 and 1 pick the first and second lists, and any other
        /// value picks the third. BBIndexNumber must be a valid index into the chosen list.
        /// </summary>
        public static Vector3 GetARandomVectorAroundTheLayoutOnIndexRev(int LayIndex, int BBIndexNumber)
         {//0- >for layout1
            if (LayIndex==0)
            { 
                      return RandomVarClass.GetRandomVector3(lstLayRev1BBs[BBIndexNumber].LOBBox.Min, lstLayRev1BBs[BBIndexNumber].LOBBox.Max);
            }
            else if (LayIndex==1) //-> for layout2
            {
                      return RandomVarClass.GetRandomVector3(lstLayRev2BBs[BBIndexNumber].LOBBox.Min, lstLayRev2BBs[BBIndexNumber].LOBBox.Max);
            }
            else//for layout 3
            {
                return RandomVarClass.GetRandomVector3(lstLayRev3BBs[BBIndexNumber].LOBBox.Min, lstLayRev3BBs[BBIndexNumber].LOBBox.Max);
            }
             
        }
        /// <summary>
        /// Returns a point on a circle in the XZ plane around center, one unit above it. The radius
        /// is a whole number from RandomVarClass.GetRandomInt(minRadius, maxRadius), and angle is
        /// in radians, as Math.Cos and Math.Sin expect. For example, center (0,0,0) with radius 10
        /// and angle 0 gives (10,1,0), and angle π/2 gives about (0,1,10).
        /// </summary>
        public static Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
         //ref for angle https://gamedev.stackexchange.com/questions/160291/calculate-circular-spawn-points
           int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
           return center + new Vector3((float)(radius * Math.Cos(angle)),1, (float)(radius * Math.Sin(angle)));
        }
        /// <summary>
        /// Sets up the eight NowThenLights for the current layout, so the array needs at least
        /// eight entries. LayoutNumberSelected 0 uses the lay1 positions in cornflower blue, 1 uses
        /// lay2 in light green, and any other value uses lay3 in orange red. All eight start
        /// disabled, and UpdateLightsNearBy later turns them on by distance.
        /// </summary>
        public static void PositionSpotLightPerLevel()
        {
            ambientLight1.Intensity = 0.1f;
            if (LayoutNumberSelected == 0)
            {
                NowThenLights[0].Position = lay1LightPos1;
                NowThenLights[1].Position = lay1LightPos2;
                NowThenLights[2].Position = lay1LightPos3;
                NowThenLights[3].Position = lay1LightPos4;
                NowThenLights[4].Position = lay1LightPos5;
                NowThenLights[5].Position = lay1LightPos6;
                NowThenLights[6].Position = lay1LightPos7;
                NowThenLights[7].Position = lay1LightPos8;

                NowThenLights[0].DiffuseColor = Color.CornflowerBlue.ToVector3();
                NowThenLights[1].DiffuseColor = Color.CornflowerBlue.ToVector3();
                NowThenLights[2].DiffuseColor = Color.CornflowerBlue.ToVector3();
                NowThenLights[3].DiffuseColor = Color.CornflowerBlue.ToVector3();
                NowThenLights[4].DiffuseColor = Color.CornflowerBlue.ToVector3();
                NowThenLights[5].DiffuseColor = Color.CornflowerBlue.ToVector3();
                NowThenLights[6].DiffuseColor = Color.CornflowerBlue.ToVector3();
                NowThenLights[7].DiffuseColor = Color.CornflowerBlue.ToVector3();
                for (int i = 0; i < 8; i++)
                {
                    NowThenLights[i].Enabled = false;
                }
                
                 
            }
            else if (LayoutNumberSelected == 1)
            {
                NowThenLights[0].Position = lay2LightPos1;
                NowThenLights[1].Position = lay2LightPos2;
                NowThenLights[2].Position = lay2LightPos3;
                NowThenLights[3].Position = lay2LightPos4;
                NowThenLights[4].Position = lay2LightPos5;
                NowThenLights[5].Position = lay2LightPos6;
                NowThenLights[6].Position = lay2LightPos7;
                NowThenLights[7].Position = lay2LightPos8;
                NowThenLights[0].DiffuseColor = Color.LightGreen.ToVector3();
                NowThenLights[1].DiffuseColor = Color.LightGreen.ToVector3();
                NowThenLights[2].DiffuseColor = Color.LightGreen.ToVector3();
                NowThenLights[3].DiffuseColor = Color.LightGreen.ToVector3();
                NowThenLights[4].DiffuseColor = Color.LightGreen.ToVector3();
                NowThenLights[5].DiffuseColor = Color.LightGreen.ToVector3();
                NowThenLights[6].DiffuseColor = Color.LightGreen.ToVector3();
                NowThenLights[7].DiffuseColor = Color.LightGreen.ToVector3();
                for (int i = 0; i < 8; i++)
                {
                    NowThenLights[i].Enabled = false;
                }
            }
            else
            {
                NowThenLights[0].Position = lay3LightPos1;
                NowThenLights[1].Position = lay3LightPos2;
                NowThenLights[2].Position = lay3LightPos3;
                NowThenLights[3].Position = lay3LightPos4;
                NowThenLights[4].Position = lay3LightPos5;
                NowThenLights[5].Position = lay3LightPos6;
                NowThenLights[6].Position = lay3LightPos7;
                NowThenLights[7].Position = lay3LightPos8;
                NowThenLights[0].DiffuseColor = Color.OrangeRed.ToVector3();
                NowThenLights[1].DiffuseColor = Color.OrangeRed.ToVector3();
                NowThenLights[2].DiffuseColor = Color.OrangeRed.ToVector3();
                NowThenLights[3].DiffuseColor = Color.OrangeRed.ToVector3();
                NowThenLights[4].DiffuseColor = Color.OrangeRed.ToVector3();
                NowThenLights[5].DiffuseColor = Color.OrangeRed.ToVector3();
                NowThenLights[6].DiffuseColor = Color.OrangeRed.ToVector3();
                NowThenLights[7].DiffuseColor = Color.OrangeRed.ToVector3();
                for (int i = 0; i < 8; i++)
                {
                    NowThenLights[i].Enabled = false;
                }
            }
            // CentralLight is switched off in every layout.
            CentralLight.Enabled = false;
        }
        /// <summary>
        /// Prepares the first five NowThenLights for the script scene: gold at indices 0, 1 and 3
        /// and blue at 2 and 4, each enabled at intensity 0 with radius 100 and angle 360. Lights 5
        /// to 7 are left as they were. Clearing NTLightDecreasing makes UpdateSpotLightsInScript
        /// begin by raising light 0.
        /// </summary>
        public static void PositionSpotLight4ScriptScene()
        {
            ambientLight1.Intensity = 0.1f;
            NowThenLights[0].Position = ScriptSceneLightPos1;
            NowThenLights[1].Position = ScriptSceneLightPos2;
            NowThenLights[2].Position = ScriptSceneLightPos3;
            NowThenLights[3].Position = ScriptSceneLightPos4;
            NowThenLights[4].Position = ScriptSceneLightPos5;
            NowThenLights[0].DiffuseColor = Color.Gold.ToVector3();
            NowThenLights[1].DiffuseColor = Color.Gold.ToVector3();
            NowThenLights[2].DiffuseColor = Color.Blue.ToVector3();
            NowThenLights[3].DiffuseColor = Color.Gold.ToVector3();
            NowThenLights[4].DiffuseColor = Color.Blue.ToVector3();
            for (int i = 0; i < 5; i++)
            {
                // Only light 0 receives ScriptLightDirecton; the other properties in the loop are
                // set on all five lights.
                NowThenLights[0].Direction = ScriptLightDirecton;
                NowThenLights[i].Intensity = 0;
                NowThenLights[i].Radius = 100;
                NowThenLights[i].Angle = 360;
                NowThenLights[i].Enabled = true;
            }
            NTLightDecreasing = false;

        }
        /// <summary>
        /// Pulses light 0 between 0 and about 2 by light1Incr per call, flipping NTLightDecreasing
        /// at each end; the other script lights stay at intensity 0. If light1Incr were 0.5,
        /// intensity would run 0, 0.5, 1, 1.5, 2, turn to decreasing on the next call, and fall
        /// back to 0 before rising again.
        /// </summary>
        public static void UpdateSpotLightsInScript()
        {
            if (!NTLightDecreasing)
            {
                // The bound is checked before the step is added, so a step that does not divide 2
                // evenly can overshoot 2, or dip below 0 on the way down, by less than one step.
                if (NowThenLights[0].Intensity < 2f)
                {
                    NowThenLights[0].Intensity += light1Incr;
                 }
                else
                {
                    NTLightDecreasing = true;
                }
            }
            else
            {
                if (NowThenLights[0].Intensity >0)
                {
                    NowThenLights[0].Intensity -= light1Incr;
                    
                }
                else
                {
                    NTLightDecreasing =false;
                }
            }
        }
        /// <summary>
        /// Turns each of the first eight NowThenLights on when the gun is closer than 50 units and
        /// off when it is farther than 50; at exactly 50 a light keeps its current state.
        /// </summary>
        public static void UpdateLightsNearBy()
        {
            for (int i = 0; i < 8; i++)
            {
                if (!NowThenLights[i].Enabled)
                {
                    if (Vector3.Distance(player.currentGun.body.Position, NowThenLights[i].Position) <50)
                    {
                        NowThenLights[i].Enabled = true;
                    }
                }
                else
                {
                    if (Vector3.Distance(player.currentGun.body.Position, NowThenLights[i].Position) > 50)
                    {
                        NowThenLights[i].Enabled = false;
                    }
                }
            }
          
        }
        /// <summary>
        /// Places the current gun at (0,0,50) with a Y rotation of 0.77 for the main game and
        /// clears player.rotation.
        /// </summary>
        public static void PositionAvatarPerLevelForMainGame()
        {
            player.currentGun.body.Position = new Vector3(0, 0, 50);
            player.currentGun.body.EulerRotation = new Vector3(0f, 0.77f, 0f);
            player.rotation = new Vector3(0f, 0f, 0f);
        }
        /// <summary>
        /// Same as the main-game placement, except the gun starts at (-15,15,50).
        /// </summary>
        public static void PositionAvatarPerLevelForScriptSCene()
        {
            player.currentGun.body.Position = new Vector3(-15, 15, 50);
            player.currentGun.body.EulerRotation = new Vector3(0f, 0.77f, 0f);
            player.rotation = new Vector3(0f, 0f, 0f);
        }
        
        /// <summary>
        /// Called each frame, reloading runs in two phases. Arming happens when NoOfBulletsFired is
        /// zero or below and the current gun still has magazines. The timed animation then runs
        /// while CanReloadGun is set. Any gun other than player.pistol is handled as
        /// player.laserGun.
        /// </summary>
        public static void ReloadGun()
        {
            if (player.currentGun == player.pistol)
            {
                 if (NoOfBulletsFired <= 0)
                { 
                    if (player.pistol.totalmags >0)
                    {
                        // Setting NoOfBulletsFired to 6 stops this block from arming again until
                        // the count drops back to zero. The gun's rotation is saved so the tilt
                        // below can be undone, and reloadCT.timeFlagStart is cleared before the
                        // timed phase.
                        NoOfBulletsFired = 6;
                        CanReloadGun = true;
                        gunStoredRotation = player.currentGun.body.EulerRotation;
                        reloadCT.timeFlagStart = false;
                    }
                 }
            }
            else
            {
                if (NoOfBulletsFired <= 0)
                {
                    if (player.laserGun.totalmags > 0)
                    {
                        // The laser gun arms the same way with a count of 30.
                        NoOfBulletsFired = 30;
                        CanReloadGun = true;
                        gunStoredRotation = player.currentGun.body.EulerRotation;
                        reloadCT.timeFlagStart = false;
                    }
                }
            }
            if (CanReloadGun)
            {
                // IsReloadSoundPlayed makes the reload sound play once per reload rather than on
                // every call.
                if (!IsReloadSoundPlayed)
                {
                    Engine.GameSound.SoundName = "gun_reload";
                    Engine.GameSound.PlaySound();
                    IsReloadSoundPlayed = true;
                }
                
                // Each call during a reload tilts the gun by -0.01 on X and +0.01 on Y, and the
                // tilt is undone when the timer fires.
                player.currentGun.body.EulerRotation += new Vector3(-(0.1f/10), (0.1f/10), 0);
                      // Once reloadCT.CheckTimeCounter(0.5f) returns true, the saved rotation is
                      // restored whether or not a magazine was left.
                      if (reloadCT.CheckTimeCounter(1f/2))
                      {
                    // A magazine is used and totalbullets refilled to 6 or 30 only if one remains;
                    // otherwise CanReloadGun stays set and this timed branch is entered again on
                    // later calls.
                    if ((player.currentGun == player.pistol ? player.pistol.totalmags : player.laserGun.totalmags) > 0)
                    {
                        CanReloadGun = false;
                        if (player.currentGun == player.pistol)
                        {
                            player.pistol.totalmags--;
                            player.pistol.totalbullets = 6;
                        }
                        else
                        {
                            player.laserGun.totalmags--;
                            player.laserGun.totalbullets = 30;
                        }
                        IsReloadSoundPlayed = false;
                    }
                    player.currentGun.body.EulerRotation = gunStoredRotation;
                    }
            }
        }
    }
}
