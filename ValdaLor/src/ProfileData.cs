using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace ValdaLor
{
  /// <summary>
  /// The data to be saved.All the data are stored as list of values.
  /// </summary>
  public struct ProfileData
  {
    /// <summary>
    /// List of Player names
    /// </summary>
    public List<String> PlayerName;

    /// <summary>
    /// List of score scored by the Player
    /// </summary>
    public List<int> Score;

    /// <summary>
    /// List of achievement(Levels completed) by the Player
    /// </summary>
    public List<int> Achievement;
    /// <summary>
    /// The Difficulty level set by the player
    /// </summary>
    public List<int> DifficultyLevel;
    /// <summary>
    /// The Theme stored by each Player
    /// </summary>
    public List<string> StoredTheme;
    /// <summary>
    /// Per-difficulty values, one entry per player at the same index as PlayerName; the default
    /// player gets 0 in each.
    /// </summary>
    public List<int> Easy;
    public List<int> Medium;
    public List<int> Difficult;
    public List<int> totalVectorsPresent;
    /// <summary>
    /// Twelve vector lists filled alongside PlayerName; the default player gets Vector3.Zero in
    /// each, matching the count of 12 in totalVectorsPresent.
    /// </summary>
    public List<Vector3> vector11p;
    public List<Vector3> vector22p;
    public List<Vector3> vector33p;
    public List<Vector3> vector44p;
    public List<Vector3> vector55p;
    public List<Vector3> vector66p;
    public List<Vector3> vector77p;
    public List<Vector3> vector88p;
    public List<Vector3> vector99p;
    public List<Vector3> vector1010p;
    public List<Vector3> vector1111p;
    public List<Vector3> vector1212p;
    /// <summary>
    /// Twelve per-level lists, one entry per player at the same index as PlayerName; the default
    /// player starts with 0 in each.
    /// </summary>
    public List<int> level1p;
    public List<int> level2p;
    public List<int> level3p;
    public List<int> level4p;
    public List<int> level5p;
    public List<int> level6p;
    public List<int> level7p;
    public List<int> level8p;
    public List<int> level9p;
    public List<int> level10p;
    public List<int> level11p;
    public List<int> level12p;

    /// <summary>
    /// Creates empty lists for the Player data
    /// </summary>
    /// <param name="count"></param>
    public ProfileData(int count)
    {
      // The count argument is ignored: every list starts empty and grows only through Add, so
      // index i in every list must refer to the same player.
      PlayerName = new List<string>();
      Score = new List<int>();
      Achievement = new List<int>();
      StoredTheme = new List<string>();
      DifficultyLevel = new List<int>();

      // These lists are filled only for the default player; UpdateProfileData and DeleteProfile
      // touch just the first five lists, so after a new player is added or one is removed these
      // lists no longer line up by index.
      Easy = new List<int>();
      Medium = new List<int>();
      Difficult = new List<int>();
      totalVectorsPresent = new List<int>();
      vector11p = new List<Vector3>();
      vector22p = new List<Vector3>();
      vector33p = new List<Vector3>();
      vector44p = new List<Vector3>();
      vector55p = new List<Vector3>();
      vector66p = new List<Vector3>();
      vector77p = new List<Vector3>();
      vector88p = new List<Vector3>();
      vector99p = new List<Vector3>();
      vector1010p = new List<Vector3>();
      vector1111p = new List<Vector3>();
      vector1212p = new List<Vector3>();
      level1p = new List<int>();
      level2p = new List<int>();
      level3p = new List<int>();
      level4p = new List<int>();
      level5p = new List<int>();
      level6p = new List<int>();
      level7p = new List<int>();
      level8p = new List<int>();
      level9p = new List<int>();
      level10p = new List<int>();
      level11p = new List<int>();
      level12p = new List<int>();
    }
  }
}
