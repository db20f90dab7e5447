using Microsoft.Xna.Framework;

namespace ValdaLor
{
    /// <summary>
    /// A camera at Position looking at LookAt, with the view and projection matrices the scene is drawn with.
    /// </summary>
    public class Camera
    {
        private Vector3 position;
        private Vector3 lookAt;

        public Vector3 Position
        {
            get { return position; }
            set { position = value; }
        }
        public Vector3 LookAt
        {
            get { return lookAt; }
            set { lookAt = value; }
        }
        public Matrix ViewMatrix
        {
            get { return Matrix.CreateLookAt(position, lookAt, Vector3.Up); }
        }
        /// <summary>
        /// A quarter-turn field of view over the back buffer's aspect ratio.
        /// </summary>
        public Matrix ProjectionMatrix
        {
            get
            {
                float aspectRatio = Engine.GraphicsDevice != null ? Engine.GraphicsDevice.Viewport.AspectRatio : 4f / 3f;
                return Matrix.CreatePerspectiveFieldOfView(MathHelper.PiOver4, aspectRatio, 1f, 10000f);
            }
        }

        public Camera(Vector3 position, Vector3 lookAt)
        {
            this.position = position;
            this.lookAt = lookAt;
        }
    }
}
