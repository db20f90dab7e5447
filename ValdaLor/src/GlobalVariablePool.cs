using System.Collections.Generic;

namespace ValdaLor
{
    /// <summary>
    /// Values shared by the whole game under a name ("score", "HighScoreData", "ProfileData").
    /// </summary>
    public static class GlobalVariablePool
    {
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>
        /// Stores value under key; a value already there is replaced.
        /// </summary>
        public static void Add<T>(string key, T value)
        {
            values[key] = value;
        }
        public static void SetValue(string key, object value)
        {
            values[key] = value;
        }
        /// <summary>
        /// Throws KeyNotFoundException when nothing is stored under key.
        /// </summary>
        public static object GetValue(string key)
        {
            return values[key];
        }
        public static bool KeyExists(string key)
        {
            return values.ContainsKey(key);
        }
    }
}
