using Microsoft.Xna.Framework;

namespace ValdaLor
{
    /// <summary>
    /// Math helpers.
    /// </summary>
    public static class MathUtil
    {
        /// <summary>
        /// The rotation matrix of Euler angles in radians: X pitch, Y yaw, Z roll.
        /// </summary>
        public static Matrix Vector3ToMatrix(Vector3 eulerAngles)
        {
            return Matrix.CreateFromYawPitchRoll(eulerAngles.Y, eulerAngles.X, eulerAngles.Z);
        }
    }
}
