// Stand-in for DPSF's DefaultSpriteParticle: a particle drawn as a camera-facing sprite, moving and
// shifting from its start colour to its end colour.
using Microsoft.Xna.Framework;

namespace DPSF
{
    public class DefaultSpriteParticle : DPSFParticle
    {
        public Vector3 Position;
        public Vector3 Velocity;
        public Vector3 Acceleration;
        /// <summary>Turn of the sprite on screen, in radians.</summary>
        public float Rotation;
        /// <summary>Size in world units.</summary>
        public float Width;
        public float Height;
        /// <summary>Colour drawn now; the system works it out from StartColor and EndColor.</summary>
        public Color Color;
        public Color StartColor;
        public Color EndColor;

        public override void Reset()
        {
            base.Reset();
            Position = Vector3.Zero;
            Velocity = Vector3.Zero;
            Acceleration = Vector3.Zero;
            Rotation = 0f;
            Width = 1f;
            Height = 1f;
            Color = Color.White;
            StartColor = Color.White;
            EndColor = Color.White;
        }

        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            base.CopyFrom(ParticleToCopy);
            DefaultSpriteParticle p = (DefaultSpriteParticle)ParticleToCopy;
            Position = p.Position;
            Velocity = p.Velocity;
            Acceleration = p.Acceleration;
            Rotation = p.Rotation;
            Width = p.Width;
            Height = p.Height;
            Color = p.Color;
            StartColor = p.StartColor;
            EndColor = p.EndColor;
        }
    }
}
