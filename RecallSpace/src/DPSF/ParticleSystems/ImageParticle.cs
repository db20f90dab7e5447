using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace DPSF.ParticleSystems
{
    /// <summary>
    /// Particle that carries a target position and orientation within an image. The flags record
    /// how far it has got toward them.
    /// </summary>
    class ImageParticle : DefaultAnimatedTexturedQuadParticle
    {
        public Vector3 sImagePosition;
        public Quaternion cImageOrientation;

        public Vector3 sRotation;

        /// <summary>
        /// The three flags are independent: position and orientation can be reached at different
        /// times.
        /// </summary>
        public bool bGoingToImagePosition;
        public bool bReachedImagePosition;
        public bool bReachedImageOrientation;

        /// <summary>
        /// The orientation of the particle before we move away from it (on our way to the target)
        ///
        /// We will use this when we come back and need to get to the target as efficiently
        /// as possible
        /// </summary>
        public Quaternion cOrientationBeforeAutomaticMovement;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public ImageParticle()
        {
            // We can just call the Reset Function to set our Variables
            Reset();
        }

        /// <summary>
        /// Resets any values within the particle back to their default state
        /// </summary>
        public override void Reset()
        {
            // Call the base class's reset function first
            base.Reset();

            // Cleared to the origin and identity, so a particle reset for reuse carries no earlier
            // target or progress.
            sImagePosition = Vector3.Zero;
            cImageOrientation = Quaternion.Identity;

            sRotation = Vector3.Zero;

            bGoingToImagePosition = false;
            bReachedImagePosition = false;
            bReachedImageOrientation = false;


            cOrientationBeforeAutomaticMovement = Quaternion.Identity;
        }


        /// <summary>
        /// Copies the passed in Particle to this Particle
        /// </summary>
        /// <param name="ParticleToCopy"></param>
        public override void CopyFrom(DPSFParticle ParticleToCopy)
        {
            // Cast the DPSFParticle to our Particle Type
            ImageParticle ParticleCast = (ImageParticle)ParticleToCopy;

            // Call the existing copy from function for the inherited class
            base.CopyFrom(ParticleCast);


            // Every field this class adds must be copied here and also cleared in Reset. Otherwise
            // copied or reused particles keep stale targets.
            sImagePosition = ParticleCast.sImagePosition;
            cImageOrientation = ParticleCast.cImageOrientation;


            sRotation = ParticleCast.sRotation;

            bGoingToImagePosition = ParticleCast.bGoingToImagePosition;
            bReachedImagePosition = ParticleCast.bReachedImagePosition;
            bReachedImageOrientation = ParticleCast.bReachedImageOrientation;

            cOrientationBeforeAutomaticMovement = ParticleCast.cOrientationBeforeAutomaticMovement;
        }

    }
}
