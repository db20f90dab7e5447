/*
 * Builds the props the scene draws (five weapon props, a ball, three splash pieces, a pool of
 * paired eye blocks with a fire ball, two pools of blood planes, and a pool of vertical laser
 * boxes) and stores them in SceneEnv fields and lists. Every object is made the same way: load a
 * Model, wrap it in a GameObject with accurate bounds and the shared minPos/maxPos, set its scale,
 * compose World from the body's rotation, scale and position, then hand model, World and
 * sceneObject to LoadEffect and set shadow-casting visibility. World has to be composed before
 * LoadEffect, which takes it by ref.
 */
#region Using Statements

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;

using ValdaLor;
using GameTemplateUpdated;
#endregion

namespace RecallSpace
{
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        #region Various Weapon UI Props
        /// <summary>
        /// Fills five separate SceneEnv fields, each with a fresh Gun, so calling it again replaces
        /// the earlier props instead of adding to them. Four of the props share a 1.4 scale and the
        /// "pistol" sound name; the laser gun uses 0.7 and "laser_sound_1".
        /// </summary>
        public void LoadVariousPropWeapons()
        {
            // A new Gun is created first because the lines below write into its body, World and
            // sceneObject members.
            SceneEnv.propPistol = new Gun();

            // ContentManager.Load caches by asset name, so loading the same path again later
            // returns the same Model instance rather than a new copy.
            Model propPistol = Engine.Content.Load<Model>(@"Content/Models/GunWithZoom/pistol_zoom_2");
            // The body starts at the origin, so the translation in World below is zero unless the
            // body's Position changes later.
            SceneEnv.propPistol.body = new GameObject(ref propPistol , Vector3.Zero , BoundingBoxTypes.Accurate);
            // minPos and maxPos are shared fields, so every object built in this file gets the
            // same boundary points.
            SceneEnv.propPistol.body.SetBoundaryPoints(minPos, maxPos);
            // Only the weapon props in this file set IsDisposable to false; the other objects
            // leave it as GameObject sets it.
            SceneEnv.propPistol.body.IsDisposable = false;
            SceneEnv.propPistol.body.Scale = new Vector3(1.4f);

            // inverseWorld is set to true on all five weapon props and on nothing else in this
            // file.
            SceneEnv.propPistol.inverseWorld = true;
            SceneEnv.propPistol.soundName = "pistol";

            // XNA multiplies row vectors, so the product applies left to right: rotate about Y,
            // then X, then Z, then scale, then move. With zero rotation and position this reduces
            // to a uniform 1.4 scale matrix.
            SceneEnv.propPistol.World =
                Matrix.CreateRotationY(SceneEnv.propPistol.body.EulerRotation.Y) *
                Matrix.CreateRotationX(SceneEnv.propPistol.body.EulerRotation.X) *
                Matrix.CreateRotationZ(SceneEnv.propPistol.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.propPistol.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.propPistol.body.Position);

            // LoadEffect receives the model plus World and sceneObject by ref. sceneObject is read
            // on the next line, so that line relies on it being set by this call.
            LoadEffect(SceneEnv.propPistol.body.Model, ref SceneEnv.propPistol.World,
                                        ref SceneEnv.propPistol.sceneObject);

            // Every object in this file is made both rendered and shadow-casting right after its
            // effect is loaded.
            SceneEnv.propPistol.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            


            // Built the same way as the first pistol but from a different model folder.
            SceneEnv.propUGI = new Gun();

            // This is the same asset path loaded for propMachineGun below, so both props receive
            // one shared cached Model instance.
            Model smallPistol = Engine.Content.Load<Model>(@"Content/Models/GunModels/pistol_zoom_3");
            SceneEnv.propUGI.body = new GameObject(ref smallPistol, Vector3.Zero, BoundingBoxTypes.Accurate);
            SceneEnv.propUGI.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propUGI.body.IsDisposable = false;
            SceneEnv.propUGI.body.Scale = new Vector3(1.4f);

            SceneEnv.propUGI.inverseWorld = true;
            SceneEnv.propUGI.soundName = "pistol";

            SceneEnv.propUGI.World =
                Matrix.CreateRotationY(SceneEnv.propUGI.body.EulerRotation.Y) *
                Matrix.CreateRotationX(SceneEnv.propUGI.body.EulerRotation.X) *
                Matrix.CreateRotationZ(SceneEnv.propUGI.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.propUGI.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.propUGI.body.Position);

            LoadEffect(SceneEnv.propUGI.body.Model, ref SceneEnv.propUGI.World,
                                        ref SceneEnv.propUGI.sceneObject);

            SceneEnv.propUGI.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;




            SceneEnv.propMachineGun = new Gun();

            // Because the path matches the one loaded for propUGI, the content cache hands back
            // that same Model object here.
            Model machineGun = Engine.Content.Load<Model>(@"Content/Models/GunModels/pistol_zoom_3");
            SceneEnv.propMachineGun.body = new GameObject(ref machineGun, Vector3.Zero, BoundingBoxTypes.Accurate);
            SceneEnv.propMachineGun.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propMachineGun.body.IsDisposable = false;
            SceneEnv.propMachineGun.body.Scale = new Vector3(1.4f);

            SceneEnv.propMachineGun.inverseWorld = true;
            SceneEnv.propMachineGun.soundName = "pistol";

            SceneEnv.propMachineGun.World =
                Matrix.CreateRotationY(SceneEnv.propMachineGun.body.EulerRotation.Y) *
                Matrix.CreateRotationX(SceneEnv.propMachineGun.body.EulerRotation.X) *
                Matrix.CreateRotationZ(SceneEnv.propMachineGun.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.propMachineGun.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.propMachineGun.body.Position);

            LoadEffect(SceneEnv.propMachineGun.body.Model, ref SceneEnv.propMachineGun.World,
                                        ref SceneEnv.propMachineGun.sceneObject);

            SceneEnv.propMachineGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;



            SceneEnv.propLaserGun = new Gun();

            // Loaded again for propMissileLancher under another local name; both loads yield the
            // same cached Model.
            Model laserGun = Engine.Content.Load<Model>(@"Content/Models/GunWithZoom/laser_gun_2");
            SceneEnv.propLaserGun.body = new GameObject(ref laserGun, Vector3.Zero, BoundingBoxTypes.Accurate);
            SceneEnv.propLaserGun.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propLaserGun.body.IsDisposable = false;
            // The 0.7 scale is half the 1.4 used by the other four weapon props.
            SceneEnv.propLaserGun.body.Scale = new Vector3(0.7f);

            SceneEnv.propLaserGun.inverseWorld = true;
            SceneEnv.propLaserGun.soundName = "laser_sound_1";

            SceneEnv.propLaserGun.World =
                Matrix.CreateRotationY(SceneEnv.propLaserGun.body.EulerRotation.Y) *
                Matrix.CreateRotationX(SceneEnv.propLaserGun.body.EulerRotation.X) *
                Matrix.CreateRotationZ(SceneEnv.propLaserGun.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.propLaserGun.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.propLaserGun.body.Position);

            LoadEffect(SceneEnv.propLaserGun.body.Model, ref SceneEnv.propLaserGun.World,
                                        ref SceneEnv.propLaserGun.sceneObject);

            SceneEnv.propLaserGun.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
            


            // Uses the laser_gun_2 model at 1.4 scale, which makes it twice the size of
            // propLaserGun, and uses the "pistol" sound name.
            SceneEnv.propMissileLancher = new Gun();

            Model laserGun2 = Engine.Content.Load<Model>(@"Content/Models/GunWithZoom/laser_gun_2");
            SceneEnv.propMissileLancher.body = new GameObject(ref laserGun2, Vector3.Zero, BoundingBoxTypes.Accurate);
            SceneEnv.propMissileLancher.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.propMissileLancher.body.IsDisposable = false;
            SceneEnv.propMissileLancher.body.Scale = new Vector3(1.4f);

            SceneEnv.propMissileLancher.inverseWorld = true;
            SceneEnv.propMissileLancher.soundName = "pistol";

            SceneEnv.propMissileLancher.World =
                Matrix.CreateRotationY(SceneEnv.propMissileLancher.body.EulerRotation.Y) *
                Matrix.CreateRotationX(SceneEnv.propMissileLancher.body.EulerRotation.X) *
                Matrix.CreateRotationZ(SceneEnv.propMissileLancher.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.propMissileLancher.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.propMissileLancher.body.Position);

            LoadEffect(SceneEnv.propMissileLancher.body.Model, ref SceneEnv.propMissileLancher.World,
                                        ref SceneEnv.propMissileLancher.sceneObject);

            SceneEnv.propMissileLancher.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

        }
        #endregion

        #region Universal Ball
        /// <summary>
        /// Creates the single UniverseBall in SceneEnv.uniBall1. A repeated call replaces it with a
        /// new instance.
        /// </summary>
        public void LoadUniversalBall()
        {
            Model uniBall1 = Engine.Content.Load<Model>(@"Content/Models/Recall/UniBall/space_model1");
            SceneEnv.uniBall1 = new UniverseBall();
            // The ball's body is given (1, 4, 1) instead of the origin used for the weapons. World
            // reads body.Position, so any position the body keeps ends up in the translation.
            SceneEnv.uniBall1.body = new GameObject(ref uniBall1, new Vector3(1, 4, 1), BoundingBoxTypes.Accurate);
            SceneEnv.uniBall1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.uniBall1.body.Scale = new Vector3(1);

            // Unlike the gun props, the rotations here are composed X, then Y, then Z. Every
            // non-weapon object in this file uses this same order.
            SceneEnv.uniBall1.World =
                Matrix.CreateRotationX(SceneEnv.uniBall1.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.uniBall1.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.uniBall1.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.uniBall1.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.uniBall1.body.Position);

            LoadEffect(SceneEnv.uniBall1.body.Model, ref SceneEnv.uniBall1.World,
                                       ref SceneEnv.uniBall1.sceneObject);

            SceneEnv.uniBall1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }
        #endregion

        #region Splash Effect For EyeBlock Touched
        /// <summary>
        /// Builds the three pieces of one EyeBlockWound from three models: a ball and two meshes.
        /// All three get unit scale and the origin as their start.
        /// </summary>
        public void LoadEyeSplEffect()
        {
            Model ebSpl1 = Engine.Content.Load<Model>(@"Content/Models/Recall/EyeBlockSplEffect/spl_ball");
            Model ebSpl2 = Engine.Content.Load<Model>(@"Content/Models/Recall/EyeBlockSplEffect/spl_model1");
            Model ebSpl3 = Engine.Content.Load<Model>(@"Content/Models/Recall/EyeBlockSplEffect/spl_model2");

            // ebObject1 to ebObject3 are never created here; their members are assigned directly,
            // so the new EyeBlockWound must already supply them.
            SceneEnv.EyeBlockSpecialObject = new EyeBlockWound();
            SceneEnv.EyeBlockSpecialObject.ebObject1.body = new GameObject(ref ebSpl1, Vector3.Zero, BoundingBoxTypes.Accurate);
            SceneEnv.EyeBlockSpecialObject.ebObject1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.EyeBlockSpecialObject.ebObject1.body.Scale = new Vector3(1);

            SceneEnv.EyeBlockSpecialObject.ebObject1.World =
                Matrix.CreateRotationX(SceneEnv.EyeBlockSpecialObject.ebObject1.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.EyeBlockSpecialObject.ebObject1.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.EyeBlockSpecialObject.ebObject1.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.EyeBlockSpecialObject.ebObject1.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.EyeBlockSpecialObject.ebObject1.body.Position);

            LoadEffect(SceneEnv.EyeBlockSpecialObject.ebObject1.body.Model, ref SceneEnv.EyeBlockSpecialObject.ebObject1.World,
                                       ref SceneEnv.EyeBlockSpecialObject.ebObject1.sceneObject);

            SceneEnv.EyeBlockSpecialObject.ebObject1.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


            // The second piece repeats the first piece's steps with the spl_model1 mesh.
            SceneEnv.EyeBlockSpecialObject.ebObject2.body = new GameObject(ref ebSpl2, Vector3.Zero, BoundingBoxTypes.Accurate);
            SceneEnv.EyeBlockSpecialObject.ebObject2.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.EyeBlockSpecialObject.ebObject2.body.Scale = new Vector3(1);

            SceneEnv.EyeBlockSpecialObject.ebObject2.World =
                Matrix.CreateRotationX(SceneEnv.EyeBlockSpecialObject.ebObject2.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.EyeBlockSpecialObject.ebObject2.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.EyeBlockSpecialObject.ebObject2.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.EyeBlockSpecialObject.ebObject2.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.EyeBlockSpecialObject.ebObject2.body.Position);

            LoadEffect(SceneEnv.EyeBlockSpecialObject.ebObject2.body.Model, ref SceneEnv.EyeBlockSpecialObject.ebObject2.World,
                                       ref SceneEnv.EyeBlockSpecialObject.ebObject2.sceneObject);

            SceneEnv.EyeBlockSpecialObject.ebObject2.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


            // The third piece uses spl_model2; after this call all three pieces have a World and a
            // shadow-casting sceneObject.
            SceneEnv.EyeBlockSpecialObject.ebObject3.body = new GameObject(ref ebSpl3, Vector3.Zero, BoundingBoxTypes.Accurate);
            SceneEnv.EyeBlockSpecialObject.ebObject3.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.EyeBlockSpecialObject.ebObject3.body.Scale = new Vector3(1);

            SceneEnv.EyeBlockSpecialObject.ebObject3.World =
                Matrix.CreateRotationX(SceneEnv.EyeBlockSpecialObject.ebObject3.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.EyeBlockSpecialObject.ebObject3.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.EyeBlockSpecialObject.ebObject3.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.EyeBlockSpecialObject.ebObject3.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.EyeBlockSpecialObject.ebObject3.body.Position);

            LoadEffect(SceneEnv.EyeBlockSpecialObject.ebObject3.body.Model, ref SceneEnv.EyeBlockSpecialObject.ebObject3.World,
                                       ref SceneEnv.EyeBlockSpecialObject.ebObject3.sceneObject);

            SceneEnv.EyeBlockSpecialObject.ebObject3.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }
        #endregion

        #region Full Eye Blocks
        /// <summary>
        /// Appends four FullEyeBlock entries to SceneEnv.lstFullEyes, each with its own left block,
        /// right block and fire ball built from three models loaded once.
        /// </summary>
        public void LoadFullEyeBlocks()
        {
            // The local named leftBlock holds the block_right5 asset and rightBlock holds
            // block_left5; each local feeds the part with the matching variable name.
            Model leftBlock = Engine.Content.Load<Model>(@"Content/Models/Recall/BlockEyes/block_right5");
            Model rightBlock = Engine.Content.Load<Model>(@"Content/Models/Recall/BlockEyes/block_left5");
            Model fireBall = Engine.Content.Load<Model>(@"Content/Models/Recall/BlockEyes/FireBall/spl_ball");

            // Each pass builds a complete block, so the list grows by exactly four per call. It is
            // never cleared here, so two calls leave eight entries.
            for (int i = 0; i < 4; i++)
            {
                // sampleFullEyeBlock is a class field reused as the working variable. A new
                // instance on each pass keeps the four list entries distinct objects even though
                // the field ends up pointing at the last one.
                sampleFullEyeBlock = new FullEyeBlock();
                // All four left blocks wrap the same Model instance; only their GameObject, World
                // and sceneObject are per entry.
                sampleFullEyeBlock.leftBlock.body = new GameObject(ref leftBlock, Vector3.Zero, BoundingBoxTypes.Accurate);
                sampleFullEyeBlock.leftBlock.body.SetBoundaryPoints(minPos, maxPos);
                sampleFullEyeBlock.leftBlock.body.Scale = new Vector3(1);

                sampleFullEyeBlock.leftBlock.World =
                    Matrix.CreateRotationX(sampleFullEyeBlock.leftBlock.body.EulerRotation.X) *
                    Matrix.CreateRotationY(sampleFullEyeBlock.leftBlock.body.EulerRotation.Y) *
                    Matrix.CreateRotationZ(sampleFullEyeBlock.leftBlock.body.EulerRotation.Z) *
                    Matrix.CreateScale(sampleFullEyeBlock.leftBlock.body.Scale) *
                    Matrix.CreateTranslation(sampleFullEyeBlock.leftBlock.body.Position);

                LoadEffect(sampleFullEyeBlock.leftBlock.body.Model, ref sampleFullEyeBlock.leftBlock.World,
                                           ref sampleFullEyeBlock.leftBlock.sceneObject);

                sampleFullEyeBlock.leftBlock.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                sampleFullEyeBlock.rightBlock.body = new GameObject(ref rightBlock, Vector3.Zero, BoundingBoxTypes.Accurate);
                sampleFullEyeBlock.rightBlock.body.SetBoundaryPoints(minPos, maxPos);
                sampleFullEyeBlock.rightBlock.body.Scale = new Vector3(1);

                sampleFullEyeBlock.rightBlock.World =
                    Matrix.CreateRotationX(sampleFullEyeBlock.rightBlock.body.EulerRotation.X) *
                    Matrix.CreateRotationY(sampleFullEyeBlock.rightBlock.body.EulerRotation.Y) *
                    Matrix.CreateRotationZ(sampleFullEyeBlock.rightBlock.body.EulerRotation.Z) *
                    Matrix.CreateScale(sampleFullEyeBlock.rightBlock.body.Scale) *
                    Matrix.CreateTranslation(sampleFullEyeBlock.rightBlock.body.Position);

                LoadEffect(sampleFullEyeBlock.rightBlock.body.Model, ref sampleFullEyeBlock.rightBlock.World,
                                           ref sampleFullEyeBlock.rightBlock.sceneObject);

                sampleFullEyeBlock.rightBlock.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


                // The fire ball is loaded from the BlockEyes/FireBall folder. It is a different
                // asset path from the splash ball in LoadEyeSplEffect.
                sampleFullEyeBlock.fireBall.body = new GameObject(ref fireBall, Vector3.Zero , BoundingBoxTypes.Accurate);
                sampleFullEyeBlock.fireBall.body.SetBoundaryPoints(minPos, maxPos);
                sampleFullEyeBlock.fireBall.body.Scale = new Vector3(1);

                sampleFullEyeBlock.fireBall.World =
                    Matrix.CreateRotationX(sampleFullEyeBlock.fireBall.body.EulerRotation.X) *
                    Matrix.CreateRotationY(sampleFullEyeBlock.fireBall.body.EulerRotation.Y) *
                    Matrix.CreateRotationZ(sampleFullEyeBlock.fireBall.body.EulerRotation.Z) *
                    Matrix.CreateScale(sampleFullEyeBlock.fireBall.body.Scale) *
                    Matrix.CreateTranslation(sampleFullEyeBlock.fireBall.body.Position);

                LoadEffect(sampleFullEyeBlock.fireBall.body.Model, ref sampleFullEyeBlock.fireBall.World,
                                           ref sampleFullEyeBlock.fireBall.sceneObject);

                sampleFullEyeBlock.fireBall.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;


                // Added only after all three parts have their effect and visibility set, so every
                // entry in the list is fully built.
                SceneEnv.lstFullEyes.Add(sampleFullEyeBlock);
            }
        }
        #endregion

        #region Blood Planes
        /// <summary>
        /// Makes 40 blood planes in two pools of 20: bPlane1 fills SceneEnv.bloodPlanes and bPlane2
        /// fills SceneEnv.bloodPlanesForAliens. Neither list is cleared first.
        /// </summary>
        public void LoadBloodPlanes()
        {
            Model bPlane1 = Engine.Content.Load<Model>(@"Content/Models/Recall/BloodPlane1/blood_plane");
            Model bPlane2 = Engine.Content.Load<Model>(@"Content/Models/Recall/BloodPlane2/blood_plane");

            // The pool size of 20 is fixed here; more planes need this count raised.
            for (int i = 0; i < 20; i++)
            {
                // bloodP is a shared field that is reassigned each pass, so each list entry is its
                // own BloodPlane.
                bloodP = new BloodPlane();
                // Every blood plane starts at (1, 4, 1), the same start vector the universal ball
                // uses.
                bloodP.body = new GameObject(ref bPlane1, new Vector3(1, 4, 1), BoundingBoxTypes.Accurate);
                bloodP.body.SetBoundaryPoints(minPos, maxPos);
                bloodP.body.Scale = new Vector3(1);

                bloodP.World =
                    Matrix.CreateRotationX(bloodP.body.EulerRotation.X) *
                    Matrix.CreateRotationY(bloodP.body.EulerRotation.Y) *
                    Matrix.CreateRotationZ(bloodP.body.EulerRotation.Z) *
                    Matrix.CreateScale(bloodP.body.Scale) *
                    Matrix.CreateTranslation(bloodP.body.Position);

                LoadEffect(bloodP.body.Model, ref bloodP.World,
                                           ref bloodP.sceneObject);

                bloodP.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                // After this loop bloodPlanes has gained exactly 20 planes sharing the first blood
                // model.
                SceneEnv.bloodPlanes.Add(bloodP);
            }

            // The second pool repeats the same steps with the other blood_plane asset.
            for (int i = 0; i < 20; i++)
            {
                bloodP = new BloodPlane();
                bloodP.body = new GameObject(ref bPlane2, new Vector3(1, 4, 1), BoundingBoxTypes.Accurate);
                bloodP.body.SetBoundaryPoints(minPos, maxPos);
                bloodP.body.Scale = new Vector3(1);

                bloodP.World =
                    Matrix.CreateRotationX(bloodP.body.EulerRotation.X) *
                    Matrix.CreateRotationY(bloodP.body.EulerRotation.Y) *
                    Matrix.CreateRotationZ(bloodP.body.EulerRotation.Z) *
                    Matrix.CreateScale(bloodP.body.Scale) *
                    Matrix.CreateTranslation(bloodP.body.Position);

                LoadEffect(bloodP.body.Model, ref bloodP.World,
                                           ref bloodP.sceneObject);

                bloodP.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                // These 20 planes go into the separate alien list, so the two pools never share
                // entries.
                SceneEnv.bloodPlanesForAliens.Add(bloodP);
            }
        }
        #endregion

        #region Vertical Laser Boxes
        /// <summary>
        /// Appends six VerticalLaserBox objects to SceneEnv.lstVerticalLaserBoxes, all built from
        /// the laser_box_left model.
        /// </summary>
        public void LoadVerticalLaserBoxes()
        {
            Model laserBox1 = Engine.Content.Load<Model>(@"Content/Models/Recall/Lasers/laser_box_left");

            // The count of six sets the pool size; the list is not cleared, so repeated calls add
            // six more each time.
            for (int i = 0; i < 6; i++)
            {
                // sampleVertLaserBox is a reused class field; creating a new instance each pass
                // keeps the six list entries separate.
                sampleVertLaserBox = new VerticalLaserBox();

                sampleVertLaserBox.body = new GameObject(ref laserBox1, Vector3.Zero, BoundingBoxTypes.Accurate);
                sampleVertLaserBox.body.SetBoundaryPoints(minPos, maxPos);
                sampleVertLaserBox.body.Scale = new Vector3(1);

                sampleVertLaserBox.World =
                    Matrix.CreateRotationX(sampleVertLaserBox.body.EulerRotation.X) *
                    Matrix.CreateRotationY(sampleVertLaserBox.body.EulerRotation.Y) *
                    Matrix.CreateRotationZ(sampleVertLaserBox.body.EulerRotation.Z) *
                    Matrix.CreateScale(sampleVertLaserBox.body.Scale) *
                    Matrix.CreateTranslation(sampleVertLaserBox.body.Position);

                LoadEffect(sampleVertLaserBox.body.Model, ref sampleVertLaserBox.World,
                                           ref sampleVertLaserBox.sceneObject);

                sampleVertLaserBox.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Added after its visibility is set, matching the order used by the other pools in
                // this file.
                SceneEnv.lstVerticalLaserBoxes.Add(sampleVertLaserBox);
            }
            
        }
        #endregion
    }
}
