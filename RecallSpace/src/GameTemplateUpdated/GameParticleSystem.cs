using DPSF;
using Microsoft.Xna.Framework;

namespace GameTemplateUpdated
{
    /// <summary>
    /// Base of the game's particle systems: sprite particles started at the emitter, with the
    /// settings the game changes between bursts. A burst takes the values set before the next
    /// Update.
    /// </summary>
    public abstract class GameParticleSystem : DefaultSpriteParticleSystem<DefaultSpriteParticle>
    {
        public Color ExplosionColor = Color.White;
        public Color EndColorOfUser = Color.White;
        public float ExplosionParticleSize = 1f;
        public float LifeTimeOfParticles = 1f;

        protected GameParticleSystem(Game game) : base(game)
        {
        }
    }
}
