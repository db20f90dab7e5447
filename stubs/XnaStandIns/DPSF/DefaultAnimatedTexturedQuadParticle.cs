// Stand-in for DPSF's DefaultAnimatedTexturedQuadParticle: a textured quad particle whose picture steps
// through frames laid side by side across its texture.
namespace DPSF
{
    public class DefaultAnimatedTexturedQuadParticle : DefaultTexturedQuadParticle
    {
        /// <summary>Number of frames across the texture.</summary>
        public int FrameCount;
        /// <summary>Seconds each frame is shown.</summary>
        public float FrameDuration;

        public override void Reset()
        {
            base.Reset();
            FrameCount = 1;
            FrameDuration = 0.1f;
        }

        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            base.CopyFrom(ParticleToCopy);
            DefaultAnimatedTexturedQuadParticle p = (DefaultAnimatedTexturedQuadParticle)ParticleToCopy;
            FrameCount = p.FrameCount;
            FrameDuration = p.FrameDuration;
        }
    }
}
