#region File Description
//-----------------------------------------------------------------------------
// TemplateGame.cs
//-----------------------------------------------------------------------------
#endregion

#region Using Directives
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ValdaLor;
using GameTemplateUpdated;
#endregion

namespace RecallSpace
{
	/// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        #region Member Variables

        /// <summary>
        /// Builds the game's fixed pools of lasers, blades, magazines and orbs, and the two
        /// machines, at load time. Each loader loads its model once and then builds every instance
        /// from that one model. Each instance goes through the same steps: a GameObject body with a
        /// simple bounding box, boundary points from minPos and maxPos, unit scale, a world matrix
        /// from the body's rotation, scale and position, then LoadEffect to create its sceneObject,
        /// then a visibility setting. Pooled items are appended to SceneEnv lists, while each
        /// machine replaces a single SceneEnv instance. Orbs and the platinum machine's base start
        /// hidden; everything else starts rendered with shadows.
        /// </summary>
        public void LoadHorizontalLaserBoxes()
        {
            Model hori_laser_box;            

            // The model is loaded once before the loop, so all six boxes are built from this same
            // Model reference rather than six separate loads.
            hori_laser_box = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Lasers/laser_box_left");

            // The pool size is fixed at six; nothing here clears SceneEnv.lstHorizontalLaserBoxes
            // first, so calling this again appends another six boxes.
            for (int i = 0; i < 6; i++)
            {
                // sampleHorizLaserBox is only a holder reused on every pass; a new object is
                // created each time, so the list gets six distinct boxes and the field is left
                // pointing at the last one.
                sampleHorizLaserBox = new HorizontalLaserBox();

                // Every box starts at the origin; any placement must come from code that moves the
                // body later.
                sampleHorizLaserBox.body = new GameObject(ref hori_laser_box, Vector3.Zero, BoundingBoxTypes.Simple);
                // Every body gets the same minPos and maxPos fields, so changing those fields
                // before this loader runs changes the bounds of every item built here.
                sampleHorizLaserBox.body.SetBoundaryPoints(minPos, maxPos);
                // A uniform scale of 1 means the scale factor in the world matrix below leaves the
                // model's size unchanged.
                sampleHorizLaserBox.body.Scale = new Vector3(1.0f);

                // XNA multiplies row vectors from the left, so this applies rotation about X, then
                // Y, then Z, then scale, then translation. For example, with a scale of 1 and the
                // origin as position, the result is only the body's rotation.
                sampleHorizLaserBox.World = Matrix.CreateRotationX(sampleHorizLaserBox.body.EulerRotation.X) * 
                            Matrix.CreateRotationY(sampleHorizLaserBox.body.EulerRotation.Y) * 
                                Matrix.CreateRotationZ(sampleHorizLaserBox.body.EulerRotation.Z) * 
                                    Matrix.CreateScale(sampleHorizLaserBox.body.Scale) * 
                                        Matrix.CreateTranslation(sampleHorizLaserBox.body.Position);

                // World and sceneObject are passed by ref, so LoadEffect can fill them in; the
                // visibility line below relies on sceneObject having been set here, so it must
                // stay after this call.
                LoadEffect(sampleHorizLaserBox.body.Model, ref sampleHorizLaserBox.World, ref sampleHorizLaserBox.sceneObject);

                // Object visible
                sampleHorizLaserBox.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

                // Only items added to this list are reachable through SceneEnv; a box built but
                // not added would have no owner outside this loop.
                SceneEnv.lstHorizontalLaserBoxes.Add(sampleHorizLaserBox);
            }
        }

        /// <summary>
        /// Builds six vertical lasers from the cylinder model. Each one is created as a
        /// VerticalBlade and goes into SceneEnv.lstVerticalLasers, not the blade list.
        /// </summary>
        public void LoadVerticalLasers()
        {
            Model laser;
            // The same cylinder model path is used for both vertical and horizontal lasers; they
            // differ only in the object type and the list they are stored in.
            laser = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Lasers/laser_cylender");

            // Each call appends six more entries to lstVerticalLasers, since the list is never
            // cleared here.
            for (int i = 0; i < 6; i++)
            {
                // sampleVertLaser is reused as a scratch holder; after the loop it refers to the
                // sixth laser.
                sampleVertLaser = new VerticalBlade();

                // The body starts at the origin with a simple bounding box.
                sampleVertLaser.body = new GameObject(ref laser, Vector3.Zero, BoundingBoxTypes.Simple);
                sampleVertLaser.body.SetBoundaryPoints(minPos, maxPos);
                sampleVertLaser.body.Scale = new Vector3(1.0f);

                // The order is the same as for the laser boxes: X, Y and Z rotations, then scale,
                // then translation to the body's position.
                sampleVertLaser.World = Matrix.CreateRotationX(sampleVertLaser.body.EulerRotation.X) *
                                        Matrix.CreateRotationY(sampleVertLaser.body.EulerRotation.Y) *
                                        Matrix.CreateRotationZ(sampleVertLaser.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleVertLaser.body.Scale) *
                                        Matrix.CreateTranslation(sampleVertLaser.body.Position);

                // LoadEffect must run before Visibility is set, because it receives sceneObject by
                // ref.
                LoadEffect(sampleVertLaser.body.Model, ref sampleVertLaser.World, ref sampleVertLaser.sceneObject);

                // Object visible
                sampleVertLaser.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

                // Each new VerticalBlade instance is added to the laser list, so the blade list
                // from LoadVerticalBlades is not affected.
                SceneEnv.lstVerticalLasers.Add(sampleVertLaser);
            }
        }
        /// <summary>
        /// Builds six horizontal lasers from the same cylinder model as the vertical ones. Each one
        /// is created as a HorizontalBlade and stored in SceneEnv.lstHorizontalLasers.
        /// </summary>
        public void LoadHorizontalLasers()
        {
            Model laser;
            laser = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Lasers/laser_cylender");

            // The count of six is fixed; a second call adds six more lasers to the same list.
            for (int i = 0; i < 6; i++)
            {
                // A fresh HorizontalBlade is made each pass, so the six list entries are separate
                // objects even though they share one model.
                sampleHorizLaser = new HorizontalBlade();

                sampleHorizLaser.body = new GameObject(ref laser, Vector3.Zero, BoundingBoxTypes.Simple);
                sampleHorizLaser.body.SetBoundaryPoints(minPos, maxPos);
                sampleHorizLaser.body.Scale = new Vector3(1.0f);

                sampleHorizLaser.World = Matrix.CreateRotationX(sampleHorizLaser.body.EulerRotation.X) *
                                        Matrix.CreateRotationY(sampleHorizLaser.body.EulerRotation.Y) *
                                        Matrix.CreateRotationZ(sampleHorizLaser.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleHorizLaser.body.Scale) *
                                        Matrix.CreateTranslation(sampleHorizLaser.body.Position);

                // The world matrix is passed by ref together with sceneObject; the visibility
                // below depends on the sceneObject produced here.
                LoadEffect(sampleHorizLaser.body.Model, ref sampleHorizLaser.World, ref sampleHorizLaser.sceneObject);

                // Object visible
                sampleHorizLaser.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

                // Horizontal lasers are kept apart from horizontal blades, which go into
                // lstHorizontalBlades.
                SceneEnv.lstHorizontalLasers.Add(sampleHorizLaser);
            }
        }

        /// <summary>
        /// Builds twelve magazines from one model and appends them to SceneEnv.lstMagazines, all
        /// starting visible.
        /// </summary>
        public void LoadMagazineObjects()
        {
            Model mag;
            mag = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Magazines/magazine_model");

            // Twelve is twice the count used for lasers and blades; the loop bound alone sets the
            // pool size.
            for (int i = 0; i < 12; i++)
            {
                sampleMagazine = new Magazine();

                // Unlike every other loader here, magazines start at (1, 4, 1) rather than the
                // origin. With unit scale, the world matrix below translates each magazine by
                // those amounts along X, Y and Z after rotation.
                sampleMagazine.body = new GameObject(ref mag, new Vector3(1.0f, 4.0f, 1.0f), BoundingBoxTypes.Simple);
                sampleMagazine.body.SetBoundaryPoints(minPos, maxPos);
                sampleMagazine.body.Scale = new Vector3(1.0f);

                sampleMagazine.World = Matrix.CreateRotationX(sampleMagazine.body.EulerRotation.X) *
                    Matrix.CreateRotationY(sampleMagazine.body.EulerRotation.Y) *
                    Matrix.CreateRotationZ(sampleMagazine.body.EulerRotation.Z) *
                    Matrix.CreateScale(sampleMagazine.body.Scale) *
                    Matrix.CreateTranslation(sampleMagazine.body.Position);

                // LoadEffect creates the scene object that the visibility line below sets.
                LoadEffect(sampleMagazine.body.Model, ref sampleMagazine.World, ref sampleMagazine.sceneObject);

                // Object visible
                sampleMagazine.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

                // All twelve magazines share the same start position, so they overlap until
                // something moves them.
                SceneEnv.lstMagazines.Add(sampleMagazine);
            }
        }

        /// <summary>
        /// Creates one platinum machine from four models (stand, shooting part, head and fireball)
        /// and assigns it to SceneEnv.OnePlatinumProtectMachine. A second call replaces that
        /// machine with a new one.
        /// </summary>
        public void LoadOnePlatinumProtectionMachine()
        {
            Model platinum_stand;
            Model platinum_fireball;
            Model platinum_head;
            Model fire_ball;

            // All four models are loaded before any part is built, so a failed load stops the
            // method before SceneEnv.OnePlatinumProtectMachine is replaced.
            platinum_stand = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/PlatinumMachine/robotic_body_2");
            platinum_fireball = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/PlatinumMachine/robotic_shotpart2");
            platinum_head = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/PlatinumMachine/robotic_head2");
            fire_ball = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/PlatinumMachine/FireBall/metalic_bullets_model1");

            // The new machine must exist before its parts are assigned; the ppObject1, ppObject2,
            // ppObject3 and fireBall members are then filled in order on this instance.
            SceneEnv.OnePlatinumProtectMachine = new PlatinumProtectMachine();

            //Load Model 1
            SceneEnv.OnePlatinumProtectMachine.ppObject1.body = new GameObject(ref platinum_stand, Vector3.Zero, BoundingBoxTypes.Simple);
            // Each machine part gets the same boundary points as the pooled objects.
            SceneEnv.OnePlatinumProtectMachine.ppObject1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OnePlatinumProtectMachine.ppObject1.body.Scale = new Vector3(1.0f);

            // The base's world matrix uses the same rotation, scale and translation order as every
            // other object in this file.
            SceneEnv.OnePlatinumProtectMachine.ppObject1.World = Matrix.CreateRotationX(SceneEnv.OnePlatinumProtectMachine.ppObject1.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.OnePlatinumProtectMachine.ppObject1.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.OnePlatinumProtectMachine.ppObject1.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.OnePlatinumProtectMachine.ppObject1.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.OnePlatinumProtectMachine.ppObject1.body.Position);

            // LoadEffect fills in the base's sceneObject by ref, which the hiding step below
            // needs.
            LoadEffect(SceneEnv.OnePlatinumProtectMachine.ppObject1.body.Model, ref SceneEnv.OnePlatinumProtectMachine.ppObject1.World, ref SceneEnv.OnePlatinumProtectMachine.ppObject1.sceneObject);

            // Hidden until the layout spawns the machine in its place with full health; a visible
            // base at the origin would count as a machine already there, with no health.
            SceneEnv.OnePlatinumProtectMachine.ppObject1.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

            //Load Model 2
            SceneEnv.OnePlatinumProtectMachine.ppObject2.body = new GameObject(ref platinum_fireball, Vector3.Zero, BoundingBoxTypes.Simple);
            // The second part uses the shooting-part model and, like the base, starts at the
            // origin with unit scale.
            SceneEnv.OnePlatinumProtectMachine.ppObject2.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OnePlatinumProtectMachine.ppObject2.body.Scale = new Vector3(1.0f);

            // This part's world matrix is built from its own body, so it starts at the same origin
            // transform as the base.
            SceneEnv.OnePlatinumProtectMachine.ppObject2.World = Matrix.CreateRotationX(SceneEnv.OnePlatinumProtectMachine.ppObject2.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.OnePlatinumProtectMachine.ppObject2.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.OnePlatinumProtectMachine.ppObject2.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.OnePlatinumProtectMachine.ppObject2.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.OnePlatinumProtectMachine.ppObject2.body.Position);

            LoadEffect(SceneEnv.OnePlatinumProtectMachine.ppObject2.body.Model, ref SceneEnv.OnePlatinumProtectMachine.ppObject2.World, ref SceneEnv.OnePlatinumProtectMachine.ppObject2.sceneObject);

            // Object visible
            SceneEnv.OnePlatinumProtectMachine.ppObject2.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Load Model 3
            SceneEnv.OnePlatinumProtectMachine.ppObject3.body = new GameObject(ref platinum_head, Vector3.Zero, BoundingBoxTypes.Simple);
            // The head is the third part, built from its own model at the origin.
            SceneEnv.OnePlatinumProtectMachine.ppObject3.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OnePlatinumProtectMachine.ppObject3.body.Scale = new Vector3(1.0f);

            SceneEnv.OnePlatinumProtectMachine.ppObject3.World = Matrix.CreateRotationX(SceneEnv.OnePlatinumProtectMachine.ppObject3.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.OnePlatinumProtectMachine.ppObject3.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.OnePlatinumProtectMachine.ppObject3.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.OnePlatinumProtectMachine.ppObject3.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.OnePlatinumProtectMachine.ppObject3.body.Position);

            // After this call the head's sceneObject exists, so its visibility can be set.
            LoadEffect(SceneEnv.OnePlatinumProtectMachine.ppObject3.body.Model, ref SceneEnv.OnePlatinumProtectMachine.ppObject3.World, ref SceneEnv.OnePlatinumProtectMachine.ppObject3.sceneObject);

            // Object visible
            SceneEnv.OnePlatinumProtectMachine.ppObject3.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Load fireball
            SceneEnv.OnePlatinumProtectMachine.fireBall.body = new GameObject(ref fire_ball, Vector3.Zero, BoundingBoxTypes.Simple);
            // The fireball is built and made visible along with the machine parts.
            SceneEnv.OnePlatinumProtectMachine.fireBall.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OnePlatinumProtectMachine.fireBall.body.Scale = new Vector3(1.0f);

            SceneEnv.OnePlatinumProtectMachine.fireBall.World = Matrix.CreateRotationX(SceneEnv.OnePlatinumProtectMachine.fireBall.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.OnePlatinumProtectMachine.fireBall.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.OnePlatinumProtectMachine.fireBall.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.OnePlatinumProtectMachine.fireBall.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.OnePlatinumProtectMachine.fireBall.body.Position);

            // LoadEffect is the last setup step before visibility, as for every other part.
            LoadEffect(SceneEnv.OnePlatinumProtectMachine.fireBall.body.Model, ref SceneEnv.OnePlatinumProtectMachine.fireBall.World, ref SceneEnv.OnePlatinumProtectMachine.fireBall.sceneObject);

            // Object visible...This is a FIREBALL!...
            SceneEnv.OnePlatinumProtectMachine.fireBall.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;
        }
        
        /// <summary>
        /// Creates one deity machine from three models (stand, head and balls) and assigns it to
        /// SceneEnv.OneDietyMachine. A second call replaces it with a new one.
        /// </summary>
        public void LoadOneDeityMachine()
        {
            Model diety_stand;
            Model diety_fireball;            
            Model fire_ball;

            // The three models are loaded first, so the machine is only replaced once every load
            // has succeeded.
            diety_stand = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/DeityMachine/diety_stand2");
            diety_fireball = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/DeityMachine/diety_head2");            
            fire_ball = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/DeityMachine/diety_balls");
            
            // Its parts are filled in the order ppObject1, ppObject2, fireBall; this machine has
            // no third part object.
            SceneEnv.OneDietyMachine = new DeityMachine();

            //Load Model 1
            SceneEnv.OneDietyMachine.ppObject1.body = new GameObject(ref diety_stand, Vector3.Zero, BoundingBoxTypes.Simple);
            // The stand uses the same shared bounds and unit scale as the platinum machine's
            // parts.
            SceneEnv.OneDietyMachine.ppObject1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OneDietyMachine.ppObject1.body.Scale = new Vector3(1.0f);

            SceneEnv.OneDietyMachine.ppObject1.World = Matrix.CreateRotationX(SceneEnv.OneDietyMachine.ppObject1.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.OneDietyMachine.ppObject1.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.OneDietyMachine.ppObject1.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.OneDietyMachine.ppObject1.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.OneDietyMachine.ppObject1.body.Position);

            // Unlike the platinum machine's base, this stand is set to render with shadows right
            // after LoadEffect.
            LoadEffect(SceneEnv.OneDietyMachine.ppObject1.body.Model, ref SceneEnv.OneDietyMachine.ppObject1.World, ref SceneEnv.OneDietyMachine.ppObject1.sceneObject);

            // Object visible
            SceneEnv.OneDietyMachine.ppObject1.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

            //Load Model 2
            SceneEnv.OneDietyMachine.ppObject2.body = new GameObject(ref diety_fireball, Vector3.Zero, BoundingBoxTypes.Simple);
            // The second part is built from the head model, at the origin.
            SceneEnv.OneDietyMachine.ppObject2.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OneDietyMachine.ppObject2.body.Scale = new Vector3(1.0f);

            SceneEnv.OneDietyMachine.ppObject2.World = Matrix.CreateRotationX(SceneEnv.OneDietyMachine.ppObject2.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.OneDietyMachine.ppObject2.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.OneDietyMachine.ppObject2.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.OneDietyMachine.ppObject2.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.OneDietyMachine.ppObject2.body.Position);

            LoadEffect(SceneEnv.OneDietyMachine.ppObject2.body.Model, ref SceneEnv.OneDietyMachine.ppObject2.World, ref SceneEnv.OneDietyMachine.ppObject2.sceneObject);

            // Object visible
            SceneEnv.OneDietyMachine.ppObject2.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;            
            
            //Load fireball
            SceneEnv.OneDietyMachine.fireBall.body = new GameObject(ref fire_ball, Vector3.Zero, BoundingBoxTypes.Simple);
            // The fireball uses the balls model and gets the same bounds and unit scale.
            SceneEnv.OneDietyMachine.fireBall.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.OneDietyMachine.fireBall.body.Scale = new Vector3(1.0f);

            SceneEnv.OneDietyMachine.fireBall.World = Matrix.CreateRotationX(SceneEnv.OneDietyMachine.fireBall.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.OneDietyMachine.fireBall.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.OneDietyMachine.fireBall.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.OneDietyMachine.fireBall.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.OneDietyMachine.fireBall.body.Position);

            LoadEffect(SceneEnv.OneDietyMachine.fireBall.body.Model, ref SceneEnv.OneDietyMachine.fireBall.World, ref SceneEnv.OneDietyMachine.fireBall.sceneObject);

            // Object visible...This is a FIREBALL!...
            SceneEnv.OneDietyMachine.fireBall.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;
        }
        /// <summary>
        /// Builds six vertical blades from the blade model and appends them to
        /// SceneEnv.lstVerticalBlades, all starting visible.
        /// </summary>
        public void LoadVerticalBlades()
        {
            Model blade;
            blade = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Blades/blade_model1");

            // A second call adds six more blades, since the list is not cleared here.
            for (int i = 0; i < 6; i++)
            {
                // The VerticalBlade type is the same one used for vertical lasers; only the model
                // and target list differ.
                sampleVertBlade = new VerticalBlade();

                sampleVertBlade.body = new GameObject(ref blade, Vector3.Zero, BoundingBoxTypes.Simple);
                sampleVertBlade.body.SetBoundaryPoints(minPos, maxPos);
                sampleVertBlade.body.Scale = new Vector3(1.0f);

                sampleVertBlade.World = Matrix.CreateRotationX(sampleVertBlade.body.EulerRotation.X) *
                                        Matrix.CreateRotationY(sampleVertBlade.body.EulerRotation.Y) *
                                        Matrix.CreateRotationZ(sampleVertBlade.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleVertBlade.body.Scale) *
                                        Matrix.CreateTranslation(sampleVertBlade.body.Position);

                // sceneObject comes from this call and is needed by the visibility line below.
                LoadEffect(sampleVertBlade.body.Model, ref sampleVertBlade.World, ref sampleVertBlade.sceneObject);

                // Object visible
                sampleVertBlade.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

                SceneEnv.lstVerticalBlades.Add(sampleVertBlade);
            }
        }
        /// <summary>
        /// Builds six horizontal blades from the same blade model used for vertical blades and
        /// appends them to SceneEnv.lstHorizontalBlades.
        /// </summary>
        public void LoadHorizontalBlades()
        {
            Model blade;
            blade = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Blades/blade_model1");

            // The pool size is fixed at six, as for the vertical blades.
            for (int i = 0; i < 6; i++)
            {
                // sampleHorizBlade is rebound each pass and ends on the last blade built.
                sampleHorizBlade = new HorizontalBlade();

                sampleHorizBlade.body = new GameObject(ref blade, Vector3.Zero, BoundingBoxTypes.Simple);
                sampleHorizBlade.body.SetBoundaryPoints(minPos, maxPos);
                sampleHorizBlade.body.Scale = new Vector3(1.0f);

                sampleHorizBlade.World = Matrix.CreateRotationX(sampleHorizBlade.body.EulerRotation.X) *
                                        Matrix.CreateRotationY(sampleHorizBlade.body.EulerRotation.Y) *
                                        Matrix.CreateRotationZ(sampleHorizBlade.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleHorizBlade.body.Scale) *
                                        Matrix.CreateTranslation(sampleHorizBlade.body.Position);

                LoadEffect(sampleHorizBlade.body.Model, ref sampleHorizBlade.World, ref sampleHorizBlade.sceneObject);

                // Object visible
                sampleHorizBlade.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.RenderedAndCastShadows;

                SceneEnv.lstHorizontalBlades.Add(sampleHorizBlade);
            }
        }
        /// <summary>
        /// Builds a pool of twenty blue orbs that start hidden and are appended to
        /// SceneEnv.lstBlueOrbs.
        /// </summary>
        public void LoadBlueOrbs()
        {
            Model blueorb;
            blueorb = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Orbs/O3/orb_model3");

            // Twenty is the most blue orbs this pool holds from one call; because only hidden orbs
            // count as free, all twenty start available.
            for (int i = 0; i < 20; i++)
            {
                // Each orb is a separate BlueOrb, so hiding or showing one does not affect the
                // others.
                sampleBlueOrb = new BlueOrb();

                sampleBlueOrb.body = new GameObject(ref blueorb, Vector3.Zero, BoundingBoxTypes.Simple);
                // The orbs share the same bounds fields as every other object built here.
                sampleBlueOrb.body.SetBoundaryPoints(minPos, maxPos);
                sampleBlueOrb.body.Scale = new Vector3(1.0f);

                sampleBlueOrb.World = Matrix.CreateRotationX(sampleBlueOrb.body.EulerRotation.X) *
                                        Matrix.CreateRotationY(sampleBlueOrb.body.EulerRotation.Y) *
                                        Matrix.CreateRotationZ(sampleBlueOrb.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleBlueOrb.body.Scale) *
                                        Matrix.CreateTranslation(sampleBlueOrb.body.Position);

                LoadEffect(sampleBlueOrb.body.Model, ref sampleBlueOrb.World, ref sampleBlueOrb.sceneObject);

                // Hidden until a shot bomb gives it birth; only a hidden orb counts as free.
                sampleBlueOrb.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

                // The orb is listed while still hidden, which is what makes it available to be
                // given birth later.
                SceneEnv.lstBlueOrbs.Add(sampleBlueOrb);
            }
        }
        /// <summary>
        /// Builds twenty green orbs from a different model, stored as BlueOrb instances in
        /// SceneEnv.lstGreenOrbs and starting hidden.
        /// </summary>
        public void LoadGreenOrbs()
        {
            Model blueorb;
            blueorb = ValdaLor.Engine.Content.Load<Model>("Content/Models/Recall/Orbs/O4/orb_model_4_1");

            // The count matches the blue orb pool: twenty per call, appended without clearing.
            for (int i = 0; i < 20; i++)
            {
                // The green pool uses the BlueOrb type; only the model and the target list set it
                // apart from the blue pool.
                sampleGreenOrb = new BlueOrb();

                sampleGreenOrb.body = new GameObject(ref blueorb, Vector3.Zero, BoundingBoxTypes.Simple);
                sampleGreenOrb.body.SetBoundaryPoints(minPos, maxPos);
                sampleGreenOrb.body.Scale = new Vector3(1.0f);

                sampleGreenOrb.World = Matrix.CreateRotationX(sampleGreenOrb.body.EulerRotation.X) *
                                        Matrix.CreateRotationY(sampleGreenOrb.body.EulerRotation.Y) *
                                        Matrix.CreateRotationZ(sampleGreenOrb.body.EulerRotation.Z) *
                                        Matrix.CreateScale(sampleGreenOrb.body.Scale) *
                                        Matrix.CreateTranslation(sampleGreenOrb.body.Position);

                LoadEffect(sampleGreenOrb.body.Model, ref sampleGreenOrb.World, ref sampleGreenOrb.sceneObject);

                // Hidden until a shot bomb gives it birth; only a hidden orb counts as free.
                sampleGreenOrb.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;

                // Green orbs go only into lstGreenOrbs, so the blue and green pools are separate
                // even though they share a type.
                SceneEnv.lstGreenOrbs.Add(sampleGreenOrb);
            }
        }

        
        #endregion

}






} //End Namespace
