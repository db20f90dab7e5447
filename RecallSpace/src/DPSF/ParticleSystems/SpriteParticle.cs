/*
 * Extends the default sprite particle with a pivot point that Reset zeroes and CopyFrom carries
 * over, after casting its argument to SpriteParticle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using ValdaLor;

namespace DPSF.ParticleSystems
{
    class SpriteParticle : DefaultSpriteParticle
    {
        public Vector2 sPivotPoint;
        public override void Reset()
        {
            base.Reset();
            sPivotPoint = new Vector2(0);
        }

        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
        var tmp=(SpriteParticle)ParticleToCopy;

            base.CopyFrom(tmp);
            sPivotPoint = tmp.sPivotPoint;

        }
    }
}
