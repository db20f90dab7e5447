using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
namespace ValdaLor
{
    /// <summary>
    /// A fixed-size table: each array holds Count slots, and slot i in every array describes the
    /// same entry.
    /// </summary>
    public struct HighScoreData
    {


        /// <summary>
        /// The name of the Players in an array
        /// </summary>
        public string[] PlayerName;

        /// <summary>
        /// Particular Player Score array
        /// </summary>
        public int[] Score;

        /// <summary>
        /// The level of the particular player
        /// </summary>
        public int[] Level;
        /// <summary>
        /// The level of the Gametheme used by particular player
        /// </summary>
        public string[] GameThemes;
        /// <summary>
        /// Parallel to PlayerName, one value per slot.
        /// </summary>
        public int[] Easy;
        public int[] Medium;
        public int[] Difficult;
        public int[] Difficulty;
        /// <summary>
        /// Number of Counts of the Players
        /// </summary>
        public int Count;

        /// <summary>
        /// Gets the time taken by the player on an average
        /// </summary>
        public long[] GlobalBestTime;
        /// <summary>
        /// Per-slot vector and level columns, each sized to Count like PlayerName.
        /// </summary>
        public int[] totalVectorsValue;
        public Vector3[] vector11;
        public Vector3[] vector22;
        public Vector3[] vector33;
        public Vector3[] vector44;
        public Vector3[] vector55;
        public Vector3[] vector66;
        public Vector3[] vector77;
        public Vector3[] vector88;
        public Vector3[] vector99;
        public Vector3[] vector1010;
        public Vector3[] vector1111;
        public Vector3[] vector1212;

        public int[] level1;
        public int[] level2;
        public int[] level3;
        public int[] level4;
        public int[] level5;
        public int[] level6;
        public int[] level7;
        public int[] level8;
        public int[] level9;
        public int[] level10;
        public int[] level11;
        public int[] level12;

        /// <summary>
        /// Listing all the Data in a List
        /// </summary>
        List<string> data;

        /// <summary>
        /// Get the count of Players
        /// </summary>
        /// <param name="count"></param>
        public HighScoreData(int count)
        {
            // Every array is allocated at the given size, and slots start as null or 0; a null
            // name marks an unused slot that the text output skips.
            PlayerName = new string[count];
            Score = new int[count];
            Level = new int[count];
            GameThemes = new string[count];
            Difficulty = new int[count];
            Easy = new int[count];
            Medium = new int[count];
            Difficult = new int[count];
            // Fixed at 20 slots, whatever count is, unlike every other array here.
            GlobalBestTime = new long[20];
            totalVectorsValue = new int[count];
            vector11 = new Vector3[count];
            vector22 = new Vector3[count];
            vector33 = new Vector3[count];
            vector44 = new Vector3[count];
            vector55 = new Vector3[count];
            vector66 = new Vector3[count];
            vector77 = new Vector3[count];
            vector88 = new Vector3[count];
            vector99 = new Vector3[count];
            vector1010 = new Vector3[count];
            vector1111 = new Vector3[count];
            vector1212 = new Vector3[count];
            level1 = new int[count];
            level2 = new int[count];
            level3 = new int[count];
            level4 = new int[count];
            level5 = new int[count];
            level6 = new int[count];
            level7 = new int[count];
            level8 = new int[count];
            level9 = new int[count];
            level10 = new int[count];
            level11 = new int[count];
            level12 = new int[count];
            // The list is built only when ToArray is called; it is a field, so the result of the
            // last call stays in the struct copy it was called on.
            data = null;
            // Count should equal the array lengths; a larger value would index past the arrays in
            // the loops below.
            Count = count;
        }

        /// <summary>
        /// Convert to array
        /// </summary>
        /// <returns></returns>
        public String[] ToArray()
        {
            // Each call starts a fresh list, so repeated calls never grow the output. Example: the
            // row Player1, 200, 3 gives "Player1 200 3".
            data = new List<String>();
            for (int i = 0; i < Count; i++)
            {
                if (PlayerName[i] != null)
                {
                    data.Add(PlayerName[i] + " " + Score[i] + " " + Level[i]);
                }
            }
            return data.ToArray();
        }

        /// <summary>
        /// Prints the Player Name followed by the score and Level in a string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < Count; i++)
            {
                if (PlayerName[i] != null)
                {
                    // Difficulty is cast to the DifficultyLevel enum, so a stored 0 prints as that
                    // enum's name for 0; a value with no name prints as the number.
                    builder.AppendLine(PlayerName[i] + " " + Score[i]
                       + " Level" + Level[i] + " " + (DifficultyLevel)Difficulty[i]);
                }
            }
            return builder.ToString();
        }
    }
}
