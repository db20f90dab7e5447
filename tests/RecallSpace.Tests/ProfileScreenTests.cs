/*
 * Checks the static profile store behind ProfileScreen. Each test builds a fresh ProfileScreen,
 * plus HighScores where scores matter, before calling the static methods. Saving and loading go
 * through a throwaway storage device that is disposed after every test.
 */
using System;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    public class ProfileScreenTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance of this class for each test, so every test gets its own
        /// temporary storage and Dispose removes it afterwards.
        /// </summary>
        readonly TempStorage storage = new TempStorage();

        public void Dispose() { storage.Dispose(); }

        [Fact]
        public void AProfileIsEditedSavedAndLoadedBack()
        {
            // The static calls below are only made after these objects are constructed; the
            // objects themselves are thrown away.
            new ProfileScreen();
            new HighScores(5, null);
            ProfileScreen.UpdateProfileData("Dan", 1, DifficultyLevel.Easy);
            ProfileScreen.UpdateProfileData("Bob", 2, 500, DifficultyLevel.Easy);
            ProfileScreen.EditProfile("Bob", "Carl");
            ProfileScreen.SaveProfile(storage.Device());
            // Deleting after the save shows that the load brings back the saved list rather than
            // the in-memory one: Carl reads 0 here but 500 once loaded.
            ProfileScreen.DeleteProfile("Carl");
            Assert.Equal(0, ProfileScreen.GetCurrentLevelScore("Carl"));

            ProfileData loaded = ProfileScreen.LoadProfile(storage.Device());

            Assert.Equal(new[] { "Player1", "Dan", "Carl" }, loaded.PlayerName);
            // Dan was added through the overload that takes no score, so his score reads 0.
            Assert.Equal(0, ProfileScreen.GetCurrentLevelScore("Dan"));
            Assert.Equal(500, ProfileScreen.GetCurrentLevelScore("Carl"));
            Assert.Equal(2, ProfileScreen.GetCurrentAchievement("Carl"));
        }

        [Fact]
        public void TheDefaultPlayerCanNeitherBeRenamedNorDeleted()
        {
            new ProfileScreen();
            new HighScores(5, null);

            Assert.Throws<Exception>(() => ProfileScreen.EditProfile("Player1", "Bob"));
            // Renaming another player to the default name is refused, just as renaming or deleting
            // the default itself is.
            Assert.Throws<Exception>(() => ProfileScreen.EditProfile("Bob", "Player1"));
            Assert.Throws<Exception>(() => ProfileScreen.DeleteProfile("Player1"));
            Assert.Equal(200, ProfileScreen.GetCurrentLevelScore("Player1"));
        }

        [Fact]
        public void LoadingFromAnEmptyDeviceReturnsAndSavesTheCurrentProfile()
        {
            new ProfileScreen();

            ProfileData loaded = ProfileScreen.LoadProfile(storage.Device());

            Assert.Equal(new[] { "Player1" }, loaded.PlayerName);
            // Besides returning the in-memory list, loading from an empty device writes that list
            // out as the profile list file.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(storage.Root, "SavedGames", "CityCondemned", "Profiles.lst")));
        }
    }
}
