/*
 * Drives one enemy that hides on a roof, using a per-frame state machine kept in state. Each frame
 * Update retargets the enemy to the player's gun while IsFreedUp is set, and while IsAlive is set
 * it runs MoveFortZombies and then UpdateTheAttackEffect. ReGenerateThisFortZombie respawns the
 * enemy in Hide on a random point above the current layout part. From there it jumps down when the
 * gun comes near, walks to the gun and attacks within 3 units. Each bullet hit costs it 50 health,
 * and when it dies it tips over, plays a sound and leaves a blood plane. Game state is shared
 * through SceneEnv, Player and Engine.
 */
using System;
using System.Linq;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using ValdaLor;

namespace GameTemplateUpdated
{
    public class FortZombie
    {
        public static SunburnObject FortZombieBody;
        public SunburnObject FireBall;
        public SunburnObject AttackEffect;
        /// <summary>
        /// Added to both ends of the fireball path, so the ball flies 4 units above the ground
        /// points.
        /// </summary>
        public Vector3 fireBallOffset = new Vector3(0, 4, 0);
        public CheckTime Chktime = new CheckTime();
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        public Vector3 FireBallMoveDirection;
        public float speed = 0.22f;
        public float slowSpeed = 0.1f;
        public bool FireBallOn;
        public bool IsAlive;
        public Vector3 scriptCenter = new Vector3(-425, 0, -370);
        public float Health;
        public int IndexNumber;
        public Vector3 targetPosition;
        public bool deathSoundDone = false;
        /// <summary>
        /// Range within which GenerateFireBalls launches a ball. ReGenerateThisFortZombie sets it
        /// to 40 plus twice the level, and MoveFireBalls drops a ball once it has travelled 10
        /// units past this range.
        /// </summary>
        public float fireBallDistance = 40;
        public Camera camera;
        public static string[] zombieDeathSounds = { "lzz_cry_10", "lzz_cry_11", "lzz_cry_9", "lzz_cry_7", "lzz_cry_8" };
        public static string[] zombieAttackSounds = { "lzz_enjoy_2", "lzz_enjoy_3", "lzz_enjoy_4" };
        public static string[] zombieHurtSounds = { "lz_hurt_1", "lz_hurt_1", "lz_hurt_2" };
        public static int randZombieSound = 0;
        public static int randZombieAttackSound = 0;
        /// <summary>
        /// Distance from vectorPositionOnGround to the player's gun that ends Hide and starts the
        /// jump.
        /// </summary>
        public float ToJumpCheckDistance;
        public bool IsHidingInRoof;
        public Vector3 jumpUpVectorForRoof;
        public Vector3 jumpDownVectorFromRoof;
        /// <summary>
        /// The sampled layout point before the spawn lift. It is used for the Hide trigger distance
        /// and, through jumpDownVectorFromRoof, as the landing target.
        /// </summary>
        public Vector3 vectorPositionOnGround;
        /// <summary>
        /// Layout part this zombie spawned in. The Hide trigger only fires while
        /// SceneEnv.CurrentLayOutPartIndex still equals it.
        /// </summary>
        public int layoutPosNumberIndex = 0;
        public int zVecPosIndex = 0;
        public bool IsFreedUp;
        public int getHurtCounter = 0;
        public bool hurtAnimPlayed = false;
        public float deltaX = 0.6f;
        public float deltaY = 1.1f;
        public bool IsItMainScriptZombie = false;
        public bool isJumpHappenedOnce = false;
        public CheckTime ChkTimeForJump = new CheckTime();
        private Vector3 bloodPartPosOffset = new Vector3(0, 4, 0);
        public BoundingBox bb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));
        private Vector3 attackEffectOffset = new Vector3(0, 5, 0);
        private Vector3 attackEffectRotIncr = new Vector3(0, 0.1f, 0);
        private Vector3 startHeightOffset = new Vector3(0, 28, 0);
        private Vector3 jumpUpHeightOffset = new Vector3(0, 5, 0);
        public FortZombieState state;
        public Player player;
        public AnimationGO body;
        private Vector3 danceZPos = new Vector3(-450, 0, -340);
        private int randScriptBasePoint;
        private int bloodPlaneNumber;
        public Vector3 nextPos;
        /// <summary>
        /// These flags pass the jump from frame to frame. Hide sets moveUpEnemy, which lifts the
        /// body and sets jumpIsOn. DoJumpFromUp turns that into jumpStartNow, and landing sets
        /// jumpDone, which MoveFortZombies turns into Walk.
        /// </summary>
        public bool moveUpEnemy;
        public bool jumpDone;
        public bool jumpIsOn;
        public bool jumpStartNow;
        public Vector3 jumpDirection;
        public Vector3 jumpStartPosition;
        public float randomJumpTimeFactor;
        public bool createRandomPoint;
        private Vector3 curPos;
        private Vector3 dirVec3;
        private int randomInt;
        private float distance;
        private bool IsAnimForSitToStandDone;
        /// <summary>
        /// Counts the frames the attack effect has been visible. It is kept between showings and
        /// the effect hides at each multiple of 10.
        /// </summary>
        private int attackEffectCounter = 0;
        public bool jumpTowardsGnd;
        private Vector3 FortZombieScale = new Vector3(1, 1.4f, 1);
        private Vector3 fZombieBBOffset = new Vector3(0, 3, 0);
        private Vector3 fZombieBBSize = new Vector3(2, 6, 2);
        public Vector3 dieHeightOffset = new Vector3(0, 0.5f, 0);
        /// <summary>
        /// How far the dead body tips each frame about X or Z. At 0.02 it takes 65 frames to pass
        /// the 1.3 radian limit from upright.
        /// </summary>
        public Vector3 fzombieXFallRotIncr = new Vector3(0.02f, 0, 0);
        public Vector3 fzombieZFallRotIncr = new Vector3(0, 0, 0.02f);
        public Vector3 fortZdeathRot = new Vector3();
        private float tempRotationCalc;
        public bool IsItXRotation = false;
        /// <summary>
        /// A value of 0 tips the body toward the positive angle; any other value tips it toward the
        /// negative angle.
        /// </summary>
        public int randomDeathFallChoice = 0;
        private Vector3 localScale = new Vector3(2.3f, 1.8f, 2.3f);
        public void Update()
        {
            // While the zombie is freed, the target follows the player's gun every frame, so
            // walking, attacking and fireball hits all chase the gun's current position.
            if (IsFreedUp)
            {
               targetPosition = player.currentGun.body.Position;
            }

            if (IsAlive)
            {
                MoveFortZombies();
                UpdateTheAttackEffect();
            }


        }
        /// <summary>
        /// This is used for controlling of the script characters
        /// in Scriptedscene. The target position for these zombies
        /// is chosen randomly from a few points that depend on the
        /// current level.
        /// </summary>
        
        public void ChooseRightTargetPoistionsForScriptScene()
        {
           targetPosition = LevelBasedScriptScenePoints();
        }

        public Vector3 LevelBasedScriptScenePoints()
        {
            // randScriptBasePoint chooses between the two level 1 points: 0 gives the first and
            // any other value the second. Levels other than 1 and 2 fall through to Vector3.Zero.
            randScriptBasePoint = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
            switch (SceneEnv.currentLevel)
            {
                case 1:
                    if (randScriptBasePoint == 0)
                    {
                       return new Vector3(-360, 0, -420);
                    }
                    else
                    {
                        return new Vector3(-280, 0, -250);
                    }
                case 2:
                    return new Vector3(-120, 0, -420);

            }
            return Vector3.Zero;
        }
        public void ParticleSystemDraw()
        {
        }
        /// <summary>
        /// Check the bullet collision with fortzombie
        /// </summary>
        private bool CheckCollwidBullets(FortZombie fZombie)
        {
            // Scans the gun's bullets in order and stops at the first active one whose box
            // overlaps the zombie's, so each call spends at most one bullet. That bullet is hidden
            // and deactivated, automatic smoke emission is switched off and a debris burst is
            // placed at the bullet.
            for (int c = 0; c < player.currentGun.lstbullet.Count; c++)
            {
               
                if (player.currentGun.lstbullet[c].isActive && player.currentGun.lstbullet[c].body.BoundingBox.Intersects(fZombie.body.BoundingBox))
                {
                    player.currentGun.lstbullet[c].sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    player.currentGun.lstbullet[c].isActive = false;
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                    PutPartEffect(player.currentGun.lstbullet[c].body.Position);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Put the blood/other particle effects on the bullet collide position.
        /// </summary>
        /// <param name="LocPostion">the colliding bullet position</param>
        private void PutPartEffect(Vector3 LocPostion)
        {
            // Sets up the shared debris system for a 15-particle burst 4 units above the hit point
            // and copies the engine camera position into it.
            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
            SceneEnv.DebrisParticleSystem.SetTexture("Textures/NewTex/danger_128");
            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = LocPostion + bloodPartPosOffset;
            SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;
        }

        public void MoveFortZombies()
        {
            // Set by Hide on the frame its trigger fires. On the next frame the body is lifted
            // once by SceneEnv.jumpUpOffset, and jumpIsOn arms DoJumpFromUp.
            if(moveUpEnemy)
            {
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }
            switch (state)
            {
                
                case FortZombieState.Idle:
                    // Each animation call checks the clip name, so a clip that is already running
                    // is not restarted every frame.
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero); 
                    break;

                case FortZombieState.Hurt:
                    // hurtAnimPlayed limits the GetHurt clip to the first Hurt frame. A random
                    // hurt sound plays on frame 5, and on frame 41 (counter above 40) the zombie
                    // returns to Walk.
                    if (!hurtAnimPlayed)
                    {
                        if (body.animationController.AnimationClip.Name != "GetHurt") body.PlayAnimation("GetHurt", TimeSpan.Zero); 
                        hurtAnimPlayed = true;
                    }
                    getHurtCounter++;
                    if (getHurtCounter == 5)
                    {
                        randZombieSound = ValdaLor.RandomVarClass.GetRandomInt(0, 3);
                        ValdaLor.Engine.GameSound.SoundName = zombieHurtSounds[randZombieSound];
                        ValdaLor.Engine.GameSound.PlaySound();
                    }

                    if (getHurtCounter > 40)
                    {
                        state = FortZombieState.Walk;
                    }
                    break;

                case FortZombieState.Walk:
                    // A hidden body skips all of Walk, including the bullet check.
                    if (body.AnimationSceneObject.Visibility == ObjectVisibility.None) break;
                    if (IsFreedUp)
                    {
                        // Within 3 units the zombie switches to Attack and does not step on that
                        // frame; outside it, it keeps walking.
                        if (Vector3.Distance(body.position, targetPosition) < 3)
                        {
                            state = FortZombieState.Attack;
                        }
                        else
                        {
                            if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk", TimeSpan.Zero); 
                            
                            curPos = body.position;
                            dirVec3 = targetPosition;
                            // While the freeze effect is on, the zombie steps slowSpeed a frame;
                            // otherwise speed = 0.22 units per frame.
                            if (SceneEnv.IsFreezeOrbEffectToStart)
                            {
                                // Normalizing first keeps each step at exactly slowSpeed or speed,
                                // whatever the distance to the target.
                                nextPos = (Vector3.Normalize(dirVec3 - curPos)) * slowSpeed;
                                body.position += nextPos;
                            }
                            else
                            {
                                nextPos = (Vector3.Normalize(dirVec3 - curPos)) * speed;
                                body.position += nextPos;
                            }
                            // Only the yaw from Util.AngleTo is kept, so the body stays upright
                            // while turning toward the target.
                            body.Rotation = new Vector3(0, Util.AngleTo(dirVec3, curPos).Y, 0);
                            
                        }
                        // Each hit removes 50 of the 100 health that ResetAllFortZombieParameters
                        // gives, so two hits kill. A hit also restarts the Hurt sequence from
                        // frame 0.
                        if (CheckCollwidBullets(this))
                        {
                            Health -= 50;
                            state = FortZombieState.Hurt;
                            getHurtCounter = 0;
                            hurtAnimPlayed = false;
                        }

                        // Health is checked after the hit, so a killing hit sets Dead in the same
                        // frame and Hurt is never reached.
                        if (Health <= 0)
                        {
                            SetTheDeadState();
                        }
                    }
                    else
                    {
                        if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero); 
                    }
                    break;

                case FortZombieState.Attack:
                    // Leaving the 3-unit range switches back to Walk, but the rest of this branch
                    // still runs for this frame, so health is drained and the effect is shown once
                    // more.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) >= 3)
                    {
                        state = FortZombieState.Walk;
                    }
                    RegenerateAttackEffect();
                    DrainPlayerHealth();
                    SceneEnv.LeftVibration = 0.2f;
                    SceneEnv.RightVibration = 0.2f;
                    if (body.animationController.AnimationClip.Name != "Attack") body.PlayAnimation("Attack", TimeSpan.Zero); 

                    // A new random attack sound starts only when the shared cue is not playing, so
                    // sounds are not restarted every frame.
                    if (!ValdaLor.Engine.GameSound.cue.IsPlaying)
                    {
                        randZombieAttackSound = ValdaLor.RandomVarClass.GetRandomInt(0, 3);
                        ValdaLor.Engine.GameSound.SoundName = zombieAttackSounds[randZombieAttackSound];
                        ValdaLor.Engine.GameSound.PlaySound();
                    }
                    if (CheckCollwidBullets(this))
                    {
                        Health -= 50;
                        state = FortZombieState.Hurt;
                        getHurtCounter = 0;
                        hurtAnimPlayed = false;
                    }
                    if (Health <= 0)
                    {
                        SetTheDeadState();
                    }
                    break;

                case FortZombieState.Hide:
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero); 
                    // The trigger only counts while the player is still in the layout part this
                    // zombie spawned in. It measures from the ground point, not from the raised
                    // body.
                    if (layoutPosNumberIndex == SceneEnv.CurrentLayOutPartIndex)
                    {
                        if (Vector3.Distance(vectorPositionOnGround, player.currentGun.body.Position) <= ToJumpCheckDistance)
                        {
                            body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedShadowed;
                            moveUpEnemy = true;
                            state = FortZombieState.Jump;
                            IsHidingInRoof = false;
                        }
                    }
                    break;

                case FortZombieState.Jump:
                    // isJumpHappenedOnce limits the Jump clip and sound to the first Jump frame
                    // and is cleared on landing. The sound is skipped if the shared sound name is
                    // already "swosh1".
                    if (!isJumpHappenedOnce)
                    {
                        if (body.animationController.AnimationClip.Name != "Jump") body.PlayAnimation("Jump", TimeSpan.Zero); 
                        isJumpHappenedOnce = true;
                        if (Engine.GameSound.SoundName != "swosh1")
                        {
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    DoJumpFromUp();
                    // Hits in the air cost health but do not switch to Hurt, so the jump carries
                    // on unless health reaches 0.
                    if (CheckCollwidBullets(this))
                    {
                        Health -= 50;
                        hurtAnimPlayed = false;
                    }
                    if (Health <= 0)
                    {
                        SetTheDeadState();
                    }
                    break;


                case FortZombieState.Dead:
                     // Tips the body 0.02 per frame about the axis chosen by SetTheDeadState, in
                     // the direction picked by randomDeathFallChoice, until it passes plus or
                     // minus 1.3.
                     if (IsItXRotation)
                    {
                        if (randomDeathFallChoice == 0)
                        {
                            if (body.Rotation.X < 1.3f)
                            {
                                body.Rotation += fzombieXFallRotIncr;
                            }
                        }
                        else
                        {
                            if (body.Rotation.X > -1.3f)
                            {
                               body.Rotation -= fzombieXFallRotIncr; 
                            }
                        }
                    }
                    else
                    {
                        if (randomDeathFallChoice == 0)
                        {
                            if (body.Rotation.Z < 1.3f)
                            {
                                body.Rotation += fzombieZFallRotIncr;
                            }
                        }
                        else
                        {
                            if (body.Rotation.Z > -1.3f)
                            {
                                body.Rotation -= fzombieZFallRotIncr;
                            }
                        }
                    }
                    // deathSoundDone limits the Die clip and the single random death sound to once
                    // per death. ReGenerateThisFortZombie clears it.
                    if (!deathSoundDone)
                    {
                        if (body.animationController.AnimationClip.Name != "Die") body.PlayAnimation("Die", TimeSpan.Zero); 
                        randZombieSound = ValdaLor.RandomVarClass.GetRandomInt(0, 5);
                        ValdaLor.Engine.GameSound.SoundName = zombieDeathSounds[randZombieSound];
                        ValdaLor.Engine.GameSound.PlaySound();
                        deathSoundDone = true;
                    }
                    // Once the Chktime check passes, the zombie moves to None and takes a blood
                    // plane from the shared pool. A negative plane number skips the plane.
                    if (Chktime.CheckTimeCounter(0.6f))
                    {
                        state = FortZombieState.None;
                        bloodPlaneNumber = SceneEnv.GiveABloodPlaneNumber();
                        if (bloodPlaneNumber >= 0)
                        {
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Position = body.position + SceneEnv.bloodPlaneOffset1;
                            // The value from GetRandomInt(2, 8) scales the plane equally in X and
                            // Z with Y kept at 1, and a random float sets its yaw.
                            int randScale = ValdaLor.RandomVarClass.GetRandomInt(2, 8);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Scale = new Vector3(randScale, 1, randScale);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.EulerRotation = new Vector3(0, ValdaLor.RandomVarClass.GetRandomFloat(), 0);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].sceneObject.Visibility = ObjectVisibility.Rendered;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].isVisible = true;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].UpdateWorld();
                        }
                        createRandomPoint = false;
                    }
                    break;

                case FortZombieState.None:
                    // None hides the body and the attack effect every frame until
                    // ReGenerateThisFortZombie puts the zombie back in Hide.
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero); 
                    body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    AttackEffect.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    AttackEffect.UpdateWorld();
                    break;


            }

            // Handled after the switch, so the landing frame's Jump branch finishes first. The
            // zombie is then freed and walks from the next frame on.
            if (jumpDone)
            {
                isJumpHappenedOnce = false;
                IsFreedUp = true;
                state = FortZombieState.Walk;
                jumpDone = false;
                jumpTowardsGnd = false;
            }
            // The world matrix is rebuilt every frame from position and rotation, whatever the
            // state.
            UpDateWorld();
        }

        private void RegenerateAttackEffect()
        {
            // Only a hidden effect is moved, so a visible effect stays where it appeared and keeps
            // spinning.
            if (AttackEffect.sceneObject.Visibility == SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
            {
                AttackEffect.body.Position = body.position + attackEffectOffset;
                AttackEffect.body.Scale = new Vector3(6, 1.5f, 6);
                AttackEffect.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedShadowed;
                AttackEffect.UpdateWorld();
            }
        }

        private void UpdateTheAttackEffect()
        {
            if (AttackEffect.sceneObject.Visibility != SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
            {
                // The effect turns 0.1 radians of yaw per frame. Because the counter is at a
                // multiple of 10 whenever the effect is hidden, each showing lasts exactly 10
                // frames.
                attackEffectCounter++;
                AttackEffect.body.EulerRotation += attackEffectRotIncr;
                if (attackEffectCounter % 10 == 0)
                {
                    AttackEffect.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                }
                AttackEffect.UpdateWorld();
            }
        }

        public void ReGenerateThisFortZombie()
        {
            // Respawns only after the level's scripted scene is done, and counts each respawn in
            // SceneEnv.totalAliensGenerated.
            if (SceneEnv.LevelScriptSceneDone)
            {
                SceneEnv.totalAliensGenerated++;
                ResetAllFortZombieParameters();

                body.scale = FortZombieScale;
                // The spawn point is a random point in the current layout part's box, raised 28
                // units. Example: a sample of (10, 0, 20) puts the body at (10, 28, 20), and the
                // ground and landing points at (10, 0, 20).
                body.position = GetARandomVectorAroundTheLayoutPart() + startHeightOffset;
                body.Rotation = Vector3.Zero;
                layoutPosNumberIndex = SceneEnv.CurrentLayOutPartIndex;
                jumpUpVectorForRoof = body.position + jumpUpHeightOffset;
                jumpDownVectorFromRoof = body.position - startHeightOffset;
                vectorPositionOnGround = body.position - startHeightOffset;
                // Example: level 2 gives 44, so a fireball is dropped after 54 units of travel.
                fireBallDistance = 40 + 2 * SceneEnv.currentLevel;
                deathSoundDone = false;
                body.bbPosOffset = fZombieBBOffset;
                body.bbSize = fZombieBBSize;
                    randomDeathFallChoice = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                if (SceneEnv.GamePointsAchieved < 20000)
                {
                    ToJumpCheckDistance = 50;
                }
                else
                {
                    ToJumpCheckDistance = 40;
                }
                // IsHidingInRoof is set just before the check, so each respawn starts in Hide with
                // ToJumpCheckDistance 40. randomJumpTimeFactor is 4 plus a random int times a
                // random float.
                IsAlive = true;
                IsHidingInRoof = true;
                if (IsHidingInRoof)
                {
                    randomJumpTimeFactor = 4 + ValdaLor.RandomVarClass.GetRandomInt(6, 8) * ValdaLor.RandomVarClass.GetRandomFloat();
                    state = FortZombieState.Hide;
                    ToJumpCheckDistance = 40;
                }
            }
        }

        public Vector3 GetARandomVectorAroundTheLayoutPart()
        {
            // LayoutNumberSelected 0 and 1 pick the first two box lists, and any other value picks
            // the third. CurrentLayOutPartIndex must be a valid index into the chosen list.
            if (SceneEnv.LayoutNumberSelected == 0)
            {
                return ValdaLor.RandomVarClass.GetRandomVector3(SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }
            else if (SceneEnv.LayoutNumberSelected == 1)
            {
                return ValdaLor.RandomVarClass.GetRandomVector3(SceneEnv.lstLay2BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay2BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }
            else
            {
                return ValdaLor.RandomVarClass.GetRandomVector3(SceneEnv.lstLay3BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay3BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }
        }

        public void DrainPlayerHealth()
        {
            // Runs every Attack frame. Health is only drained while it is positive, so the last
            // step can leave it slightly below zero.
            if (Player.Health > 0) Player.Health -= 0.3f;
        }
        
        public void ResetAllFortZombieParameters()
        {
            // Restores 100 health and clears every jump flag so that a respawned zombie runs the
            // whole jump again.
            IsFreedUp = true;
            IsHidingInRoof = false;
            isJumpHappenedOnce = false;
            jumpIsOn = false;
            jumpDone = false;
            jumpStartNow = false;
            jumpTowardsGnd = false;
            Health = 100;
        }
        /// <summary>
        /// Do the jump movement: First , go up , then go down in a
        /// straight line towards the point on the ground below the roof.
        /// </summary>
        public void DoJumpFromUp()
        {
            // Runs once per jump. It saves the start point and points the first step straight up.
            if (jumpIsOn)
            {
                ValdaLor.Engine.GameSound.SoundName = "lz_jump_shout1";
                ValdaLor.Engine.GameSound.PlaySound();
                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = body.position;
                // body.position and jumpStartPosition are equal here, so the zombie starts straight
                // up along jumpUpHeightOffset.
                jumpDirection = Vector3.Normalize(body.position + jumpUpHeightOffset - jumpStartPosition);
            }
            if (!jumpTowardsGnd)
            {
                // After rising 1 unit (one 1.2-unit step), the direction is aimed at the landing
                // point once, so the descent is a straight line.
                if (body.position.Y >= jumpStartPosition.Y + 1)
                {
                    jumpDirection = Vector3.Normalize(jumpDownVectorFromRoof - body.position);
                    jumpTowardsGnd = true;
                }
            }

            if (jumpStartNow)
            {
                // Moves 1.2 units per frame. Landing is detected when Y reaches 0, and Y is then
                // set to exactly 0.
                body.position += jumpDirection * 1.2f;
                if (body.position.Y <= 0)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    body.position = new Vector3(body.position.X, 0, body.position.Z);
                }
            }
        }

        private void SetTheDeadState()
        {
            // Each kill adds 300 points.
            SceneEnv.GamePointsAchieved += 300;   
           
              // The yaw is shifted by 3.14 and sorted into ranges to choose the fall axis.
              // Example: yaw 0 gives 3.14, which is inside 2.57 to 3.84, so the body tips about X.
              // Yaw 1.57 gives 4.71, which is outside every range, so it tips about Z.
              tempRotationCalc = body.Rotation.Y + 3.14f;
              if ((tempRotationCalc > 2.57f && tempRotationCalc < 3.84f) ||
                  (tempRotationCalc < 0.77f) || (tempRotationCalc > 5.5f))
              {
                  IsItXRotation = true;
              }
              else
              {
                  IsItXRotation = false;
              }

              body.position += dieHeightOffset;
              state = FortZombieState.Dead;
              ValdaLor.Engine.GameSound.SoundName = "blood_out2";
              ValdaLor.Engine.GameSound.PlaySound();
        }

        /// <summary>
        /// Checks and initializes firaballs position
        /// only once in the update. otherwise the fireballs position
        /// will be continuosly overriden, hence there wont be any movement of the fire balls.
        /// </summary>
        public void GenerateFireBalls()
        {
            // Launches only within fireBallDistance and while no ball is in flight. The direction
            // is fixed toward the target's position at launch.
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance && !FireBallOn)
            {
                FireBall.body.Position = body.position + fireBallOffset;
                FireBallStartPosition = body.position + fireBallOffset;
                FireBallEndPosition = targetPosition + fireBallOffset;
                FireBallMoveDirection = FireBallEndPosition - FireBallStartPosition;
                FireBall.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                FireBall.body.EulerRotation = body.Rotation;
                FireBallOn = true;
                FireBall.UpdateWorld();
            }
        }
        /// <summary>
        /// This is used to monitor the movement of the fireball in the scene.
        /// When the fireball reaches the target or travels too far,
        /// Fireball will be made invisible.
        /// </summary>
        public void MoveFireBalls()
        {
            if (FireBallOn)
            {
                // Moves 0.9 units per call along the launch direction. The hit test uses the
                // current target position, so if the target has moved the ball can miss it and is
                // then ended by the range check.
                FireBall.body.Position += Vector3.Normalize(FireBallMoveDirection) * 0.9f;

                if (Vector3.Distance(targetPosition + fireBallOffset, FireBall.body.Position) <= 1)
                {
                    // A hit costs the player 1 health and triggers a 0.1 rumble on both sides.
                    Player.Health -= 1;
                    FireBall.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    FireBallOn = false;
                    SceneEnv.LeftVibration = 0.1f;
                    SceneEnv.RightVibration = 0.1f;
                }
                if (Vector3.Distance(FireBallStartPosition, FireBall.body.Position) >= fireBallDistance + 10)
                {
                    FireBall.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    FireBallOn = false;
                }
                FireBall.UpdateWorld();
            }
        }
        /// <summary>
        /// Returns a position at the given angle around the center,
        /// at a random radius between minRadius and maxRadius.
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            // X and Z share one random radius, so the point lies on a circle. Y is fixed at 1
            // above the center.
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            // Example: radius 5 and angle 0 give the center plus (5, 1, 0).
            return (center + new Vector3((float)(radius * Math.Cos(angle)),1,
                (float)(radius * Math.Sin(angle))));
        }

        public void UpDateWorld()
        {
            // XNA multiplies row vectors, so a vertex is rotated about Y, then X, then Z, then
            // scaled by localScale along the world axes and moved to body.position. The death tip
            // is therefore applied before the uneven scale.
            body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) *
                                                     Matrix.CreateRotationX(body.Rotation.X) *
                                                     Matrix.CreateRotationZ(body.Rotation.Z) * //_rotation
                                                     Matrix.CreateScale(localScale) * //_scale
                                                     Matrix.CreateTranslation(body.position);
        }
    }
}
