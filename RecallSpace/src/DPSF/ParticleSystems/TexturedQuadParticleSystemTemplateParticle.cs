/*
 * Holds one textured-quad particle's state: position, velocity, orientation as a quaternion,
 * width, height and color. Normal, Up and Right are not stored; they are read from and written
 * into Orientation through Orientation3D, so the quaternion is the one source of direction. Reset
 * returns a particle to a 25 by 25 white quad at the origin with identity orientation. CopyFrom
 * copies the base-class state first, then every field of another particle of this type.
 */
namespace DPSF.ParticleSystems
{
    //*************************************************************************
    /// <summary>
    /// The particle to use with the TexturedQuadParticleSystemTemplate.
    /// </summary>
    //*************************************************************************
    internal class TexturedQuadParticleSystemTemplateParticle : DPSFParticle
    {
        #region State Information

        public Microsoft.Xna.Framework.Vector3 Position;
        public Microsoft.Xna.Framework.Vector3 Velocity;
        public Microsoft.Xna.Framework.Quaternion Orientation;
        public float Width;
        public float Height;
        public Microsoft.Xna.Framework.Color Color;

        #endregion

        #region Runtime Data

        /// <summary>
        /// Setting Normal rewrites Orientation, which Up and Right also read, so one setter can
        /// change what the other two return.
        /// </summary>
        public Microsoft.Xna.Framework.Vector3 Normal
        {
            get
            {
                return (Orientation3D.GetNormalDirection(this.Orientation));
            }
            set
            {
                Orientation3D.SetNormalDirection(ref this.Orientation, value);
            }
        }

        public Microsoft.Xna.Framework.Vector3 Up
        {
            get
            {
                return (Orientation3D.GetUpDirection(this.Orientation));
            }
            set
            {
                Orientation3D.SetUpDirection(ref this.Orientation, value);
            }
        }

        public Microsoft.Xna.Framework.Vector3 Right
        {
            get
            {
                return (Orientation3D.GetRightDirection(this.Orientation));
            }
            set
            {
                Orientation3D.SetRightDirection(ref this.Orientation, value);
            }
        }

        #endregion

        #region Methods

        public override void Reset()
        {
            // The base reset runs first, so the defaults below are applied on top of the
            // base-class state.
            base.Reset();

            Position = Microsoft.Xna.Framework.Vector3.Zero;
            Velocity = Microsoft.Xna.Framework.Vector3.Zero;
            Orientation = Microsoft.Xna.Framework.Quaternion.Identity;
            Width = 25.0f;
            Height = 25.0f;
            Color = Microsoft.Xna.Framework.Color.White;
        }

        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            // The cast throws InvalidCastException when ParticleToCopy is a different particle
            // type, so copying only works between particles of this class.
            TexturedQuadParticleSystemTemplateParticle p = (TexturedQuadParticleSystemTemplateParticle)ParticleToCopy;

            // Copy my base class properties
            base.CopyFrom(p);

            // Copy your new properties
            Position = p.Position;
            Velocity = p.Velocity;
            Orientation = p.Orientation;
            Width = p.Width;
            Height = p.Height;
            Color = p.Color;
        }

        #endregion
    }
}
