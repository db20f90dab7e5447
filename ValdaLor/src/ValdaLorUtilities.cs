using System;
using System.Collections.Generic;

namespace ValdaLor
{
    /// <summary>
    /// List helpers.
    /// </summary>
    public static class ValdaLorUtilities
    {
        public static bool Exists<T>(List<T> list, Predicate<T> match)
        {
            return list.Exists(match);
        }
        /// <summary>
        /// The first item that matches, or the type's default when none does.
        /// </summary>
        public static T Find<T>(List<T> list, Predicate<T> match)
        {
            return list.Find(match);
        }
    }
}
