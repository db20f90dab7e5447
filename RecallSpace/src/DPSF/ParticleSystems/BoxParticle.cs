/*
 * Extends the textured quad particle with an extra position and orientation. Reset sets them to
 * zero and identity, and CopyFrom carries them over, so pooled particles never keep stale values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;


namespace DPSF.ParticleSystems
{
    /// <summary>
    /// A textured quad particle.
    /// </summary>
    internal class BoxParticle : DefaultTexturedQuadParticle
    {
        public Vector3 sEmitterIndependentPosition;
        public Quaternion cEmitterIndependentOrientation;

        public override void Reset()
        {
            base.Reset();
            sEmitterIndependentPosition = Vector3.Zero;
            cEmitterIndependentOrientation = Quaternion.Identity;
        }

        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            // The cast throws if the source is not a BoxParticle, so copying only works between
            // particles of this type.
            BoxParticle PTC = (BoxParticle)ParticleToCopy;
            base.CopyFrom(PTC);
            sEmitterIndependentPosition = PTC.sEmitterIndependentPosition;
            cEmitterIndependentOrientation = PTC.cEmitterIndependentOrientation;
        }
    }
}
