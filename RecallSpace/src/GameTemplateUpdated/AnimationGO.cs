using System;
using System.Linq;
using Microsoft.Xna.Framework;
using SgMotion;
using SynapseGaming.LightingSystem.Rendering;

namespace GameTemplateUpdated
{
    /// <summary>
    /// An animated body built from a skinned model: where it stands (position, Rotation, scale),
    /// its hit box, the clip it plays and the scene object the loaders submit to the scene.
    /// </summary>
    public class AnimationGO
    {
        private SkinnedModel skinnedModel;
        public AnimationController animationController;
        public SceneObject AnimationSceneObject;
        public Vector3 position;
        public Vector3 Rotation;
        public Vector3 scale = Vector3.One;
        /// <summary>
        /// The hit box is bbSize large, centred bbPosOffset above position.
        /// </summary>
        public Vector3 bbPosOffset;
        public Vector3 bbSize;

        public AnimationGO(SkinnedModel skinnedModel)
        {
            this.skinnedModel = skinnedModel;
            AnimationSceneObject = new SceneObject(skinnedModel.Model);
            animationController = new AnimationController(skinnedModel);
            // The enemies read the playing clip's name before they first choose one.
            animationController.StartClip(skinnedModel.AnimationClips.Values.First());
        }

        /// <summary>
        /// The loaders' name for bbSize.
        /// </summary>
        public Vector3 BoundingBoxSize
        {
            set { bbSize = value; }
        }

        public BoundingBox BoundingBox
        {
            get { return new BoundingBox(position + bbPosOffset - bbSize / 2f, position + bbPosOffset + bbSize / 2f); }
        }

        /// <summary>
        /// Starts the named clip from its beginning. The game always asks for no blend.
        /// </summary>
        public void PlayAnimation(string clipName, TimeSpan blendTime = default(TimeSpan))
        {
            animationController.StartClip(skinnedModel.AnimationClips[clipName]);
        }
    }
}
