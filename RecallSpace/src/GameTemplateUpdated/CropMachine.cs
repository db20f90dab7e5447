/*
 * CropMachine is an enemy that patrols back and forth between two points, turns to face the
 * player's gun when it is in range, fires one reusable fireball at it, and loses health when
 * bullets hit it. Each frame Update copies the gun position into targetPosition, then
 * MoveCropMachines runs a state machine (Shoot, Walk, Hurt, Dead, None) and rebuilds the world
 * matrix, GenerateFireBalls may launch the fireball, and MoveFireBalls advances it. FireBallOn is
 * shared between the two fireball methods, so a new shot can start only after the previous one
 * hits or expires. player, body and FireBall are dereferenced without null checks, and Health is
 * set only by ResetAllCMParameters.
 */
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
using ValdaLor;
using SynapseGaming.LightingSystem.Rendering;


namespace GameTemplateUpdated
{
    public class CropMachine
    {

        /// <summary>
        /// Added to both the machine's and the target's positions, so the fireball starts and aims
        /// 4 units above them; the hit test in MoveFireBalls uses the same offset.
        /// </summary>
        public Vector3 fireBallOffset = new Vector3(0f, 4f, 0f);

        /// <summary>
        /// Step per frame along movingDirection, which is not normalized here, so the real step
        /// length is speed times that vector's length.
        /// </summary>
        public float speed = 0.2f;

        public CropMachineState state;
        public AnimationGO body;
        public Vector3 startPosition;
        public Vector3 lastPosition;
        /// <summary>
        /// Added while heading to lastPosition and subtracted while heading back to startPosition.
        /// </summary>
        public Vector3 movingDirection;

        /// <summary>
        /// Flips when the machine comes within 1 unit of the end it is walking toward.
        /// </summary>
        public bool IsMovFromStartToLast;

        public float Health;
        public Vector3 targetPosition;

        public bool deathSoundDone = false;
        public static string[] CMDeathSounds = new string[] { "lzz_cry_10", "lzz_cry_11", "lzz_cry_9", "lzz_cry_7", "lzz_cry_8" };
        public static string[] CMAttackSounds = new string[] { "lzz_enjoy_2", "lzz_enjoy_3", "lzz_enjoy_4" };
        public static string[] CMHurtSounds = new string[] { "lz_hurt_1", "lz_hurt_1", "lz_hurt_2" };

        public static int randCMSound;
        public static int randCMAttackSound;
        public bool hurtAnimPlayed;

        /// <summary>
        /// Within this distance the machine faces the gun and fires; a fireball is dropped after
        /// travelling this plus 10 units, 50 by default.
        /// </summary>
        public float fireBallDistance = 40;

        public SunburnObject FireBall;
        public Vector3 FireBallStartPosition;
        public Vector3 FireBallEndPosition;
        public Vector3 FireBallMoveDirection;
        public bool FireBallOn;
        public Player player;

        public bool createRandomPoint;

        private Vector3 curPos;
        private Vector3 dirVec3;
        private int randomInt;
        private float distance;

        private int deadCounter;
        /// <summary>
        /// Reset to 0 on each non-lethal hit, so Hurt lasts exactly 10 frames before Walk resumes.
        /// </summary>
        private int hurtCounter;

        private Vector3 bloodPartPosOffset = new Vector3(0f, 4f, 0f);

        /// <summary>
        /// Added each frame while the player is out of range, giving a slow spin of 0.02 radians
        /// per frame around Y.
        /// </summary>
        private Vector3 freeBodyRotation = new Vector3(0f, 0.02f, 0f);

        /// <summary>
        /// Static, so every machine shares this scale in UpDateWorld.
        /// </summary>
        public static Vector3 cropMachineScale = new Vector3(1f, 1f, 1f);

        public Vector3 fireBallScale = new Vector3(2f, 2f, 2f);

        public void Update()
        {

            // Must be refreshed before GenerateFireBalls and MoveFireBalls, which both read it;
            // the fireball's hit test therefore follows the gun's current position, not where it
            // was at launch.
            targetPosition = player.currentGun.body.Position;

            // A hidden machine stops moving and firing, but a fireball already in flight still
            // moves below. A hurt or dying machine does not fire.
            if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
            {
                MoveCropMachines();

                if (state != CropMachineState.Hurt && state != CropMachineState.Dead)
                {
                    GenerateFireBalls();
                }
               
            }
            
            MoveFireBalls();
       
        }

        /// <summary>
        /// Stops at the first active bullet whose box overlaps the machine, so at most one bullet
        /// counts per call; that bullet is hidden, parked at the gun and deactivated so it cannot
        /// hit again.
        /// </summary>
        private bool CheckCMCollwidBullets(CropMachine CMachine) // Check collision of CMachine and Bullets
        {
            for (int i = 0; i < player.currentGun.lstbullet.Count; i++)
            {
                if (player.currentGun.lstbullet[i].isActive && player.currentGun.lstbullet[i].body.BoundingBox.Intersects(CMachine.body.BoundingBox)) 
                {
                    player.currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.None;
                    player.currentGun.lstbullet[i].body.Position = player.currentGun.body.Position;
                    player.currentGun.lstbullet[i].isActive = false;
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                
                    Engine.GameSound.SoundName = "metal_new_3";
                    Engine.GameSound.PlaySound();
                    return true;
                }
            }
            return false;
        }


        public void MoveCropMachines()
        {
            switch (state)
            {
                case CropMachineState.Shoot:

                    // Shoot only keeps the walk animation playing; it neither moves the machine
                    // nor checks bullets.
                    if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk", TimeSpan.Zero);
                    break;

                case CropMachineState.Hurt:
                
                
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                
                    // Bullets are not checked in Hurt, so they pass through without lowering
                    // Health for these 10 frames.
                    hurtCounter++;
                    if (hurtCounter % 10 == 0)
                    {
                        state = CropMachineState.Walk;
                    }	
                
                    break;


                case CropMachineState.Walk:



                    
                    if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk", TimeSpan.Zero);
                    if (IsMovFromStartToLast)
                    {
                        // The end check runs before the step, so the machine takes one more step
                        // in the old direction before turning back.
                        if (Vector3.Distance(body.position, lastPosition) <= 1f)
                        {
                            IsMovFromStartToLast = false;                           
                        }
                        body.position += movingDirection * speed; // Increment CMachine position
                    }
                    else
                    {
                        if (Vector3.Distance(body.position, startPosition) <= 1f)
                        {    
                            IsMovFromStartToLast = true;
                        }
                        body.position -= movingDirection * speed; // Decrement CMachine position
                    }

                    if (Vector3.Distance(body.position,player.currentGun.body.Position)<fireBallDistance)
                    {
                        body.Rotation = new Vector3(0f, Util.AngleTo(player.currentGun.body.Position, body.position).Y, 0f);
                    }
                    else
                    {
                        body.Rotation += freeBodyRotation;
                    }

                    // Hits are counted only in Walk.
                    if (CheckCMCollwidBullets(this)) // if any bullet hits the cropMachine
                    {
                        // From 100 health, hits leave 70, 40 and 10; the fourth hit gives -20 and
                        // kills.
                        Health -= 30f; // Decrement cropMachine health by 30

                        if (Health <= 0f)
                        {
                            state = CropMachineState.Dead;
                        }
                        else
                        {
                            state = CropMachineState.Hurt;
                            hurtCounter = 0;
                        }
                        
                    }     

                    break;


                case CropMachineState.Dead:

                
                    if (body.animationController.AnimationClip.Name != "Die") body.PlayAnimation("Die", TimeSpan.Zero);

                    deadCounter++;
                    // With deadCounter starting at 0, the Die animation plays for 50 frames before
                    // the machine is hidden and scored.
                    if (deadCounter % 50 == 0)
                    {
                    
                        body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    
                        // None does nothing, and once the body is hidden Update stops calling
                        // MoveCropMachines.
                        state = CropMachineState.None;
                    
                        Engine.GameSound.SoundName = "mechine die";
                        Engine.GameSound.PlaySound();
                    
                        SceneEnv.GamePointsAchieved += 300;
                       
                    }
        

                    break;

                case CropMachineState.None:

                    break;
            }
            // The world matrix is rebuilt on every call, whatever the state.
            UpDateWorld();

           
        }

        public void ResetAllCMParameters()
        {
          Health = 100f; // initial health

        }

        public void GenerateFireBalls()
        {
            // Fires only when within range and no fireball is already in flight.
            if (Vector3.Distance(body.position, targetPosition) <= fireBallDistance && !FireBallOn)
            {                            

                FireBall.body.Position = body.position + fireBallOffset;
                FireBallStartPosition = body.position + fireBallOffset;
                FireBallEndPosition = targetPosition + fireBallOffset;
                // Kept unnormalized; MoveFireBalls normalizes it each frame.
                FireBallMoveDirection = FireBallEndPosition - FireBallStartPosition;
                FireBall.body.Scale = fireBallScale;

                FireBall.sceneObject.Visibility = ObjectVisibility.Rendered;

                FireBall.body.EulerRotation = body.Rotation;

                FireBallOn = true;

                FireBall.UpdateWorld();

                Engine.GameSound.SoundName = "laser_sound_2";
                Engine.GameSound.PlaySound();
            }
            
        }

        public void MoveFireBalls()
        {
            if (FireBallOn)
            {
                // Moves 0.5 units per frame along the direction fixed at launch, so the fireball
                // does not home in.
                FireBall.body.Position +=  ( Vector3.Normalize(FireBallMoveDirection) * 0.5f );
                
                // A hit needs the fireball within 3 units of the gun's current position plus the
                // offset, so a moving player can dodge it.
                if ( Vector3.Distance(targetPosition + fireBallOffset , FireBall.body.Position ) <= 3f)
                {
                    Player.Health -= 10f;
                    
                    FireBall.sceneObject.Visibility =  ObjectVisibility.None ;
                    
                    FireBallOn = false;

                    SceneEnv.LeftVibration = 0.2f;
                    SceneEnv.RightVibration = 0.2f;

                    Engine.GameSound.SoundName = "wood_hit";
                    Engine.GameSound.PlaySound();
                }
                
                // Runs after the hit test, so a fireball that has just hit is hidden a second time
                // here without harm.
                if (Vector3.Distance(FireBallStartPosition, FireBall.body.Position) >= fireBallDistance+10f)
                {
                    FireBall.sceneObject.Visibility = ObjectVisibility.None;
                    FireBallOn = false;
                }

                 FireBall.UpdateWorld();
            }

           
        }

        public bool ChkCollwidLaserbullet(CropMachine CMachine)
        {
            if (player.lasermodel.isActiveforLaser && player.lasermodel.laserRay.Intersects(CMachine.body.BoundingBox) != null)
            {
                // Ray.Intersects gives a nullable distance; the laser counts only when it meets
                // the box less than 70 units along the ray.
                if (player.lasermodel.laserRay.Intersects(CMachine.body.BoundingBox) < 70f && player.lasermodel.laserRay.Intersects((CMachine.body.BoundingBox)) != null)
                {
                    return true;
                }

            }
            return false;

        }

        /// <summary>
        /// X and Z use one drawn radius, so the point is on a circle. Y is always 1
        /// above center. With angle 0 the result is center plus (r, 1, 0).
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            // Math.Cos and Math.Sin take angle in radians.
            return center + new Vector3((float)(radius * Math.Cos(angle)), 1f, (float)(radius * Math.Sin(angle)));
        }

        public void UpDateWorld()
        {
            // XNA uses row vectors, so the matrices apply left to right: rotate about Y, X, then
            // Z, then scale, then move to the body's position.
            body.AnimationSceneObject.World = Matrix.CreateRotationY(this.body.Rotation.Y) * Matrix.CreateRotationX(this.body.Rotation.X) * Matrix.CreateRotationZ(this.body.Rotation.Z) * Matrix.CreateScale(cropMachineScale) * Matrix.CreateTranslation(this.body.position);
        }
    }
}
