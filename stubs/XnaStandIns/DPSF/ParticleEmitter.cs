// Stand-in for DPSF's particle emitter and its position data: where a particle system's particles start,
// and how many it sends out, in bursts and at a steady rate.
using Microsoft.Xna.Framework;

namespace DPSF
{
    public class ParticleEmitter
    {
        public ParticleEmitter()
        {
            PositionData = new Position3D();
            EmitParticlesAutomatically = true;
        }

        public Position3D PositionData { get; private set; }
        /// <summary>Particles to send out at the next update, all at once.</summary>
        public int BurstParticles { get; set; }
        /// <summary>Whether particles stream out at ParticlesPerSecond.</summary>
        public bool EmitParticlesAutomatically { get; set; }
        public float ParticlesPerSecond { get; set; }
    }

    public class Position3D
    {
        public Vector3 Position { get; set; }
    }
}
