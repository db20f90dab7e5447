// Stand-in for SunBurn's SynapseGaming.LightingSystem.Core LightingSystemManager, the lighting system's
// entry point: it offers itself as a game service until unloaded.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace SynapseGaming.LightingSystem.Core
{
    public class LightingSystemManager
    {
        readonly GameServiceContainer services;

        public LightingSystemManager(GameServiceContainer services, ContentManager content)
        {
            this.services = services;
            Content = content;
            services.AddService(typeof(LightingSystemManager), this);
        }

        public ContentManager Content { get; private set; }

        public void Unload()
        {
            services.RemoveService(typeof(LightingSystemManager));
        }
    }
}
