using Microsoft.Xna.Framework;
using GameTemplateUpdated;
using ValdaLor;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// Chunks thrown out from the emitter where a bullet hits: each burst takes the texture,
    /// lifetime, size and end colour set before it, and the chunks fall as they fly.
    /// </summary>
    public class ExplosionDebrisParticleSystem : GameParticleSystem
    {
        public ExplosionDebrisParticleSystem(Game game) : base(game)
        {
        }

        protected override void InitializeParticle(DefaultSpriteParticle particle)
        {
            particle.Lifetime = LifeTimeOfParticles;
            particle.Position = Emitter.PositionData.Position;
            particle.Velocity = RandomVarClass.GetRandomVector3(new Vector3(-10f), new Vector3(10f));
            particle.Acceleration = new Vector3(0f, -20f, 0f);
            particle.Width = ExplosionParticleSize;
            particle.Height = ExplosionParticleSize;
            particle.EndColor = EndColorOfUser;
        }
    }
}
