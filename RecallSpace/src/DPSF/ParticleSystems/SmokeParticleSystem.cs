using Microsoft.Xna.Framework;
using GameTemplateUpdated;
using ValdaLor;

namespace DPSF.ParticleSystems
{
    /// <summary>
    /// The trail behind a flying bullet: the game turns the stream on while a bullet flies, moving
    /// the emitter with it, and off when the bullet lands.
    /// </summary>
    public class SmokeParticleSystem : GameParticleSystem
    {
        public SmokeParticleSystem(Game game) : base(game)
        {
        }

        protected override void LoadParticleSystem()
        {
            Emitter.EmitParticlesAutomatically = false;
            Emitter.ParticlesPerSecond = 60f;
        }

        protected override void InitializeParticle(DefaultSpriteParticle particle)
        {
            particle.Lifetime = 1f;
            particle.Position = Emitter.PositionData.Position;
            particle.Velocity = RandomVarClass.GetRandomVector3(new Vector3(-0.2f, 0.5f, -0.2f), new Vector3(0.2f, 1f, 0.2f));
            particle.Width = 0.5f;
            particle.Height = 0.5f;
            particle.StartColor = Color.LightGray;
            particle.EndColor = Color.DimGray;
        }
    }
}
