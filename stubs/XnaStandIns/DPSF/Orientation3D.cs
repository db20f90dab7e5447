// Stand-in for DPSF's Orientation3D: reads and turns the right, up and normal directions of an
// orientation quaternion. Unturned, right is +X, up is +Y and the normal is +Z. Setting one direction
// turns the orientation by the smallest rotation that brings that direction onto the new one.
using System;
using Microsoft.Xna.Framework;

namespace DPSF
{
    public static class Orientation3D
    {
        public static Vector3 GetRightDirection(Quaternion orientation)
        {
            return Vector3.Transform(Vector3.Right, orientation);
        }

        public static Vector3 GetUpDirection(Quaternion orientation)
        {
            return Vector3.Transform(Vector3.Up, orientation);
        }

        public static Vector3 GetNormalDirection(Quaternion orientation)
        {
            return Vector3.Transform(Vector3.Backward, orientation);
        }

        public static void SetRightDirection(ref Quaternion orientation, Vector3 direction)
        {
            orientation = Turn(orientation, GetRightDirection(orientation), direction);
        }

        public static void SetUpDirection(ref Quaternion orientation, Vector3 direction)
        {
            orientation = Turn(orientation, GetUpDirection(orientation), direction);
        }

        public static void SetNormalDirection(ref Quaternion orientation, Vector3 direction)
        {
            orientation = Turn(orientation, GetNormalDirection(orientation), direction);
        }

        static Quaternion Turn(Quaternion orientation, Vector3 from, Vector3 to)
        {
            if (to.LengthSquared() < 1e-12f)
                return orientation;
            from.Normalize();
            to.Normalize();
            float dot = MathHelper.Clamp(Vector3.Dot(from, to), -1f, 1f);
            Quaternion rotation;
            if (dot > 1f - 1e-6f)
                return orientation;
            if (dot < -1f + 1e-6f)
            {
                // Opposite directions: half a turn about any axis square to the old direction.
                Vector3 axis = Vector3.Cross(from, Vector3.Right);
                if (axis.LengthSquared() < 1e-6f)
                    axis = Vector3.Cross(from, Vector3.Up);
                rotation = Quaternion.CreateFromAxisAngle(Vector3.Normalize(axis), MathHelper.Pi);
            }
            else
                rotation = Quaternion.CreateFromAxisAngle(Vector3.Normalize(Vector3.Cross(from, to)), (float)Math.Acos(dot));
            // The orientation first, then the new turn.
            return Quaternion.Normalize(Quaternion.Concatenate(orientation, rotation));
        }
    }
}
