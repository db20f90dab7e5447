using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Lights;
using ValdaLor;

namespace RecallSpace
{
	public partial class TemplateGame : Microsoft.Xna.Framework.Game
	{
		public void DrawPropObject(GameTemplateUpdated.Gun g, Vector3 posOffset, Vector3 rotation)
		{
			// XNA uses row vectors, so this applies left to right: rotate about Z, X, then Y, then
			// scale, then translate. Translating last keeps rotation about the model's origin and
			// makes the translation exactly posOffset.
			Matrix worldMatrix = Matrix.CreateRotationZ(rotation.Z) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationY(rotation.Y) * Matrix.CreateScale(g.body.Scale) * Matrix.CreateTranslation(posOffset);

			GameTemplateUpdated.SceneEnv.prevPropPosition = GameTemplateUpdated.SceneEnv.currentPropPosition;
			foreach (ModelMesh mesh in g.body.Model.Meshes)
			{
				// foreach casts each effect, so a mesh with a non-BasicEffect throws
				// InvalidCastException.
				foreach (BasicEffect effect in mesh.Effects)
				{
					effect.World = worldMatrix;
					effect.View = camera.ViewMatrix;
					effect.Projection = camera.ProjectionMatrix;

					GameTemplateUpdated.SceneEnv.currentPropPosition = effect.World.Translation;
				}
				mesh.Draw();
			}
		}


		public static void BonesToWorldSpace(AvatarRenderer renderer, IList<Matrix> animationPose, List<Matrix> boneToUpdate)
		{
			// The model is defined relative to the origin, which means that it
			// is defined in a coordinate space in which:
			// - the root "hips" bone is at the origin
			// - the head is up (+y)
			// - the front of the model is towards the camera (+z)
			//
			// However, we typically want to position our avatar somewhere in 
			// the world, possibly oriented to face in a particular direction.
			//
			// To make this easier, AvatarRenderer.World can be used to specify
			// a world transform for the character.

			// The Bind pose specifies the relationship between a model's
			// orientation and a standard or base orientation, and it also
			// holds that relationship relative to the model's origin.
			IList<Matrix> bindPose = renderer.BindPose;
			// Parent bones contains the bone index of each bones parent in the
			// bone hierarchy.
			IList<int> parentBones = renderer.ParentBones;
			// Needs each parent index below its child's so the parent's world transform is already
			// filled in; boneToUpdate must hold at least BoneCount entries.
			for (int i = 0; i < AvatarRenderer.BoneCount; i++)
			{

				// The first bone is the root bone. It's parent is the world.
				Matrix parentBone = parentBones[i] != -1 ? boneToUpdate[parentBones[i]] : renderer.World;
				// Order: animation pose, then bind pose, then parent world transform.
				boneToUpdate[i] = Matrix.Multiply(Matrix.Multiply(animationPose[i], bindPose[i]), parentBone);
			}
		}

		private void DrawModel(Model model, Matrix worldMatrix)
		{
			Matrix[] bones = new Matrix[model.Bones.Count];
			model.CopyAbsoluteBoneTransformsTo(bones);
			foreach (ModelMesh mesh in model.Meshes)
			{
				foreach (BasicEffect effect in mesh.Effects)
				{

					effect.EnableDefaultLighting();
					effect.View = Engine.camera.ViewMatrix;
					effect.Projection = Engine.camera.ProjectionMatrix;

					// Mesh bone transform first, then the caller's world placement.
					effect.World = bones[mesh.ParentBone.Index] * worldMatrix;
				}
				mesh.Draw();
			}
		}
	}
}
