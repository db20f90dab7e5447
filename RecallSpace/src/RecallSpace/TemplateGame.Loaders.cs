/*
 * Builds the pools of game objects the scene uses. Each loader loads one mesh through the content
 * manager, wraps it in new objects, builds a world matrix from each body's rotation, scale and
 * position, and hands it to LoadEffect to create the scene object. The result is then recorded in
 * SceneEnv. Pooled kinds go into SceneEnv lists, while the platinum orb, the crown and the script
 * dream pipe are single SceneEnv fields. Every body gets its boundary range from minPos and maxPos
 * as they are when a loader runs, and the crop machines also read sceneInterface and player.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ValdaLor;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using System.Xml.Serialization;
using SgMotion;
using GameTemplateUpdated;

namespace RecallSpace
{
    public partial class TemplateGame
    {
        #region Loaders for enemies and orbs
        /// <summary>
        /// Creates four dark orbs that share one loaded model and adds them to
        /// SceneEnv.lstDarkOrbs; nothing here clears that list first, so calling this twice adds
        /// another four.
        /// </summary>
        public void LoadDarkOrbs()
        {
            // Loaded once, outside the loop, so every orb in this pool is built from the same
            // Model; the XNA ContentManager also caches by asset name, so repeated loads of this
            // path return that same instance.
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/DarkOrbs/dark_orb_1");
            for (int j = 0; j < 4; j++)
            {
                // sampleDarkOrb is a class field reused as the loop cursor: each pass points it at
                // a fresh DarkOrb, so after the loop it refers to the fourth orb, the last one
                // added to the list.
                sampleDarkOrb = new DarkOrb();
                // The shared model goes by ref and the body is given a sphere-type bounding box;
                // every loader below repeats this construction pattern.
                sampleDarkOrb.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                // Every orb gets the same boundary range, taken from the minPos and maxPos fields
                // at the moment this line runs.
                sampleDarkOrb.body.SetBoundaryPoints(minPos, maxPos);
                sampleDarkOrb.body.Scale = new Vector3(1f);

                // XNA uses row vectors, so the product applies left to right: rotate about X, then
                // Y, then Z, then scale, then translate to Position. It reads body.Scale, so it
                // must follow the line that sets Scale; with the uniform scale of 1 the scaling
                // step leaves the size unchanged.
                sampleDarkOrb.World = Matrix.CreateRotationX(sampleDarkOrb.body.EulerRotation.X) * Matrix.CreateRotationY(sampleDarkOrb.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleDarkOrb.body.EulerRotation.Z) * Matrix.CreateScale(sampleDarkOrb.body.Scale) * Matrix.CreateTranslation(sampleDarkOrb.body.Position);
                // World and sceneObject are passed by ref so LoadEffect can write into the orb's
                // own fields; the next line dereferences sceneObject, so it relies on this call
                // having assigned it.
                LoadEffect(sampleDarkOrb.body.Model, ref sampleDarkOrb.World, ref sampleDarkOrb.sceneObject);
                // default(ObjectVisibility) is the zero value of that type; every object built in
                // this file starts with it, so any other visibility has to be set elsewhere.
                sampleDarkOrb.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstDarkOrbs.Add(sampleDarkOrb);
            }
        }

        /// <summary>
        /// Same steps as LoadDarkOrbs with the health orb model, producing three orbs in
        /// SceneEnv.lstHealthOrbs and leaving sampleHOrb on the third.
        /// </summary>
        public void LoadHealthOrbs()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/Orbs/HOrb/health_orb_model");
            for (int j = 0; j < 3; j++)
            {
                sampleHOrb = new HealthOrb();
                sampleHOrb.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                sampleHOrb.body.SetBoundaryPoints(minPos, maxPos);
                sampleHOrb.body.Scale = new Vector3(1f);

                sampleHOrb.World = Matrix.CreateRotationX(sampleHOrb.body.EulerRotation.X) * Matrix.CreateRotationY(sampleHOrb.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleHOrb.body.EulerRotation.Z) * Matrix.CreateScale(sampleHOrb.body.Scale) * Matrix.CreateTranslation(sampleHOrb.body.Position);
                LoadEffect(sampleHOrb.body.Model, ref sampleHOrb.World, ref sampleHOrb.sceneObject);
                sampleHOrb.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstHealthOrbs.Add(sampleHOrb);
            }
        }

        /// <summary>
        /// Same steps again, and the largest pool in this file: twenty golden orbs added to
        /// SceneEnv.lstGoldenOrbs, all built from one shared model.
        /// </summary>
        public void LoadGoldenOrbs()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/Orbs/O2/orb_model2");
            // The count here sets the size of the golden orb pool; raising it creates more objects
            // and more LoadEffect calls at load time.
            for (int j = 0; j < 20; j++)
            {
                sampleGoldenOrb = new GoldenOrb();
                sampleGoldenOrb.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                sampleGoldenOrb.body.SetBoundaryPoints(minPos, maxPos);
                sampleGoldenOrb.body.Scale = new Vector3(1f);

                sampleGoldenOrb.World = Matrix.CreateRotationX(sampleGoldenOrb.body.EulerRotation.X) * Matrix.CreateRotationY(sampleGoldenOrb.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleGoldenOrb.body.EulerRotation.Z) * Matrix.CreateScale(sampleGoldenOrb.body.Scale) * Matrix.CreateTranslation(sampleGoldenOrb.body.Position);
                LoadEffect(sampleGoldenOrb.body.Model, ref sampleGoldenOrb.World, ref sampleGoldenOrb.sceneObject);
                sampleGoldenOrb.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstGoldenOrbs.Add(sampleGoldenOrb);
            }
        }

        /// <summary>
        /// Builds a single SunburnObject instead of a pool and stores it straight in
        /// SceneEnv.PlatinumOrb, so a repeat call replaces the earlier object rather than adding a
        /// second one.
        /// </summary>
        public void LoadPlatinumOrb()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/Orbs/POrb/platinum_orb_model");

            SceneEnv.PlatinumOrb = new SunburnObject();
            SceneEnv.PlatinumOrb.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
            SceneEnv.PlatinumOrb.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.PlatinumOrb.body.Scale = new Vector3(1f);

            SceneEnv.PlatinumOrb.World = Matrix.CreateRotationX(SceneEnv.PlatinumOrb.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.PlatinumOrb.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.PlatinumOrb.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.PlatinumOrb.body.Scale) * Matrix.CreateTranslation(SceneEnv.PlatinumOrb.body.Position);
            LoadEffect(SceneEnv.PlatinumOrb.body.Model, ref SceneEnv.PlatinumOrb.World, ref SceneEnv.PlatinumOrb.sceneObject);
            SceneEnv.PlatinumOrb.sceneObject.Visibility = default(ObjectVisibility);
        }

        /// <summary>
        /// Same single-object steps as LoadPlatinumOrb, with the crown model stored in
        /// SceneEnv.CrownOrb1.
        /// </summary>
        public void LoadCrownOrb()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/Crowns/crown_model1");

            SceneEnv.CrownOrb1 = new SunburnObject();
            SceneEnv.CrownOrb1.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
            SceneEnv.CrownOrb1.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.CrownOrb1.body.Scale = new Vector3(1f);

            SceneEnv.CrownOrb1.World = Matrix.CreateRotationX(SceneEnv.CrownOrb1.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.CrownOrb1.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.CrownOrb1.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.CrownOrb1.body.Scale) * Matrix.CreateTranslation(SceneEnv.CrownOrb1.body.Position);
            LoadEffect(SceneEnv.CrownOrb1.body.Model, ref SceneEnv.CrownOrb1.World, ref SceneEnv.CrownOrb1.sceneObject);
            SceneEnv.CrownOrb1.sceneObject.Visibility = default(ObjectVisibility);
        }

        /// <summary>
        /// The three bomb loaders that follow have identical steps and the same count of five
        /// DiffuseBomb objects each; they differ only in the model path, the field used as cursor
        /// and the SceneEnv list they fill.
        /// </summary>
        public void LoadLaserDiffuseBombs()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/DiffuseBombs/D3/laser_spikes_ball");
            for (int j = 0; j < 5; j++)
            {
                sampleDiffuseBomb = new DiffuseBomb();
                sampleDiffuseBomb.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                sampleDiffuseBomb.body.SetBoundaryPoints(minPos, maxPos);
                sampleDiffuseBomb.body.Scale = new Vector3(1f);

                sampleDiffuseBomb.World = Matrix.CreateRotationX(sampleDiffuseBomb.body.EulerRotation.X) * Matrix.CreateRotationY(sampleDiffuseBomb.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleDiffuseBomb.body.EulerRotation.Z) * Matrix.CreateScale(sampleDiffuseBomb.body.Scale) * Matrix.CreateTranslation(sampleDiffuseBomb.body.Position);
                LoadEffect(sampleDiffuseBomb.body.Model, ref sampleDiffuseBomb.World, ref sampleDiffuseBomb.sceneObject);
                sampleDiffuseBomb.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstLaserDiffuseBombs.Add(sampleDiffuseBomb);
            }
        }

        /// <summary>
        /// Uses the same DiffuseBomb type as the laser bombs, so within this code the fort bombs
        /// are told apart from them only by the model they use and the list they are in.
        /// </summary>
        public void LoadFortDiffuseBombs()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/DiffuseBombs/D1/spikes_ball_model_1");
            for (int j = 0; j < 5; j++)
            {
                sampleFortDiffuseBomb = new DiffuseBomb();
                sampleFortDiffuseBomb.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                sampleFortDiffuseBomb.body.SetBoundaryPoints(minPos, maxPos);
                sampleFortDiffuseBomb.body.Scale = new Vector3(1f);

                sampleFortDiffuseBomb.World = Matrix.CreateRotationX(sampleFortDiffuseBomb.body.EulerRotation.X) * Matrix.CreateRotationY(sampleFortDiffuseBomb.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleFortDiffuseBomb.body.EulerRotation.Z) * Matrix.CreateScale(sampleFortDiffuseBomb.body.Scale) * Matrix.CreateTranslation(sampleFortDiffuseBomb.body.Position);
                LoadEffect(sampleFortDiffuseBomb.body.Model, ref sampleFortDiffuseBomb.World, ref sampleFortDiffuseBomb.sceneObject);
                sampleFortDiffuseBomb.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstFortDiffuseBombs.Add(sampleFortDiffuseBomb);
            }
        }

        /// <summary>
        /// Stone bombs use the D2 spikes ball model and add five more DiffuseBomb objects to
        /// lstStoneDiffuseBombs.
        /// </summary>
        public void LoadStoneDiffuseBombs()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/DiffuseBombs/D2/spikes_ball_model_2");
            for (int j = 0; j < 5; j++)
            {
                sampleStoneDiffuseBomb = new DiffuseBomb();
                sampleStoneDiffuseBomb.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                sampleStoneDiffuseBomb.body.SetBoundaryPoints(minPos, maxPos);
                sampleStoneDiffuseBomb.body.Scale = new Vector3(1f);

                sampleStoneDiffuseBomb.World = Matrix.CreateRotationX(sampleStoneDiffuseBomb.body.EulerRotation.X) * Matrix.CreateRotationY(sampleStoneDiffuseBomb.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleStoneDiffuseBomb.body.EulerRotation.Z) * Matrix.CreateScale(sampleStoneDiffuseBomb.body.Scale) * Matrix.CreateTranslation(sampleStoneDiffuseBomb.body.Position);
                LoadEffect(sampleStoneDiffuseBomb.body.Model, ref sampleStoneDiffuseBomb.World, ref sampleStoneDiffuseBomb.sceneObject);
                sampleStoneDiffuseBomb.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstStoneDiffuseBombs.Add(sampleStoneDiffuseBomb);
            }
        }

        /// <summary>
        /// Three memory transports, built like the orbs and added to SceneEnv.lstMemoryTransports.
        /// </summary>
        public void LoadMemoryTransports()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/MTrans/lighting_effect_innermodel1");
            for (int j = 0; j < 3; j++)
            {
                sampleMemTransport = new MemoryTransport();
                // Unlike the orbs, this passes (1, 4, 1) instead of Vector3.Zero as the second
                // GameObject argument; the dream pipes below pass the same value.
                sampleMemTransport.body = new GameObject(ref dModel, new Vector3(1f, 4f, 1f), BoundingBoxTypes.SphereBox);
                sampleMemTransport.body.SetBoundaryPoints(minPos, maxPos);
                sampleMemTransport.body.Scale = new Vector3(1f);

                sampleMemTransport.World = Matrix.CreateRotationX(sampleMemTransport.body.EulerRotation.X) * Matrix.CreateRotationY(sampleMemTransport.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleMemTransport.body.EulerRotation.Z) * Matrix.CreateScale(sampleMemTransport.body.Scale) * Matrix.CreateTranslation(sampleMemTransport.body.Position);
                LoadEffect(sampleMemTransport.body.Model, ref sampleMemTransport.World, ref sampleMemTransport.sceneObject);
                sampleMemTransport.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstMemoryTransports.Add(sampleMemTransport);
            }
        }

        /// <summary>
        /// Three spark transports; this body passes Vector3.Zero like the orbs, not the (1, 4, 1)
        /// used by the plain memory transports.
        /// </summary>
        public void LoadSparkMemoryTransports()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/MTrans/Spark/electric_3_effect model");
            for (int j = 0; j < 3; j++)
            {
                sampleSparkMemTransport = new SparkMemoryTransport();
                sampleSparkMemTransport.body = new GameObject(ref dModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                sampleSparkMemTransport.body.SetBoundaryPoints(minPos, maxPos);
                sampleSparkMemTransport.body.Scale = new Vector3(1f);

                sampleSparkMemTransport.World = Matrix.CreateRotationX(sampleSparkMemTransport.body.EulerRotation.X) * Matrix.CreateRotationY(sampleSparkMemTransport.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleSparkMemTransport.body.EulerRotation.Z) * Matrix.CreateScale(sampleSparkMemTransport.body.Scale) * Matrix.CreateTranslation(sampleSparkMemTransport.body.Position);
                LoadEffect(sampleSparkMemTransport.body.Model, ref sampleSparkMemTransport.World, ref sampleSparkMemTransport.sceneObject);
                sampleSparkMemTransport.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstSparkMemoryTransports.Add(sampleSparkMemTransport);
            }
        }

        public void LoadDreamPipes()
        {
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/ScriptPipe/dream_cylender_model2");
            for (int j = 0; j < 2; j++)
            {
                sampleDreamPipe = new DreamPipe();
                // Same (1, 4, 1) second argument as the memory transports.
                sampleDreamPipe.body = new GameObject(ref dModel, new Vector3(1f, 4f, 1f), BoundingBoxTypes.SphereBox);
                sampleDreamPipe.body.SetBoundaryPoints(minPos, maxPos);
                sampleDreamPipe.body.Scale = new Vector3(1f);

                sampleDreamPipe.World = Matrix.CreateRotationX(sampleDreamPipe.body.EulerRotation.X) * Matrix.CreateRotationY(sampleDreamPipe.body.EulerRotation.Y) * Matrix.CreateRotationZ(sampleDreamPipe.body.EulerRotation.Z) * Matrix.CreateScale(sampleDreamPipe.body.Scale) * Matrix.CreateTranslation(sampleDreamPipe.body.Position);
                LoadEffect(sampleDreamPipe.body.Model, ref sampleDreamPipe.World, ref sampleDreamPipe.sceneObject);
                sampleDreamPipe.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstDreamPiples.Add(sampleDreamPipe);
            }
        }

        /// <summary>
        /// Builds one more DreamPipe outside the pool and keeps it in SceneEnv.ScriptDreamPipe, so
        /// it is not counted among the list entries.
        /// </summary>
        public void LoadScriptDreamPipe()
        {
            // Same asset name as in LoadDreamPipes, so when both run through one ContentManager
            // the model is loaded once and this call returns the cached instance.
            Model dModel = Engine.Content.Load<Model>(@"Content/Models/Recall/ScriptPipe/dream_cylender_model2");

            SceneEnv.ScriptDreamPipe = new DreamPipe();
            SceneEnv.ScriptDreamPipe.body = new GameObject(ref dModel, new Vector3(1f, 4f, 1f), BoundingBoxTypes.SphereBox);
            SceneEnv.ScriptDreamPipe.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.ScriptDreamPipe.body.Scale = new Vector3(1f);

            SceneEnv.ScriptDreamPipe.World = Matrix.CreateRotationX(SceneEnv.ScriptDreamPipe.body.EulerRotation.X) * Matrix.CreateRotationY(SceneEnv.ScriptDreamPipe.body.EulerRotation.Y) * Matrix.CreateRotationZ(SceneEnv.ScriptDreamPipe.body.EulerRotation.Z) * Matrix.CreateScale(SceneEnv.ScriptDreamPipe.body.Scale) * Matrix.CreateTranslation(SceneEnv.ScriptDreamPipe.body.Position);
            LoadEffect(SceneEnv.ScriptDreamPipe.body.Model, ref SceneEnv.ScriptDreamPipe.World, ref SceneEnv.ScriptDreamPipe.sceneObject);
            SceneEnv.ScriptDreamPipe.sceneObject.Visibility = default(ObjectVisibility);
        }

        /// <summary>
        /// Creates six ManWoman objects in SceneEnv.lstAudinces from four different models, each
        /// loaded once before the loop, and draws them at twice the orbs' scale.
        /// </summary>
        public void LoadAudiences()
        {
            Model dModel1 = Engine.Content.Load<Model>(@"Content/Models/Recall/FallingLadies/falling_lady_1_1");
            Model dModel2 = Engine.Content.Load<Model>(@"Content/Models/Recall/FallingLadies/falling_lady_2_1");
            Model dModel3 = Engine.Content.Load<Model>(@"Content/Models/Recall/FallingLadies/falling_lady_3_1");
            Model dModel4 = Engine.Content.Load<Model>(@"Content/Models/Recall/FallingLadies/falling_lady_4_1");

            // audien1 is a field reused like the sample fields above, so it refers to the sixth
            // object when the loop ends.
            for (int j = 0; j < 6; j++)
            {
                audien1 = new ManWoman();

                // j % 4 picks the models in turn. For j = 0 to 5 the picks are models 1, 2, 3, 4,
                // 1, 2, so the first two models appear twice and the last two once. A count of 8
                // would give every model two objects.
                if (j % 4 == 0)
                {
                    audien1.body = new GameObject(ref dModel1, new Vector3(1f, 1f, 1f), BoundingBoxTypes.SphereBox);
                }
                else if (j % 4 == 1)
                {
                    audien1.body = new GameObject(ref dModel2, new Vector3(1f, 1f, 1f), BoundingBoxTypes.SphereBox);
                }
                else if (j % 4 == 2)
                {
                    audien1.body = new GameObject(ref dModel3, new Vector3(1f, 1f, 1f), BoundingBoxTypes.SphereBox);
                }
                else
                {
                    audien1.body = new GameObject(ref dModel4, new Vector3(1f, 1f, 1f), BoundingBoxTypes.SphereBox);
                }
                audien1.body.SetBoundaryPoints(minPos, maxPos);
                // Scale is set before the world matrix is built, so the matrix doubles the size
                // after the rotations.
                audien1.body.Scale = new Vector3(2f);

                audien1.World = Matrix.CreateRotationX(audien1.body.EulerRotation.X) * Matrix.CreateRotationY(audien1.body.EulerRotation.Y) * Matrix.CreateRotationZ(audien1.body.EulerRotation.Z) * Matrix.CreateScale(audien1.body.Scale) * Matrix.CreateTranslation(audien1.body.Position);
                LoadEffect(audien1.body.Model, ref audien1.World, ref audien1.sceneObject);
                audien1.sceneObject.Visibility = default(ObjectVisibility);
                SceneEnv.lstAudinces.Add(audien1);
            }
        }

        /// <summary>
        /// Builds four animated crop machines, each with its own fire ball, and adds them to
        /// SceneEnv.lstCropMachines. Unlike the other loaders, it does not pass the body through
        /// LoadEffect; it submits the body's animation scene object to the scene's object manager
        /// directly.
        /// </summary>
        public void LoadCropMachines()
        {
            SkinnedModel dModelanim;

            // A SkinnedModel loaded once and shared by all four machines through their AnimationGO
            // bodies, together with one bullet model shared by all fire balls.
            dModelanim = Engine.Content.Load<SkinnedModel>(@"Content/Models/Recall/CropMac/cropmachine_animation_v001");
            Model bulletModel = Engine.Content.Load<Model>(@"Content/Models/Recall/CropMac/Bullet/laser_ball1");
            for (int j = 0; j < 4; j++)
            {
                // A local variable, so unlike the other loaders no class field is left referring
                // to the last machine.
                CropMachine cropMachine = new CropMachine();
                // Copies the current player reference at load time; if the player field is later
                // given a new object, these machines still hold the old one.
                cropMachine.player = this.player;

                // The object initializer sets scale straight after construction, before the world
                // matrix below reads it.
                cropMachine.body = new AnimationGO(dModelanim) { scale = new Vector3(1f) };
                // The animation scene object is handed to the object manager here, before its
                // World and Visibility are assigned on the following lines; this needs
                // sceneInterface to be set.
                sceneInterface.ObjectManager.Submit(cropMachine.body.AnimationSceneObject);
                // A tall box of 2 by 12 by 2 for the machine, unlike the sphere-type boxes used
                // for the other objects.
                cropMachine.body.BoundingBoxSize = new Vector3(2f, 12f, 2f);
                // Same rotate, scale, translate order as the other world matrices, but it reads
                // the AnimationGO members Rotation, scale and position and writes into the
                // animation scene object.
                cropMachine.body.AnimationSceneObject.World = Matrix.CreateRotationX(cropMachine.body.Rotation.X) * Matrix.CreateRotationY(cropMachine.body.Rotation.Y) * Matrix.CreateRotationZ(cropMachine.body.Rotation.Z) *
                      Matrix.CreateScale(cropMachine.body.scale) * Matrix.CreateTranslation(cropMachine.body.position);
                cropMachine.body.AnimationSceneObject.Visibility = default(ObjectVisibility);
                // Resets deathSoundDone and state so every new machine starts from the same
                // values.
                cropMachine.deathSoundDone = false;
                cropMachine.state = CropMachineState.None;

                // The fire ball is a plain SunburnObject built like the orbs, one per machine, all
                // sharing bulletModel.
                cropMachine.FireBall = new SunburnObject();
                cropMachine.FireBall.body = new GameObject(ref bulletModel, Vector3.Zero, BoundingBoxTypes.SphereBox);
                cropMachine.FireBall.body.Scale = new Vector3(1f);
                cropMachine.FireBall.World = Matrix.CreateRotationX(cropMachine.FireBall.body.EulerRotation.X) * Matrix.CreateRotationY(cropMachine.FireBall.body.EulerRotation.Y) * Matrix.CreateRotationZ(cropMachine.FireBall.body.EulerRotation.Z) * Matrix.CreateScale(cropMachine.FireBall.body.Scale) * Matrix.CreateTranslation(cropMachine.FireBall.body.Position);
                // LoadEffect creates the fire ball's scene object by ref, in the same way as for
                // the orbs.
                LoadEffect(cropMachine.FireBall.body.Model, ref cropMachine.FireBall.World, ref cropMachine.FireBall.sceneObject);
                cropMachine.FireBall.sceneObject.Visibility = default(ObjectVisibility);
                // Only the machine goes into the list; its fire ball is reached through
                // cropMachine.FireBall.
                SceneEnv.lstCropMachines.Add(cropMachine);
            }
        }
        #endregion

    }
}
