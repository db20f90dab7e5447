/*
 * Sets up the stone zombie group, one memory transport effect, and two hand-placed sets of flat
 * ground rectangles for level layouts. LoadStoneZombies loads four animated model variants and an
 * effect model. It then builds four zombies, each placed at a random ground point, submitted to
 * the scene manager, given a world matrix, and paired with an attack effect whose scene object
 * comes from LoadEffect; each is added to SceneEnv.lstStoneZombies. LoadInnerMemoryTransport
 * builds a single effect object the same way and stores it on SceneEnv, and the two layout loaders
 * each replace a SceneEnv array with 18 indexed parts. The methods share state of the partial
 * class: Engine.Content, sceneInterface, player, moveScale, minPos, maxPos and
 * randomAlienAttackModelNumber.
 */
#region Using Directives
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;

using ValdaLor;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using SgMotion;

using Microsoft.Xna.Framework.Storage;
using GameTemplateUpdated;
#endregion

namespace RecallSpace
{
    public partial class TemplateGame : Game
    {
        /// <summary>
        /// Reads player, moveScale and sceneInterface, so these must be set before it runs. It only
        /// adds to SceneEnv.lstStoneZombies and never clears it, so each call appends four more
        /// zombies.
        /// </summary>
        public void LoadStoneZombies()
        {
            #region Initialize lady zombie model

            // Each variant is loaded once, before the loop. Every zombie built from a variant
            // wraps that same SkinnedModel in its own AnimationGO.
            SkinnedModel m1 = Engine.Content.Load<SkinnedModel>("Content/Models/Recall/LadyZ/SZ1/lady_zombie_animations_v001");
            SkinnedModel m2 = Engine.Content.Load<SkinnedModel>("Content/Models/Recall/LadyZ/SZ2/lady_zombie_animations_v001");
            SkinnedModel m3 = Engine.Content.Load<SkinnedModel>("Content/Models/Recall/LadyZ/SZ3/lady_zombie_animations_v001");
            SkinnedModel m4 = Engine.Content.Load<SkinnedModel>("Content/Models/Recall/LadyZ/SZ4/lady_zombie_animations_v001");

            #endregion

            #region load effect model

            // The effect models are loaded once here and passed by ref into each GameObject built
            // in the loop, so every attack effect is made from these two locals.
            Model electricattackeffect1 = Engine.Content.Load<Model>("Content/Models/Recall/AlienAttkEff/electric_effect_model4_1");
            Model electricattackeffect2 = Engine.Content.Load<Model>("Content/Models/Recall/AlienAttkEff/electric_effect_model4_1");

            #endregion

            #region add the copies to the lstStoneZombies

            // The branch is chosen by i % 4. i=0 gives m1 (SZ1), i=1 gives m2 (SZ2), i=3 gives m3
            // (SZ3), and i=2 falls to the else and gives m4 (SZ4), so the list holds the variants
            // in the order SZ1, SZ2, SZ4, SZ3. The four branches differ only in the model handed
            // to AnimationGO, so any change to the setup steps has to be made in all four.
            for (int i = 0; i < 4; i++)
            {
                if (i % 4 == 0)
                {
                    // The uniform 1.5 scale is set in the initializer because the world matrix
                    // built below reads body.scale.
                    StoneZombie lz = new StoneZombie()
                    {
                        player = player,
                        body = new AnimationGO(m1)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    // Each pass adds exactly one zombie, so IndexNumber matches the zombie's
                    // position in lstStoneZombies only when the list was empty before this call.
                    lz.IndexNumber = i;
                    // Spawn point is random on the ground plane between (-moveScale, 0, -moveScale) and
                    // (moveScale, 0, moveScale). Y stays 0 at both ends, so zombies always start
                    // at ground height.
                    lz.body.position = RandomVarClass.GetRandomVector3(
                        new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    // The scene object is submitted before its World and Visibility are assigned.
                    // Those later lines write to the same AnimationSceneObject instance that was
                    // submitted.
                    sceneInterface.ObjectManager.Submit(lz.body.AnimationSceneObject);
                    // The collision size is narrow and tall: 2 units in X and Z and 12 in Y.
                    lz.body.BoundingBoxSize = new Vector3(2, 12, 2);
                    // XNA uses row vectors, so the product applies from left to right: rotate
                    // about X, then Y, then Z, then scale by 1.5, then move to the random
                    // position. Nothing here sets Rotation, so it is whatever AnimationGO starts
                    // with.
                    lz.body.AnimationSceneObject.World = 
                        Matrix.CreateRotationX(lz.body.Rotation.X) *
                        Matrix.CreateRotationY(lz.body.Rotation.Y) *
                        Matrix.CreateRotationZ(lz.body.Rotation.Z) *
                        Matrix.CreateScale(lz.body.scale) *
                        Matrix.CreateTranslation(lz.body.position);
                    lz.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    // A new zombie starts with its death sound not yet played and its state at
                    // None.
                    lz.deathSoundDone = false;
                    lz.state = StoneZombieState.None;
                    lz.AttackEffect = new SunburnObject();
                    // This is a class field, not a local, so each pass overwrites it. After the
                    // loop it holds the last zombie's pick.
                    randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
                    if (randomAlienAttackModelNumber == 0)
                    {
                        // The effect body is created at Vector3.Zero with a sphere bounding type.
                        // Only its model reference differs between the two branches.
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect1, 
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    else
                    {
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect2,
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    lz.AttackEffect.body.Scale = new Vector3(1);
                    // Same rotate, scale and translate order as the zombie body. With a scale of
                    // 1, the matrix reduces to the body's rotation and position.
                    lz.AttackEffect.World =
                        Matrix.CreateRotationX(lz.AttackEffect.body.EulerRotation.X) *
                        Matrix.CreateRotationY(lz.AttackEffect.body.EulerRotation.Y) *
                        Matrix.CreateRotationZ(lz.AttackEffect.body.EulerRotation.Z) *
                        Matrix.CreateScale(lz.AttackEffect.body.Scale) *
                        Matrix.CreateTranslation(lz.AttackEffect.body.Position);
                    // World and sceneObject are passed by ref. The next line sets Visibility on
                    // sceneObject at once, so it relies on LoadEffect having filled that field.
                    LoadEffect(lz.AttackEffect.body.Model, ref lz.AttackEffect.World, 
                        ref lz.AttackEffect.sceneObject);
                    lz.AttackEffect.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    // The zombie is added to the shared list only after its body and attack effect
                    // are fully set up.
                    SceneEnv.lstStoneZombies.Add(lz);
                }
                else if (i % 4 == 1)
                {
                    // Reached for i=1. The steps are the same as the first branch, using the SZ2
                    // model.
                    StoneZombie lz = new StoneZombie()
                    {
                        player = player,
                        body = new AnimationGO(m2)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    lz.IndexNumber = i;
                    lz.body.position = RandomVarClass.GetRandomVector3(
                        new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    sceneInterface.ObjectManager.Submit(lz.body.AnimationSceneObject);
                    lz.body.BoundingBoxSize = new Vector3(2, 12, 2);
                    lz.body.AnimationSceneObject.World =
                        Matrix.CreateRotationX(lz.body.Rotation.X) *
                        Matrix.CreateRotationY(lz.body.Rotation.Y) *
                        Matrix.CreateRotationZ(lz.body.Rotation.Z) *
                        Matrix.CreateScale(lz.body.scale) *
                        Matrix.CreateTranslation(lz.body.position);
                    lz.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    lz.deathSoundDone = false;
                    lz.state = StoneZombieState.None;
                    lz.AttackEffect = new SunburnObject();
                    randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
                    if (randomAlienAttackModelNumber == 0)
                    {
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect1,
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    else
                    {
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect2,
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    lz.AttackEffect.body.Scale = new Vector3(1);
                    lz.AttackEffect.World =
                        Matrix.CreateRotationX(lz.AttackEffect.body.EulerRotation.X) *
                        Matrix.CreateRotationY(lz.AttackEffect.body.EulerRotation.Y) *
                        Matrix.CreateRotationZ(lz.AttackEffect.body.EulerRotation.Z) *
                        Matrix.CreateScale(lz.AttackEffect.body.Scale) *
                        Matrix.CreateTranslation(lz.AttackEffect.body.Position);
                    LoadEffect(lz.AttackEffect.body.Model, ref lz.AttackEffect.World,
                        ref lz.AttackEffect.sceneObject);
                    lz.AttackEffect.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    SceneEnv.lstStoneZombies.Add(lz);
                }
                else if (i % 4 == 3)
                {
                    // Reached for i=3. The steps are the same as the first branch, using the SZ3
                    // model.
                    StoneZombie lz = new StoneZombie()
                    {
                        player = player,
                        body = new AnimationGO(m3)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    lz.IndexNumber = i;
                    lz.body.position = RandomVarClass.GetRandomVector3(
                        new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    sceneInterface.ObjectManager.Submit(lz.body.AnimationSceneObject);
                    lz.body.BoundingBoxSize = new Vector3(2, 12, 2);
                    lz.body.AnimationSceneObject.World =
                        Matrix.CreateRotationX(lz.body.Rotation.X) *
                        Matrix.CreateRotationY(lz.body.Rotation.Y) *
                        Matrix.CreateRotationZ(lz.body.Rotation.Z) *
                        Matrix.CreateScale(lz.body.scale) *
                        Matrix.CreateTranslation(lz.body.position);
                    lz.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    lz.deathSoundDone = false;
                    lz.state = StoneZombieState.None;
                    lz.AttackEffect = new SunburnObject();
                    randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
                    if (randomAlienAttackModelNumber == 0)
                    {
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect1,
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    else
                    {
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect2,
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    lz.AttackEffect.body.Scale = new Vector3(1);
                    lz.AttackEffect.World =
                        Matrix.CreateRotationX(lz.AttackEffect.body.EulerRotation.X) *
                        Matrix.CreateRotationY(lz.AttackEffect.body.EulerRotation.Y) *
                        Matrix.CreateRotationZ(lz.AttackEffect.body.EulerRotation.Z) *
                        Matrix.CreateScale(lz.AttackEffect.body.Scale) *
                        Matrix.CreateTranslation(lz.AttackEffect.body.Position);
                    LoadEffect(lz.AttackEffect.body.Model, ref lz.AttackEffect.World,
                        ref lz.AttackEffect.sceneObject);
                    lz.AttackEffect.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    SceneEnv.lstStoneZombies.Add(lz);
                }
                else
                {
                    // In this loop only i=2 reaches the else. It uses the SZ4 model with the same
                    // steps.
                    StoneZombie lz = new StoneZombie()
                    {
                        player = player,
                        body = new AnimationGO(m4)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    lz.IndexNumber = i;
                    lz.body.position = RandomVarClass.GetRandomVector3(
                        new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));
                    sceneInterface.ObjectManager.Submit(lz.body.AnimationSceneObject);
                    lz.body.BoundingBoxSize = new Vector3(2, 12, 2);
                    lz.body.AnimationSceneObject.World =
                        Matrix.CreateRotationX(lz.body.Rotation.X) *
                        Matrix.CreateRotationY(lz.body.Rotation.Y) *
                        Matrix.CreateRotationZ(lz.body.Rotation.Z) *
                        Matrix.CreateScale(lz.body.scale) *
                        Matrix.CreateTranslation(lz.body.position);
                    lz.body.AnimationSceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    lz.deathSoundDone = false;
                    lz.state = StoneZombieState.None;
                    lz.AttackEffect = new SunburnObject();
                    randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
                    if (randomAlienAttackModelNumber == 0)
                    {
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect1,
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    else
                    {
                        lz.AttackEffect.body = new GameObject(ref electricattackeffect2,
                            Vector3.Zero, BoundingBoxTypes.Sphere);
                    }
                    lz.AttackEffect.body.Scale = new Vector3(1);
                    lz.AttackEffect.World =
                        Matrix.CreateRotationX(lz.AttackEffect.body.EulerRotation.X) *
                        Matrix.CreateRotationY(lz.AttackEffect.body.EulerRotation.Y) *
                        Matrix.CreateRotationZ(lz.AttackEffect.body.EulerRotation.Z) *
                        Matrix.CreateScale(lz.AttackEffect.body.Scale) *
                        Matrix.CreateTranslation(lz.AttackEffect.body.Position);
                    LoadEffect(lz.AttackEffect.body.Model, ref lz.AttackEffect.World,
                        ref lz.AttackEffect.sceneObject);
                    lz.AttackEffect.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    SceneEnv.lstStoneZombies.Add(lz);
                }
            }

            #endregion
        }

        /// <summary>
        /// Replaces SceneEnv.InnerMemoryTransport with a new object on each call. Reads the minPos
        /// and maxPos fields, so those must be set first.
        /// </summary>
        public void LoadInnerMemoryTransport()
        {
            Model inneroutertransportmodel =
                Engine.Content.Load<Model>("Content/Models/Recall/MTrans/lighting_effect_outer model_3");

            SceneEnv.InnerMemoryTransport = new MemoryTransport();
            // The model is passed by ref together with the start position (1, 4, 1) and a sphere
            // bounding type.
            SceneEnv.InnerMemoryTransport.body = new GameObject(ref inneroutertransportmodel,
                new Vector3(1, 4, 1), BoundingBoxTypes.Sphere);
            // The level limits stored in minPos and maxPos are handed to the body. How they are
            // applied is up to GameObject.
            SceneEnv.InnerMemoryTransport.body.SetBoundaryPoints(minPos, maxPos);
            SceneEnv.InnerMemoryTransport.body.Scale = new Vector3(1f);
            // The matrix uses the same order as the zombies: rotations about X, Y and Z, then
            // scale 1, then translation to the body's Position.
            SceneEnv.InnerMemoryTransport.World =
                Matrix.CreateRotationX(SceneEnv.InnerMemoryTransport.body.EulerRotation.X) *
                Matrix.CreateRotationY(SceneEnv.InnerMemoryTransport.body.EulerRotation.Y) *
                Matrix.CreateRotationZ(SceneEnv.InnerMemoryTransport.body.EulerRotation.Z) *
                Matrix.CreateScale(SceneEnv.InnerMemoryTransport.body.Scale) *
                Matrix.CreateTranslation(SceneEnv.InnerMemoryTransport.body.Position);
            // Same ref pattern as the attack effects. LoadEffect supplies the scene object whose
            // Visibility is set on the next line.
            LoadEffect(SceneEnv.InnerMemoryTransport.body.Model, ref SceneEnv.InnerMemoryTransport.World,
                ref SceneEnv.InnerMemoryTransport.sceneObject);
            SceneEnv.InnerMemoryTransport.sceneObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
        }

        #region Terrain generation

        #region Layout 1

        /// <summary>
        /// Each call replaces SceneEnv.lstLay1BBs with a new 18-element array, so any earlier parts
        /// are dropped. Every part's Index equals its array position, from 0 to 17.
        /// </summary>
        public void LoadLay1BoundingBoxes()
        {
            #region Initialize layout parts

            SceneEnv.lstLay1BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
            {
                // Index is written straight through the array element. That changes the stored
                // item in place, because the new array's slots already hold default values rather
                // than copies.
                SceneEnv.lstLay1BBs[i].Index = i;
            }

            #endregion

            #region Fill parts with bounding boxes

            // Every box has a minimum and maximum Y of 0, so each part is a flat rectangle on the
            // XZ plane. A point lies inside one only when its Y is exactly 0. Box 0 is 20 units
            // wide in X (-10 to 10) and 370 long in Z (-410 to -40).
            SceneEnv.lstLay1BBs[0].LOBBox = new BoundingBox(new Vector3(-10f, 0, -410f), new Vector3(10f, 0, -40f));
            // Neighbouring parts share edges. Box 1 runs X 10 to 90, starting where box 0 ends at
            // X 10 and ending where box 2 starts at X 90. Its Z band, -110 to -90, lies inside
            // both of their Z ranges.
            SceneEnv.lstLay1BBs[1].LOBBox = new BoundingBox(new Vector3(10f, 0, -110f), new Vector3(90f, 0, -90f));
            SceneEnv.lstLay1BBs[2].LOBBox = new BoundingBox(new Vector3(90f, 0, -310f), new Vector3(110f, 0, 10f));
            // Box 3 spans X 110 to 290 in the band Z -210 to -190. It meets box 2 at X 110 and box
            // 4 at X 290.
            SceneEnv.lstLay1BBs[3].LOBBox = new BoundingBox(new Vector3(110f, 0, -210f), new Vector3(290f, 0, -190f));
            SceneEnv.lstLay1BBs[4].LOBBox = new BoundingBox(new Vector3(290f, 0, -310f), new Vector3(310f, 0, -190f));
            SceneEnv.lstLay1BBs[5].LOBBox = new BoundingBox(new Vector3(210f, 0, -310f), new Vector3(290f, 0, -290f));
            SceneEnv.lstLay1BBs[6].LOBBox = new BoundingBox(new Vector3(190f, 0, -310f), new Vector3(210f, 0, -210f));
            SceneEnv.lstLay1BBs[7].LOBBox = new BoundingBox(new Vector3(10f, 0, -310f), new Vector3(90f, 0, -290f));
            // Box 8 spans 200 units in X, from -110 to 90, along Z -410 to -390. It meets box 10
            // at X -90 and box 9 at X 90, and both of those cover that Z band.
            SceneEnv.lstLay1BBs[8].LOBBox = new BoundingBox(new Vector3(-110f, 0, -410f), new Vector3(90f, 0, -390f));
            SceneEnv.lstLay1BBs[9].LOBBox = new BoundingBox(new Vector3(90f, 0, -600f), new Vector3(110f, 0, -390f));
            // Box 10 is one of the longest parts, 410 units in Z (-510 to -100). It meets box 11
            // at X -90 and box 15 at X -110.
            SceneEnv.lstLay1BBs[10].LOBBox = new BoundingBox(new Vector3(-110f, 0, -510f), new Vector3(-90f, 0, -100f));
            SceneEnv.lstLay1BBs[11].LOBBox = new BoundingBox(new Vector3(-90f, 0, -510f), new Vector3(-10f, 0, -490f));
            SceneEnv.lstLay1BBs[12].LOBBox = new BoundingBox(new Vector3(-10f, 0, -610f), new Vector3(10f, 0, -490f));
            SceneEnv.lstLay1BBs[13].LOBBox = new BoundingBox(new Vector3(-100f, 0, -610f), new Vector3(-10f, 0, -590f));
            SceneEnv.lstLay1BBs[14].LOBBox = new BoundingBox(new Vector3(-90f, 0, -210f), new Vector3(-10f, 0, -190f));
            SceneEnv.lstLay1BBs[15].LOBBox = new BoundingBox(new Vector3(-280f, 0, -310f), new Vector3(-110f, 0, -290f));
            SceneEnv.lstLay1BBs[16].LOBBox = new BoundingBox(new Vector3(-210f, 0, -410f), new Vector3(-190f, 0, -310f));
            // Box 17 runs X -280 to -210, meeting box 16 at X -210. Its Z band of -410 to -390
            // lies inside box 16's range of -410 to -310.
            SceneEnv.lstLay1BBs[17].LOBBox = new BoundingBox(new Vector3(-280f, 0, -410f), new Vector3(-210f, 0, -390f));

            #endregion
        }

        #endregion

        #region Layout 2

        /// <summary>
        /// Builds a separate 18-part array with its own coordinates. Like layout 1, each call
        /// replaces SceneEnv.lstLay2BBs, each Index matches its array position, and every box is
        /// flat at Y 0.
        /// </summary>
        public void LoadLay2BoundingBoxes()
        {
            #region Initialize layout parts

            SceneEnv.lstLay2BBs = new LayoutPartInfo[18];
            for (int i = 0; i < 18; i++)
            {
                SceneEnv.lstLay2BBs[i].Index = i;
            }

            #endregion

            #region Fill parts with bounding boxes

            // Box 0 runs from Z -110 up to Z 20. Box 1 and box 2 attach to its sides at X -10 and
            // X 10 within the band Z -110 to -90.
            SceneEnv.lstLay2BBs[0].LOBBox = new BoundingBox(new Vector3(-10f, 0, -110f), new Vector3(10f, 0, 20f));
            SceneEnv.lstLay2BBs[1].LOBBox = new BoundingBox(new Vector3(-90f, 0, -110f), new Vector3(-10f, 0, -90f));
            SceneEnv.lstLay2BBs[2].LOBBox = new BoundingBox(new Vector3(10f, 0, -110f), new Vector3(190f, 0, -90f));
            SceneEnv.lstLay2BBs[3].LOBBox = new BoundingBox(new Vector3(-110f, 0, -210f), new Vector3(-90f, 0, -90f));
            SceneEnv.lstLay2BBs[4].LOBBox = new BoundingBox(new Vector3(-90f, 0, -210f), new Vector3(-10f, 0, -190f));
            // Box 5 runs Z -410 to -190 along X -10 to 10. Boxes 4, 6 and 7 meet it at X -10 and X
            // 10 at different depths.
            SceneEnv.lstLay2BBs[5].LOBBox = new BoundingBox(new Vector3(-10f, 0, -410f), new Vector3(10f, 0, -190f));
            SceneEnv.lstLay2BBs[6].LOBBox = new BoundingBox(new Vector3(10f, 0, -310f), new Vector3(190f, 0, -290f));
            SceneEnv.lstLay2BBs[7].LOBBox = new BoundingBox(new Vector3(10f, 0, -410f), new Vector3(90f, 0, -390f));
            SceneEnv.lstLay2BBs[8].LOBBox = new BoundingBox(new Vector3(90f, 0, -510f), new Vector3(110f, 0, -390f));
            SceneEnv.lstLay2BBs[9].LOBBox = new BoundingBox(new Vector3(10f, 0, -510f), new Vector3(90f, 0, -490f));
            SceneEnv.lstLay2BBs[10].LOBBox = new BoundingBox(new Vector3(-10f, 0, -590f), new Vector3(10f, 0, -490f));
            SceneEnv.lstLay2BBs[11].LOBBox = new BoundingBox(new Vector3(110f, 0, -510f), new Vector3(290f, 0, -490f));
            // Box 12 runs X 290 to 310 and Z -510 to -310. Box 11 meets it from X 290 at its far
            // end, box 13 from X 310 and box 14 from X 290 in the band Z -410 to -390.
            SceneEnv.lstLay2BBs[12].LOBBox = new BoundingBox(new Vector3(290f, 0, -510f), new Vector3(310f, 0, -310f));
            SceneEnv.lstLay2BBs[13].LOBBox = new BoundingBox(new Vector3(310f, 0, -410f), new Vector3(390f, 0, -390f));
            SceneEnv.lstLay2BBs[14].LOBBox = new BoundingBox(new Vector3(210f, 0, -410f), new Vector3(290f, 0, -390f));
            // Box 15 spans X 190 to 210 and Z -410 to -90. It links box 2 and box 6, which end at
            // X 190, with box 14 and box 16, which start at X 210. All four Z bands lie inside its
            // range.
            SceneEnv.lstLay2BBs[15].LOBBox = new BoundingBox(new Vector3(190f, 0, -410f), new Vector3(210f, 0, -90f));
            SceneEnv.lstLay2BBs[16].LOBBox = new BoundingBox(new Vector3(210f, 0, -210f), new Vector3(285f, 0, -190f));
            // Box 17 runs X 90 to 110 and meets box 2 at Z -110. Its other end, at Z -185, touches
            // no other part.
            SceneEnv.lstLay2BBs[17].LOBBox = new BoundingBox(new Vector3(90f, 0, -185f), new Vector3(110f, 0, -110f));

            #endregion
        }

        #endregion

        #endregion
    }
}
