/*
 * Builds the enemy roster by loading enemy models once and then creating Carnict and Alien
 * instances in loops. Each instance gets its animated body submitted to sceneInterface's object
 * manager, a world matrix, full visibility and a starting state. It also gets a companion static
 * object (a ground model for Carnicts, an attack effect for Aliens) that is registered through
 * LoadEffect. Each finished enemy is appended to the shared lists on SceneEnv. Both methods need
 * Engine.Content, sceneInterface and player to be ready before they run.
 */
#region Using Statements


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using ValdaLor;
using SynapseGaming.LightingSystem.Editor;
using SynapseGaming.LightingSystem.Core;

#endregion

namespace RecallSpace
{
    /// <summary>
    /// This shows how to use ValdaLor to draw and update 
    /// the child classes you've created from the 3DModel and Updatable class
    /// </summary>
    public partial class TemplateGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Creates nine Carnicts that all share one skinned animation asset and one static ground
        /// model. No position is assigned here, so all nine keep whatever position their
        /// AnimationGO starts with, and each gets the same world matrix. Every call appends nine
        /// more entries to SceneEnv.lstCarnicts.
        /// </summary>
        public void LoadCarnicts()
        {
            // Loaded once outside the loop, so every Carnict's AnimationGO is built from this same
            // SkinnedModel.
            SgMotion.SkinnedModel carnict = Engine.Content.Load<SgMotion.SkinnedModel>(@"Content/Models/Recall/Carnicts/carnict_animations_v001");

            // Also loaded once. Each iteration wraps this one Model in a new GameObject for that
            // enemy's GroundBall.
            Model carnictsModel = Engine.Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Content/Models/Recall/Carnicts/carnicts_ground_model1");

            //Generate 9 of them
            for (int i = 0; i < 9; i++)
            {
                // The object initializer sets player and body before anything else touches the
                // enemy, because every later step reads currentEnemy.body.
                GameTemplateUpdated.Carnict currentEnemy = new GameTemplateUpdated.Carnict()
                {
                    player = player,
                    body = new GameTemplateUpdated.AnimationGO(carnict)
                    {
                        scale = new Vector3(1),
                    },
                };



                // The animated scene object is handed to the object manager first, and its World
                // and Visibility are set only after submission.
                sceneInterface.ObjectManager.Submit(currentEnemy.body.AnimationSceneObject);

                // XNA multiplies row vectors from the left, so a vertex is rotated about X, then
                // Y, then Z, then scaled, then translated. With scale 1 the scale factor changes
                // nothing. A model-space point at the origin ends up exactly at body.position.
                currentEnemy.body.AnimationSceneObject.World =
                    Matrix.CreateRotationX(currentEnemy.body.Rotation.X) *
                    Matrix.CreateRotationY(currentEnemy.body.Rotation.Y) *
                    Matrix.CreateRotationZ(currentEnemy.body.Rotation.Z) *
                    Matrix.CreateScale(currentEnemy.body.scale) *
                    Matrix.CreateTranslation(currentEnemy.body.position);

                currentEnemy.body.AnimationSceneObject.Visibility = ObjectVisibility.Full;
                // Resets the per-enemy flags so a fresh Carnict starts with no death sound played
                // and in the None state.
                currentEnemy.deathSoundDone = false;
                currentEnemy.state = GameTemplateUpdated.CarnictState.None;
                // GroundBall is a separate SunburnObject with its own GameObject, World and
                // sceneObject. It is positioned independently of the animated body.
                currentEnemy.GroundBall = new GameTemplateUpdated.SunburnObject();
                // The GameObject is placed at Vector3.Zero, so the Translation part of the matrix
                // below comes from that zero position unless the GameObject changes it.
                currentEnemy.GroundBall.body = new GameObject(ref carnictsModel, Vector3.Zero);
                currentEnemy.GroundBall.body.Scale = new Vector3(1);
                // Same rotate, scale, translate order as the body matrix. It must be computed
                // before LoadEffect, because World is passed to LoadEffect by ref.
                currentEnemy.GroundBall.World = Matrix.CreateRotationX(currentEnemy.GroundBall.body.EulerRotation.X) *
  Matrix.CreateRotationY(currentEnemy.GroundBall.body.EulerRotation.Y) *
  Matrix.CreateRotationZ(currentEnemy.GroundBall.body.EulerRotation.Z) *
  Matrix.CreateScale(currentEnemy.GroundBall.body.Scale) *
  Matrix.CreateTranslation(currentEnemy.GroundBall.body.Position);
                // LoadEffect receives the model plus the World and sceneObject fields by ref. The
                // next line reads GroundBall.sceneObject, so it relies on LoadEffect having filled
                // that field.
                LoadEffect(currentEnemy.GroundBall.body.Model, ref currentEnemy.GroundBall.World, ref currentEnemy.GroundBall.sceneObject);
                currentEnemy.GroundBall.sceneObject.Visibility = ObjectVisibility.Full;

                // SceneEnv.lstCarnicts is shared state outside this class, and any code that walks
                // it sees the new enemy from this point on.
                GameTemplateUpdated.SceneEnv.lstCarnicts.Add(currentEnemy);
            }
        }

        /// <summary>
        /// Creates four Aliens. The loop index picks one of four skinned models, each Alien is
        /// given a random ground position, and each gets an attack-effect object built from one of
        /// two preloaded effect models.
        /// </summary>
        public void LoadAliens()
        {
            // The four animation sets are loaded before the loop. This lets each branch pick its
            // model by variable instead of loading inside the loop.
            SgMotion.SkinnedModel A1 = Engine.Content.Load<SgMotion.SkinnedModel>(@"Content/Models/Recall/Alien/A1/alien_animations_v001");
            SgMotion.SkinnedModel A2 = Engine.Content.Load<SgMotion.SkinnedModel>(@"Content/Models/Recall/Alien/A2/alien_animations_v001");
            SgMotion.SkinnedModel A3 = Engine.Content.Load<SgMotion.SkinnedModel>(@"Content/Models/Recall/Alien/A3/alien_animations_v001");
            SgMotion.SkinnedModel A4 = Engine.Content.Load<SgMotion.SkinnedModel>(@"Content/Models/Recall/Alien/A4/alien_animations_v001");

            // atkEff1Model and atkEff2Model are loaded here once and reused by every Alien. The
            // random draw inside each branch only chooses which of the two references to wrap.
            Model atkEff1Model = Engine.Content.Load<Microsoft.Xna.Framework.Graphics.Model>
                ("Content/Models/Recall/AlienAttkEff/electric_effect_model4_1");

            Model atkEff2Model = Engine.Content.Load<Microsoft.Xna.Framework.Graphics.Model>
                ("Content/Models/Recall/AlienAttkEff/electric_effect_model4_1");
            //Generate 4 of them
            for (int i = 0; i < 4; i++)
            {
                // Branch choice by i % 4 for i = 0..3: i=0 uses A1, i=1 uses A2, i=3 uses A3, and
                // i=2 falls to the final else and uses A4. Apart from the model passed to
                // AnimationGO, the four branches run the same steps.
                if (i % 4 == 0) //A/4
                {
                    GameTemplateUpdated.Alien currentEnemy = new GameTemplateUpdated.Alien()
                    {
                        player = player,
                        body = new GameTemplateUpdated.AnimationGO(A1)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    // IndexNumber keeps the loop index, 0 to 3, on each Alien.
                    currentEnemy.IndexNumber = i;
                    // X and Z are drawn between -moveScale and +moveScale, and Y stays 0, so
                    // Aliens are spread over a square on the ground plane. For example, a
                    // moveScale of 20 would place them somewhere in a 40 by 40 area centred on the
                    // origin. This happens before the world matrix below, so the translation uses
                    // the random position.
                    currentEnemy.body.position = ValdaLor.RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));

                    // Submitted right after the position is chosen, and before BoundingBoxSize,
                    // World and Visibility are assigned.
                    sceneInterface.ObjectManager.Submit(currentEnemy.body.AnimationSceneObject);

                    // adjust box size so it matches more with the model
                    currentEnemy.body.BoundingBoxSize = new Vector3(2, 12, 2);


                    // Aliens use a uniform scale of 1.5, so a point one unit from the model origin
                    // ends up 1.5 units from body.position after rotation and translation.
                    currentEnemy.body.AnimationSceneObject.World =
                        Matrix.CreateRotationX(currentEnemy.body.Rotation.X) *
                        Matrix.CreateRotationY(currentEnemy.body.Rotation.Y) *
                        Matrix.CreateRotationZ(currentEnemy.body.Rotation.Z) *
                        Matrix.CreateScale(currentEnemy.body.scale) *
                        Matrix.CreateTranslation(currentEnemy.body.position);

                    currentEnemy.body.AnimationSceneObject.Visibility = ObjectVisibility.Full;
                    // An Alien starts in AlienState.None with its death sound not yet played,
                    // matching the reset done for Carnicts.
                    currentEnemy.deathSoundDone = false;
                    currentEnemy.state = GameTemplateUpdated.AlienState.None;

                    // AttackEffect is a separate SunburnObject per Alien, so each Alien has its
                    // own effect World and sceneObject even when they share a Model.
                    currentEnemy.AttackEffect = new GameTemplateUpdated.SunburnObject();
                    // The draw is written to the class field randomAlienAttackModelNumber rather
                    // than a local. After the loop, that field holds the value from the last Alien
                    // created.
                    randomAlienAttackModelNumber = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                    // Only a result of exactly 0 selects atkEff1Model, and any other value from
                    // GetRandomInt(0, 2) selects atkEff2Model.
                    if (randomAlienAttackModelNumber == 0)
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff1Model, Vector3.Zero);
                    }
                    else
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff2Model, Vector3.Zero);
                    }

                    // The effect keeps unit scale and sits at Vector3.Zero. Its matrix places it
                    // at the origin, not at the Alien's random position.
                    currentEnemy.AttackEffect.body.Scale = new Vector3(1);
                    currentEnemy.AttackEffect.World = Matrix.CreateRotationX(currentEnemy.AttackEffect.body.EulerRotation.X) *
      Matrix.CreateRotationY(currentEnemy.AttackEffect.body.EulerRotation.Y) *
      Matrix.CreateRotationZ(currentEnemy.AttackEffect.body.EulerRotation.Z) *
      Matrix.CreateScale(currentEnemy.AttackEffect.body.Scale) *
      Matrix.CreateTranslation(currentEnemy.AttackEffect.body.Position);

                    // As with the Carnict ground model, World is computed first and passed by ref.
                    // The following line depends on LoadEffect having assigned
                    // AttackEffect.sceneObject.
                    LoadEffect(currentEnemy.AttackEffect.body.Model, ref currentEnemy.AttackEffect.World, ref currentEnemy.AttackEffect.sceneObject);

                    currentEnemy.AttackEffect.sceneObject.Visibility = ObjectVisibility.Full;

                    // Appends to the shared SceneEnv.lstAliens, and repeated calls add four more
                    // each time.
                    GameTemplateUpdated.SceneEnv.lstAliens.Add(currentEnemy);
                }
                else if (i % 4 == 1)
                {
                    // Reached for i=1 and uses the A2 animation set, with the same setup sequence
                    // as the A1 branch.
                    GameTemplateUpdated.Alien currentEnemy = new GameTemplateUpdated.Alien()
                    {
                        player = player,
                        body = new GameTemplateUpdated.AnimationGO(A2)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    currentEnemy.IndexNumber = i;
                    currentEnemy.body.position = ValdaLor.RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));

                    sceneInterface.ObjectManager.Submit(currentEnemy.body.AnimationSceneObject);

                    // adjust box size so it matches more with the model
                    currentEnemy.body.BoundingBoxSize = new Vector3(2, 12, 2);


                    currentEnemy.body.AnimationSceneObject.World =
                        Matrix.CreateRotationX(currentEnemy.body.Rotation.X) *
                        Matrix.CreateRotationY(currentEnemy.body.Rotation.Y) *
                        Matrix.CreateRotationZ(currentEnemy.body.Rotation.Z) *
                        Matrix.CreateScale(currentEnemy.body.scale) *
                        Matrix.CreateTranslation(currentEnemy.body.position);

                    currentEnemy.body.AnimationSceneObject.Visibility = ObjectVisibility.Full;
                    currentEnemy.deathSoundDone = false;
                    currentEnemy.state = GameTemplateUpdated.AlienState.None;

                    currentEnemy.AttackEffect = new GameTemplateUpdated.SunburnObject();
                    randomAlienAttackModelNumber = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                    if (randomAlienAttackModelNumber == 0)
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff1Model, Vector3.Zero);
                    }
                    else
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff2Model, Vector3.Zero);
                    }

                    currentEnemy.AttackEffect.body.Scale = new Vector3(1);
                    currentEnemy.AttackEffect.World = Matrix.CreateRotationX(currentEnemy.AttackEffect.body.EulerRotation.X) *
      Matrix.CreateRotationY(currentEnemy.AttackEffect.body.EulerRotation.Y) *
      Matrix.CreateRotationZ(currentEnemy.AttackEffect.body.EulerRotation.Z) *
      Matrix.CreateScale(currentEnemy.AttackEffect.body.Scale) *
      Matrix.CreateTranslation(currentEnemy.AttackEffect.body.Position);

                    LoadEffect(currentEnemy.AttackEffect.body.Model, ref currentEnemy.AttackEffect.World, ref currentEnemy.AttackEffect.sceneObject);

                    currentEnemy.AttackEffect.sceneObject.Visibility = ObjectVisibility.Full;

                    GameTemplateUpdated.SceneEnv.lstAliens.Add(currentEnemy);
                }
                else if (i % 4 == 3)
                {
                    // Reached for i=3 and uses the A3 animation set.
                    GameTemplateUpdated.Alien currentEnemy = new GameTemplateUpdated.Alien()
                    {
                        player = player,
                        body = new GameTemplateUpdated.AnimationGO(A3)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    currentEnemy.IndexNumber = i;
                    currentEnemy.body.position = ValdaLor.RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));

                    sceneInterface.ObjectManager.Submit(currentEnemy.body.AnimationSceneObject);

                    // adjust box size so it matches more with the model
                    currentEnemy.body.BoundingBoxSize = new Vector3(2, 12, 2);


                    currentEnemy.body.AnimationSceneObject.World =
                        Matrix.CreateRotationX(currentEnemy.body.Rotation.X) *
                        Matrix.CreateRotationY(currentEnemy.body.Rotation.Y) *
                        Matrix.CreateRotationZ(currentEnemy.body.Rotation.Z) *
                        Matrix.CreateScale(currentEnemy.body.scale) *
                        Matrix.CreateTranslation(currentEnemy.body.position);

                    currentEnemy.body.AnimationSceneObject.Visibility = ObjectVisibility.Full;
                    currentEnemy.deathSoundDone = false;
                    currentEnemy.state = GameTemplateUpdated.AlienState.None;

                    currentEnemy.AttackEffect = new GameTemplateUpdated.SunburnObject();
                    randomAlienAttackModelNumber = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                    if (randomAlienAttackModelNumber == 0)
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff1Model, Vector3.Zero);
                    }
                    else
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff2Model, Vector3.Zero);
                    }

                    currentEnemy.AttackEffect.body.Scale = new Vector3(1);
                    currentEnemy.AttackEffect.World = Matrix.CreateRotationX(currentEnemy.AttackEffect.body.EulerRotation.X) *
      Matrix.CreateRotationY(currentEnemy.AttackEffect.body.EulerRotation.Y) *
      Matrix.CreateRotationZ(currentEnemy.AttackEffect.body.EulerRotation.Z) *
      Matrix.CreateScale(currentEnemy.AttackEffect.body.Scale) *
      Matrix.CreateTranslation(currentEnemy.AttackEffect.body.Position);

                    LoadEffect(currentEnemy.AttackEffect.body.Model, ref currentEnemy.AttackEffect.World, ref currentEnemy.AttackEffect.sceneObject);

                    currentEnemy.AttackEffect.sceneObject.Visibility = ObjectVisibility.Full;

                    GameTemplateUpdated.SceneEnv.lstAliens.Add(currentEnemy);
                }
                else
                {
                    // Reached only for i=2, because 0, 1 and 3 are taken by the branches above,
                    // and uses the A4 animation set.
                    GameTemplateUpdated.Alien currentEnemy = new GameTemplateUpdated.Alien()
                    {
                        player = player,
                        body = new GameTemplateUpdated.AnimationGO(A4)
                        {
                            scale = new Vector3(1.5f),
                        },
                    };
                    currentEnemy.IndexNumber = i;
                    currentEnemy.body.position = ValdaLor.RandomVarClass.GetRandomVector3(new Vector3(-moveScale, 0, -moveScale), new Vector3(moveScale, 0, moveScale));

                    sceneInterface.ObjectManager.Submit(currentEnemy.body.AnimationSceneObject);

                    // adjust box size so it matches more with the model
                    currentEnemy.body.BoundingBoxSize = new Vector3(2, 12, 2);


                    currentEnemy.body.AnimationSceneObject.World =
                        Matrix.CreateRotationX(currentEnemy.body.Rotation.X) *
                        Matrix.CreateRotationY(currentEnemy.body.Rotation.Y) *
                        Matrix.CreateRotationZ(currentEnemy.body.Rotation.Z) *
                        Matrix.CreateScale(currentEnemy.body.scale) *
                        Matrix.CreateTranslation(currentEnemy.body.position);

                    currentEnemy.body.AnimationSceneObject.Visibility = ObjectVisibility.Full;
                    currentEnemy.deathSoundDone = false;
                    currentEnemy.state = GameTemplateUpdated.AlienState.None;

                    currentEnemy.AttackEffect = new GameTemplateUpdated.SunburnObject();
                    randomAlienAttackModelNumber = ValdaLor.RandomVarClass.GetRandomInt(0, 2);
                    if (randomAlienAttackModelNumber == 0)
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff1Model, Vector3.Zero);
                    }
                    else
                    {
                        currentEnemy.AttackEffect.body = new GameObject(ref atkEff2Model, Vector3.Zero);
                    }

                    currentEnemy.AttackEffect.body.Scale = new Vector3(1);
                    currentEnemy.AttackEffect.World = Matrix.CreateRotationX(currentEnemy.AttackEffect.body.EulerRotation.X) *
      Matrix.CreateRotationY(currentEnemy.AttackEffect.body.EulerRotation.Y) *
      Matrix.CreateRotationZ(currentEnemy.AttackEffect.body.EulerRotation.Z) *
      Matrix.CreateScale(currentEnemy.AttackEffect.body.Scale) *
      Matrix.CreateTranslation(currentEnemy.AttackEffect.body.Position);

                    LoadEffect(currentEnemy.AttackEffect.body.Model, ref currentEnemy.AttackEffect.World, ref currentEnemy.AttackEffect.sceneObject);

                    currentEnemy.AttackEffect.sceneObject.Visibility = ObjectVisibility.Full;

                    // After this branch the loop ends with four Aliens added, one per animation
                    // set, each with its own random position and its own effect object.
                    GameTemplateUpdated.SceneEnv.lstAliens.Add(currentEnemy);
                }

            }
        }
    }
}
