/*
 * Drives the player-controlled gun each frame: movement, aiming, firing, bullet travel and hit
 * tests, plus the camera that follows the gun and the on-screen health bar. UpDate gates input on
 * SceneEnv flags, then HandleInput moves and turns currentGun.body, calls Fire to launch one
 * pooled bullet, and calls MoveBullet to advance every active bullet and test it against the
 * targets of the selected layout. The avatar is then placed at Position, which HandleInput copies
 * from the gun body, and the bar width is refreshed from the static Health. The camera methods
 * rebuild Engine.camera from the gun pose, and UpDateCamera also stores adjustedCameraPos, which
 * Fire reads to aim a shot. Most game state is read and written through static SceneEnv members
 * rather than kept in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Lights;
using ValdaLor;
using DPSF;
using DPSF.ParticleSystems;
using System.Xml.Serialization;

namespace GameTemplateUpdated
{
    public class Player
    {
        /// <summary>
        /// Fire reads LookAt and Position from this camera to aim bullets and place the muzzle
        /// flash, while the camera methods below write to Engine.camera instead.
        /// </summary>
        public Camera          camera;
        /// <summary>
        /// X is pitch and Y is yaw, in radians. HandleInput keeps X within -1.0..0.8, changes Y
        /// from the right stick starting at 1.2, and copies both, wrapped, onto the gun body.
        /// </summary>
        public Vector3        rotation = new Vector3(0, 1.2f, 0);
        public List<BulletModel> lstbulletmodel = new List<BulletModel>();
        public LaserBulletmodel  lasermodel = new LaserBulletmodel();
        /// <summary>
        /// These lists are static, so a single list of each kind is shared by every Player instance
        /// and by any other code that reaches them through the type.
        /// </summary>
        public static List<Grenade> lstgrenade = new List<Grenade>();
        public static List<Gun> lstMachineItem = new List<Gun>();
        public static List<Gun> lstWeapon = new List<Gun>();
        public static List<Gun> lstAvailableWeapons = new List<Gun>();
        /// <summary>
        /// Health is static on a 0 to 100 scale, which UpdateHealth maps onto the bar width. Every
        /// new Player resets it to 100, so it does not persist across instances.
        /// </summary>
        public static float Health = 100;
       
        public Gun          pistol;
        public Gun          UGI;
        public Gun          machineGun;
        /// <summary>
        /// Input moves, fires and aims this gun. HandleInput, Fire, MoveBullet and the camera
        /// methods use it without a null check, so it must be assigned before UpDate runs. Only
        /// UpdatePlayerAvatarWorld tolerates null.
        /// </summary>
        public Gun          currentGun;
        public Gun          missileLauncher;
        public Gun          laserGun;
        /// <summary>
        /// HandleInput keeps this aim object on the gun's position and rotation, but UpDate makes
        /// it invisible again on every frame.
        /// </summary>
        public SunburnObject missleLancherAim;
        public SunburnObject gunsAim;
        
          
        /// <summary>
        /// HandleInput copies this from the gun body at its end, and UpdatePlayerAvatarWorld uses
        /// it as the avatar's translation.
        /// </summary>
        internal Vector3     Position;
        /// <summary>
        /// This is the yaw step for one frame: the right stick's X deflection times
        /// Engine.TurnSpeed, before the 1.25 or 2.0 multiplier is applied.
        /// </summary>
        private float         rotationSpeed;
       
       
       
        public double lastBulletTime = 0;
        public CheckTime ChktimeforMachineGun = new CheckTime();
        public CheckTime Chkbulletmoving     = new CheckTime();
        public CheckTime Chkreload = new CheckTime();
        public CheckTime ChkreloadforUGI= new CheckTime();
        public CheckTime ChkbulletmovingforUGI=new CheckTime();
        public CheckTime ChkForLaserBulletLife = new CheckTime();
        public CheckTime ChkForGrenadeLaunch = new CheckTime();
        public CheckTime ChkForGrenadeTimeReset = new CheckTime();
        public CheckTime MZBreakCT = new CheckTime();
        public static int           selectedGunItem=0;
        public static int MoneyLeft;
        public static int selectedWeapon;
        public bool IsItOKtoGrenade = false;
        
        
        public SceneEnv scvenv;

        private bool isGranadeFired=false;
       

        /// <summary>
        /// This offset is zero, and it is subtracted from the gun rotation before the camera
        /// matrices are built.
        /// </summary>
        private Vector3 rotOffset = new Vector3(0, 0, 0);
        /// <summary>
        /// Fire writes these four values for each shot. eulerRot holds the gun rotation plus a 90
        /// degree yaw, and the two matrices are built from it.
        /// </summary>
        public Matrix bulletXRot;
        public Vector3 eulerRot;
        /// <summary>
        /// 1.57 is close to pi/2 (1.5708). Subtracting it from a yaw that Fire raised by 90 degrees
        /// gives bulletXRot nearly the gun's own facing.
        /// </summary>
        public Vector3 bulletrotXOffset = new Vector3(0, 1.57f, 0);
        public Matrix bulletRot;
        public Vector3 bulletrotOffset = new Vector3(0, 0, 0);
        public GameTime gametime;
        public bool IsBombPlanted = false;
        public Vector3 nonAdjustCameraLookAt;
        public Matrix nonAdjectRotation;
        public bool adjustmentHappened = false;
        /// <summary>
        /// scriptCamDirection normalizes (0,0,-50) to (0,0,-1), so each UpdateCamOffset4Script call
        /// moves camOffset 0.005 units toward -Z.
        /// </summary>
        public Vector3 scriptStartCamOffset = new Vector3(0, 5, 20);
        public Vector3 scriptEndCamOffset = new Vector3(0, 65, 30);
        public Vector3 scriptCamDirection = Vector3.Normalize(new Vector3(0,20,0) - new Vector3(0,20,50));
        private Matrix Rotation;
        private Vector3 translation;
        /// <summary>
        /// This is scratch storage for the camera position that the camera methods compute before
        /// writing it to Engine.camera.
        /// </summary>
        private Vector3 cameraPos;
        
        
        public Texture2D healthTex;
        public Texture2D healthBak;

        /// <summary>
        /// The constructor sets both rectangles. UpdateHealth changes only the fill's width and
        /// height.
        /// </summary>
        public Rectangle healthRect;
        public Rectangle healthBakRect;

        public Vector2 HealthPosition = new Vector2(150, 600);

        /// <summary>
        /// Fire combines these offsets into the muzzle point: the gun position, 4 units up, 1.2
        /// along X rotated by bulletXRot, and 1 along X rotated by bulletRot.
        /// </summary>
        private Vector3 BulletXPosOffset = new Vector3(1.2f, 0, 0);
        private Vector3 BulletPosOffset = new Vector3(0, 4, 0);
        /// <summary>
        /// These are added to the camera look-at point to form the aim target: 5 units up and 1
        /// unit along negative X rotated by bulletXRot.
        /// </summary>
        private Vector3 BulletTargetOffset = new Vector3(0, 5f, 0f);
        private Vector3 BulletXTargetOffset = new Vector3(-1, 0, 0);
        private Vector3 BulletTransformVector = new Vector3(1, 0, 0);
        private BoundingBox BulletBBBox;
        /// <summary>
        /// This is the half-size of the box MoveBullet builds around a bullet: 2 units across on X
        /// and Z, with no height.
        /// </summary>
        private Vector3 BulletBBOffset = new Vector3(1, 0, 1);
        /// <summary>
        /// This offset is passed with a machine's head position to
        /// SceneEnv.ReturnBoundingBoxWithOffset to get the box that bullets must fall inside.
        /// </summary>
        public Vector3 ppHeadBBOffset = new Vector3(1.5f, 1.5f, 1.5f);

        public int counterForUFOs = 0;
        public int howManyUFOsCreated = 0;

        /// <summary>
        /// MoveBullet sets this to the distance between the gun and the bullet being processed. A
        /// bullet is retired once the distance reaches 60.
        /// </summary>
        private Vector3 currentPos;
        private float dist;
        public BulletModelState bulletstate;
        private Matrix LaserRot;
        private Vector3 TempPos;
        private bool IsBlast=false;
        Vector3 camRot = Vector3.Zero;
        Vector3 tempCameraRot = Vector3.Zero;

        /// <summary>
        /// In first-person mode UpDateCamera lifts the camera by this much above the flattened gun
        /// position.
        /// </summary>
        Vector3 gunOffsetHeight = new Vector3(0,7,0);


        /// <summary>
        /// UpDateCamera writes this and Fire reads it to aim. When the height clamp applies, it
        /// keeps the unclamped camera position.
        /// </summary>
        Vector3 adjustedCameraPos;
        public Vector3 camLookOffset = new Vector3(0, 0, 0);
        public Vector3 camOffset = new Vector3(0, 0, 0);
        Vector3 adjustedCurrentGunPostion;
        /// <summary>
        /// This look offset replaces camLookOffset in UpDateCamera while SceneEnv.IsInMTScreen is
        /// true.
        /// </summary>
        Vector3 memoryTransCamLookOffset = new Vector3(0,6, -30);

        /// <summary>
        /// UpDateCamera4Script places the camera at these fixed world points, ignoring the gun.
        /// </summary>
        Vector3 ScriptCameraLookAt = new Vector3(0,12,-50);
        Vector3 ScriptCameraPos = new Vector3(0,7,10);
        private Vector3 heading;

        /// <summary>
        /// UpDateCameraInMTScreen looks at this fixed world point from the gun position.
        /// </summary>
        Vector3 MTCameraLookAt = new Vector3(0, 14, 50);
       

        /// <summary>
        /// The box below equals wipeOutCenter plus or minus wipeOutOffset on X and Z: -425±100
        /// gives -525..-325, -370±100 gives -470..-270, and Y spans 0..50.
        /// </summary>
        public Vector3 wipeOutCenter = new Vector3(-425, 0, -370);
        public Vector3 wipeOutOffset = new Vector3(100, 0, 100);
        public BoundingBox wipeOutBoundBox = new BoundingBox(new Vector3(-525,0,-470),new Vector3(-325,50,-270));
        /// <summary>
        /// A sphere of radius 30 at (-425,0,-390). CheckCollWithMainZombieSphere reports positions
        /// inside it as false.
        /// </summary>
        public BoundingSphere wipeOutBoundingSphere = new BoundingSphere(new Vector3(-425, 0, -390), 30);
        public List<string> lstAnimation = new List<string> { "Idle", "Skining", "Die", "Run", "Shoot", "Defeat", "Hopping" };
        int index = 0; 
        
        /// <summary>
        /// HandleInput clears this at the start of each call and sets it only while the left stick
        /// is off centre.
        /// </summary>
        public bool isMoving = false;
        public bool isMovingFast = false;
        Vector3 missilerotOffset = new Vector3(-0.5f, 0, 0);
        Vector3 originalRotationVec;
        public Gun gun;
        public Gun gun1;
        float delta;
        float revDelta;
        float tempX;
        float tempZ;
        float incrX;
        float incrZ;
        float prevTempX;
        float prevTempZ;
        /// <summary>
        /// This switches UpDateCamera between first-person height, lifted by gunOffsetHeight, and
        /// the ground-level gun position.
        /// </summary>
        public bool fpsCamOn = false;
        /// <summary>
        /// The constructor builds solid-colour textures for the bar. The fill rectangle is 218
        /// pixels wide, which is the width UpdateHealth uses for full health.
        /// </summary>
        public Player(GameScreen screen)
        {

           

            healthTex = Util.CreateRectangleTexture(Color.LightGreen);
            healthBak = Util.CreateRectangleTexture(Color.White);

            healthBakRect = new Rectangle(125, 125,300,100);
            healthRect = new Rectangle(200,135, 218,30);



            // Health is static, so this assignment restores full health for every user of the
            // field, not only this instance.
            Health = 100;
        }




        Vector3 tempPosition;
        Vector3 calcTempPosition;
        /// <summary>
        /// This flag alternates on each movement frame so the gun gets a small up or down step of
        /// 0.005, a slight bob.
        /// </summary>
        bool IsMovingUp = false;

        /// <summary>
        /// Moves the prop pistol or prop laser gun 7 units above the gun body, so it sits where it
        /// is seen.
        /// </summary>
        Vector3 propPistolHeightOffset = new Vector3(0,7,0);
        bool IsGoingUp = false;
        /// <summary>
        /// This is the per-frame entry point. Input runs only after the level script scene has
        /// finished, in the Normal or Wipeout theme, and outside the MT screen. Avatar, effects and
        /// health update in every case.
        /// </summary>
        public void UpDate()
        {

            if (SceneEnv.LevelScriptSceneDone == true)
            {

                if (SceneEnv.gameTheme == GameTheme.Normal | SceneEnv.gameTheme == GameTheme.Wipeout)

                    if (SceneEnv.IsInMTScreen == false)
                    {
                        HandleInput();
                    }
            }
           
            // Particle systems advance by the elapsed seconds even when input is gated, so flashes
            // and debris keep animating during scripted scenes.
            SceneEnv.FlashParticleSystem.Update((float)(Engine.GameTime.ElapsedGameTime.TotalSeconds));
            SceneEnv.DebrisParticleSystem.Update((float)(Engine.GameTime.ElapsedGameTime.TotalSeconds));
            
            // HandleInput moves and turns this aim object but never shows it, and this line hides
            // it on every frame.
            missleLancherAim.sceneObject.Visibility = ObjectVisibility.Invisible;
               
           
            // This runs after HandleInput so the avatar uses the Position copied from the gun in
            // the same frame.
            UpdatePlayerAvatarWorld();
            UpdateHealth();
           
        }

        private void CheckCollisionObjectives()
        {
            switch (SceneEnv.currentLevel)
            {
                case 1:
                  
                   
                    break;
                case 2:
                

                    break;
                case 3:
                   

                    break;
                case 4:
        
                    break;
                case 5:
                   

                    break;
                case 6:

   
                    break;
                case 7:
                  
                   
                    break;
                case 8:
                   

                    break;
                case 9:
                   

                    break;
                case 10:
                  

                    break;
                case 11:
                    break;
                case 12:
                    break;
                default:

                    break;
            }
        }

        internal void UpdatePlayerAvatarWorld()
        {
            if (currentGun != null)
                currentGun.UpdateWorld();

            if (SceneEnv.avatarObject != null)
            {
                // Only yaw is applied, so pitching the aim does not tilt the avatar. The yaw is
                // applied first, then the model is scaled by 6 and moved to Position.
                SceneEnv.avatarObject.World = Matrix.CreateRotationY(rotation.Y) *
                                              Matrix.CreateRotationX(0) *
                                              Matrix.CreateRotationZ(0) * Matrix.CreateScale(6) *
                                              Matrix.CreateTranslation(Position);

                
            }
        }

        public void UpdateHealth()
        {
          
            // Health maps linearly onto the 218-pixel bar: Health 50 gives (int)(50*218/100) =
            // 109. Values above 100 draw wider than the border.
            healthRect.Width = (int)(Health * 218f / 100f);
            healthRect.Height = 30;
        }

        public void DrawHealth()
        {
            // The fill is drawn first and the border texture second, so the border sits on top.
            // Both calls need an active SpriteBatch Begin/End pair.
            Engine.SpriteBatch.Draw(healthTex, healthRect, Color.White);
            Engine.SpriteBatch.Draw(SceneEnv.healthBorderTex, healthBakRect, Color.White);
        }

        /// <summary>
        /// Launches at most one bullet per call from the gun's bullet pool when isfired is set. The
        /// shot uses the gun pose, the camera look-at and adjustedCameraPos.
        /// </summary>
        private void Fire()
        {
            if (currentGun.isfired)
            {
                // Vibration is set to 0.1 here and cleared again once a bullet is actually placed.
                // It remains 0.1 only when no bullet could be launched on this call.
                SceneEnv.LeftVibration = 0.1f;
                SceneEnv.RightVibration = 0.1f;

                for (int i = 0; i < currentGun.lstbullet.Count; i++)
                { 
                 // A bullet is only placed while the shared magazine count is above zero and no
                 // reload is running. Otherwise the empty sound plays once and the loop stops.
                 if(SceneEnv.NoOfBulletsFired>0 && SceneEnv.CanReloadGun == false)
                 {
                     // Active bullets are skipped, so the first inactive slot in the list is
                     // reused. If every slot is active, nothing is fired on this call.
                     if (currentGun.lstbullet[i].isActive == false)
                     {
                         SceneEnv.LeftVibration = 0;
                         SceneEnv.RightVibration = 0;

                         currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Visible;



                         currentPos = currentGun.body.Position;
                         
                        
                         // The bullet model's axis is offset by 90 degrees of yaw from the gun
                         // body, so a quarter turn is added before the rotation matrices are
                         // built.
                         eulerRot = currentGun.body.EulerRotation + new Vector3(0, MathHelper.ToRadians(90), 0);


                         bulletRot = MathUtil.Vector3ToMatrix(eulerRot - bulletrotOffset);
                         bulletXRot = MathUtil.Vector3ToMatrix(eulerRot - bulletrotXOffset);


                        
                          // This wrapped and negated rotation is written to the bullet first. Two
                          // lines later the bullet's rotation is overwritten with the gun's own
                          // rotation.
                          eulerRot = -new Vector3(Util.WrapAngle(eulerRot.X),
                                       Util.WrapAngle(eulerRot.Y), Util.WrapAngle(eulerRot.Z));







                         currentGun.lstbullet[i].body.EulerRotation = eulerRot;
                         heading = Vector3.Transform(new Vector3(1, 0, 0), bulletRot);


                         currentGun.lstbullet[i].body.Position = currentPos;
                   
                         currentGun.lstbullet[i].body.EulerRotation = currentGun.body.EulerRotation;

                         // The direction points from adjustedCameraPos toward the look-at target,
                         // raised 5 units and shifted by the rotated X offset. A shot therefore
                         // follows the camera view, not the gun's facing.
                         currentGun.lstbullet[i].bulletRay.Direction = Vector3.Normalize(camera.LookAt+BulletTargetOffset + Vector3.Transform(BulletXTargetOffset, bulletXRot) - adjustedCameraPos);
                         // The ray and the body start at the same muzzle point, so MoveBullet's
                         // first step begins at the gun tip.
                         currentGun.lstbullet[i].bulletRay.Position = currentGun.body.Position + BulletPosOffset + Vector3.Transform(BulletXPosOffset,bulletXRot) + Vector3.Transform(BulletTransformVector, bulletRot) * 1;

                         currentGun.lstbullet[i].body.Position = currentGun.body.Position + BulletPosOffset + Vector3.Transform(BulletXPosOffset, bulletXRot) + Vector3.Transform(BulletTransformVector, bulletRot) * 1;

                         currentGun.lstbullet[i].isActive = true;

                         // This shared SceneEnv counter is the magazine checked above. Each
                         // launched bullet lowers it by one.
                         SceneEnv.NoOfBulletsFired--;

                         Engine.GameSound.SoundName = currentGun.soundName;


                         Engine.GameSound.PlaySound();



                         SceneEnv.FlashParticleSystem.CameraPosition = camera.Position;

                         //Create the particles.
                         SceneEnv.FlashParticleSystem.Emitter.BurstParticles = 1;
                       // A single flash particle is burst 5 units along the heading, farther out
                       // than the bullet's 1-unit start, so the flash appears in front of the
                       // muzzle.
                       SceneEnv.FlashParticleSystem.Emitter.PositionData.Position = currentGun.body.Position + BulletPosOffset + Vector3.Transform(BulletXPosOffset, bulletXRot) + Vector3.Transform(BulletTransformVector, bulletRot) * 5;

                        // Leaving the loop after the first placed bullet limits each call to one
                        // shot, even with several free slots.
                        break;
                     }
                 }
                 else
                 {
                         // With an empty magazine or a reload running, the empty sound plays once
                         // and the loop ends without placing a bullet.
                         Engine.GameSound.SoundName = "some_change";
                         Engine.GameSound.PlaySound();
                         break;
                 }
                }
            }

            // A non-automatic gun clears its fire flag after one attempt, so it needs a new
            // trigger press. For automatic guns the flag is left for HandleInput to clear.
            if (!currentGun.isAutomatic)
                currentGun.isfired = false;
        }

        /// <summary>
        /// Advances every active bullet along its ray and tests it, in this order, against the
        /// bombs, a machine head, eyes and the range limit. Later tests run only while the bullet
        /// is still active.
        /// </summary>
        private void MoveBullet()
        {
            for (int i = 0; i < currentGun.lstbullet.Count; i++)
            {
                if (currentGun.lstbullet[i].isActive)
                {
                    
                    
                    // Every gun moves its bullets at the pistol's bulletSpeed, whichever gun is
                    // current.
                    currentGun.lstbullet[i].body.Position += currentGun.lstbullet[i].bulletRay.Direction * pistol.bulletSpeed;
                    

                    // The distance is measured from the gun's current position, which may have
                    // moved since the shot. If bulletSpeed were 2, a stationary player's bullet
                    // would live 30 frames.
                    dist = Vector3.Distance(currentGun.body.Position, currentGun.lstbullet[i].body.Position);

                    // There is only one smoke emitter. It is moved to each active bullet in turn,
                    // so it ends each frame on the last active bullet processed.
                    SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = true;
                    SceneEnv.SmokeParticleSystem.Emitter.PositionData.Position = currentGun.lstbullet[i].body.Position;

                    SceneEnv.SmokeParticleSystem.CameraPosition = camera.Position;



                    BulletBBBox = new BoundingBox(currentGun.lstbullet[i].body.Position - BulletBBOffset, currentGun.lstbullet[i].body.Position + BulletBBOffset);
                    
                    
                    //this is for the laserdiffuse bombs
                    if (SceneEnv.LayoutNumberSelected == 0)
                    {
                        // LayoutNumberSelected picks the bomb list: 0 uses the laser list, 1 the
                        // fort list, and any other value the stone list. Hidden bombs are skipped.
                        for (int j = 0; j < SceneEnv.lstLaserDiffuseBombs.Count; j++)
                        {
                            if (SceneEnv.lstLaserDiffuseBombs[j].sceneObject.Visibility == ObjectVisibility.Invisible)
                                continue;
                            else
                            {
                                // A hit retires the bullet, hides the bomb and starts an orb
                                // spawn. The loop keeps going, so later bombs are still tested
                                // against the same box.
                                if (SceneEnv.lstLaserDiffuseBombs[j].CollBox.Intersects(BulletBBBox))
                                {
                                     currentGun.lstbullet[i].isActive = false;
                                     currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;
                                     SceneEnv.ExplodeParticlesAT(SceneEnv.lstLaserDiffuseBombs[j].body.Position, Color.Yellow);


                                     SceneEnv.lstLaserDiffuseBombs[j].sceneObject.Visibility = ObjectVisibility.Invisible;
                                     SceneEnv.lstLaserDiffuseBombs[j].UpdateWorld();

                                     // These writes request NoOfChildOrbs new orbs from the bomb's
                                     // position and reset the born counter to zero.
                                     SceneEnv.NoOfOrbsToBeGenerated = SceneEnv.lstLaserDiffuseBombs[j].NoOfChildOrbs;
                                     SceneEnv.NoObsThatGotBorn = 0;
                                     SceneEnv.IsAnyTypeOfOrbToBeGenerated = true;
                                     SceneEnv.OrbStartVector = SceneEnv.lstLaserDiffuseBombs[j].body.Position;

                                     Engine.GameSound.SoundName = "blade_knife_3";
                                     Engine.GameSound.PlaySound();

                                }
                            }
                        }
                    }
                    //this is for the FortDiffuse Bombs
                    else if (SceneEnv.LayoutNumberSelected == 1)
                    {
                        for (int j = 0; j < SceneEnv.lstFortDiffuseBombs.Count; j++)
                        {
                            if (SceneEnv.lstFortDiffuseBombs[j].sceneObject.Visibility == ObjectVisibility.Invisible)
                                continue;
                            else
                            {
                                if (SceneEnv.lstFortDiffuseBombs[j].CollBox.Intersects(BulletBBBox))
                                {
                                    currentGun.lstbullet[i].isActive = false;
                                    currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;
                                    SceneEnv.ExplodeParticlesAT(SceneEnv.lstFortDiffuseBombs[j].body.Position, Color.Yellow);
                                    
                                    SceneEnv.lstFortDiffuseBombs[j].sceneObject.Visibility = ObjectVisibility.Invisible;
                                    SceneEnv.lstFortDiffuseBombs[j].UpdateWorld();

                                    Engine.GameSound.SoundName = "blade_knife_2";
                                    Engine.GameSound.PlaySound();

                                    SceneEnv.NoOfOrbsToBeGenerated = SceneEnv.lstFortDiffuseBombs[j].NoOfChildOrbs;
                                    SceneEnv.NoObsThatGotBorn = 0;
                                    SceneEnv.IsAnyTypeOfOrbToBeGenerated = true;
                                    SceneEnv.OrbStartVector = SceneEnv.lstFortDiffuseBombs[j].body.Position;
                                }
                            }
                        }
                    }
                    //this is for the stone diffuse bombs
                    else
                    {
                        for (int j = 0; j < SceneEnv.lstStoneDiffuseBombs.Count; j++)
                        {
                            if (SceneEnv.lstStoneDiffuseBombs[j].sceneObject.Visibility == ObjectVisibility.Invisible)
                                continue;
                            else
                            {
                                if (SceneEnv.lstStoneDiffuseBombs[j].CollBox.Intersects(BulletBBBox))
                                {
                                    currentGun.lstbullet[i].isActive = false;
                                    currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;
                                    SceneEnv.ExplodeParticlesAT(SceneEnv.lstStoneDiffuseBombs[j].body.Position, Color.Yellow);

                                    SceneEnv.lstStoneDiffuseBombs[j].sceneObject.Visibility = ObjectVisibility.Invisible;
                                    SceneEnv.lstStoneDiffuseBombs[j].UpdateWorld();


                                    Engine.GameSound.SoundName = "blade_knife_1";
                                    Engine.GameSound.PlaySound();



                                    SceneEnv.NoOfOrbsToBeGenerated = SceneEnv.lstStoneDiffuseBombs[j].NoOfChildOrbs;
                                    SceneEnv.NoObsThatGotBorn = 0;
                                    SceneEnv.IsAnyTypeOfOrbToBeGenerated = true;
                                    SceneEnv.OrbStartVector = SceneEnv.lstStoneDiffuseBombs[j].body.Position;
                                }
                            }
                        }
                    }


                    if (currentGun.lstbullet[i].isActive == true)
                    {
                        // Layouts 1 and 2 test the OneDietyMachine head, and every other layout
                        // tests the OnePlatinumProtectMachine head. Targets already destroyed are
                        // skipped.
                        if (SceneEnv.LayoutNumberSelected == 1 || SceneEnv.LayoutNumberSelected == 2)
                        {


                            if (SceneEnv.OneDietyMachine.IsDestroyed == false)
                            {
                                if (SceneEnv.ReturnBoundingBoxWithOffset(SceneEnv.OneDietyMachine.headPosition, ppHeadBBOffset).Contains(currentGun.lstbullet[i].body.Position) == ContainmentType.Contains)
                                {

                                    // Each hit takes off 10 health, so a machine at 30 health is
                                    // destroyed by the third hit.
                                    SceneEnv.OneDietyMachine.Health -= 10;

                                    currentGun.lstbullet[i].isActive = false;
                                    currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;

                                    // The eye-block special object is placed at the head position
                                    // only while the flag is false. Later hits leave it where it
                                    // is until the flag is cleared elsewhere.
                                    if (SceneEnv.IsEyeBlockSplObjectCanBePlaced == false)
                                    {
                                        SceneEnv.IsEyeBlockSplObjectCanBePlaced = true;
                                        SceneEnv.EBSplObjectPosition = SceneEnv.OneDietyMachine.headPosition;
                                        Engine.GameSound.SoundName = "blade_knife_4";
                                        Engine.GameSound.PlaySound();

                                    }
                                }


                                // This check runs every time an active bullet is processed, not
                                // only after a hit, and it marks the machine destroyed once its
                                // health reaches zero or less.
                                if (SceneEnv.OneDietyMachine.Health <= 0)
                                {
                                    SceneEnv.OneDietyMachine.IsDestroyed = true;
                                    
                                    ValdaLor.Engine.GameSound.SoundName = "special_effect3";
                                    ValdaLor.Engine.GameSound.PlaySound();

             
                                }
                            }
                        }
                        else
                        {


                            if (SceneEnv.OnePlatinumProtectMachine.IsDestroyed == false)
                            {
                                if (SceneEnv.ReturnBoundingBoxWithOffset(SceneEnv.OnePlatinumProtectMachine.headPosition, ppHeadBBOffset).Contains(currentGun.lstbullet[i].body.Position) == ContainmentType.Contains)
                                {

                                    SceneEnv.OnePlatinumProtectMachine.Health -= 10;

                                    currentGun.lstbullet[i].isActive = false;
                                    currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;


                                    Engine.GameSound.SoundName = "menu_buttons_6";
                                    Engine.GameSound.PlaySound();
                                    
                                    if (SceneEnv.IsEyeBlockSplObjectCanBePlaced == false)
                                    {
                                        SceneEnv.IsEyeBlockSplObjectCanBePlaced = true;
                                        SceneEnv.EBSplObjectPosition = SceneEnv.OnePlatinumProtectMachine.headPosition;
                                        Engine.GameSound.SoundName = "metal_new_1";
                                        Engine.GameSound.PlaySound();
                                    }
                                }


                                if (SceneEnv.OnePlatinumProtectMachine.Health <= 0)
                                {
                                    SceneEnv.OnePlatinumProtectMachine.IsDestroyed = true;

                                    ValdaLor.Engine.GameSound.SoundName = "veil_remove";
                                    ValdaLor.Engine.GameSound.PlaySound();
                                }
                            }
                        }
                    }

                    if (currentGun.lstbullet[i].isActive == true)
                    {
                        if (SceneEnv.LayoutNumberSelected == 1)
                        {



                            // FullEyeShootPositions is indexed in parallel with lstFullEyes, so it
                            // must hold at least as many entries as there are eyes.
                            for (int j = 0; j < SceneEnv.lstFullEyes.Count; j++)
                            {
                                if (SceneEnv.lstFullEyes[j].IsDestroyed == false)
                                {
                                    // An eye counts as hit when the bullet comes within 2 units of
                                    // its shoot position. There is no box test for eyes.
                                    if (Vector3.Distance(currentGun.lstbullet[i].body.Position, SceneEnv.FullEyeShootPositions[j]) <= 2)
                                    {
                                        SceneEnv.lstFullEyes[j].Health -= 10;

                                        currentGun.lstbullet[i].isActive = false;
                                        currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;

                                        if (SceneEnv.IsEyeBlockSplObjectCanBePlaced == false)
                                        {
                                            SceneEnv.IsEyeBlockSplObjectCanBePlaced = true;
                                            SceneEnv.EBSplObjectPosition = SceneEnv.FullEyeShootPositions[j];
                                            Engine.GameSound.SoundName = "special_effect6";
                                            Engine.GameSound.PlaySound();
                                        }
                                    }
                                    // As with the machines, destruction is checked for every live
                                    // eye on each pass, whether or not it was just hit.
                                    if (SceneEnv.lstFullEyes[j].Health <= 0)
                                    {
                                        Engine.GameSound.SoundName = "special_orb7";
                                        Engine.GameSound.PlaySound();
                                        SceneEnv.lstFullEyes[j].IsDestroyed = true;
                                        
                                    }
                                }
                            }
                        }
                    }
               

                    if (currentGun.lstbullet[i].isActive == true)
                    {
                        // A bullet that survives all hit tests is retired at 60 units from the
                        // gun. It stops the smoke and snaps back to the gun, ready to be reused.
                        if (dist >= 60)
                        {
                            currentGun.lstbullet[i].isActive = false;
                            currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;
                            SceneEnv.SmokeParticleSystem.Emitter.EmitParticlesAutomatically = false;
                            currentGun.lstbullet[i].body.Position = currentGun.body.Position;
                           
                        }
                    }

                    currentGun.lstbullet[i].UpdateWorld();
                }
                else
                {
                        // Inactive bullets stay hidden and are parked at the pistol's position,
                        // whichever gun is current.
                        currentGun.lstbullet[i].sceneObject.Visibility = ObjectVisibility.Invisible;
                        currentGun.lstbullet[i].body.Position = pistol.body.Position;

                }
            }

        }





        /// <summary>
        /// Returns true when the gun body's bounding box overlaps the given box.
        /// </summary>
        public bool ChkcollwidObjects(BoundingBox bb)
        {
            if (currentGun.body.BoundingBox.Intersects(bb))
            {
                return true;
            }
            else
                return false;
        }




       
        /// <summary>
        /// While the laser is active, shows the laser model in front of the gun and aims its ray
        /// along the gun's facing. Otherwise hides the model at the gun position.
        /// </summary>
        private void FireONLaserBullets()
        {

            if (lasermodel.isActiveforLaser)
            {
                lasermodel.sceneObject.Visibility = ObjectVisibility.Visible;

                lasermodel.body.EulerRotation = new Vector3(currentGun.body.EulerRotation.X, currentGun.body.EulerRotation.Y + MathHelper.ToRadians(90), currentGun.body.EulerRotation.Z);

                // The gun rotation matrix is followed by a 90 degree Y turn, so the laser's local
                // X axis lines up with the gun's forward direction.
                LaserRot = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation-bulletrotOffset) * Matrix.CreateRotationY(MathHelper.ToRadians(90));

                lasermodel.laserRay.Direction = Vector3.Transform(new Vector3(1, 0, 0), LaserRot);
                // The ray starts 2 units out along its direction. The visible model is placed 4
                // units higher at the same forward distance.
                lasermodel.laserRay.Position = currentGun.body.Position + lasermodel.laserRay.Direction * 2;

                lasermodel.body.Position = currentGun.body.Position + new Vector3(0, 4, 0) + lasermodel.laserRay.Direction * 2;

            }
            else
            {
                lasermodel.sceneObject.Visibility = ObjectVisibility.Invisible;
                lasermodel.body.Position = currentGun.body.Position;
            }
            lasermodel.UpdateWorld();
        }


        private void Reset()
        {
        }
        /// <summary>
        /// Follow camera. It looks at the gun position flattened to ground level, offset by
        /// camLookOffset rotated with the gun, and sits at camOffset rotated the same way.
        /// </summary>
        public void UpDateCamera()
        {
            if (SceneEnv.CanReloadGun == false)
            {
                // During a reload this flattened position is not refreshed, so the camera stays
                // fixed where the reload began.
                adjustedCurrentGunPostion = new Vector3(currentGun.body.Position.X, 0, currentGun.body.Position.Z);
            }

            
            if (SceneEnv.CanReloadGun)
            {
                // During a reload the camera uses the rotation stored in
                // SceneEnv.gunStoredRotation, so turning the gun does not swing the view.
                Rotation = MathUtil.Vector3ToMatrix(SceneEnv.gunStoredRotation - rotOffset);
            }
            else
            {
                Rotation = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation - rotOffset);
            }

            Engine.camera.LookAt = adjustedCurrentGunPostion;
            
            // The look offset is applied only after the level script scene is done. The MT screen
            // uses memoryTransCamLookOffset, (0,6,-30), rotated with the gun.
            if (SceneEnv.LevelScriptSceneDone == true)
            {
                if (SceneEnv.IsInMTScreen == false)
                {
                    translation = Vector3.Transform(camLookOffset, Rotation);
                }
                else
                    translation = Vector3.Transform(memoryTransCamLookOffset, Rotation);

                Engine.camera.LookAt += translation;

            }

            // First-person mode raises the camera 7 units above the flattened gun position before
            // camOffset is added.
            if (fpsCamOn == true)
            {
                cameraPos = adjustedCurrentGunPostion + gunOffsetHeight;
            }
            else
                cameraPos = adjustedCurrentGunPostion;


            translation = Vector3.Transform(camOffset, Rotation);
            cameraPos += translation;
            // The camera position is written only in the Normal and Wipeout themes. In other
            // themes Engine.camera.Position keeps its previous value.
            if (SceneEnv.gameTheme == GameTheme.Normal | SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                if (SceneEnv.LevelScriptSceneDone == true && SceneEnv.LevelInitialSettingsTakenPlace == true)
                    {
                        // The camera never drops below height 0.75: a computed Y of 0.5 puts the
                        // camera at 0.75. Both branches clamp the same way.
                        if (cameraPos.Y >= 0.75f)
                        {
                            Engine.camera.Position = cameraPos;
                            adjustedCameraPos = Engine.camera.Position; 
                        }
                        else
                        {
                            Engine.camera.Position = new Vector3(cameraPos.X, 0.75f, cameraPos.Z);
                            // When clamped, adjustedCameraPos keeps the unclamped point (Y 0.5 in
                            // the example), so Fire aims from below the rendered camera.
                            adjustedCameraPos = cameraPos;
                        }
                }
                    
                else
                {
                    if (cameraPos.Y >= 0.75f)
                    {
                        Engine.camera.Position = cameraPos;
                        adjustedCameraPos = Engine.camera.Position;
                    }
                    else
                    {
                        Engine.camera.Position = new Vector3(cameraPos.X, 0.75f, cameraPos.Z);
                        adjustedCameraPos = cameraPos;

                    }
                }
            }


            // translation is a field shared by the camera methods, so it is zeroed here after use.
            translation = Vector3.Zero;

        }
        public void UpdateCamOffset4Script()
        {
            // Each call adds 0.005 along -Z, so 200 calls shift the camera offset by 1 unit.
            camOffset += scriptCamDirection * 0.005f;
        }
        public void UpDateCamera4Script()
        {
            Rotation = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation - rotOffset);
            
           // This scripted view ignores the gun: the camera sits at (0,7,10) and looks at
           // (0,12,-50).
           Engine.camera.LookAt = ScriptCameraLookAt;
            cameraPos = ScriptCameraPos;
            Engine.camera.Position = cameraPos;

            translation = Vector3.Zero;
        }
        public void UpDateCameraInMTScreen()
        {
            Rotation = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation - rotOffset);



            Engine.camera.LookAt = MTCameraLookAt;


            // In the MT screen the camera sits exactly at the gun body and looks at the fixed
            // point (0,14,50).
            cameraPos = currentGun.body.Position;
              Engine.camera.Position = cameraPos;

            translation = Vector3.Zero;
        }
        /// <summary>
        /// Missile-launcher camera. It works like UpDateCamera, but it uses the unflattened gun
        /// position and has no height clamp.
        /// </summary>
        public void UpDateCameraformissileLauncher()
        {
            // Subtracting (-0.5,0,0) adds 0.5 radians to the X angle before the matrix is built,
            // so the offsets rotate with extra pitch.
            Rotation = MathUtil.Vector3ToMatrix(currentGun.body.EulerRotation - missilerotOffset);
           
            Engine.camera.LookAt = currentGun.body.Position;
            
            
            translation = Vector3.Transform(camLookOffset, Rotation);
            
            
            Engine.camera.LookAt += translation;

                cameraPos = currentGun.body.Position;
        
            translation = Vector3.Transform(camOffset, Rotation);
          
            cameraPos += translation;
            Engine.camera.Position = cameraPos;
            
            translation = Vector3.Zero;
        }
        

        /// <summary>
        /// Returns true when the position lies inside one of the current layout's walkable boxes.
        /// Movement is allowed only in that case.
        /// </summary>
        public bool CheckCollisionWithLayoutBoxes(Vector3 posit)
        {
            switch (SceneEnv.LayoutNumberSelected)
            {
                case 0:
                    // The box counts are fixed per layout: 18 for layout 0, 18 for layout 1, and
                    // 22 for layout 2. Each list must hold at least that many entries or indexing
                    // throws.
                    for (int i = 0; i < 18; i++)
                    {

                        if (SceneEnv.lstLay11BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }break;
                case 1:
                    for (int i = 0; i < 18; i++)
                    {

                        if (SceneEnv.lstLay22BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }break;
                case 2:
                    for (int i = 0; i < 22; i++)
                    {

                        if (SceneEnv.lstLay33BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }break;

                default:
                    // Any other layout value checks only the first 15 boxes of the layout-0 list.
                    for (int i = 0; i < 15; i++)
                    {

                        if (SceneEnv.lstLay11BBs[i].LOBBox.Contains(posit) == ContainmentType.Contains)
                        {
                            return true;
                        }
                    }
                    break;
            }
            return false;
        }
        public bool CheckCollwidBoundaryWipeOut(Vector3 Pos)
        {
            
            // Returns true only when the position is inside the wipe-out box, so callers get false
            // for points on or beyond its edge.
            if (wipeOutBoundBox.Contains(Pos) != ContainmentType.Contains)
            {

                return false;
            }
            else
                return true;

        }
        public bool CheckCollWithMainZombieSphere(Vector3 localPos)
        {
            // The sense is inverted here: a point inside the sphere returns false and any point
            // outside returns true.
            if (wipeOutBoundingSphere.Contains(localPos) == ContainmentType.Contains)
            {
                return false;
            }
            else
                return true;
        }
        public bool CheckCollwidBoundary(Vector3 Pos)
        {
            
            // Returns true when the position lies inside the outer black box's bounds. HandleInput
            // requires this before moving.
            if (SceneEnv.OuterBlackBox.body.BoundingBox.Contains(Pos) != ContainmentType.Contains)
            {
               
                return false;
            }return true ;
        }
        /// <summary>
        /// Reads pad and keyboard once per frame, in this order: moves and turns the gun, applies a
        /// cheat combo, places the prop weapon, sets the fire flag, runs Fire and MoveBullet,
        /// adjusts the hero spotlight, and finally copies the gun position to Position.
        /// </summary>
        public void HandleInput()
        {
  
            isMoving = false;

           
            // Any left-stick deflection moves the gun. isMoving was just cleared, so the inner
            // block runs on every frame the stick is off centre.
            if (ValdaLor.Engine.GamePadDevice.LeftStickPosition.X != 0 || ValdaLor.Engine.GamePadDevice.LeftStickPosition.Y != 0)
            {
                if (isMoving == false)
                {
                    isMoving = true;
                    delta = 0.25f;
                 
               
                    // The stick is scaled by 0.25, so full right deflection gives a step of 0.25
                    // units along X.
                    tempX = ValdaLor.Engine.GamePadDevice.LeftStickPosition.X * delta;
                    tempZ = ValdaLor.Engine.GamePadDevice.LeftStickPosition.Y * delta;

                    // The stick's Y is negated so that pushing forward moves toward -Z in the
                    // gun's local frame.
                    tempPosition = new Vector3(tempX, 0, -tempZ);

                    if (IsMovingUp == false)
                    {
                        tempPosition = new Vector3(tempX, 0.005f, -tempZ);
                        IsMovingUp = true;
                    }
                    else
                    {
                        tempPosition = new Vector3(tempX, -0.005f, -tempZ);
                        IsMovingUp = false;
                    }
                    
                }

                // The step is turned by the player's yaw: with yaw 0 and full forward, the step is
                // (0, ±0.005, -0.25).
                tempPosition = Vector3.Transform(tempPosition,
              
                                      Matrix.CreateRotationY(rotation.Y));
               
                // A step is applied only when the target point is inside the outer box and also
                // inside a layout box. Otherwise the gun stays put for this frame.
                if (CheckCollwidBoundary(currentGun.body.Position + tempPosition))
                {
                    if (CheckCollisionWithLayoutBoxes(currentGun.body.Position + tempPosition))
                    {

                        // The position before the step is kept here, and the aim object is moved
                        // along with the gun.
                        calcTempPosition = currentGun.body.Position;
                        currentGun.body.Position += tempPosition;

                        missleLancherAim.body.Position = currentGun.body.Position;
                    }
                }

            }





            if (ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickLeft))
            {
                rotationSpeed = Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) * ValdaLor.Engine.TurnSpeed;
                // The turn speed scales with deflection, and small deflections are ignored. For a
                // stick X of 0.5 the yaw changes by 0.5*TurnSpeed*1.25 per frame. A value of
                // exactly 0.6, or anything at or below 0.2, turns nothing.
                if (Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) > 0.2f && Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) < 0.6f)
                    rotation.Y += rotationSpeed*1.25f;
                else if (Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) > 0.6f)
                    rotation.Y += rotationSpeed*2.0f;

            }
            if (ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickRight))
            {
                rotationSpeed = Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) * ValdaLor.Engine.TurnSpeed;

                if (Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) > 0.2f && Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) < 0.6f)
                    rotation.Y -= rotationSpeed*1.25f;
                else if (Math.Abs(ValdaLor.Engine.GamePadDevice.State.ThumbSticks.Right.X) > 0.6f)
                    rotation.Y -= rotationSpeed*2.0f;

               
              
            }

          
            // Pitch changes by 0.01 radians per frame while held. InvertY swaps the direction, and
            // both camera modes take the same step.
            if (ValdaLor.Engine.KeyBoardDevice.IsKeyDown(Keys.Up) || ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickUp))
            {
                if (!ValdaLor.Engine.InvertY)
                {
                    if (fpsCamOn == true)
                    {
                        rotation.X += 0.01f;
                        // The clamp keeps pitch between -1.0 and 0.8 radians, so 0.795 plus 0.01
                        // stops at 0.8.
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }
                    else
                    {

                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }

                }
                else
                {
                    if (fpsCamOn == true)
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }
                    else
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }

                }

            }
            if (ValdaLor.Engine.KeyBoardDevice.IsKeyDown(Keys.Down) || ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.RightThumbstickDown))
            {
                if (!ValdaLor.Engine.InvertY)
                {
                    if (fpsCamOn == true)
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }
                    else
                    {
                        rotation.X -= 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }

                }
                else
                {
                    if (fpsCamOn == true)
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }
                    else
                    {
                        rotation.X += 0.01f;
                        rotation.X = MathHelper.Clamp(rotation.X, -1.0f, 0.8f);
                    }

                }

            }


            // The player rotation is copied onto the gun and the aim object only when no reload is
            // running and no memory transport has happened. Otherwise the gun keeps its last
            // rotation.
            if (SceneEnv.CanReloadGun == false)
            {
                if (SceneEnv.IsMemoryTransportHappened == false)
                {
                    currentGun.body.EulerRotation = new Vector3(Util.WrapAngle(rotation.X),
                                                        Util.WrapAngle(rotation.Y), 0);
                    missleLancherAim.body.EulerRotation = new Vector3(Util.WrapAngle(rotation.X),
                                                        Util.WrapAngle(rotation.Y), 0);
                }
            }

            // Outside trial mode, holding all six listed buttons together sets the unlock-all flag
            // once and resets the test counter. The flag check stops it from repeating while the
            // buttons stay held.
            if (Guide.IsTrialMode == false)
            {
                if (ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.LeftShoulder)
                && ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.LeftTrigger)
                && ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.RightShoulder)
                && ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.RightTrigger)
                && ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.DPadDown)
                && ValdaLor.Engine.GamePadDevice.IsButtonDown(Buttons.X))
                {
                    if (SceneEnv.IsAllMemoryToBeUnlocked == false)
                    {
                        SceneEnv.IsAllMemoryToBeUnlocked = true;
                        SceneEnv.MemoryTestCounter = 0;
                    }
                }
            }

            // The pistol prop follows the gun when the pistol is current, and the laser-gun prop
            // follows it for any other gun.
            if (currentGun == pistol)
            {
                // During a reload the prop keeps its position but still takes the gun rotation.
                if (SceneEnv.CanReloadGun == false)
                    SceneEnv.propPistol.body.Position = currentGun.body.Position + propPistolHeightOffset;
                SceneEnv.propPistol.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propPistol.UpdateWorld();
            }
            else
            {
                if (SceneEnv.CanReloadGun == false)
                SceneEnv.propLaserGun.body.Position = currentGun.body.Position + propPistolHeightOffset;
                SceneEnv.propLaserGun.body.EulerRotation = currentGun.body.EulerRotation;
                SceneEnv.propLaserGun.UpdateWorld();
            }
               
            // A fire attempt needs a fresh press of Space or the right trigger. Held input counts
            // as no press, so the else branch clears the fire flag and the laser.
            if (ValdaLor.Engine.KeyBoardDevice.WasKeyPressed(Keys.Space) || ValdaLor.Engine.GamePadDevice.WasButtonPressed(Buttons.RightTrigger))
            {
                if (currentGun == pistol)
                {
                    // This gate checks the gun's totalbullets, while Fire then checks
                    // SceneEnv.NoOfBulletsFired, so a shot needs both counts to be above zero.
                    if (pistol.totalbullets > 0)
                    {

                        currentGun.isfired = true;
                    }
                    else
                    {
                      
                        Engine.GameSound.SoundName = "some_change";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    // Every gun other than the pistol is gated on the laser gun's totalbullets.
                    if (laserGun.totalbullets > 0)
                    {
                        currentGun.isfired = true;
                    }
                    else
                    {
                      
                        Engine.GameSound.SoundName = "some_change";
                        Engine.GameSound.PlaySound();
                    }
                }
            }
            else
            {
                currentGun.isfired = false;
                
                lasermodel.isActiveforLaser = false;
            }


            // Fire runs before MoveBullet, so a new bullet also takes its first step in this same
            // frame.
            Fire();
            
            MoveBullet();

            if (ValdaLor.Engine.GamePadDevice.WasButtonPressed(Buttons.LeftShoulder))
            {
                // The spotlight dims by 0.1 per press while its intensity is above 0.4. Starting
                // from 1.0, it stops near 0.4.
                if (SceneEnv.spotLightOfHero.Intensity > 0.4f)
                    SceneEnv.spotLightOfHero.Intensity -= 0.1f;
            }

            if (ValdaLor.Engine.GamePadDevice.WasButtonPressed(Buttons.RightShoulder))
            {
                // The spotlight brightens by 0.1 per press while its intensity is at most 2, so it
                // can end just above 2.
                if (SceneEnv.spotLightOfHero.Intensity <= 2f)
                    SceneEnv.spotLightOfHero.Intensity += 0.1f;
            }

            // Position mirrors the gun body, so the avatar and anything else reading Position
            // follow where the gun moved this frame.
            Position = currentGun.body.Position;
            currentGun.body.EulerRotation += Vector3.Zero;

        }
      
    }
}
