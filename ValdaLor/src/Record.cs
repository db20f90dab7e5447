/*
 * Holds one saved score entry as plain public fields, with no logic beyond assignment. Four
 * constructor overloads each fill a different subset. All of them set name and score. The rest are
 * filled as one of these groups: prestige and difficulty counts; a level and theme; a level,
 * theme, vector count and twelve vector and lev pairs; or a level with two counts stored in lev1
 * and lev2. Which overload built a record can only be told from which fields are still at their
 * defaults.
 */
using System;

using Microsoft.Xna.Framework;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace ValdaLor
{
    /// <summary>
    /// One high-score row. Each constructor sets only its own subset of fields; the rest keep their
    /// default 0, null or Vector3.Zero.
    /// </summary>
    public class Record
    {
        public String name;
        public int score;
        /// <summary>
        /// Set only by the second and third constructors, so it is null after the other two.
        /// </summary>
        public string storedgametheme;
        /// <summary>
        /// Set only by the first constructor.
        /// </summary>
        public int prestigePoints;
        /// <summary>
        /// No constructor here sets totalScore, so it stays 0 until assigned from outside.
        /// </summary>
        public int totalScore;
        /// <summary>
        /// Set only by the long constructor from totalVectorAll. Nothing in this class checks it
        /// against vector1 to vector12.
        /// </summary>
        public int totalVectors;
        /// <summary>
        /// vector1 to vector12 take v1 to v12 in argument order in the long constructor, and stay
        /// Vector3.Zero otherwise.
        /// </summary>
        public Vector3 vector1;
        public Vector3 vector2;
        public Vector3 vector3;
        public Vector3 vector4;
        public Vector3 vector5;
        public Vector3 vector6;
        public Vector3 vector7;
        public Vector3 vector8;
        public Vector3 vector9;
        public Vector3 vector10;
        public Vector3 vector11;
        public Vector3 vector12;
        /// <summary>
        /// lev1 to lev12 take l1 to l12 in the long constructor. The last constructor reuses lev1
        /// and lev2 for platCount and crownCount.
        /// </summary>
        public int lev1;
        public int lev2;
        public int lev3;
        public int lev4;
        public int lev5;
        public int lev6;
        public int lev7;
        public int lev8;
        public int lev9;
        public int lev10;
        public int lev11;
        public int lev12;
        /// <summary>
        /// Easy, Medium and Difficult are set only by the first constructor.
        /// </summary>
        public int Easy;
        public int Medium;
        public int Difficult;

        /// <summary>
        /// Every constructor except the first sets level.
        /// </summary>
        public int level;
        /// <summary>
        /// Leaves level, storedgametheme, totalScore and every vector and lev field at the default.
        /// </summary>
        public Record(String name, int score, int prestigePoints, int easy, int medium, int difficult)
        {
            this.score = score;
            this.name = name;
            this.prestigePoints = prestigePoints;
            this.Easy = easy;
            this.Medium = medium;
            this.Difficult = difficult;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="score"></param>
        /// <param name="level"></param>
        public Record(String name, int score, int level,string gameTheme)
        {
            // Fills name, score, level and theme only. Prestige, difficulty counts, vectors and
            // lev values stay at their defaults.
            this.score = score;
            this.name = name;
            this.level = level;
            this.storedgametheme = gameTheme;

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="score"></param>
        /// <param name="level"></param>
        public Record(String name, int score, int level, string gameTheme, int totalVectorAll,
           Vector3 v1, Vector3 v2, Vector3 v3, Vector3 v4, Vector3 v5, Vector3 v6, Vector3 v7,
           Vector3 v8, Vector3 v9, Vector3 v10, Vector3 v11, Vector3 v12, int l1, int l2, int l3, int l4,
           int l5, int l6, int l7, int l8, int l9, int l10, int l11, int l12)
          {
            // Unlike the four-argument overload, this one also records totalVectors and all twelve
            // vector and lev pairs. It still leaves prestigePoints, totalScore and the difficulty
            // counts at 0.
            this.score = score;
            this.name = name;
            this.level = level;
            this.storedgametheme = gameTheme;
            this.totalVectors = totalVectorAll;
            this.vector1 = v1;
            this.vector2 = v2;
            this.vector3 = v3;
            this.vector4 = v4;
            this.vector5 = v5;
            this.vector6 = v6;
            this.vector7 = v7;
            this.vector8 = v8;
            this.vector9 = v9;
            this.vector10 = v10;
            this.vector11 = v11;
            this.vector12 = v12;
            this.lev1 = l1;
            this.lev2 = l2;
            this.lev3 = l3;
            this.lev4 = l4;
            this.lev5 = l5;
            this.lev6 = l6;
            this.lev7 = l7;
            this.lev8 = l8;
            this.lev9 = l9;
            this.lev10 = l10;
            this.lev11 = l11;
            this.lev12 = l12;
        }
        /// <summary>
        /// platCount and crownCount fill only lev1 and lev2; lev3 to lev12 stay 0.
        /// </summary>
        public Record(String name, int score, int level, int platCount, int crownCount)
        {
            this.score = score;
            this.name = name;
            this.level = level;
            this.lev1 = platCount;
            this.lev2 = crownCount;

        }
    }

}
