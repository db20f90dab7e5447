using Microsoft.Xna.Framework;
using GameTemplateUpdated;
using ValdaLor;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// An explosion in ExplosionColor. Its particles take the current ExplosionParticleSize every
    /// update, so shrinking the size each frame fades a burst out.
    /// </summary>
    public class ExplosionParticleSystem : GameParticleSystem
    {
        public ExplosionParticleSystem(Game game) : base(game)
        {
        }

        protected override void InitializeParticle(DefaultSpriteParticle particle)
        {
            particle.Lifetime = LifeTimeOfParticles;
            particle.Position = Emitter.PositionData.Position;
            particle.Velocity = RandomVarClass.GetRandomVector3(new Vector3(-5f), new Vector3(5f));
            particle.Width = ExplosionParticleSize;
            particle.Height = ExplosionParticleSize;
            particle.StartColor = ExplosionColor;
            particle.EndColor = ExplosionColor;
        }

        protected override void UpdateParticle(DefaultSpriteParticle particle, float elapsedTimeInSeconds)
        {
            base.UpdateParticle(particle, elapsedTimeInSeconds);
            particle.Width = ExplosionParticleSize;
            particle.Height = ExplosionParticleSize;
        }
    }
}
