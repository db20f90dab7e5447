using Microsoft.Xna.Framework.Storage;

namespace ValdaLor
{
    /// <summary>
    /// Runs the levels and the menus, and keeps the storage and the profile and high-score save requests.
    /// </summary>
    public class LevelManager
    {
        //the container last opened for the high scores
        public static StorageContainer container;
        //set when the profile is to be saved or loaded; cleared once that is done
        public static bool saveProfileRequest;
        public static bool loadProfileRequest;
    }
}
