using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Rendering;
using ValdaLor;

namespace GameTemplateUpdated
{
    /// <summary>
    /// A ValdaLor body paired with the SunBurn scene object that draws it. The loaders build body
    /// and World, then LoadEffect fills sceneObject; after that UpdateWorld carries body changes
    /// to the scene.
    /// </summary>
    public class SunburnObject
    {
        public GameObject body;
        public SceneObject sceneObject;
        public Matrix World;
        /// <summary>
        /// Set on the weapons, which rotate about Y before X. Other objects rotate X, Y, Z.
        /// </summary>
        public bool inverseWorld;

        /// <summary>
        /// Rebuilds World from the body (rotate, then scale, then translate) and hands it to the
        /// scene object.
        /// </summary>
        public void UpdateWorld()
        {
            Matrix rotation = inverseWorld
                ? Matrix.CreateRotationY(body.EulerRotation.Y) * Matrix.CreateRotationX(body.EulerRotation.X)
                : Matrix.CreateRotationX(body.EulerRotation.X) * Matrix.CreateRotationY(body.EulerRotation.Y);
            World = rotation * Matrix.CreateRotationZ(body.EulerRotation.Z) * Matrix.CreateScale(body.Scale)
                * Matrix.CreateTranslation(body.Position);
            sceneObject.World = World;
        }
    }
}
