using Microsoft.Xna.Framework;
using GameTemplateUpdated;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// The muzzle flash: a short bright flare where the emitter stands, one a burst particle.
    /// </summary>
    public class ExplosionFlashParticleSystem : GameParticleSystem
    {
        public ExplosionFlashParticleSystem(Game game) : base(game)
        {
        }

        protected override void InitializeParticle(DefaultSpriteParticle particle)
        {
            particle.Lifetime = 0.1f;
            particle.Position = Emitter.PositionData.Position;
            particle.Width = 3f;
            particle.Height = 3f;
            particle.StartColor = Color.White;
            particle.EndColor = Color.Yellow;
        }
    }
}
