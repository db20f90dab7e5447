using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework;

namespace ValdaLor
{
    /// <summary>
    /// This class handles loading and saving of the high scores
    /// </summary>
    public class HighScores : IDisposable
    {
        #region High Score Data
        private static string fullpath;
        private static FileStream stream;

        int index;
        static bool playerExists;
        private static Dictionary<int, string> lstNames = new Dictionary<int, string>();
        private static List<Record> lstRecords = new List<Record>();
        public static Vector3 dummyZeroVec = Vector3.Zero;
        #endregion
        #region Initialization and Deinitialization
        /// <summary>
        /// Blocks the calling thread until the container opens, so it must not be called where a
        /// wait would stall a frame. The wait handle is closed here because EndOpenContainer leaves
        /// it open.
        /// </summary>
        public static StorageContainer OpenContainer(StorageDevice storageDevice, string saveGameName)
        {
            IAsyncResult asyncResult = storageDevice.BeginOpenContainer(saveGameName, null, null);
            asyncResult.AsyncWaitHandle.WaitOne();
            StorageContainer container = storageDevice.EndOpenContainer(asyncResult);
            asyncResult.AsyncWaitHandle.Close();
            return container;
        }

        private readonly string HighScoresFilename = "highscores.lst";
        #endregion
        /// <summary>
        /// Publishes a HighScoreData under "HighScoreData" on every path. If the device is missing
        /// or anything throws, it falls back to LoadDeafultPlayerData.
        /// </summary>
        public HighScores(int count, StorageDevice device)
        {
            #region Game: Recall
            //We only want a constructor that loads the default high scores if no previous high scores were saved 
            // and no profile data (regarding previous game progress) was saved. We determine this only if we have a storage device connected.
            if (device != null && device.IsConnected)
            {
                try
                {
                    // The container is kept in LevelManager.container and then disposed below in
                    // both branches, so that reference must not be used after this constructor
                    // returns.
                    StorageContainer gameStorageContainer = OpenContainer(device, "Recall");
                    //save the current level container
                    LevelManager.container = gameStorageContainer;

                    // With no saved file, the data is seeded from "ProfileData" when it exists.
                    // Otherwise the fresh HighScoreData(count) is stored with whatever defaults
                    // its constructor sets.
                    if (!gameStorageContainer.FileExists(HighScoresFilename))
                    {
                        //this means that the user has never played the game before. we should thus check if any profile data has been created. 
                        //if yes, we load that profile data for this user and define his high score data with the help of this data. if no, then
                        //0 is loaded as the high scores for all the players
                        HighScoreData data = new HighScoreData(count);

                        #region Check for Profile Data
                        if (GlobalVariablePool.KeyExists("ProfileData"))
                        {
                            ProfileData pd = (ProfileData)GlobalVariablePool.GetValue("ProfileData");

                            for (int i = 0; i < data.Count; i++)
                            {
                                // A slot is copied from profile data only if the profile has that
                                // many names. This assumes every other profile list is at least as
                                // long as PlayerName, or the indexing throws and the catch falls
                                // back to defaults.
                                if (pd.PlayerName.Count >= i + 1)
                                {
                                    data.PlayerName[i] = pd.PlayerName[i];
                                    data.Score[i] = pd.Score[i];
                                    // Unlike LoadDeafultPlayerData, which copies pd.Achievement,
                                    // this path resets Level to 0.
                                    data.Level[i] = 0;
                                    data.Difficulty[i] = pd.DifficultyLevel[i];
                                    data.GameThemes[i] = pd.StoredTheme[i];
                                    data.Easy[i] = 0;
                                    data.Medium[i] = 0;
                                    data.Difficult[i] = 0;
                                    data.totalVectorsValue[i] = pd.totalVectorsPresent[i];
                                    data.vector11[i] = pd.vector11p[i];
                                    data.vector22[i] = pd.vector22p[i];
                                    data.vector33[i] = pd.vector33p[i];
                                    data.vector44[i] = pd.vector44p[i];
                                    data.vector55[i] = pd.vector55p[i];
                                    data.vector66[i] = pd.vector66p[i];
                                    data.vector77[i] = pd.vector77p[i];
                                    data.vector88[i] = pd.vector88p[i];
                                    data.vector99[i] = pd.vector99p[i];
                                    data.vector1010[i] = pd.vector1010p[i];
                                    data.vector1111[i] = pd.vector1111p[i];
                                    data.vector1212[i] = pd.vector1212p[i];
                                    data.level1[i] = pd.level1p[i];
                                    data.level2[i] = pd.level2p[i];
                                    data.level3[i] = pd.level3p[i];
                                    data.level4[i] = pd.level4p[i];
                                    data.level5[i] = pd.level5p[i];
                                    data.level6[i] = pd.level6p[i];
                                    data.level7[i] = pd.level7p[i];
                                    data.level8[i] = pd.level8p[i];
                                    data.level9[i] = pd.level9p[i];
                                    data.level10[i] = pd.level10p[i];
                                    data.level11[i] = pd.level11p[i];
                                    data.level12[i] = pd.level12p[i];
                                }
                                else
                                {
                                    // A null name marks an empty slot. SaveHighScore skips null
                                    // names when it builds the ranking.
                                    data.PlayerName[i] = null;
                                    data.Score[i] = 0;
                                    data.Level[i] = 0;
                                    data.Difficulty[i] = 0;
                                    data.Easy[i] = 0;
                                    data.Medium[i] = 0;
                                    data.Difficult[i] = 0;
                                    data.totalVectorsValue[i] = 0;
                                    data.vector11[i] = Vector3.Zero;
                                    data.vector22[i] = Vector3.Zero;
                                    data.vector33[i] = Vector3.Zero;
                                    data.vector44[i] = Vector3.Zero;
                                    data.vector55[i] = Vector3.Zero;
                                    data.vector66[i] = Vector3.Zero;
                                    data.vector77[i] = Vector3.Zero;
                                    data.vector88[i] = Vector3.Zero;
                                    data.vector99[i] = Vector3.Zero;
                                    data.vector1010[i] = Vector3.Zero;
                                    data.vector1111[i] = Vector3.Zero;
                                    data.vector1212[i] = Vector3.Zero;
                                    data.level1[i] = 0;
                                    data.level2[i] = 0;
                                    data.level3[i] = 0;
                                    data.level4[i] = 0;
                                    data.level5[i] = 0;
                                    data.level6[i] = 0;
                                    data.level7[i] = 0;
                                    data.level8[i] = 0;
                                    data.level9[i] = 0;
                                    data.level10[i] = 0;
                                    data.level11[i] = 0;
                                    data.level12[i] = 0;
                                }
                            }
                        }
                        #endregion
                        //Every Player Global data could be defined using that sentence
                        GlobalVariablePool.Add<HighScoreData>("HighScoreData", data);
                        gameStorageContainer.Dispose();
                    }
                    else //if there's a highscore.lst available, load it
                    {
                        // The container is disposed before LoadHighScores, because that method
                        // opens its own container on the same device.
                        gameStorageContainer.Dispose();
                    LoadHighScores(device);
                }////////////// End ELSE of If File Exists
                }
                #region Catch Exception
                catch (Exception)
                {
                    //Exceptions like unauthorized access of the device
                    LoadDeafultPlayerData(count);
                }
                #endregion
            }
            else //means that device is not connected
            {
                LoadDeafultPlayerData(count);
            }
            #endregion
        }
        /// <summary>
        /// which is called very rarely
        /// </summary>
        /// <param name="count"></param>
        public static void LoadDeafultPlayerData(int count)
        {
            HighScoreData data = new HighScoreData(count);

            #region Check for Profile Data
            // Same seeding as the constructor's no-file branch, except that Level comes from
            // pd.Achievement. Without "ProfileData", the new HighScoreData is stored untouched.
            if (GlobalVariablePool.KeyExists("ProfileData"))
            {
                ProfileData pd = (ProfileData)GlobalVariablePool.GetValue("ProfileData");

                for (int i = 0; i < data.Count; i++)
                {
                    if (pd.PlayerName.Count >= i + 1)
                    {
                        data.PlayerName[i] = pd.PlayerName[i];
                        data.Score[i] = pd.Score[i];
                        data.Level[i] = pd.Achievement[i];
                        data.GameThemes[i] = pd.StoredTheme[i];
                        data.Difficulty[i] = pd.DifficultyLevel[i];
                        data.Easy[i] = 0;
                        data.Medium[i] = 0;
                        data.Difficult[i] = 0;
                        data.totalVectorsValue[i] = pd.totalVectorsPresent[i];
                        data.vector11[i] = pd.vector11p[i];
                        data.vector22[i] = pd.vector22p[i];
                        data.vector33[i] = pd.vector33p[i];
                        data.vector44[i] = pd.vector44p[i];
                        data.vector55[i] = pd.vector55p[i];
                        data.vector66[i] = pd.vector66p[i];
                        data.vector77[i] = pd.vector77p[i];
                        data.vector88[i] = pd.vector88p[i];
                        data.vector99[i] = pd.vector99p[i];
                        data.vector1010[i] = pd.vector1010p[i];
                        data.vector1111[i] = pd.vector1111p[i];
                        data.vector1212[i] = pd.vector1212p[i];
                        data.level1[i] = pd.level1p[i];
                        data.level2[i] = pd.level2p[i];
                        data.level3[i] = pd.level3p[i];
                        data.level4[i] = pd.level4p[i];
                        data.level5[i] = pd.level5p[i];
                        data.level6[i] = pd.level6p[i];
                        data.level7[i] = pd.level7p[i];
                        data.level8[i] = pd.level8p[i];
                        data.level9[i] = pd.level9p[i];
                        data.level10[i] = pd.level10p[i];
                        data.level11[i] = pd.level11p[i];
                        data.level12[i] = pd.level12p[i];
                    }
                    else
                    {
                        data.PlayerName[i] = null;
                        data.Score[i] = 0;
                        data.Level[i] = 0;
                        data.Difficulty[i] = 0;
                        data.Easy[i] = 0;
                        data.Medium[i] = 0;
                        data.Difficult[i] = 0;
                        data.totalVectorsValue[i] = 0;
                        data.vector11[i] = Vector3.Zero;
                        data.vector22[i] = Vector3.Zero;
                        data.vector33[i] = Vector3.Zero;
                        data.vector44[i] = Vector3.Zero;
                        data.vector55[i] = Vector3.Zero;
                        data.vector66[i] = Vector3.Zero;
                        data.vector77[i] = Vector3.Zero;
                        data.vector88[i] = Vector3.Zero;
                        data.vector99[i] = Vector3.Zero;
                        data.vector1010[i] = Vector3.Zero;
                        data.vector1111[i] = Vector3.Zero;
                        data.vector1212[i] = Vector3.Zero;
                        data.level1[i] = 0;
                        data.level2[i] = 0;
                        data.level3[i] = 0;
                        data.level4[i] = 0;
                        data.level5[i] = 0;
                        data.level6[i] = 0;
                        data.level7[i] = 0;
                        data.level8[i] = 0;
                        data.level9[i] = 0;
                        data.level10[i] = 0;
                        data.level11[i] = 0;
                        data.level12[i] = 0;
                    }
                }
            }
            #endregion
            //Every Player Global data could be defined using that sentence
            GlobalVariablePool.Add<HighScoreData>("HighScoreData", data);
        }
        /// <summary>
        /// Returns the level of game the current player has reached by checking the high score data.
        /// Returns 0 if no player by the given name exists
        /// </summary>
        /// <param name="Playername"></param>
        /// <returns></returns>
        public static int GetCurrentMissionLevel(string Playername)
        {
            HighScoreData hs = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
            // Only the first slot with this name is used. A name that is absent, including null,
            // gives 0 instead of throwing.
            if (hs.PlayerName.ToList<string>().IndexOf(Playername) == -1)
                return 0;
            else
                return hs.Easy[hs.PlayerName.ToList<string>().IndexOf(Playername)];
        }
        public static int GetCurrentDeliveranceLevel(string Playername)
        {
            HighScoreData hs = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
            if (hs.PlayerName.ToList<string>().IndexOf(Playername) == -1)
                return 0;
            else
                return hs.Medium[hs.PlayerName.ToList<string>().IndexOf(Playername)];
        }
        public static int GetCurrentWeekendFunLevel(string Playername)
        {
            HighScoreData hs = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
            if (hs.PlayerName.ToList<string>().IndexOf(Playername) == -1)
                return 0;
            else
                return hs.Difficult[hs.PlayerName.ToList<string>().IndexOf(Playername)];
        }
        public static int GetCurrentAchievement(string Playername)
        {
            HighScoreData hs = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
            if (hs.PlayerName.ToList<string>().IndexOf(Playername) == -1)
                return 0;
            else
                return hs.Level[hs.PlayerName.ToList<string>().IndexOf(Playername)];
        }

        /// <summary>
        /// saves high scores blindly, should be used after you are sure
        /// that a player by the given name exist in the high score data
        /// </summary>
        /// <param name="device"></param>
        public static void SaveHighScores(StorageDevice device)
        {
            try
            {
                // FileMode.Create truncates any existing file, so a failed serialize can leave it
                // empty. Every exception is swallowed, so callers get no sign that the save
                // failed; the container is disposed either way.
                using (StorageContainer container = OpenContainer(device, "Recall"))
                using (Stream stream = container.OpenFile("highscores.lst", FileMode.Create))
                {
                    // Convert the object to XML data and put it in the stream
                    XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                    serializer.Serialize(stream, GlobalVariablePool.GetValue("HighScoreData"));
                    // Close the file
                    stream.Close();
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Exceptions are not caught here. The constructor's catch turns a corrupt or unreadable
        /// file into default player data.
        /// </summary>
        private static void LoadHighScores(StorageDevice device)
        {
            // Open the file
            StorageContainer container = OpenContainer(device, "Recall");
            Stream stream = container.OpenFile("highscores.lst", FileMode.Open);
            try
            {
                // Read the data from the file
                XmlSerializer serializer = new XmlSerializer(typeof(HighScoreData));
                GlobalVariablePool.Add<HighScoreData>("HighScoreData", (HighScoreData)serializer.Deserialize(stream));
                // Close the file
                stream.Close();
            }
            finally
            {
                if (stream != null)
                    stream.Dispose();
                container.Dispose();
            }
        }



        /// <summary>
        /// returns the best time for the level with given index
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static long GetBestTime(int level)
        {
            // Throws if level is outside the GlobalBestTime array.
            return ((HighScoreData)GlobalVariablePool.GetValue("HighScoreData")).GlobalBestTime[level];
        }
        public static void SetNewBestTime(int level, long bestTime)
        {
            HighScoreData gh = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
            gh.GlobalBestTime[level] = bestTime;
            GlobalVariablePool.SetValue("HighScoreData", gh);
        }

        /// <summary>
        /// updates the record of the given player in the global high score data,
        /// adding the player if not present, and keeps the top five players by level
        /// </summary>
        /// <param name="playerName"></param>
        /// <param name="currentLevel"></param>
        /// <param name="score"></param>
        /// <param name="platCount"></param>
        /// <param name="crownCount"></param>
        public static void SaveHighScore(string playerName, int currentLevel,int score, int platCount, int crownCount)
        {
            // Rebuilds the ranking from every named slot. The caller's record is updated in place,
            // or appended if absent, and the list is sorted by level in descending order.
            HighScoreData gh = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");

            lstRecords.Clear();
            Dictionary<Record, int> slotOf = new Dictionary<Record, int>();
            for (int i = 0; i < gh.Count; i++) //for pulling the fame board names and scores into lstRecords
            {
                if(gh.PlayerName[i] !=null)
                {
                    Record record = new Record(gh.PlayerName[i], gh.Score[i], gh.Level[i],gh.level1[i],gh.level2[i]);
                    slotOf[record] = i;
                    if (record.name == playerName) //update the existing record of this player
                    {
                        record.level = currentLevel;
                        record.score = score;
                        record.lev1 = platCount;
                        record.lev2 = crownCount;
                    }
                    lstRecords.Add(record);
                }
            }
                
               if (!ValdaLorUtilities.Exists<Record>(lstRecords, r1 => r1.name == playerName))//if no name exisit, lets create on and append that record to lstRecords
                {
                    lstRecords.Add(new Record(playerName, score, currentLevel,platCount,crownCount));
                }

            //now since we're sure the name exists, we just save the record values with the name given 

            lstRecords.Sort(delegate(Record r1, Record r2) { return r1.level.CompareTo(r2.level); });
            // The sort plus Reverse gives highest level first. List.Sort is not stable, so the
            // order among equal levels is not fixed.
            lstRecords.Reverse();

            // Each player's other columns move with the record from its old slot; a new player's
            // start empty. GlobalBestTime is kept per level, not per player.
            foreach (FieldInfo column in typeof(HighScoreData).GetFields())
            {
                Array values = column.GetValue(gh) as Array;
                if (values == null || column.Name == "GlobalBestTime")
                    continue;
                Array before = (Array)values.Clone();
                for (int i = 0; i < lstRecords.Count && i < LevelManager.HighScoreCount; i++)
                    values.SetValue(slotOf.ContainsKey(lstRecords[i]) ? before.GetValue(slotOf[lstRecords[i]]) : null, i);
            }

            //FeedBack TO HighScoreData :
            for (int i = 0; i < lstRecords.Count; i++)
            {
                // Only the first five ranked records are written back. Slots beyond the record
                // count keep their old values, and the write assumes gh has at least five slots
                // whenever five or more records exist.
                if (i < LevelManager.HighScoreCount) //feedback 5 top most level player data to global data store
                {
                     gh.PlayerName[i] = lstRecords[i].name;
                     gh.Score[i] = lstRecords[i].score;
                     gh.Level[i] = lstRecords[i].level;
                     gh.level1[i] = lstRecords[i].lev1;
                     gh.level2[i] = lstRecords[i].lev2;
                  
                }
            }
            GlobalVariablePool.SetValue("HighScoreData", gh);
        }

        #region Disposing
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(bool disposing)
        {
            lock (this)
            {
                if (disposing)
                {
                    // Disposes the static stream field shared by all instances, not any
                    // per-instance resource.
                    if (stream != null)
                        stream.Dispose();
                }
            }
        }
        #endregion
    }
}
