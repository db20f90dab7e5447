/*
 * Spawns snow at 100 particles a second. Each one starts at the emitter plus a random offset
 * between two corner vectors whose y is 50 in both, then falls straight down for ten seconds.
 */
using Microsoft.Xna.Framework;
using GameTemplateUpdated;
using ValdaLor;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// Snow falling steadily over the area around the emitter.
    /// </summary>
    public class SnowParticleSystem : GameParticleSystem
    {
        public SnowParticleSystem(Game game) : base(game)
        {
        }

        protected override void LoadParticleSystem()
        {
            Emitter.ParticlesPerSecond = 100f;
        }

        protected override void InitializeParticle(DefaultSpriteParticle particle)
        {
            particle.Lifetime = 10f;
            particle.Position = Emitter.PositionData.Position + RandomVarClass.GetRandomVector3(new Vector3(-100f, 50f, -100f), new Vector3(100f, 50f, 100f));
            // With no other force, a flake falling 5 units a second for its 10 second lifetime
            // drops 50 units, so it ends level with the emitter.
            particle.Velocity = new Vector3(0f, -5f, 0f);
            particle.Width = 0.3f;
            particle.Height = 0.3f;
        }
    }
}
