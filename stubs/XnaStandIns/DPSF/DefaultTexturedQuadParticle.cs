// Stand-in for DPSF's DefaultTexturedQuadParticle: a particle drawn as a textured quad in the world,
// turned by its orientation, moving and shifting from its start colour to its end colour.
using Microsoft.Xna.Framework;

namespace DPSF
{
    public class DefaultTexturedQuadParticle : DPSFParticle
    {
        public Vector3 Position;
        public Vector3 Velocity;
        public Vector3 Acceleration;
        /// <summary>Turns the quad: its right, up and normal come from this (see Orientation3D).</summary>
        public Quaternion Orientation;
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
            Orientation = Quaternion.Identity;
            Width = 1f;
            Height = 1f;
            Color = Color.White;
            StartColor = Color.White;
            EndColor = Color.White;
        }

        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            base.CopyFrom(ParticleToCopy);
            DefaultTexturedQuadParticle p = (DefaultTexturedQuadParticle)ParticleToCopy;
            Position = p.Position;
            Velocity = p.Velocity;
            Acceleration = p.Acceleration;
            Orientation = p.Orientation;
            Width = p.Width;
            Height = p.Height;
            Color = p.Color;
            StartColor = p.StartColor;
            EndColor = p.EndColor;
        }
    }
}
