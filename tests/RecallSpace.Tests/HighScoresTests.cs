/*
 * Tests HighScores. It loads the table from a file on the storage device it is given, or falls
 * back to a default. It keeps the table in GlobalVariablePool under "HighScoreData", where
 * SaveHighScore and SaveHighScores then work on it. Each test gets its own TempStorage, and
 * building a ProfileScreen first provides the default profile that the fallback table starts from.
 */
using System;
using System.IO;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    public class HighScoresTests : IDisposable
    {
        readonly TempStorage storage = new TempStorage();

        public HighScoresTests()
        {
            // The default profile (Player1, 200) seeds the table, as in the game.
            new ProfileScreen();
        }

        public void Dispose() { storage.Dispose(); }

        /// <summary>
        /// Looks the table up each time, so a test sees any table put in the pool since.
        /// </summary>
        static HighScoreData Table() { return (HighScoreData)GlobalVariablePool.GetValue("HighScoreData"); }

        [Fact]
        public void WithoutAFileTheTableIsSeededFromTheProfile()
        {
            new HighScores(5, storage.Device());

            // ToArray lists only filled rows, as name, score and level; Count is the table's size,
            // 5.
            Assert.Equal(new[] { "Player1 200 0" }, Table().ToArray());
            Assert.Equal(5, Table().Count);
        }

        [Fact]
        public void SaveHighScoreUpdatesThePlayerAndKeepsTheTopFiveByLevel()
        {
            new HighScores(5, storage.Device());
            // P1 to P5 reach levels 1 to 5 with scores 100 to 500. Ranking by level pushes the
            // default Player1, at level 0, out of the top five.
            for (int i = 1; i <= 5; i++)
                HighScores.SaveHighScore("P" + i, i, i * 100, 0, 0);
            for (int i = 0; i < 5; i++)
                Table().GameThemes[i] = Table().PlayerName[i];
            // P1, saved again at level 9, replaces its own row and rises to the top; its values 3
            // and 4 land in level1 and level2.
            HighScores.SaveHighScore("P1", 9, 900, 3, 4);

            Assert.Equal(new[] { "P1 900 9", "P5 500 5", "P4 400 4", "P3 300 3", "P2 200 2" }, Table().ToArray());
            Assert.Equal(3, Table().level1[0]);
            Assert.Equal(4, Table().level2[0]);
            // The player's other columns moved with the ranking.
            Assert.Equal(Table().PlayerName, Table().GameThemes);
        }

        [Fact]
        public void SavedScoresAreReadBackByANewHighScores()
        {
            new HighScores(5, storage.Device());
            HighScores.SaveHighScore("Ann", 2, 700, 1, 1);
            HighScores.SaveHighScores(storage.Device());
            // Puts an empty table in the pool, so whatever the next HighScores shows can only come
            // from the file.
            GlobalVariablePool.SetValue("HighScoreData", new HighScoreData(5));

            new HighScores(5, storage.Device());

            Assert.True(File.Exists(Path.Combine(storage.Root, "SavedGames", "Recall", "highscores.lst")));
            // Ann at level 2 ranks above Player1 at level 0.
            Assert.Equal(new[] { "Ann 700 2", "Player1 200 0" }, Table().ToArray());
        }

        [Fact]
        public void AnUnreadableFileOrNoDeviceGivesTheDefaultTable()
        {
            Directory.CreateDirectory(Path.Combine(storage.Root, "SavedGames", "Recall"));
            // A file that is not XML is expected to give way to the default table.
            File.WriteAllText(Path.Combine(storage.Root, "SavedGames", "Recall", "highscores.lst"), "not xml");
            new HighScores(5, storage.Device());
            Assert.Equal(new[] { "Player1 200 0" }, Table().ToArray());

            // A one-row table goes in first, so a Count of 5 shows that HighScores made a new
            // table of size 5 even without a device.
            GlobalVariablePool.SetValue("HighScoreData", new HighScoreData(1));
            new HighScores(5, null);
            Assert.Equal(5, Table().Count);
        }
    }
}
