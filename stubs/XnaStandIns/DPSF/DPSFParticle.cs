// Stand-in for DPSF's DPSFParticle (Dynamic Particle System Framework): the base of every particle, its
// lifetime. A particle system resets particles to reuse them, and CopyFrom copies one into another.
namespace DPSF
{
    public class DPSFParticle
    {
        /// <summary>Seconds the particle lives.</summary>
        public float Lifetime;
        /// <summary>Seconds it has lived.</summary>
        public float ElapsedTime;

        /// <summary>How far through its life the particle is, from 0 to 1.</summary>
        public float NormalizedElapsedTime
        {
            get { return Lifetime > 0 ? System.Math.Min(ElapsedTime / Lifetime, 1f) : 1f; }
        }

        public virtual void Reset()
        {
            Lifetime = 1f;
            ElapsedTime = 0f;
        }

        public virtual void CopyFrom(DPSFParticle ParticleToCopy)
        {
            Lifetime = ParticleToCopy.Lifetime;
            ElapsedTime = ParticleToCopy.ElapsedTime;
        }
    }
}
