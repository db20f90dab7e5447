using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValdaLor
{
	/// <summary>
    /// Utility functions
    /// </summary>
    public static class Util
    {
        private static bool timeFlagStart;

		public static bool TimeFlagStart
		{
			get { return timeFlagStart; }
			set { timeFlagStart = value; }
		}
		private static float startTime;
        private static float endTime;

        public static List<T> GetEnumValues<T>()
        {
            Type enumType = typeof(T);
            List<T> retList = new List<T>();
            // Public static fields of an enum are its members, returned in declaration order.
            if (enumType.IsEnum)
            {
                System.Reflection.FieldInfo[] fields = enumType.GetFields(
                                          System.Reflection.BindingFlags.Public |
                                          System.Reflection.BindingFlags.Static);
                for (int i = 0; i < fields.Length; i++)
                    retList.Add(
                      (T)fields[i].GetValue(null));
            }
            else
                throw new ArgumentException("The argument must of type " +
                 "Enum or of a type derived from Enum", "T");
            return retList;
        }


        /// <summary>
        /// this method wraps a radian value if it is less than the negative of Pi or greater
        /// than Pi, by the value of 2 Pi, such that it comes within the range of [-Pi, Pi]
        /// </summary>
        /// <param name="radians"></param>
        /// <returns></returns>
        public static float WrapAngle(float radians)
        {
            // Loops add one turn per iteration, so a huge input takes many passes. For example,
            // 3.5π becomes 1.5π and then -0.5π.
            while (radians < -MathHelper.Pi)
            {
                radians += MathHelper.TwoPi;
            }
            while (radians > MathHelper.Pi)
            {
                radians -= MathHelper.TwoPi;
            }
            return radians;
        }

        /// <summary>
        /// Returns the pitch (X) and yaw (Y) angles of the direction
        /// from 'from' to 'location'. Make sure 'from' and 'location' are not same
        /// </summary>
        /// <param name="from"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public static Vector3 AngleTo(Vector3 from, Vector3 location)
        {
            //initializing a vector, otherwise any operations on x y and z will fail
            Vector3 angle = new Vector3();

            //we get a normalized distance from our enemy to the
            //player here
            Vector3 distance = Vector3.Normalize(location - from);

            // Pitch is the asin of the unit vector's Y. Identical points normalize a zero vector
            // to NaN, which is why they must differ.
            angle.X = (float)Math.Asin(distance.Y);

            //Atan2 gives us theta value in terms of tan-1(y/x), which means it calculates
            //the value according to the sign of the arguments passed. (distance.X/distance.Z)
            //within a range of (-pi, pi)
            angle.Y = (float)Math.Atan2(-(distance.X), -(distance.Z));

            return angle;
        }
      

        /// <summary>
        /// This counts a time and stops when the time elapsed is above the timeRequired
        /// returns true if the count stops and resets only after the timeFlag is 
        /// set to false manually
        /// </summary>
        /// <param name="timeRequired"></param>
        /// <returns></returns>
        public static bool CheckTimeCounter(float timeRequired)
        {
            // Both timers share one static start time, so only one countdown can run at a time. It
            // restarts only after TimeFlagStart is set to false.
            if (!timeFlagStart)
            {
                startTime = (float)Engine.GameTime.TotalGameTime.TotalSeconds;
                endTime = startTime;
                timeFlagStart = true;
            }

            endTime = (float)Engine.GameTime.TotalGameTime.TotalSeconds;
            if (endTime - startTime >= timeRequired)
                return true;

            else
                return false;
        }


        /// <summary>
        /// This counts a time and stops when the time elapsed is above the timeRequired
        /// and returns a float that is remaining amount of time, for the display
        /// of timer
        /// </summary>
        /// <param name="timeRequired"></param>
        /// <returns></returns>
        public static float CheckTimeCounterValue(float timeRequired)
        {
            if (!timeFlagStart)
            {
                startTime = (float)Engine.GameTime.TotalGameTime.TotalSeconds;
                endTime = startTime;
                timeFlagStart = true;
            }

            endTime = (float)Engine.GameTime.TotalGameTime.TotalSeconds;
            float timeElapsed = endTime - startTime;
            // The result goes negative once time is up. For example, a 10 s timer at 12 s elapsed
            // returns -2.
            return (timeRequired - timeElapsed);
        }


        //Creates a 1x1 texture of the given color, to be stretched into a rectangle when drawn
        public static Texture2D CreateRectangleTexture(Color color)
        {
            // Each call creates a new GPU texture, so the caller owns it and must dispose it.
            Texture2D rect = new Texture2D(Engine.GraphicsDevice, 1, 1, true, SurfaceFormat.Color);
            Color[] data = { new Color(color.R, color.G, color.B, color.A) };
            rect.SetData(data);
            return rect;
        }

    }
}
