using SynapseGaming.LightingSystem.Rendering;

namespace RecallSpace
{
    /// <summary>
    /// A direction arrow shown in the scene.
    /// </summary>
    public class Arrow
    {
        public SceneObject sceneObject;
    }
}
