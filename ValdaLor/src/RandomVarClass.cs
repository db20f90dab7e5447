using System;
using Microsoft.Xna.Framework;
using System.Globalization;

namespace ValdaLor
{
    public static class RandomVarClass
    {
        /// <summary>
        /// The random number generator we will use in our random class
        /// </summary>
        private static Random r = new Random();
        #region GetRandom
        /// <summary>
        /// Returns a random Int, 0 <=Int<2147483647
        /// </summary>
        /// <returns></returns>
        public static int GetRandomInt()
        {
            return r.Next();
        }
        /// <summary>
        /// Returns a random integer INCLUSIVELY between min and max-1
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static int GetRandomInt(int min, int max)
        {
            // The upper bound is exclusive, and Next throws if min > max.
            return r.Next(min, max);
        }
        /// <summary>
        /// Returns a random float between 0 and 1.0
        /// </summary>
        /// <returns></returns>
        public static float GetRandomFloat()
        {
            return (float)r.NextDouble();
        }
        /// <summary>
        /// Returns a random Vector2 within the bounds given
        /// </summary>
        /// <param name="min"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public static Vector2 GetRandomVector2(Vector2 min, Vector2 max)
        {
            return new Vector2(
                MathHelper.Lerp(min.X, max.X, (float)r.NextDouble()), 
                MathHelper.Lerp(min.Y, max.Y, (float)r.NextDouble() ) 
            );      
        }
        public static Vector3 GetRandomVector3(Vector3 min, Vector3 max)
        {
            
            return new Vector3(
                MathHelper.Lerp(min.X, max.X, (float)r.NextDouble()),
                MathHelper.Lerp(min.Y, max.Y, (float)r.NextDouble()),
                MathHelper.Lerp(min.Z, max.Z, (float)r.NextDouble() )
            );
            
        }
        /// <summary>
        /// Returns a random Color
        /// </summary>
        public static Color GetRandomColor()
        {
            // The upper bound of 255 is exclusive, so channel values range from 0 to 254.
            byte red = (byte)(r.Next(0, 255));
            byte green = (byte)r.Next(0, 255);
            byte blue = (byte)r.Next(0, 255);
            return new Color(red, green, blue);
        }
        /// <summary>
        /// Returns a string of at least 16 characters likely to be unique
        /// </summary>
        public static string GetUniqueName()
        {
            string val = string.Empty;
            while (val.Length < 16)
            {
                // Each hash adds up to 8 hex digits, so the loop runs until at least 16 characters
                // exist. The result can be longer than 16.
                val += Guid.NewGuid().GetHashCode().ToString("x", CultureInfo.CurrentCulture);
            }
            return val;
        }
        #endregion
    }
}
