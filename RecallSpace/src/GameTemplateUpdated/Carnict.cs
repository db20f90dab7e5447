/*
 * Carnict drives one enemy. Each Update call moves it along a line between startPosition and
 * lastPosition and runs a Sleep, Idle, Attack, Dead and None state machine. In Idle and Attack,
 * bullet hits cost health. Once health is gone, the Dead state later hides the enemy and its
 * ground ball and awards points. Sounds go through the one shared Engine.GameSound: set SoundName,
 * then call PlaySound. Player.Health and the SceneEnv counters are shared with every other
 * carnict.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using ValdaLor;
namespace GameTemplateUpdated
{
    public class Carnict
    {
        public bool IsAlive;
        /// <summary>
        /// Added to lastPosition when the ground ball is placed, so the ball sits slightly above
        /// the end point.
        /// </summary>
        public Vector3 groundBallOffset = new Vector3(0, 0.25f, 0);
        public SunburnObject GroundBall;
        public CarnictState state;
        public AnimationGO body;
        public Vector3 startPosition, lastPosition, movingDirection;
        /// <summary>
        /// IsMovFromStartToLast picks the direction: true advances toward lastPosition, false
        /// retreats toward startPosition. IsGroundBallCanAppear is set on waking and cleared on
        /// death.
        /// </summary>
        public bool IsMovFromStartToLast, IsGroundBallCanAppear;
        //health
        public float Health;
        /// <summary>
        /// Step per call, not per elapsed time. Each call moves the body by movingDirection times
        /// 0.2.
        /// </summary>
        public float speed = 0.2f;
        public Vector3 targetPosition;

        public static string[] CMDeathSounds = { "lzz_cry_10", "lzz_cry_11", "lzz_cry_9", "lzz_cry_7", "lzz_cry_8" };
        public static string[] CMAttackSounds = { "lzz_enjoy_2", "lzz_enjoy_3", "lzz_enjoy_4" };
        public static string[] CMHurtSounds = { "lz_hurt_1", "lz_hurt_1", "lz_hurt_2" };
        public static int randCMSound;
        public static int randCMAttackSound;
        public bool hurtAnimPlayed;
        public bool deathSoundDone = false;
        public Player player;
        public bool createRandomPoint;
        public float fireBallDistance = 40;
        private Vector3 bloodPartPosOffset = new Vector3(0, 4, 0);
        private Vector3 freeBodyRotation = new Vector3(0, 0.02f, 0);
        private Vector3 deathParticlesOffset = new Vector3(0, 4, 0);
        /// <summary>
        /// deadCounter counts calls spent in Dead, and shreikingCounter paces the attack sound.
        /// Both start at zero.
        /// </summary>
        private int deadCounter, shreikingCounter;
        public Vector3 groundBallScale = new Vector3(2, 1, 2);
        public bool IsWakeUpSoundMade;
        /// <summary>
        /// Static, so one uniform scale is shared by every carnict's world matrix.
        /// </summary>
        public static Vector3 cropMachineScale = new Vector3(2);
        public void Update()
        {
            targetPosition = player.currentGun.body.Position;
            // Once IsAlive is false, neither movement nor the state machine runs again, so the
            // enemy stays hidden.
            if (IsAlive)
            {
                MoveCarnicts();
                if(IsGroundBallCanAppear)
                {
                    GenerateGroundBalls();
                }
            }
        }

        /// <summary>
        /// check Crop Machine collision with bullets
        /// </summary>
        private bool CheckCMCollwidBullets(Carnict CarNick)
        {
            // Checks only the first active bullet whose box overlaps this body. That bullet is
            // spent and the method returns true, so one call yields at most one hit.
            for (int i = 0; i < player.currentGun.lstbullet.Count; i++)
            {
                if (player.currentGun.lstbullet[i].isActive && player.currentGun.lstbullet[i].body.BoundingBox.Intersects(CarNick.body.BoundingBox))
                {
                    player.currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    player.currentGun.lstbullet[i].isActive = false;
                    Engine.GameSound.SoundName = "carnicts_hurt";
                    Engine.GameSound.PlaySound();
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                    SceneEnv.ExplodeParticlesATCarnict(player.currentGun.lstbullet[i].body.Position, Color.Black);
                    return true;
                }
            }
            return false;
        }
        public void MoveCarnicts()
        {
            // Movement runs only while the body is visible. A hidden, sleeping carnict stays where
            // it is.
            if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
            {
                if (IsMovFromStartToLast)
                {
                    // Advances until it is within 1 unit of lastPosition. On arrival, a sleeping
                    // carnict becomes Idle, and the wake sound flag is cleared for the next wake.
                    if (Vector3.Distance(body.position, lastPosition) > 1)
                    {
                        body.position += movingDirection * speed;
                    }
                    else
                    {
                        if (state == CarnictState.Sleep)
                        {
                            state = CarnictState.Idle;
                            IsWakeUpSoundMade = false;
                        }
                    }
                }
                else
                {
                    // Retreats until it is within 1 unit of startPosition. It then hides and
                    // sleeps, which also stops movement until it wakes again.
                    if (Vector3.Distance(body.position, startPosition) > 1)
                    {
                        body.position -= movingDirection * speed;
                    }
                    else
                    {
                        body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                        state = CarnictState.Sleep;
                    }
                }
            }
            #region Improved AI
            // The state machine runs on every call, whether the body is visible or not.
            switch (state)
            {
                case CarnictState.Sleep:
                    // A player within 25 units wakes it. If the shared cue is busy,
                    // IsWakeUpSoundMade stays false, so the sound is tried again on later calls.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) < 25)
                    {
                        body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        IsMovFromStartToLast = true;
                        IsGroundBallCanAppear = true;
                        if(!IsWakeUpSoundMade)
                        {
                            if (!Engine.GameSound.cue.IsPlaying)
                            {
                                Engine.GameSound.SoundName = "carnicts_appear";
                                Engine.GameSound.PlaySound();
                                IsWakeUpSoundMade = true;
                            }
                        }
                    }
                    break;
                case CarnictState.Idle:
                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", TimeSpan.Zero);
                    //find player
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) < 20)
                    {
                        state = CarnictState.Attack;
                    }
                    //return to sleep pos
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) >= 25)
                    {
                        IsMovFromStartToLast = false;
                    }
                    if (CheckCMCollwidBullets(this))
                    {
                        // Each hit costs 30. From 100 health the fourth hit kills: 100, 70, 40,
                        // 10, then -20.
                        Health -= 30;
                        if (Health <= 0)
                        {
                            state = CarnictState.Dead;
                        }
                    }
                    break;
                case CarnictState.Attack:
                    if (body.animationController.AnimationClip.Name != "Attack")
                        body.PlayAnimation("Attack", TimeSpan.Zero);
                    // The attack sound is tried only when the counter is a multiple of 10. If it
                    // plays, the counter resets to 0 and is then incremented to 1, so the next try
                    // comes 9 calls later. If the cue is busy, the next try is at the next
                    // multiple of 10.
                    if (shreikingCounter % 10 == 0)
                    {
                        if (!Engine.GameSound.cue.IsPlaying)
                        {
                            Engine.GameSound.SoundName = "Carnicts_attack";
                            Engine.GameSound.PlaySound();
                            shreikingCounter = 0;
                        }
                    }
                    shreikingCounter++;
                    // Within 15 units it turns to face the player about the Y axis only. It drains
                    // Player.Health by 1 per call beyond 5 units and by 2 per call at 5 or closer.
                    // Otherwise it spins by 0.02 radians per call.
                    if(Vector3.Distance(body.position,player.currentGun.body.Position) < 15)
                    {
                        body.Rotation = new Vector3(0, Util.AngleTo(player.currentGun.body.Position, body.position).Y, 0);
                        if (Vector3.Distance(body.position, player.currentGun.body.Position) > 5)
                        {
                            Player.Health--;
                        }
                        else
                        {
                            Player.Health -= 2;
                        }
                        SceneEnv.leftVibration = 0.2f; SceneEnv.rightVibration = 0.2f;
                    }
                    else
                    {
                        body.Rotation += freeBodyRotation;
                    }
                    //damage by bullets
                    if (CheckCMCollwidBullets(this))
                    {
                        Health -= 30;
                        if (Health <= 0)
                        {
                            state = CarnictState.Dead;
                        }
                    }
                    // The retreat keeps the state at Attack. The movement code sets Sleep once the
                    // start point is reached.
                    if (Vector3.Distance(body.position, player.currentGun.body.Position) >= 25)
                    {
                        IsMovFromStartToLast = false;
                    }
                    break;
                case CarnictState.Dead:
                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", TimeSpan.Zero);
                    // deadCounter is incremented before the test. Starting from 0, the cleanup
                    // runs on the tenth call in Dead.
                    deadCounter++;
                    if (deadCounter % 10 == 0)
                    {
                        body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                        // Setting IsAlive to false stops Update from calling this method at all.
                        // The 300 points are therefore added only once per death.
                        state = CarnictState.None;
                        IsAlive = false;
                        SceneEnv.GamePointsAchieved += 300;
                        Engine.GameSound.SoundName = "carnicts_die2";
                        Engine.GameSound.PlaySound();
                        IsGroundBallCanAppear = false;
                        IsWakeUpSoundMade = false;
                        GroundBall.sceneObject.Visibility = ObjectVisibility.None;
                        GroundBall.UpdateWorld();
                    }
                    break;
                case CarnictState.None:
                    break;
            }
            #endregion
            //Setting the World transform
            UpDateWorld();
        }
        /// <summary>
        /// Restores only Health. State, flags and counters keep their current values.
        /// </summary>
        public void ResetAllCMParameters()
        {
            Health = 100;
        }
        public void GenerateGroundBalls()
        {
                // The ball is placed only while it is hidden, so once shown it is not moved again
                // on later calls. Its scale of (2, 1, 2) flattens it.
                if (GroundBall.sceneObject.Visibility == ObjectVisibility.None)
                {
                    GroundBall.body.Position = lastPosition + groundBallOffset;
                    GroundBall.body.Scale = groundBallScale;
                    GroundBall.sceneObject.Visibility = ObjectVisibility.Rendered;
                    GroundBall.UpdateWorld();
                }
        }
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            // x and z share one radius, so the point sits at one fixed distance.
            // y is always center + 1.
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            return center + new Vector3((float)(radius * Math.Cos(angle)), 1, (float)(radius * Math.Sin(angle)));
        }
        /// <summary>
        /// XNA multiplies row vectors left to right, so each vertex is rotated about Y, then X,
        /// then Z, then scaled, then moved to body.position. Because the scale is uniform, its
        /// place relative to the rotations does not change the result.
        /// </summary>
        public void UpDateWorld()
        {
            //calculate the body's world
            body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) * Matrix.CreateRotationX(body.Rotation.X) * Matrix.CreateRotationZ(body.Rotation.Z)
                    * Matrix.CreateScale(cropMachineScale) * Matrix.CreateTranslation(body.position);
        }
    }
}
