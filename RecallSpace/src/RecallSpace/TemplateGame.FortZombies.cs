/*
 * Builds the FortZombie enemies for the scene. LoadFortZombies loads two skinned body models and
 * an attack-effect model, then creates four zombies with a loop whose four branches differ only in
 * which body model they use. Each zombie gets a 1.5-scaled animated body at a random ground
 * position, registered with the scene's object manager. It also gets a separate attack-effect
 * scene object built by LoadEffect. Bodies and effects all start hidden with state None, and each
 * finished zombie is appended to SceneEnv.lstFortZombies in loop order.
 */
using Microsoft.Xna.Framework;
using GameTemplateUpdated;
using ValdaLor;

namespace RecallSpace
{
  // This is the main type for your game
  public partial class TemplateGame : Microsoft.Xna.Framework.Game
  {
    /// <summary>
    /// Reads the fields player, moveScale and sceneInterface, and overwrites the field
    /// randomAlienAttackModelNumber once per zombie. Each call appends four more zombies to
    /// SceneEnv.lstFortZombies and submits four more bodies, so calling it twice doubles the set.
    /// </summary>
    public void LoadFortZombies()
    {
      // TempModel3 loads the same FZ1 path as TempModel1, and TempModel4 the same FZ2 path as
      // TempModel2, so only two distinct bodies appear.
      SgMotion.SkinnedModel TempModel1 = ValdaLor.Engine.Content.Load<SgMotion.SkinnedModel>("Content/Models/Recall/LadyZ/FZ1/lady_zombie_animations_v001");      //loading the skinnedModels to be used in the other FortZombies
      SgMotion.SkinnedModel TempModel2 = ValdaLor.Engine.Content.Load<SgMotion.SkinnedModel>("Content/Models/Recall/LadyZ/FZ2/lady_zombie_animations_v001");
      SgMotion.SkinnedModel TempModel3 = ValdaLor.Engine.Content.Load<SgMotion.SkinnedModel>("Content/Models/Recall/LadyZ/FZ1/lady_zombie_animations_v001");      //loading the skinnedModels to be used in the other FortZombies
      SgMotion.SkinnedModel TempModel4 = ValdaLor.Engine.Content.Load<SgMotion.SkinnedModel>("Content/Models/Recall/LadyZ/FZ2/lady_zombie_animations_v001");
      // Both effect variables load the same asset path, so the later random pick chooses between
      // two loads of one model.
      Microsoft.Xna.Framework.Graphics.Model FZAttackEffect1 = ValdaLor.Engine.Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Content/Models/Recall/AlienAttkEff/electric_effect_model4_1"); //Loading the alien zombees effect that is the same for all alien zombees
      Microsoft.Xna.Framework.Graphics.Model FZAttackEffect2 = ValdaLor.Engine.Content.Load<Microsoft.Xna.Framework.Graphics.Model>("Content/Models/Recall/AlienAttkEff/electric_effect_model4_1");
      // The branch is chosen by i % 4: i = 0 uses TempModel1 (FZ1), i = 1 uses TempModel2 (FZ2), i
      // = 2 falls to the else branch with TempModel4 (FZ2), and i = 3 uses TempModel3 (FZ1). A
      // change to zombie setup must be made in all four branches.
      for (int i = 0; i < 4; i++)
      {
        if (i % 4 == 0)
        {
          // Every zombie holds the same player reference and a body scaled uniformly by 1.5.
          FortZombie FZ = new FortZombie()
          {
            player = player,
            body = new AnimationGO(TempModel1)
            {
              scale = new Microsoft.Xna.Framework.Vector3(1.5f),
            },
          };
          // IndexNumber equals the loop index, 0 to 3, and matches the list position only if
          // lstFortZombies was empty before the call.
          FZ.IndexNumber = i;
          // Both bounds have Y = 0, so every zombie starts on the ground plane. X and Z are drawn
          // between -moveScale and moveScale.
          FZ.body.position = RandomVarClass.GetRandomVector3(new Microsoft.Xna.Framework.Vector3(-moveScale, 0.0f, -moveScale), new Microsoft.Xna.Framework.Vector3(moveScale, 0.0f, moveScale));
          // The body's scene object is registered before it is hidden below, so it stays in the
          // scene but is not drawn until its visibility is changed.
          sceneInterface.ObjectManager.Submit(FZ.body.AnimationSceneObject);
          // The box is 2 units wide, 12 tall and 2 deep.
          FZ.body.BoundingBoxSize = new Microsoft.Xna.Framework.Vector3(2f, 12f, 2f);
          // XNA multiplies row vectors left to right, so a vertex is rotated about X, then Y, then
          // Z, then scaled by 1.5 and then moved to position. With zero rotation, a vertex at (0,
          // 1, 0) lands at position + (0, 1.5, 0). The matrix is built after position is set, so a
          // later move needs it rebuilt.
          FZ.body.AnimationSceneObject.World = Matrix.CreateRotationX(FZ.body.Rotation.X) * Matrix.CreateRotationY(FZ.body.Rotation.Y) * Matrix.CreateRotationZ(FZ.body.Rotation.Z) * Matrix.CreateScale(FZ.body.scale)
              * Matrix.CreateTranslation(FZ.body.position);
          FZ.body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          // Both flags are set explicitly so each new zombie starts idle, with its death sound not
          // yet played.
          FZ.deathSoundDone = false;
          FZ.state = FortZombieState.None;
          // Each zombie gets its own SunburnObject, even when two zombies share the same effect
          // model.
          FZ.AttackEffect = new SunburnObject();
          // Only the value 0 selects FZAttackEffect1, and any other result selects
          // FZAttackEffect2.
          randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
          if (randomAlienAttackModelNumber == 0)
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect1, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          else
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect2, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          // The effect's world matrix uses the same rotate, scale, translate order as the body,
          // here with scale 1 and the effect body's own rotation and position.
          FZ.AttackEffect.body.Scale = new Vector3(1f);
          FZ.AttackEffect.World = Matrix.CreateRotationX(FZ.AttackEffect.body.EulerRotation.X) * Matrix.CreateRotationY(FZ.AttackEffect.body.EulerRotation.Y) * Matrix.CreateRotationZ(FZ.AttackEffect.body.EulerRotation.Z)
              * Matrix.CreateScale(FZ.AttackEffect.body.Scale) * Matrix.CreateTranslation(FZ.AttackEffect.body.Position);
          // World and sceneObject are passed by ref, so LoadEffect can replace sceneObject. The
          // world matrix must therefore be set before the call, and visibility is set only after
          // it.
          LoadEffect(FZ.AttackEffect.body.Model, ref FZ.AttackEffect.World, ref FZ.AttackEffect.sceneObject);
          FZ.AttackEffect.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          // The zombie is added only after its body and effect are fully set up.
          SceneEnv.lstFortZombies.Add(FZ);
        }
        else if (i % 4 == 1)
        {
          // Same steps as the i % 4 == 0 branch, but with the FZ2 body from TempModel2; reached
          // for i = 1.
          FortZombie FZ = new FortZombie()
          {
            player = player,
            body = new AnimationGO(TempModel2)
            {
              scale = new Microsoft.Xna.Framework.Vector3(1.5f),
            },
          };
          FZ.IndexNumber = i;
          FZ.body.position = RandomVarClass.GetRandomVector3(new Microsoft.Xna.Framework.Vector3(-moveScale, 0.0f, -moveScale), new Microsoft.Xna.Framework.Vector3(moveScale, 0.0f, moveScale));
          sceneInterface.ObjectManager.Submit(FZ.body.AnimationSceneObject);
          FZ.body.BoundingBoxSize = new Microsoft.Xna.Framework.Vector3(2f, 12f, 2f);
          FZ.body.AnimationSceneObject.World = Matrix.CreateRotationX(FZ.body.Rotation.X) * Matrix.CreateRotationY(FZ.body.Rotation.Y) * Matrix.CreateRotationZ(FZ.body.Rotation.Z) * Matrix.CreateScale(FZ.body.scale)
              * Matrix.CreateTranslation(FZ.body.position);
          FZ.body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          FZ.deathSoundDone = false;
          FZ.state = FortZombieState.None;
          FZ.AttackEffect = new SunburnObject();
          // This overwrites the value drawn for the previous zombie, so after the loop the field
          // holds only the last zombie's pick.
          randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
          if (randomAlienAttackModelNumber == 0)
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect1, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          else
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect2, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          FZ.AttackEffect.body.Scale = new Vector3(1f);
          FZ.AttackEffect.World = Matrix.CreateRotationX(FZ.AttackEffect.body.EulerRotation.X) * Matrix.CreateRotationY(FZ.AttackEffect.body.EulerRotation.Y) * Matrix.CreateRotationZ(FZ.AttackEffect.body.EulerRotation.Z)
              * Matrix.CreateScale(FZ.AttackEffect.body.Scale) * Matrix.CreateTranslation(FZ.AttackEffect.body.Position);
          LoadEffect(FZ.AttackEffect.body.Model, ref FZ.AttackEffect.World, ref FZ.AttackEffect.sceneObject);
          FZ.AttackEffect.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          SceneEnv.lstFortZombies.Add(FZ);
        }
        else if (i % 4 == 3)
        {
          // Same steps again with TempModel3, which reuses the FZ1 path; reached for i = 3.
          FortZombie FZ = new FortZombie()
          {
            player = player,
            body = new AnimationGO(TempModel3)
            {
              scale = new Microsoft.Xna.Framework.Vector3(1.5f),
            },
          };
          FZ.IndexNumber = i;
          FZ.body.position = RandomVarClass.GetRandomVector3(new Microsoft.Xna.Framework.Vector3(-moveScale, 0.0f, -moveScale), new Microsoft.Xna.Framework.Vector3(moveScale, 0.0f, moveScale));
          sceneInterface.ObjectManager.Submit(FZ.body.AnimationSceneObject);
          FZ.body.BoundingBoxSize = new Microsoft.Xna.Framework.Vector3(2f, 12f, 2f);
          FZ.body.AnimationSceneObject.World = Matrix.CreateRotationX(FZ.body.Rotation.X) * Matrix.CreateRotationY(FZ.body.Rotation.Y) * Matrix.CreateRotationZ(FZ.body.Rotation.Z) * Matrix.CreateScale(FZ.body.scale)
              * Matrix.CreateTranslation(FZ.body.position);
          FZ.body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          FZ.deathSoundDone = false;
          FZ.state = FortZombieState.None;
          FZ.AttackEffect = new SunburnObject();
          randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
          if (randomAlienAttackModelNumber == 0)
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect1, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          else
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect2, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          FZ.AttackEffect.body.Scale = new Vector3(1f);
          FZ.AttackEffect.World = Matrix.CreateRotationX(FZ.AttackEffect.body.EulerRotation.X) * Matrix.CreateRotationY(FZ.AttackEffect.body.EulerRotation.Y) * Matrix.CreateRotationZ(FZ.AttackEffect.body.EulerRotation.Z)
              * Matrix.CreateScale(FZ.AttackEffect.body.Scale) * Matrix.CreateTranslation(FZ.AttackEffect.body.Position);
          LoadEffect(FZ.AttackEffect.body.Model, ref FZ.AttackEffect.World, ref FZ.AttackEffect.sceneObject);
          FZ.AttackEffect.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          SceneEnv.lstFortZombies.Add(FZ);
        }
        else
        {
          // The else branch catches i % 4 == 2, here i = 2, and uses TempModel4 with the FZ2 path.
          FortZombie FZ = new FortZombie()
          {
            player = player,
            body = new AnimationGO(TempModel4)
            {
              scale = new Microsoft.Xna.Framework.Vector3(1.5f),
            },
          };
          FZ.IndexNumber = i;
          FZ.body.position = RandomVarClass.GetRandomVector3(new Microsoft.Xna.Framework.Vector3(-moveScale, 0.0f, -moveScale), new Microsoft.Xna.Framework.Vector3(moveScale, 0.0f, moveScale));
          sceneInterface.ObjectManager.Submit(FZ.body.AnimationSceneObject);
          FZ.body.BoundingBoxSize = new Microsoft.Xna.Framework.Vector3(2f, 12f, 2f);
          FZ.body.AnimationSceneObject.World = Matrix.CreateRotationX(FZ.body.Rotation.X) * Matrix.CreateRotationY(FZ.body.Rotation.Y) * Matrix.CreateRotationZ(FZ.body.Rotation.Z) * Matrix.CreateScale(FZ.body.scale)
              * Matrix.CreateTranslation(FZ.body.position);
          FZ.body.AnimationSceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          FZ.deathSoundDone = false;
          FZ.state = FortZombieState.None;
          FZ.AttackEffect = new SunburnObject();
          randomAlienAttackModelNumber = RandomVarClass.GetRandomInt(0, 2);
          if (randomAlienAttackModelNumber == 0)
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect1, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          else
          {
            FZ.AttackEffect.body = new ValdaLor.GameObject(ref FZAttackEffect2, Vector3.Zero, ValdaLor.BoundingBoxTypes.BoundingSphere);
          }
          FZ.AttackEffect.body.Scale = new Vector3(1f);
          FZ.AttackEffect.World = Matrix.CreateRotationX(FZ.AttackEffect.body.EulerRotation.X) * Matrix.CreateRotationY(FZ.AttackEffect.body.EulerRotation.Y) * Matrix.CreateRotationZ(FZ.AttackEffect.body.EulerRotation.Z)
              * Matrix.CreateScale(FZ.AttackEffect.body.Scale) * Matrix.CreateTranslation(FZ.AttackEffect.body.Position);
          // As in the other branches, LoadEffect fills this zombie's sceneObject before it is
          // hidden on the next line.
          LoadEffect(FZ.AttackEffect.body.Model, ref FZ.AttackEffect.World, ref FZ.AttackEffect.sceneObject);
          FZ.AttackEffect.sceneObject.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
          // After i = 3 this completes the four appends, in order 0, 1, 2, 3.
          SceneEnv.lstFortZombies.Add(FZ);
        }
      }
    }
  }
}
