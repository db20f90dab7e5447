/*
 * Runs one stone zombie enemy as a per-frame state machine. Update first points targetPosition at
 * the player's gun once the zombie is freed, then, while IsAlive, calls MoveStoneZombies and
 * UpdateTheAttackEffect. ReGenerateThisStoneZombie places the zombie above the current layout part
 * in Hide. From there it drops through Jump into Walk, switches between Walk and Attack at a
 * distance of 3, and after bullet hits passes through Hurt or Dead before ending in None.
 * Sound-name arrays and the random sound index are static and shared by every instance, as are the
 * SceneEnv, Player.Health and Engine.GameSound state. The fireball methods are not driven by
 * Update.
 */
#region ==================================== USING =====================================

using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ValdaLor;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using DPSF;
using DPSF.ParticleSystems;

#endregion
#region ==================================== NAMESPACE =====================================

namespace GameTemplateUpdated
{
    #region ==================================== CLASS =====================================
    public class  StoneZombie
    {
        #region ================================ VARIABLES =====================================
        /// <summary>
        /// Static, so every StoneZombie instance shares this one object.
        /// </summary>
        public static SunburnObject StoneZombieBody;
        #region ================================ FIRE RELATED =====================================
        /// <summary>
        /// One fireball per zombie. FireBallOn stops GenerateFireBalls from launching another until
        /// MoveFireBalls hides this one.
        /// </summary>
        public SunburnObject FireBall;
        /// <summary>
        /// RegenerateAttackEffect shows this during Attack, UpdateTheAttackEffect spins and hides
        /// it, and the None state keeps it hidden.
        /// </summary>
        public SunburnObject AttackEffect;
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        /// <summary>
        /// Set once at launch. MoveFireBalls normalizes it every frame, so the ball keeps its first
        /// line even when the target moves.
        /// </summary>
        public Vector3 FireBallMoveDirection;
        public bool FireBallOn;
        /// <summary>
        /// Indexed by randZombieSound, so the random index must stay within this array's length.
        /// </summary>
        public static string[] zombieDeathSounds =
            {"lzz_cry_10","lzz_cry_11","lzz_cry_9","lzz_cry_7","lzz_cry_8"};
        public static string[] zombieAttackSounds =
            {"lzz_enjoy_2","lzz_enjoy_3","lzz_enjoy_4"};
        public static string[] zombieHurtSounds =
            { "lz_hurt_1", "lz_hurt_1","lz_hurt_2" };
        /// <summary>
        /// Static, so one value is shared by all zombies. The hurt and death sound picks both
        /// overwrite it.
        /// </summary>
        public static int randZombieSound = 0;
        public static int randZombieAttackSound = 0;
        /// <summary>
        /// Distance from vectorPositionOnGround to the gun at which a hidden zombie drops from the
        /// roof.
        /// </summary>
        public float ToJumpCheckDistance;
        public Camera camera;
        /// <summary>
        /// Units added per frame while walking. slowSpeed replaces it while
        /// SceneEnv.IsFreezeOrbEffectToStart is set.
        /// </summary>
        public float speed = 0.22f;
        public float slowSpeed = 0.1f;
        public StoneZombieState state;
        public Player player;
        public AnimationGO body;
        public Vector3 nextPos;
        public bool IsAlive;
        /// <summary>
        /// Reset to 100 on respawn. Each bullet hit removes 50, so two hits take it from 100 to 50
        /// to 0, which reaches the &lt;= 0 death check.
        /// </summary>
        public float Health;
        public int IndexNumber;
        /// <summary>
        /// While IsFreedUp is set, Update overwrites this every frame with the gun's position.
        /// </summary>
        public Vector3 targetPosition;
        public Vector3 scriptCenter = new Vector3(-425, 0, -370);
        public bool deathSoundDone = false;
        #endregion
        #region ================================ LEVEL BASED SCENE RELATED =====================================
        public bool IsHidingInRoof=false;
        /// <summary>
        /// Range within which GenerateFireBalls launches. ReGenerateThisStoneZombie recomputes it
        /// per level.
        /// </summary>
        public float fireBallDistance = 40;
        public float deltaX = 0.6f;
        public float deltaY = 1.1f;
        private Vector3 bloodPartPosOffset = new Vector3(0, 4, 0);
        public Vector3 fireBallOffset = new Vector3(0, 4, 0);
        public Vector3 dieHeightOffset = new Vector3(0, .5f, 0);
        /// <summary>
        /// Added per frame while falling dead. At 0.02 rad a rotation needs 65 frames to go from 0
        /// to the 1.3 limit.
        /// </summary>
        public Vector3 szombieXFallRotIncr = new Vector3(.02f, 0, 0);
        public Vector3 szombieZFallRotIncr = new Vector3(0, 0, .02f);
        /// <summary>
        /// Set from the spawn position in ReGenerateThisStoneZombie. jumpDownVectorFromRoof is
        /// where the drop aims, and vectorPositionOnGround is the spot under the spawn used for the
        /// Hide trigger distance.
        /// </summary>
        public Vector3 jumpUpVectorForRoof;
        public Vector3 jumpDownVectorFromRoof;
        public Vector3 vectorPositionOnGround;
        private Vector3 attackEffectOffset = new Vector3(0, 5, 0);
        private Vector3 attackEffectRotIncr = new Vector3(0, .1f, 0);
        /// <summary>
        /// Layout part the zombie spawned over. Hide only triggers while
        /// SceneEnv.CurrentLayOutPartIndex equals it.
        /// </summary>
        public int layoutPosNumberIndex = 0;
        public int zVecPosIndex;
        public bool IsFreedUp = false;
        /// <summary>
        /// Frames spent in Hurt. It times both the hurt sound and the return to Walk.
        /// </summary>
        public int getHurtCounter = 0;
        public bool hurtAnimPlayed = false;
        public CheckTime Chktime = new CheckTime();
        public bool IsItMainScriptZombie = false;
        public bool isJumpHappenedOnce = false;
        private Vector3 startHeightOffset = new Vector3(0, 28f, 0);
        private Vector3 jumpUpHeightOffset = new Vector3(0, 5, 0);
        private Vector3 danceZPos = new Vector3(-450f, 0, -340f);
        private int randScriptBasePoint=0;
        private Vector3 StoneZombieScale = new Vector3(1f, 1.4f, 1f);
        private Vector3 sZombieBBOffset = new Vector3(0, 3, 0);
        private Vector3 sZombieBBSize = new Vector3(2, 6, 2);
        private Vector3 localScale = new Vector3(2.3f, 1.8f, 2.3f);
        public CheckTime ChkTimeForJump = new CheckTime();
        private int bloodPlaneNumber = 0;
        /// <summary>
        /// Jump hand-off flags. Hide sets moveUpEnemy. The next frame turns it into jumpIsOn,
        /// DoJumpFromUp turns that into jumpStartNow, and landing sets jumpDone.
        /// </summary>
        public bool moveUpEnemy = false;
        public bool jumpDone=false;
        public bool jumpIsOn=false;
        public bool jumpStartNow = false;
        public Vector3 jumpDirection;
        public Vector3 jumpStartPosition;
        public float randomJumpTimeFactor;
	    public bool createRandomPoint = false;
        public BoundingBox bb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300 ));
        private Vector3 curPos;
        private Vector3 dirVec3;
        private float tempRotationCalc;
        #endregion
        #endregion
        #region ================================ FUNCTION:Update() ===============================
        /// <summary>
        /// Called once per frame. Movement runs before the attack effect update, so an effect shown
        /// in Attack starts spinning on the same frame.
        /// </summary>
        public void Update()
   	       {
            if (IsFreedUp)
            {
                // Follow the gun's body position, so Walk, Attack and the fireballs chase the
                // player every frame.
                targetPosition = player.currentGun.body.Position;
            }
            if (IsAlive)
            {
                MoveStoneZombies();
                #region ========================= UPDATE THE ATTACK EFFECT =====================
                UpdateTheAttackEffect();
                #endregion
            }
            else
            {

            }
        }
        #endregion

        #region ============================FUNCTION: LevelBasedScriptScenePoints() =============================
        /// <summary>
        /// Sets the target to one of the scripted per-level points.
        /// </summary>
        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
        }
        public Vector3 LevelBasedScriptScenePoints()
        {
            // Only level 1 uses this draw, to choose between its two points.
            randScriptBasePoint = RandomVarClass.GetRandomInt(0, 2);
            switch (SceneEnv.currentLevel)
            {
                // Level 1 chooses between two points, level 2 has one fixed point, and any other
                // level returns the origin.
                case 1: if (randScriptBasePoint == 0)
                        return new Vector3(-360, 0, -420);
                        else
                        return new Vector3(-280, 0, -250);
                case 2: return new Vector3(-120, 0, -420);
                default: return Vector3.Zero;   
            }
        }
        #endregion

        #region ================================ FUNCTION: ParticleSystemDraw() ===============================
         public void ParticleSystemDraw()
         {
         }
         #endregion

        #region ================================ FUNCTION: CheckCollwidBullets() ==================================
        /// <summary>
        /// Scans the player's bullets and consumes the first active one whose bounding box overlaps
        /// the zombie's box.
        /// </summary>
        bool CheckCollwidBullets(StoneZombie sZombie)
        {
            for (int i = 0; i < player.currentGun.lstbullet.Count; i++)
            {
                // Inactive bullets can't hit, so a consumed bullet is never counted twice.
                if (player.currentGun.lstbullet[i].isActive == false)
                    continue;
                if (player.currentGun.lstbullet[i].body.BoundingBox.Intersects ( sZombie.body.BoundingBox))
                {

                    // Hides and deactivates the bullet so it leaves the world and is skipped on
                    // later frames. The smoke emitter also stops auto-emitting.
                    player.currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    player.currentGun.lstbullet[i].isActive = false;
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;                   
                    PutPartEffect(player.currentGun.lstbullet[i].body.Position);
                       
                    // Returns on the first hit, so one call removes at most one bullet and causes
                    // at most one 50-point hit.
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region ================================ FUNCTION: MoveStoneZombies() =====================================
        /// <summary>
        /// Runs the current state's behaviour for one frame, then handles a finished jump and
        /// rebuilds the world matrix.
        /// </summary>
        public void MoveStoneZombies()
        {
            // One-shot lift set by the Hide trigger on the previous frame. It lifts the zombie by
            // SceneEnv.jumpUpOffset and arms DoJumpFromUp through jumpIsOn.
            if (moveUpEnemy)
            {
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }
            switch (state)
            {           
                case StoneZombieState.Idle:
                    // Compares the clip name first, so the animation isn't restarted every frame.
                    if (body.animationController.AnimationClip.Name  != "Idle") body.PlayAnimation("Idle");
                    break;
                case StoneZombieState.Hurt:
                    #region ================================ HURT ================

                    // The hurt animation starts once per hit. Bullet hits clear hurtAnimPlayed
                    // along with getHurtCounter.
                    if (!hurtAnimPlayed)
                    {
                        if(body.animationController.AnimationClip.Name  != "GetHurt") body.PlayAnimation("GetHurt");
                        hurtAnimPlayed = true;
                    }
                    getHurtCounter++;
                    // Equality, so the hurt sound fires once, on the fifth frame of Hurt.
                    if (getHurtCounter == 5)
                    {
                        randZombieSound = RandomVarClass.GetRandomInt(0, 3);
                        Engine.GameSound.SoundName = zombieHurtSounds[randZombieSound];
                        Engine.GameSound.PlaySound();
                    }
                    // Returns to Walk after 41 frames. Hurt checks no bullets, so the zombie takes
                    // no damage during this time.
                    if (getHurtCounter > 40)
                    {
                        state = StoneZombieState.Walk;
                    }
                    break;
                    #endregion
                case StoneZombieState.Walk:
                    #region ================================ WALK ===================
                    // Zombies hidden with visibility None, as in the None state, don't walk.
                    if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                    {
                        if (IsFreedUp)
                        {
                            // Within 3 units the zombie attacks. Otherwise the distance is at
                            // least 3, so the vector passed to Normalize below is never zero.
                            if (Vector3.Distance(body.position, targetPosition) < 3)
                            {
                                state = StoneZombieState.Attack;
                            }
                            else
                            {
                                if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk");
                                curPos = body.position;
                                dirVec3 = targetPosition;
                                // While the freeze orb effect is on, the step is 0.1 units per
                                // frame instead of 0.22.
                                if (SceneEnv.IsFreezeOrbEffectToStart)
                                {
                                    nextPos = Vector3.Normalize(dirVec3 - curPos) * slowSpeed;
                                    body.position += nextPos;
                                }
                                else
                                {
                                    nextPos = Vector3.Normalize(dirVec3 - curPos) * speed;
                                    body.position += nextPos;
                                }
                                // Only yaw is set, so the zombie turns toward the target without
                                // tilting.
                                body.Rotation = new Vector3(0, Util.AngleTo(dirVec3, curPos).Y, 0);
                            }

                            // A bullet hit costs 50 health and restarts the Hurt timer and
                            // animation.
                            if (CheckCollwidBullets(this))
                            {
                                Health -= 50;
                                state = StoneZombieState.Hurt;
                                getHurtCounter = 0;
                                hurtAnimPlayed = false;
                            }
                            if (Health <= 0)
                            {
                                SetTheDeadState();
                            }
                        }
                        else
                        {
                            // A zombie that isn't freed stands idle in Walk instead of moving.
                            if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle");  
                        }
                    }
                    break;
                    #endregion
                case StoneZombieState.Attack:
                    // Once the gun is 3 or more units away, the state goes back to Walk, but the
                    // rest of this case still runs this frame.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position ) >= 3)
                    {
                        state = StoneZombieState.Walk;
                    }
                    #region ================================ ATTACK ===================
                    // Each Attack frame re-shows the spinning effect if it is hidden, drains 0.3
                    // health and sets both controller motors to 0.2.
                    RegenerateAttackEffect();
                    DrainPlayerHealth();
                    SceneEnv.LeftVibration = 0.2f;
                    SceneEnv.RightVibration = 0.2f;
                    if (body.animationController.AnimationClip.Name != "Attack") body.PlayAnimation("Attack");
                    // All sounds share one Engine.GameSound cue, so a new attack sound is only
                    // chosen when nothing is playing.
                    if (!Engine.GameSound.cue.IsPlaying)
                    {
                        randZombieAttackSound = RandomVarClass.GetRandomInt(0, 3);
                        Engine.GameSound.SoundName = zombieAttackSounds[randZombieAttackSound];
                        Engine.GameSound.PlaySound();
                    }
                    if (CheckCollwidBullets(this))
                    {
                        
                        Health -= 50;
                        state = StoneZombieState.Hurt;
                        getHurtCounter = 0;
                        hurtAnimPlayed = false;
                    }
                    if (Health <= 0)
                    {
                        SetTheDeadState();
                    }
                    break;
                    #endregion
                case StoneZombieState.Hide:
                    #region ================================ HIDE ===================
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle");
                    // Drops only while the player is in this zombie's layout part and the gun is
                    // within ToJumpCheckDistance of the ground point under the spawn.
                    if (layoutPosNumberIndex == SceneEnv.CurrentLayOutPartIndex)
                        if (Vector3.Distance(vectorPositionOnGround , player.currentGun.body.Position ) <= ToJumpCheckDistance)
                        {
                            body.AnimationSceneObject.Visibility = ObjectVisibility.EffectOpaque;
                            // The lift is applied at the top of the next MoveStoneZombies call.
                            moveUpEnemy = true ;
                            state = StoneZombieState.Jump;
                            IsHidingInRoof = false;
                        }
                    break;
                    #endregion
                case StoneZombieState.Jump:
                    #region ================================ JUMP N0W ================================
                    // isJumpHappenedOnce makes the jump animation and sound start once per jump.
                    // Landing clears it.
                    if (!isJumpHappenedOnce)
                    {
                        if (body.animationController.AnimationClip.Name != "Jump") body.PlayAnimation("Jump");
                        isJumpHappenedOnce = true;
                        // Skipped when swosh1 is already the current sound name, which avoids
                        // restarting it.
                        if (Engine.GameSound.SoundName != "swosh1")
                        {
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    DoJumpFromUp();    
                    if(CheckCollwidBullets(this))
                    {
                        
                        // Hits during the jump cost health but keep the Jump state, so the drop
                        // isn't interrupted.
                        Health -= 50;
                        hurtAnimPlayed = false;                       
                    }
                    if (Health <= 0)
                    {
                        
                        SetTheDeadState();
                    }
                    break;
                    #endregion
                case StoneZombieState.Dead:
                    #region ================================ DEAD ================================
                    #region ==================================== NORMAL DYING ZOMBIES ===================
                    // Falls about X when SetTheDeadState chose X rotation, else about Z.
                    // randomDeathFallChoice picks the direction, and each axis stops at plus or
                    // minus 1.3 rad.
                    if (IsItXRotation)
                    {
                        if (randomDeathFallChoice == 0)
                        {
                            if (body.Rotation.X < 1.3f)
                            {
                                body.Rotation += szombieXFallRotIncr;
                            }
                        }
                        else
                        {
                            if (body.Rotation.X > -1.3f)
                            {
                                body.Rotation -= szombieXFallRotIncr;
                            }
                        }
                    }
                    else
                    {
                        if (randomDeathFallChoice == 0)
                        {
                            if (body.Rotation.Z < 1.3f)
                            {
                                body.Rotation += szombieZFallRotIncr;
                            }
                        }
                        else
                        {
                            if (body.Rotation.Z > -1.3f)
                            {
                                body.Rotation -= szombieZFallRotIncr;
                            }
                        }
                    }
                    #endregion
                    // deathSoundDone makes the die animation and death sound start once.
                    // ReGenerateThisStoneZombie clears it.
                    if (!deathSoundDone)
                    {
                        if (body.animationController.AnimationClip.Name != "Die") body.PlayAnimation("Die");                      
                        randZombieSound = RandomVarClass.GetRandomInt(0, 5);
                        Engine.GameSound.SoundName = zombieDeathSounds[randZombieSound];
                        Engine.GameSound.PlaySound();
                        deathSoundDone = true;
                    }
                    // Once Chktime reports the 0.52 interval, the body goes to None and a blood
                    // plane is placed under it.
                    if (Chktime.CheckTimeCounter(0.52f))
                    {
                        state = StoneZombieState.None;
                        // A negative number means no blood plane is free, so none is shown.
                        bloodPlaneNumber = SceneEnv.GiveABloodPlaneNumber();
                        if(bloodPlaneNumber >=0)
                        {
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Position = body.position+SceneEnv.bloodPlaneOffset1;
                            // Random uniform X and Z scale with a random yaw, so the blood planes
                            // don't all look alike.
                            int randScl = RandomVarClass.GetRandomInt(2, 8);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.Scale = new Vector3(randScl, 1, randScl);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].body.EulerRotation  = new Vector3(0, RandomVarClass.GetRandomFloat(), 0);
                            SceneEnv.bloodPlanes[bloodPlaneNumber].sceneObject.Visibility = ObjectVisibility.RenderedOnly;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].isVisible = true;
                            SceneEnv.bloodPlanes[bloodPlaneNumber].UpdateWorld();
                        }
                        createRandomPoint = false;
                    }

                    break;
                    #endregion
                // Final state. It keeps the body and attack effect hidden every frame until the
                // zombie is regenerated.
                case StoneZombieState.None:
                    #region ================================ NONE ================================
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle");
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    AttackEffect.sceneObject.Visibility = ObjectVisibility.None ;
                    AttackEffect.UpdateWorld();
                    break;
                    #endregion
            }
            // Checked after the switch, so on the frame DoJumpFromUp lands, the zombie is freed
            // and switched to Walk with its jump flags cleared.
            if (jumpDone)
            {
                isJumpHappenedOnce = false;
                IsFreedUp = true;
                state = StoneZombieState.Walk;
                jumpDone = false;
                jumpTowardsGnd = false;
            }
            // Rebuilds the world matrix each frame after any position or rotation change above.
            UpDateWorld();
        }
        #endregion

        #region==================================== FUNCTION: SetTheDeadState() =====================================
        /// <summary>
        /// Awards 300 points and picks the fall axis from the facing. Yaw is shifted by 3.14.
        /// Values in (2.57, 3.84) or below 0.77 or above 5.50 fall about X, others about Z. For
        /// example, yaw 0 gives 3.14 and falls about X, while yaw 1.57 gives 4.71 and falls about
        /// Z.
        /// </summary>
        private void SetTheDeadState()
        {
            SceneEnv.GamePointsAchieved+=300;
            tempRotationCalc = body.Rotation.Y + 3.14f;
            if ((tempRotationCalc > 2.57f && tempRotationCalc < 3.84f) || (tempRotationCalc < .77f) || (tempRotationCalc > 5.50f))
            {
                IsItXRotation = true;
            }
            else
            {
                IsItXRotation = false;
            }
            // Lifts the body by 0.5 before it starts the death fall.
            body.position += dieHeightOffset;
            state = StoneZombieState.Dead;
            Engine.GameSound.SoundName = "blood_out2";
            Engine.GameSound.PlaySound();                        
        }
        #endregion

        #region==================================== FUNCTION: RegenerateAttackEffect() ===============================
        /// <summary>
        /// Shows the effect 5 units above the zombie only when it is hidden, so a visible effect
        /// keeps its position and rotation.
        /// </summary>
        private void RegenerateAttackEffect()
        {
            if (AttackEffect.sceneObject.Visibility == ObjectVisibility.None)
            {
                AttackEffect.body.Position = body.position + attackEffectOffset;
                AttackEffect.body.Scale = new Vector3(6, 1.5f, 6);
                AttackEffect.sceneObject.Visibility = ObjectVisibility.EffectOpaque;
                AttackEffect.UpdateWorld();
            }
        }
        /// <summary>
        /// Never reset, so hiding happens on every tenth increment overall. Each showing therefore
        /// lasts up to 10 frames, and often fewer.
        /// </summary>
        private int attackEffectCounter = 0;
        private void UpdateTheAttackEffect()
        {
            if (AttackEffect.sceneObject.Visibility != ObjectVisibility.None)
            {
                attackEffectCounter++;
                AttackEffect.body.EulerRotation += attackEffectRotIncr;
                // Hides the effect on multiples of 10. In Attack, RegenerateAttackEffect re-shows
                // it on the next frame.
                if (attackEffectCounter % 10 == 0)
                {
                    AttackEffect.sceneObject.Visibility = ObjectVisibility.None ;
                }
                AttackEffect.UpdateWorld();
            }
        }
        #endregion

        #region ================================ FUNCTION: ReGenerateThisStoneZombie() ===============================
        /// <summary>
        /// Respawns the zombie, only once SceneEnv.LevelScriptSceneDone is set. It resets the flags
        /// and health, places the zombie 28 units above a random point in the current layout part,
        /// and puts it in Hide.
        /// </summary>
        public void ReGenerateThisStoneZombie()
        {
            if (SceneEnv.LevelScriptSceneDone)
            {
                SceneEnv.totalAliensGenerated++;
                ResetAllStoneZombieParameters();
                body.scale = StoneZombieScale;
                // The spawn is the roof height. The jump and ground vectors below are all derived
                // from it.
                body.position = GetARandomVectorAroundTheLayoutPart() + startHeightOffset;
                body.Rotation = Vector3.Zero;
                layoutPosNumberIndex = SceneEnv.CurrentLayOutPartIndex;
                jumpUpVectorForRoof = body.position + jumpUpHeightOffset; 
                jumpDownVectorFromRoof = body.position - startHeightOffset;
                vectorPositionOnGround = body.position - startHeightOffset;
                // Grows with the level: level 2 gives 40 + 2 * 2 = 44.
                fireBallDistance = 40 + 2 * SceneEnv.currentLevel;               
                deathSoundDone = false;
                #region ============================== BOUNDING BOX ASSIGN ==============================
                body.bbPosOffset = sZombieBBOffset;
                body.bbSize = sZombieBBSize;
                #endregion
                // Chooses which way the death fall rotates on the chosen axis.
                randomDeathFallChoice = RandomVarClass.GetRandomInt(0, 2);
                if (SceneEnv.GamePointsAchieved < 20000)
                    ToJumpCheckDistance = 50;                
                else
                    ToJumpCheckDistance = 40;               
                IsAlive = true;
                IsHidingInRoof = true;
                #region =========================== FREEZE A CHARACTER IN HIDE MODE ==========================
                // IsHidingInRoof was set just above, so this block runs on every respawn. The
                // zombie hides, and the trigger distance ends at 40.
                if (IsHidingInRoof)
                {
                    // A random value of 4 plus a random integer times a random float.
                    randomJumpTimeFactor = 4 + RandomVarClass.GetRandomInt(6, 8) * RandomVarClass.GetRandomFloat();
                    state = StoneZombieState.Hide;
                    ToJumpCheckDistance = 40;
                }
                #endregion
            }
            
        }
        #endregion
        public int randomDeathFallChoice;
        public bool IsItXRotation;
        #region ==================================== FUNCTION: GetARandomVectorAroundTheLayoutPart() ==================================
        /// <summary>
        /// Picks the box list for the selected layout (0, 1, or anything else for the third list)
        /// and returns a random point in the current part's box.
        /// </summary>
        public Vector3 GetARandomVectorAroundTheLayoutPart()
        {
            if (SceneEnv.LayoutNumberSelected == 0)
            {
                return RandomVarClass.GetRandomVector3(SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }
            else if (SceneEnv.LayoutNumberSelected == 1)
            {
                return RandomVarClass.GetRandomVector3(SceneEnv.lstLay2BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay2BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }
            else
            {
                return RandomVarClass.GetRandomVector3(SceneEnv.lstLay3BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min, SceneEnv.lstLay3BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);            
            }
        }
        #endregion

        #region ==================================== FUNCTION: DrainPlayerHealth() =========================
        /// <summary>
        /// Removes 0.3 from the shared Player.Health per call while it is positive. Starting from
        /// 100 it takes 334 attack frames to reach zero, and the last step can go slightly below
        /// zero.
        /// </summary>
        public void DrainPlayerHealth()
        {
            if(Player.Health > 0)
                Player.Health -= .3f ;
        }
        #endregion
        
        #region ==================================== FUNCTION: ResetAllStoneZombieParameters() ===========================
        /// <summary>
        /// Clears the jump flags and restores full health. It also sets IsFreedUp, so after respawn
        /// Update tracks the gun even while the zombie hides.
        /// </summary>
        public void ResetAllStoneZombieParameters()
        {
            IsFreedUp = true;
            IsHidingInRoof = false;
            isJumpHappenedOnce = false;
            jumpIsOn = false;
            jumpDone = false;
            jumpStartNow = false; 
            jumpTowardsGnd = false;
            Health = 100;
        }
        #endregion
        public bool jumpTowardsGnd = false;
        #region ================================ FUNCTION: DoJumpFromUp() ============================
        /// <summary>
        /// Drives the drop from the roof. It rises straight up, turns toward jumpDownVectorFromRoof
        /// once 1 unit above the start, moves 1.2 units per frame, and lands when Y reaches 0.
        /// </summary>
        public void DoJumpFromUp()
        {
            if (jumpIsOn)
            {
                Engine.GameSound.SoundName = "lz_jump_shout1";
                Engine.GameSound.PlaySound();
                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = body.position;
                // The start was just set to the current position, so this is
                // Normalize(jumpUpHeightOffset), which is (0, 1, 0), straight up.
                jumpDirection = Vector3.Normalize(body.position + (jumpUpHeightOffset)-jumpStartPosition);
            }
            if (!jumpTowardsGnd)
            {
                // Checked before moving, so the first frame rises 1.2 units. The next frame sees Y
                // at least start + 1 and turns toward the ground point.
                if (body.position.Y >= jumpStartPosition.Y+1)
                {
                    jumpDirection = Vector3.Normalize(jumpDownVectorFromRoof - body.position);
                    jumpTowardsGnd = true;
                }
            }
            if (jumpStartNow)
            {
                body.position += jumpDirection * 1.2f; 
                #region ============================== REMOVING THE ZOMBIE ON COLLISION ============================
                // Clamps Y to 0 and sets jumpDone. MoveStoneZombies then switches to Walk after
                // the switch statement.
                if (body.position.Y <=0)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    body.position = new Vector3(body.position.X, 0, body.position.Z);

                }
                #endregion
            }
        }    
        #endregion
        #region ================================ FUNCTION: GenerateFireBalls() =====================================
        /// <summary>
        /// Launches the zombie's single fireball when the target is within fireBallDistance and no
        /// fireball is in flight. It starts 4 units above the zombie, aimed at 4 units above the
        /// target.
        /// </summary>
        public void GenerateFireBalls()
        {
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance  && !FireBallOn)
            {
                FireBall.body.Position = body.position + fireBallOffset;
                FireBallStartPosition = body.position+ fireBallOffset;
                FireBallEndPosition = targetPosition+ fireBallOffset;
                // A target at the launch point would give a zero vector here, and MoveFireBalls
                // normalizes it.
                FireBallMoveDirection = FireBallEndPosition - FireBallStartPosition;
                FireBall.sceneObject.Visibility = ObjectVisibility.RenderedOnly;
                FireBall.body.EulerRotation = body.Rotation;
                FireBallOn = true;
                FireBall.UpdateWorld();
            }
        }
        /// <summary>
        /// Moves an active fireball 0.9 units per frame. It removes one Player.Health when it gets
        /// within 1 unit of the current target, and it expires after fireBallDistance + 10 units of
        /// travel. For example, at distance 40 that takes about 45 frames to reach and 56 frames to
        /// expire.
        /// </summary>
        public void MoveFireBalls()
        {
            if (FireBallOn)
            {
                FireBall.body.Position += Vector3.Normalize(FireBallMoveDirection) * .9f;
                // Tests against the current targetPosition, while the direction was fixed at
                // launch, so a moving player can dodge the ball.
                if (Vector3.Distance(targetPosition + fireBallOffset, FireBall.body.Position ) <= 1)
                {
                    Player.Health--;
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                    SceneEnv.LeftVibration = 0.1f;
                    SceneEnv.RightVibration = 0.1f;
                }
                if (Vector3.Distance(FireBallStartPosition,  FireBall.body.Position) >= fireBallDistance + 10)
                {
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                }
                FireBall.UpdateWorld();
            }
        }
        #endregion
        #region ================================ FUNCTION: PutPartEffect() ==========================
        /// <summary>
        /// Bursts debris particles at the given hit location.
        /// </summary>
        /// <param name="LocPostion"></param>
        private void PutPartEffect(Vector3 LocPostion)
        {
            // Sets up a burst of 15 debris particles 4 units above the hit point, using the camera
            // position from Engine.camera.
            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
            SceneEnv.DebrisParticleSystem.SetTexture("Textures/NewTex/danger_128");
            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = LocPostion + bloodPartPosOffset;          
            SceneEnv.DebrisParticleSystem.CameraPosition = Engine.camera.Position;
            
          }
        #endregion
        
        #region ================================ FUNCTION: GetPosInACircle() ==========================
        /// <summary>
        /// Returns a random point on a ring around the center at the given angle.
        /// </summary>
        /// <param name="center"></param>
        /// <param name="minRadius"></param>
        /// <param name="maxRadius"></param>
        /// <param name="angle"></param>
        /// <returns></returns>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            // X and Z use one radius draw, so the point lies on a circle. Y is always one above
            // the center.
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            return (center + new Vector3((float)(radius * Math.Cos(angle)), 1, (float)(radius * Math.Sin(angle))));
        }
        #endregion
        #region ================================ FUNCTION: UpDateWorld() ================================
        /// <summary>
        /// Here, we are updating the world matrix of the animated scene object.
        /// </summary>
        public void UpDateWorld()
        {
            // XNA multiplies row vectors left to right, so the rotations apply first (Y, then X,
            // then Z), then the non-uniform localScale, then translation. Because the scale comes
            // after the rotations, it stretches along world axes.
            body.AnimationSceneObject.World =
                                          Matrix.CreateRotationY(body.Rotation.Y) * Matrix.CreateRotationX(body.Rotation.X) * Matrix.CreateRotationZ(body.Rotation.Z) * Matrix.CreateScale(localScale) *
                                          Matrix.CreateTranslation(body.position);
        }
        #endregion
    }
    #endregion
}
#endregion
