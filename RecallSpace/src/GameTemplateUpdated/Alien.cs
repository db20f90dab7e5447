/*
 * Runs one enemy alien as a per-frame state machine. It hides above the current layout part until
 * the player's gun comes near, then drops to the ground, chases the gun, attacks at close range,
 * takes bullet hits, and dies with a tilt and a blood decal. Update is the per-frame entry point:
 * it re-aims at the gun while the alien is freed and, while IsAlive, runs MoveAliens and then
 * spins the attack effect. ReGenerateThisAlien respawns the alien in the Hide state. State is
 * shared through SceneEnv's static fields (level, layout index, score, vibration, particle
 * systems, blood planes) and the static Player.Health. The fireball pair is separate:
 * GenerateFireBalls launches one shot in range, and MoveFireBalls advances it on each call.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using SynapseGaming.LightingSystem.Core;
using ValdaLor;
using SynapseGaming.LightingSystem.Rendering;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Update and MoveAliens dereference body, player, AttackEffect and player.currentGun, so the
    /// spawning code must assign these public fields before the first Update.
    /// </summary>
    public class Alien
    {
        public static SunburnObject AlienBody;
        /// <summary>
        /// Added both to the launch point and to the aimed point, and MoveFireBalls tests the hit
        /// against targetPosition plus this same offset.
        /// </summary>
        public Vector3 fireBallOffset = new Vector3(0f, 4f, 0f);

        public SunburnObject FireBall;
        public SunburnObject AttackEffect;
        /// <summary>
        /// Kept for the range check in MoveFireBalls, which retires the shot once it is
        /// fireBallDistance + 10 from here.
        /// </summary>
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        /// <summary>
        /// Not normalized when stored; MoveFireBalls normalizes it on each step, so the shot's path
        /// is fixed at launch and does not home.
        /// </summary>
        public Vector3 FireBallMoveDirection;
        /// <summary>
        /// Allows only one fireball in flight per alien; GenerateFireBalls will not launch while
        /// this is true.
        /// </summary>
        public bool FireBallOn;
        public Camera camera;
        public AlienState state;
        public Player player;
        public AnimationGO body;
        /// <summary>
        /// Used only in the Dead state: the alien moves on to None once CheckTimeCounter(1.5f)
        /// returns true.
        /// </summary>
        public CheckTime Chktime = new CheckTime();
        /// <summary>
        /// Units per MoveAliens call, with no elapsed-time scaling. At 0.22, closing a 22-unit gap
        /// takes 100 calls; at slowSpeed 0.1 it takes 220.
        /// </summary>
        public float speed = 0.22f;
        public float slowSpeed = 0.1f;
        public Vector3 nextPos;
        public bool IsAlive;
        /// <summary>
        /// Reset to 100 on respawn. Each bullet hit removes 50, so two hits kill: 100 → 50 → 0, and
        /// the &lt;= 0 check calls SetTheDeadState.
        /// </summary>
        public float Health;
        public int IndexNumber;
        public Vector3 targetPosition;
        public Vector3 scriptCenter = new Vector3(-425f, 0f, -370f);
        public bool deathSoundDone = false;

        /// <summary>
        /// The array lengths (2, 3, 2) match the upper bounds passed to GetRandomInt where each
        /// sound is picked, so changing a length needs the matching bound changed too.
        /// </summary>
        public static string[] alienDeathSounds = { "alien_die1", "alien_die2" };
        public static string[] alienAttackSounds = { "alien_attack", "alien_attack", "alien_attack" };
        public static string[] alienHurtSounds = { "alien_hurt1", "alien_hurt2" };
        /// <summary>
        /// Static scratch indexes shared by every alien, rewritten just before each use.
        /// </summary>
        public static int randAlienSound;
        public static int randAlienAttackSound;
        
        
        /// <summary>
        /// Set on respawn: 50 while the score is below 20000, 40 after. The Hide state waits until
        /// the gun is within this distance of vectorPositionOnGround.
        /// </summary>
        public float ToJumpCheckDistance;

        public bool IsHidingInRoof;
        /// <summary>
        /// Filled on respawn from the spawn point, which sits 28 units (startHeightOffset) above a
        /// random ground point.
        /// </summary>
        public Vector3 jumpUpVectorForRoof;
        /// <summary>
        /// The ground point under the spawn; DoJumpFromUp aims the descent at it.
        /// </summary>
        public Vector3 jumpDownVectorFromRoof;
        /// <summary>
        /// The ground point under the spawn; the Hide trigger measures the gun's distance from
        /// here, not from the raised body.
        /// </summary>
        public Vector3 vectorPositionOnGround;

        /// <summary>
        /// The layout part the alien spawned in. Hide only checks the trigger while
        /// SceneEnv.CurrentLayOutPartIndex still equals this value.
        /// </summary>
        public int layoutPosNumberIndex;
        public int zVecPosIndex;
        /// <summary>
        /// When true, Update re-aims targetPosition at the gun every frame, and the Walk state
        /// moves; when false, Walk just idles.
        /// </summary>
        public bool IsFreedUp;

        /// <summary>
        /// Reset to 0 on each hit and incremented once per Hurt call. The state returns to Walk on
        /// the 41st call, when the count passes 40.
        /// </summary>
        public int getHurtCounter;
        public bool hurtAnimPlayed;

        public bool IsItMainScriptZombie;
        /// <summary>
        /// Makes the jump-start animation and sound run once per jump; cleared when a landing sets
        /// jumpDone.
        /// </summary>
        public bool isJumpHappenedOnce;

        /// <summary>
        /// Overwritten on respawn as 40 + 2 × level. For example, level 2 gives 44, and a shot that
        /// misses then expires after 54 units.
        /// </summary>
        public float fireBallDistance = 40f;

        public float deltaX=0.6f;
        public float deltaY=1.1f;
        /// <summary>
        /// 0 or 1; picks between the two level-1 script points.
        /// </summary>
        int randScriptBasePoint;

        /// <summary>
        /// Slot returned by SceneEnv.GiveABloodPlaneNumberForAliens; a negative value means no
        /// decal is placed.
        /// </summary>
        int bloodPlaneNumber;

        public CheckTime ChkTimeForJump=new CheckTime();
        /// <summary>
        /// Gives the initial straight-up direction of the jump in DoJumpFromUp.
        /// </summary>
        Vector3 jumpUpHeightOffset = new Vector3(0f, 5f, 0f);
        public BoundingBox bb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));

        /// <summary>
        /// Raises the debris burst 4 units above the bullet's position at impact.
        /// </summary>
        private Vector3 bloodPartPosOffset = new Vector3(0f, 4f, 0f);

        /// <summary>
        /// The fall tilt grows by 0.02 radians per call until it passes ±1.3, so a full fall takes
        /// about 65 calls.
        /// </summary>
        public Vector3 alienXFallRotIncr = new Vector3(0.02f, 0f, 0f);
        public Vector3 alienZFallRotIncr = new Vector3(0f, 0f,0.02f);
        /// <summary>
        /// Lifts the body by 0.5 when it dies, before the tilt starts.
        /// </summary>
        public Vector3 dieHeightOffset = new Vector3(0f, 0.5f, 0f);

        /// <summary>
        /// Jump handshake: Hide sets moveUpEnemy; the next MoveAliens call lifts the body and sets
        /// jumpIsOn; DoJumpFromUp consumes jumpIsOn to start moving; landing sets jumpDone, which
        /// MoveAliens handles after its switch.
        /// </summary>
        public bool moveUpEnemy = false;
        public bool jumpDone = false;
        public bool jumpIsOn=false;
        
        public bool jumpStartNow;
        public Vector3 jumpDirection;
        public Vector3 jumpStartPosition;
        public float randomJumpTimeFactor;

        /// <summary>
        /// The attack ring sits 3.2 units above the alien's position and turns 0.02 radians about Y
        /// per Update while it is visible.
        /// </summary>
        Vector3 attackEffectOffset = new Vector3(0f, 3.2f, 0f);
        Vector3 attackEffectRotIncr = new Vector3(0f, 0.02f, 0f);
        public bool jumpTowardsGnd = false;

        /// <summary>
        /// Height of the hiding spot above the random ground point chosen at respawn.
        /// </summary>
        Vector3 startHeightOffset = new Vector3(0, 28f, 0f);
        Vector3 danceZPos = new Vector3(-450f, 0f, -340f);
        public bool createRandomPoint = false;

        /// <summary>
        /// Copied to body.scale on respawn; the world matrix built in UpDateWorld scales by
        /// localScale instead.
        /// </summary>
        Vector3 AlienScale = new Vector3(1.3f, 1.8f, 1.3f);

        private Vector3 curPos;
        private Vector3 dirVec3;
        public Vector3 alienZDeathRot = new Vector3(0f, 0f, 1.4f);
        /// <summary>
        /// 0 tilts the corpse in the positive direction about the chosen axis; any other value
        /// tilts it in the negative direction.
        /// </summary>
        public int randomDeathFallChoice;
        /// <summary>
        /// Chosen from the heading in SetTheDeadState; selects whether the Dead state tilts about X
        /// or about Z.
        /// </summary>
        public bool IsItXRotation;

        /// <summary>
        /// Copied into body.bbPosOffset and body.bbSize on each respawn.
        /// </summary>
        Vector3 alienBBOffset = new Vector3(0, 3f, 0);
        Vector3 alienBBSize = new Vector3(2, 6f, 2);

        Vector3 localScale=new Vector3(2.4f,2.2f,2.4f);

        /// <summary>
        /// targetPosition is refreshed before MoveAliens runs, so Walk, Attack and the fireball
        /// methods all aim at the gun's position for this frame.
        /// </summary>
        public void Update()
        {
            if (IsFreedUp == true)
            {
                targetPosition = player.currentGun.body.Position;
            }

            if (IsAlive == true)
            {
                MoveAliens();
                UpdateTheAttackEffect();
            }
        }
        
        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
        }

        /// <summary>
        /// Level 1 returns one of two fixed points, chosen at random; level 2 returns a single
        /// point; any other level returns Vector3.Zero.
        /// </summary>
        public Vector3 LevelBasedScriptScenePoints()
        {
            randScriptBasePoint = RandomVarClass.GetRandomInt(0, 2);
            switch (SceneEnv.currentLevel)
            {
                case 1:
                    if (randScriptBasePoint == 0)
                        return new Vector3(-360f, 0f, -420f);
                    return new Vector3(-280f, 0f, -250f);
                case 2:
                    return new Vector3(-120f, 0f, -420f);
            }

            return Vector3.Zero;
        }

        public void ParticleSystemDraw()
        {
        }

        /// <summary>
        /// Scans the current gun's bullets in order. The first active bullet whose box meets this
        /// alien's box is hidden and deactivated, so it cannot hit again. The method returns true
        /// right away, so at most one hit (50 damage) counts per call.
        /// </summary>
        private bool CheckCollwidBullets(Alien alien)
        {
            for (int e = 0; e < player.currentGun.lstbullet.Count; e++)
            {
                if (player.currentGun.lstbullet[e].isActive == true &&
                    player.currentGun.lstbullet[e].body.BoundingBox.Intersects(alien.body.BoundingBox))
                {
                    player.currentGun.lstbullet[e].sceneObject.Visibility = ObjectVisibility.Hidden;
                    player.currentGun.lstbullet[e].isActive = false;
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                    PutPartEffect(player.currentGun.lstbullet[e].body.Position);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only configures the shared debris system for a 15-particle burst at the hit point plus 4
        /// on Y, and passes in the engine camera position.
        /// </summary>
        private void PutPartEffect(Vector3 LocPostion) 
        {
            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 15;
            SceneEnv.DebrisParticleSystem.SetTexture("Textures/NewTex/danger_128");
            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = LocPostion + bloodPartPosOffset;
            SceneEnv.DebrisParticleSystem.CameraPosition = ValdaLor.Engine.camera.Position;
        }

        /// <summary>
        /// Adds 300 points to the score and switches to Dead. The tilt axis comes from the heading
        /// shifted by 3.14. For example, Rotation.Y = 0 gives 3.14, which is inside (2.57, 3.84),
        /// so the alien tilts about X. Rotation.Y = 1.57 gives 4.71, so it tilts about Z.
        /// Rotation.Y = -3.0 gives 0.14, below 0.77, so it tilts about X.
        /// </summary>
        private void SetTheDeadState()
        {
            SceneEnv.GamePointsAchieved += 300;

            tempRotationCalc = body.Rotation.Y + 3.14f;

            if ((tempRotationCalc > 2.57f && tempRotationCalc < 3.84f) || tempRotationCalc<0.77f || tempRotationCalc>5.5f)
                IsItXRotation = true;

            else
                IsItXRotation = false;

            body.position += dieHeightOffset;
            state = AlienState.Dead;
            ValdaLor.Engine.GameSound.SoundName = "blood_out2";
            ValdaLor.Engine.GameSound.PlaySound();
        }

        /// <summary>
        /// Runs the branch for the current state, then handles a finished landing, then rebuilds
        /// the world matrix. A state change made in one branch takes effect on the next call.
        /// </summary>
        public void MoveAliens()
        {
            // moveUpEnemy was set by Hide on the previous call. The lift happens before the
            // switch, so the Jump branch sees jumpIsOn in the same call.
            if (moveUpEnemy == true)
            {
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }

            switch (state)
            {
                case AlienState.Idle:
                    // Checking the clip name makes PlayAnimation run only when the clip changes,
                    // not on every frame.
                    if (body.animationController.AnimationClip.Name != "Idle")
                    body.PlayAnimation("Idle", TimeSpan.Zero);
                    break;

                case AlienState.Hurt:

                    if (hurtAnimPlayed == false)
                    {
                        if (body.animationController.AnimationClip.Name != "Hurt")
                        body.PlayAnimation("Hurt", TimeSpan.Zero);
                        randAlienSound = RandomVarClass.GetRandomInt(0, 2);
                        Engine.GameSound.SoundName = alienHurtSounds[randAlienSound];
                        Engine.GameSound.PlaySound();
                        hurtAnimPlayed = true;
                    }

                    // Bullets are not tested while Hurt, so after a hit the alien takes no damage
                    // for the next 41 calls.
                    getHurtCounter++;

                    if (getHurtCounter > 40)
                    {
                        state = AlienState.Walk;
                    }



                    break;

                case AlienState.Walk:                    

                    // A hidden alien (for example, one in None) does nothing in Walk.
                    if (body.AnimationSceneObject.Visibility != ObjectVisibility.Hidden)
                    {
                        if (IsFreedUp == true)
                        {
                            // Attack starts within 3 units, and Attack reverts to Walk at 3 or
                            // more, so both sides use the same threshold.
                            if (Vector3.Distance(body.position, targetPosition) < 3f)
                            {
                                state = AlienState.Attack;
                            }
                            else
                            {
                                if (body.animationController.AnimationClip.Name != "Walk")
                                body.PlayAnimation("Walk", TimeSpan.Zero);
                                curPos = body.position;
                                dirVec3 = targetPosition;
                                // During the freeze orb effect the alien advances on the target
                                // at slowSpeed instead of speed.
                                if (SceneEnv.IsFreezeOrbEffectToStart == true)
                                {
                                    // The < 3 check above ensures dirVec3 - curPos is not zero
                                    // here, so Normalize has a direction to work with.
                                    nextPos = Vector3.Normalize(dirVec3 - curPos) * slowSpeed;
                                    body.position += nextPos;
                                }
                                else
                                {
                                    nextPos = Vector3.Normalize(dirVec3 - curPos) * speed;
                                    body.position += nextPos;
                                }

                                body.Rotation = new Vector3(0, Util.AngleTo(dirVec3, curPos).Y, 0);
                            }

                            // The hit test runs after the move, including on the call that has
                            // just switched to Attack.
                            if (CheckCollwidBullets(this))
                            {
                                Health -= 50f;

                                state = AlienState.Hurt;
                                getHurtCounter = 0;
                                hurtAnimPlayed = false;
                            }

                            // Checked on the same call as the hit, so a second hit kills at once,
                            // and its Hurt state is replaced by Dead.
                            if (Health <= 0f)
                            {
                                SetTheDeadState();
                            }
                        }
                        else
                        {
                            if (body.animationController.AnimationClip.Name != "Idle")
                            body.PlayAnimation("Idle", TimeSpan.Zero);
                        }
                    }

                    break;
                case AlienState.Attack:
                    // The state goes back to Walk, but the rest of this branch (effect, drain,
                    // vibration, sound) still runs on this call.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) >= 3f)
                    {
                        state = AlienState.Walk;
                    }

                    RegenerateAttackEffect();
                    // Drains 0.3 per call. For example, 3 points of health last 10 calls of
                    // contact.
                    DrainPlayerHealth();
                    SceneEnv.LeftVibration = 0.2f;
                    SceneEnv.RightVibration = 0.2f;
                    if (body.animationController.AnimationClip.Name != "Attack")
                    body.PlayAnimation("Attack", TimeSpan.Zero);

                    // The sound cue is shared through Engine.GameSound, so an attack sound starts
                    // only when nothing is playing. This keeps aliens from restarting it every
                    // frame.
                    if (Engine.GameSound.cue.IsPlaying == false)
                    {
                        randAlienAttackSound = RandomVarClass.GetRandomInt(0, 3);
                        Engine.GameSound.SoundName = alienAttackSounds[randAlienAttackSound];
                        Engine.GameSound.PlaySound();
                    }

                    if (CheckCollwidBullets(this))
                    {
                        Health -= 50f;

                        state = AlienState.Hurt;
                        getHurtCounter = 0;
                        hurtAnimPlayed = false;
                    }

                    if (Health <= 0f)
                    {
                        SetTheDeadState();
                    }

                    break;

                case AlienState.Hide:
                    
                    if (body.animationController.AnimationClip.Name != "Idle")
                    body.PlayAnimation("Idle", TimeSpan.Zero);

                    // The alien waits only while the player is in the layout part it spawned in,
                    // and the distance is measured from the ground point below it.
                    if (layoutPosNumberIndex == SceneEnv.CurrentLayOutPartIndex)
                    {
                        if (Vector3.Distance(vectorPositionOnGround,player.currentGun.body.Position) <= ToJumpCheckDistance)
                        {
                            body.AnimationSceneObject.Visibility = ObjectVisibility.PixelAndLightMapShadow;
                            moveUpEnemy = true;
                            state = AlienState.Jump;
                            IsHidingInRoof = false;
                        }
                    }
                    break;

                case AlienState.Jump:
                    
                    if (isJumpHappenedOnce == false)
                    {
                        if (body.animationController.AnimationClip.Name != "JumpStart")
                        body.PlayAnimation("JumpStart", TimeSpan.Zero);
                        isJumpHappenedOnce = true;

                        // The sound name is shared, so if another alien's last sound was swosh1,
                        // this jump plays no swoosh.
                        if (ValdaLor.Engine.GameSound.SoundName != "swosh1")
                        {
                            ValdaLor.Engine.GameSound.SoundName = "swosh1";
                            ValdaLor.Engine.GameSound.PlaySound();
                        }
                    }

                    // Hits during the jump cost health but leave the state as Jump, so the alien
                    // keeps falling even while hurt.
                    DoJumpFromUp();
                    if (CheckCollwidBullets(this))
                    {
                        Health -= 50f;
                        hurtAnimPlayed = false;
                    }

                    if (Health <= 0f)
                    {
                        SetTheDeadState();
                    }

                    break;

                case AlienState.Dead:
                    if (body.animationController.AnimationClip.Name != "Die")
                    body.PlayAnimation("Die", TimeSpan.Zero);

                    if (IsItXRotation)
                    {
                        if (randomDeathFallChoice == 0)
                        {
                            if (body.Rotation.X < 1.3f)
                            {
                                body.Rotation += alienXFallRotIncr;
                            }
                        }
                        else
                        {
                            if (body.Rotation.X > -1.3f)
                            {
                                body.Rotation -= alienXFallRotIncr;
                            }
                        }
                    }
                    else
                    {
                        if (randomDeathFallChoice == 0)
                        {
                            if (body.Rotation.Z < 1.3f)
                            {
                                body.Rotation += alienZFallRotIncr;
                            }
                        }
                        else
                        {
                            if (body.Rotation.Z > -1.3f)
                            {
                                body.Rotation -= alienZFallRotIncr;
                            }
                        }
                    }

                    if (deathSoundDone == false)
                    {
                        randAlienSound = RandomVarClass.GetRandomInt(0, 2);
                        Engine.GameSound.SoundName = alienDeathSounds[randAlienSound];
                        Engine.GameSound.PlaySound();
                        deathSoundDone = true;
                    }

                    // After the timer, the corpse moves to None, and a free blood plane is placed
                    // at its feet. The plane gets a random X/Z scale and a random turn about Y.
                    if (Chktime.CheckTimeCounter(1.5f) == true)
                    {
                        state = AlienState.None;
                        bloodPlaneNumber = SceneEnv.GiveABloodPlaneNumberForAliens();

                        if (bloodPlaneNumber >= 0)
                        {
                            SceneEnv.bloodPlanesForAliens[bloodPlaneNumber].body.Position = body.position + SceneEnv.bloodPlaneOffset1;
                            int randScale = RandomVarClass.GetRandomInt(2, 8);
                            SceneEnv.bloodPlanesForAliens[bloodPlaneNumber].body.Scale = new Vector3(randScale, 1, randScale);
                            SceneEnv.bloodPlanesForAliens[bloodPlaneNumber].body.EulerRotation = new Vector3(0, RandomVarClass.GetRandomFloat(), 0);

                            SceneEnv.bloodPlanesForAliens[bloodPlaneNumber].sceneObject.Visibility = ObjectVisibility.PixelLightingOnly;
                            SceneEnv.bloodPlanesForAliens[bloodPlaneNumber].isVisible = true;
                            SceneEnv.bloodPlanesForAliens[bloodPlaneNumber].UpdateWorld();
                        }


                        createRandomPoint = false;
                    }
                    break;

                // Kept hidden on every call until ReGenerateThisAlien reuses this instance.
                case AlienState.None:
                    if (body.animationController.AnimationClip.Name != "Idle")
                    body.PlayAnimation("Idle", TimeSpan.Zero);
                    body.AnimationSceneObject.Visibility = ObjectVisibility.Hidden;
                    AttackEffect.sceneObject.Visibility = ObjectVisibility.Hidden;
                    AttackEffect.UpdateWorld();
                    break;
            }

            // Handled after the switch, so a landed alien is freed and starts walking at the gun
            // on the next call.
            if (jumpDone == true)
            {
                isJumpHappenedOnce = false;
                IsFreedUp = true;
                state = AlienState.Walk;
                jumpDone = false;
                jumpTowardsGnd = false;
            }

            UpDateWorld();
        }

        /// <summary>
        /// Re-shows the ring only when UpdateTheAttackEffect has hidden it. During Attack, the ring
        /// therefore reappears at the alien's current position on the next call.
        /// </summary>
        private void RegenerateAttackEffect()
        {
            // Generating the attack effect surrounding the alien
            if (AttackEffect.sceneObject.Visibility == ObjectVisibility.Hidden)
            {
                AttackEffect.body.Position = body.position + attackEffectOffset;
                AttackEffect.body.Scale = new Vector3(6f, 1f, 6f);
                AttackEffect.sceneObject.Visibility = ObjectVisibility.PixelAndLightMapShadow;
                AttackEffect.UpdateWorld();
            }
        }

        /// <summary>
        /// attackEffectCounter is never reset, so the ring hides whenever the running total reaches
        /// a multiple of 10. For example, if it was shown at count 3, it hides at 10 and is
        /// re-shown by the next Attack call.
        /// </summary>
        private void UpdateTheAttackEffect()
        {
            if (AttackEffect.sceneObject.Visibility != ObjectVisibility.Hidden)
            {
                attackEffectCounter++;
                AttackEffect.body.EulerRotation += attackEffectRotIncr;
                if (attackEffectCounter % 10 == 0)
                {
                    AttackEffect.sceneObject.Visibility = ObjectVisibility.Hidden;
                }
                AttackEffect.UpdateWorld();
            }
        }

        /// <summary>
        /// Only works once the level's script scene has finished. It resets the alien, places it 28
        /// units above a random point in the current layout part, records the ground point, and
        /// puts it in Hide. For example, at level 1 the fireball range becomes 42.
        /// </summary>
        public void ReGenerateThisAlien()
        {
            if (SceneEnv.LevelScriptSceneDone == true)
            {
                SceneEnv.totalAliensGenerated++;
                ResetAllAlienParameters();
                body.scale = AlienScale;
                body.position = GetARandomVectorAroundTheLayoutPart() + startHeightOffset;
                body.Rotation = Vector3.Zero;
                layoutPosNumberIndex = SceneEnv.CurrentLayOutPartIndex;
                jumpUpVectorForRoof = body.position + jumpUpHeightOffset;
                jumpDownVectorFromRoof = body.position - startHeightOffset;
                vectorPositionOnGround = body.position - startHeightOffset;
                fireBallDistance = 40f + 2f * SceneEnv.currentLevel;
                deathSoundDone = false;
                IsAlive = true;
                body.bbPosOffset = alienBBOffset;
                body.bbSize = alienBBSize;
                randomDeathFallChoice = RandomVarClass.GetRandomInt(0, 2);

                if (SceneEnv.GamePointsAchieved < 20000)
                    ToJumpCheckDistance = 50f;
                else
                    ToJumpCheckDistance = 40f;

                IsHidingInRoof = true;
                if (IsHidingInRoof == true)
                {
                    randomJumpTimeFactor = 4f + RandomVarClass.GetRandomInt(6, 8) * RandomVarClass.GetRandomFloat();
                    state = AlienState.Hide;
                }
            }
        }

        /// <summary>
        /// Returns a random point inside the bounding box of the current layout part
        /// </summary>
        public Vector3 GetARandomVectorAroundTheLayoutPart()
        {
            // Picks the box list for the selected layout: 0 and 1 pick the first two, and any
            // other value picks the third. CurrentLayOutPartIndex must be a valid index into that
            // list.
            if (SceneEnv.LayoutNumberSelected == 0)
            {
                return RandomVarClass.GetRandomVector3(SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min,
                    SceneEnv.lstLay1BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }

            else if (SceneEnv.LayoutNumberSelected == 1)
            {
                return RandomVarClass.GetRandomVector3(SceneEnv.lstLay2BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min,
                    SceneEnv.lstLay2BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }

            else
            {
                return RandomVarClass.GetRandomVector3(SceneEnv.lstLay3BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Min,
                    SceneEnv.lstLay3BBs[SceneEnv.CurrentLayOutPartIndex].LOBBox.Max);
            }
        }

        /// <summary>
        /// Health is only checked before subtracting, so it can end slightly below zero; for
        /// example, 0.1 becomes -0.2.
        /// </summary>
        public void DrainPlayerHealth()
        {
            if (Player.Health > 0)
            {
                Player.Health -= 0.3f;
            }
        }
		float tempRotationCalc;
		int attackEffectCounter;

        /// <summary>
        /// IsFreedUp is set true here even though ReGenerateThisAlien then puts the alien in Hide,
        /// so Update keeps re-aiming at the gun while the alien hides.
        /// </summary>
        public void ResetAllAlienParameters()
        {
            IsFreedUp = true;
            IsHidingInRoof = false;
            isJumpHappenedOnce = false;
            jumpIsOn = false;
            jumpDone = false;
            jumpStartNow = false;
            jumpTowardsGnd = false;
            Health = 100f;
        }

        /// <summary>
        /// Call 1 starts the jump: the direction points straight up, and the body rises 1.2. On
        /// call 2 the rise is at least 1, so the direction turns toward the ground point. The body
        /// keeps moving 1.2 per call until Y reaches 0 or below; then Y is clamped to 0 and
        /// jumpDone is set.
        /// </summary>
        public void DoJumpFromUp()
        {
            if (jumpIsOn == true)
            {
                ValdaLor.Engine.GameSound.SoundName = "lz_jump_shout1";
                ValdaLor.Engine.GameSound.PlaySound();
                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = body.position;
                // body.position and jumpStartPosition are equal here, so the alien starts straight
                // up along jumpUpHeightOffset.
                jumpDirection = Vector3.Normalize(body.position + jumpUpHeightOffset - jumpStartPosition);
            }
            if (jumpTowardsGnd == false)
            {
                if (body.position.Y >= jumpStartPosition.Y + 1f)
                {
                    jumpDirection = Vector3.Normalize(jumpDownVectorFromRoof - body.position);
                    jumpTowardsGnd = true;
                }
            }
            if (jumpStartNow == true)
            {
                body.position += jumpDirection * 1.2f;
                if (body.position.Y <= 0)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    body.position = new Vector3(body.position.X, 0f, body.position.Z);
                }
            }
        }

        /// <summary>
        /// Launches only when the target is within fireBallDistance and no shot is in flight. The
        /// shot starts 4 units above the alien, faces the alien's rotation, and heads for the
        /// target as it was at launch.
        /// </summary>
        public void GenerateFireBalls()
        {
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance && FireBallOn == false)
            {


                FireBall.body.Position = body.position + fireBallOffset;
                FireBallStartPosition = body.position + fireBallOffset;
                FireBallEndPosition = targetPosition + fireBallOffset;
                FireBallMoveDirection = FireBallEndPosition - FireBallStartPosition;
                FireBall.sceneObject.Visibility = ObjectVisibility.PixelLightingOnly;

                FireBall.body.EulerRotation = body.Rotation;
                FireBallOn = true;

                FireBall.UpdateWorld();
            }
        }

        /// <summary>
        /// Moves the shot 0.9 per call. It hits if it comes within 1 unit of the target's current
        /// position plus the offset, costing 1 health. Otherwise it is hidden after traveling
        /// fireBallDistance + 10; for example, a 52-unit limit takes about 58 calls.
        /// </summary>
        public void MoveFireBalls()
        {
            if (FireBallOn == true)
            {
                FireBall.body.Position += Vector3.Normalize(FireBallMoveDirection) * 0.9f;
                if (Vector3.Distance(targetPosition + fireBallOffset, FireBall.body.Position) <= 1f)
                {
                    Player.Health--;
                    FireBall.sceneObject.Visibility = ObjectVisibility.Hidden;
                    FireBallOn = false;
                    SceneEnv.LeftVibration = 0.1f;
                    SceneEnv.RightVibration = 0.1f;
                }

                if (Vector3.Distance(FireBallStartPosition, FireBall.body.Position) >= fireBallDistance + 10f)
                {
                    FireBall.sceneObject.Visibility = ObjectVisibility.Hidden;
                    FireBallOn = false;
                }

                FireBall.UpdateWorld();
            }
        }

        /// <summary>
        /// Angle is in radians. For example, center (0,0,0), angle 0 and a drawn radius of 5 give
        /// (5, 1, 0).
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            // One radius is drawn for X and Z, so the point lies on a circle; Y is always
            // center.Y + 1.
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            return center + new Vector3((float)(radius * Math.Cos(angle)), 1f,
                (float)(radius * Math.Sin(angle)));
        }

        /// <summary>
        /// XNA multiplies row vectors, so the yaw is applied first and the death tilt then turns
        /// about the world X or Z axis. The axis the alien falls toward therefore depends on its
        /// heading. localScale has equal X and Z, so scaling after the yaw does not distort it.
        /// </summary>
        public void UpDateWorld()
        {
            body.AnimationSceneObject.World =
            Matrix.CreateRotationY(body.Rotation.Y) *
             Matrix.CreateRotationX(body.Rotation.X) *
             Matrix.CreateRotationZ(body.Rotation.Z) *
               Matrix.CreateScale(localScale) *
              Matrix.CreateTranslation(body.position);
        }
    }
}
