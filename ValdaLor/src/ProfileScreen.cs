#region Using Statements
using System;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using System.Xml.Serialization;

#endregion
namespace ValdaLor
{
  /// <summary>
  /// The screen that implements the logic to save and load the game.
  /// The game save the Player profile Data.
  /// </summary>
  public class ProfileScreen : Component, I2DComponent
  {
    //Stream for writing and reading contents of file
    static FileStream stream;
    //Object which holds reference to ProfileData structure
    static ProfileData data;
    //The full path for the saving and reading file to be stored.
    static String fullpath;
    //The position of the line inside the input Rectangle.
    float rectPosition;
    //The bounding Rectangle of the Profile Screen
    Rectangle bounds;
    #region Properties
    /// <summary>
    /// Gets the bounding rectangle of this UI control.
    /// </summary>
    public virtual Rectangle Rectangle { get { return bounds; } set { bounds = value; } }

    /// <summary>
    /// Gets the value written in the button
    /// </summary>
    public string Text { get { return text; } set { text = value; } }

    /// <summary>
    /// The stored texture of the ProfileScreen
    /// </summary>
    public Texture2D Texture { get { return texture; } set { texture = value; } }

    /// <summary>
    /// Stores the input with blinking cursor
    /// </summary>
    public string DisplayedText { get { return displayedText; } set { displayedText = value; } }
    #endregion
    string text = string.Empty; string blink = String.Empty;
    #region Fields
    SpriteFont font;
    Texture2D texture;
    KeyboardState currentKeyboardState;
    KeyboardState keyboardState;
    KeyboardState prevKeyBoardState;
    bool flag = true;
    string enteredText = String.Empty;
    String displayedText = String.Empty;
    #endregion
    #region Constructor
    public ProfileScreen()
    {
      SetUp(null);
    }
    public ProfileScreen(GameScreen parent)
      : base(parent)
    {
      SetUp(null);
    }
    public ProfileScreen(Texture2D profileTexture, GameScreen parent)
      : base(parent)
    {
      SetUp(profileTexture);
    }
    private void SetUp(Texture2D profileTexture)
    {
      texture = profileTexture;
      //If no Profilefilename is available, we create a default save game data Player1.
      if (!File.Exists(profileFileName))
      {
        // This local shadows the static data field, so the static field is not set here.
        ProfileData data = new ProfileData(1);
        data.PlayerName.Add("Player1");
        data.Achievement.Add(0);
        data.Score.Add(200);
        data.StoredTheme.Add("Adventure");
        data.DifficultyLevel.Add(0);
        data.Easy.Add(0);
        data.Medium.Add(0);
        data.Difficult.Add(0);
        data.totalVectorsPresent.Add(12);
        data.vector11p.Add(Vector3.Zero);
        data.vector22p.Add(Vector3.Zero);
        data.vector33p.Add(Vector3.Zero);
        data.vector44p.Add(Vector3.Zero);
        data.vector55p.Add(Vector3.Zero);
        data.vector66p.Add(Vector3.Zero);
        data.vector77p.Add(Vector3.Zero);
        data.vector88p.Add(Vector3.Zero);
        data.vector99p.Add(Vector3.Zero);
        data.vector1010p.Add(Vector3.Zero);
        data.vector1111p.Add(Vector3.Zero);
        data.vector1212p.Add(Vector3.Zero);
        data.level1p.Add(0);
        data.level2p.Add(0);
        data.level3p.Add(0);
        data.level4p.Add(0);
        data.level5p.Add(0);
        data.level6p.Add(0);
        data.level7p.Add(0);
        data.level8p.Add(0);
        data.level9p.Add(0);
        data.level10p.Add(0);
        data.level11p.Add(0);
        data.level12p.Add(0);
        // Add rather than SetValue, so building a second ProfileScreen calls Add again with the
        // same key.
        GlobalVariablePool.Add<ProfileData>("ProfileData", data);
      }
    }
    #endregion

    #region Edit Client Profiles
    /// <summary>
    /// Editing Client Profile
    /// </summary>
    /// <param name="oldName"></param>
    /// <param name="newName"></param>
    public static void EditProfile(string oldName, string newName)
    {
      // Neither the default player "Player1" nor a rename to that name is allowed.
      if (oldName != "Player1" && newName != "Player1")
      {
        ProfileData value = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
        HighScoreData HighValue = (HighScoreData)GlobalVariablePool.GetValue("HighScoreData");
        // An unknown oldName leaves the profile unchanged, but the high-score table below is still
        // scanned and matching names are renamed.
        int index = value.PlayerName.IndexOf(oldName);

        if (index != -1)
        {// Player exists
          value.PlayerName[index] = newName;
        }

        #region Modify Highscore list

        // Every high-score entry with the old name is renamed, so one player holding several rows
        // keeps all of them.
        for (int i = 0; i < HighValue.PlayerName.Length; i++)
        {
          if (HighValue.PlayerName[i] == oldName)
          {
            HighValue.PlayerName[i] = newName;
          }
        }

        // HighScoreData is a struct, so the edited copy has to be written back; the arrays inside
        // are shared, so the writes made to them are already visible.
        GlobalVariablePool.SetValue("HighScoreData", HighValue);
        #endregion

        GlobalVariablePool.SetValue("ProfileData", value);
      }
      else
        throw new Exception("You can not Edit the default player");
    }
    #endregion

    #region Delete Player
    /// <summary>
    /// Delete the player profile from the Saved game.
    /// </summary>
    /// <param name="profileName"></param>
    public static void DeleteProfile(string profileName)
    {
      if (profileName != "Player1")
      {
        // An unknown name gives index -1 and RemoveAt throws ArgumentOutOfRangeException before
        // anything is removed.
        ProfileData value = (ProfileData)GlobalVariablePool.GetValue("ProfileData"); int index = value.PlayerName.IndexOf(profileName);
        // Only these four lists are trimmed; StoredTheme, the difficulty counts, vectors and level
        // lists keep the deleted player's entry.
        value.PlayerName.RemoveAt(index);
        value.Score.RemoveAt(index);
        value.Achievement.RemoveAt(index);
        value.DifficultyLevel.RemoveAt(index);
        GlobalVariablePool.SetValue("ProfileData", value);
      }
      else
        throw new Exception("You can not delete the default player");
    }
    #endregion

    #region LevelAchievement

    /// <summary>
    /// Gets the Current Achievement of Player or level been reached
    /// </summary>
    /// <param name="Playername">The Player Name</param>
    public static int GetCurrentAchievement(String Playername)
    {
      ProfileData value = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
      if (value.PlayerName.IndexOf(Playername) == -1)
      {
        return 0;
      }
      // IndexOf runs a second time here; with duplicate names both calls return the first match.
      return value.Achievement[value.PlayerName.IndexOf(Playername)];
    }
    #endregion

    #region Difficulty Level
    /// <summary>
    /// Getting Profile Difficulty level based on the current player profile
    /// </summary>
    /// <param name="Playername"></param>
    /// <returns></returns>
    public static DifficultyLevel GetCurrentDifficultyLevel(String Playername)
    {
      ProfileData value = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
      if (value.PlayerName.IndexOf(Playername) == -1)
      {
        return DifficultyLevel.Easy;
      }
      return (DifficultyLevel)value.DifficultyLevel[value.PlayerName.IndexOf(Playername)];
    }
    #endregion

    #region Score
    /// <summary>
    /// Get the Score of the current Player or the enemies killed by the Player
    /// </summary>
    /// <param name="Playername"></param>
    /// <returns></returns>
    public static int GetCurrentLevelScore(String Playername)
    {
      ProfileData value = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
      if (value.PlayerName.IndexOf(Playername) == -1)
      {
        return 0;
      }
      return value.Score[value.PlayerName.IndexOf(Playername)];
    }

    #endregion // Score

    #region Save Progress

    /// <summary>
    /// Saves the Profile
    /// </summary>
    public static void SaveProfile()
    {
      // The empty file name makes File.Open throw before the try block, so finally never runs and
      // stream keeps its previous value.
      stream = File.Open(profileFileName, FileMode.Create, FileAccess.Write);
      try
      {
        XmlSerializer serializer = new XmlSerializer(typeof(ProfileData));
        serializer.Serialize(stream, GlobalVariablePool.GetValue("ProfileData"));
      }
      finally
      {
        stream.Close();
      }
    }

    /// <summary>
    /// Update the profile data with playername, achievement
    /// </summary>
    /// <param name="playerName"></param>
    /// <param name="levelIndex"></param>
    /// <param name="score"></param>
    /// <param name="difficulty"></param>
    public static void UpdateProfileData(string playerName, int levelIndex, int score, DifficultyLevel difficulty)
    {
      ProfileData data = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
      // A new player is appended to only four lists, so StoredTheme and the other lists stay one
      // entry shorter than PlayerName.
      if (!data.PlayerName.Contains(playerName))
      {
        data.PlayerName.Add(playerName);
        data.Achievement.Add(levelIndex);
        data.Score.Add(score);
        data.DifficultyLevel.Add((int)difficulty);
      }
      else
      {
        int index = data.PlayerName.IndexOf(playerName);
        data.Achievement[index] = levelIndex;
        // The score is overwritten, not added to or compared with the old one.
        data.Score[index] = score;
        data.DifficultyLevel[index] = (int)difficulty;
      }

      GlobalVariablePool.SetValue("ProfileData", data);

    }
    /// <summary>
    /// Update the profile data with playername, achievement
    /// </summary>
    /// <param name="playerName"></param>
    /// <param name="levelIndex"></param>
    /// <param name="difficulty"></param>
    public static void UpdateProfileData(string playerName, int levelIndex, DifficultyLevel difficulty)
    {
      ProfileData data = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
      // A new player starts with a score of 0, so Score stays parallel to PlayerName.
      if (!data.PlayerName.Contains(playerName))
      {
        data.PlayerName.Add(playerName);
        data.Achievement.Add(levelIndex);
        data.Score.Add(0);
        data.DifficultyLevel.Add((int)difficulty);
      }
      else
      {
        int index = data.PlayerName.IndexOf(playerName);
        data.Achievement[index] = levelIndex;

        data.DifficultyLevel[index] = (int)difficulty;
      }

      GlobalVariablePool.SetValue("ProfileData", data);

    }
    /// <summary>
    /// Opens a storage container, creating a new container if the specified one does not exist.
    /// </summary>
    /// <param name="storageDevice">Name of the storage device.</param>
    /// <param name="saveGameName">Name of the save game.</param>
    /// <returns>Returns a storage container that references the specified save game name.</returns>
    static StorageContainer OpenContainer(StorageDevice storageDevice, string saveGameName)
    {
      IAsyncResult result = storageDevice.BeginOpenContainer(saveGameName, null, null);
      // This blocks the calling thread until the container opens; the wait handle is closed only
      // after EndOpenContainer has consumed the result.
      result.AsyncWaitHandle.WaitOne();
      StorageContainer container = storageDevice.EndOpenContainer(result);
      result.AsyncWaitHandle.Close();

      return container;
    }
    /// <summary>
    /// Saves all the user profile data using a previously selecting the gamer profile device.
    /// </summary>
    /// <param name="device">The StorageDevice to be used.</param>
    public static void SaveProfile(StorageDevice device)
    {
      // Any failure, including a storage device that was removed, is swallowed; the request flag
      // below is cleared either way, so a failed save is not retried.
      try
      {
        // Opens a storage container for Profiles, disposed when done or when the write fails.
        using (StorageContainer container = OpenContainer(device, "CityCondemned"))
        // Writes a Profiles file.
        using (Stream stream = container.OpenFile("Profiles.lst", FileMode.Create))
        {
          XmlSerializer serializer = new XmlSerializer(typeof(ProfileData));
          serializer.Serialize(stream, GlobalVariablePool.GetValue("ProfileData"));
          stream.Close();
        }
      }
      catch (Exception)
      {
      }
      // Cleared outside the try so the pending save request always ends, whether or not the write
      // worked.
      LevelManager.saveProfileRequest = false;


    }

    /// <summary>
    /// Loads the profile data using the previously selected gamer profile device.
    /// </summary>
    /// <param name="device">The StorageDevice to be used.</param>
    /// <returns>Returns the profile data.</returns>
    public static ProfileData LoadProfile(StorageDevice device)
    {
      // Opens the storage container for Profiles.
      StorageContainer container = OpenContainer(device, "CityCondemned");

      // Reads the profiles file if exists.
      if (container.FileExists("Profiles.lst"))
      {
        try
        {
          using (Stream stream = container.OpenFile("Profiles.lst", FileMode.Open))
          {
            // Load the contents of the document and return them.
            XmlSerializer serializer = new XmlSerializer(typeof(ProfileData));
            // The loaded value also goes into the static field, and the static field is what this
            // method returns.
            data = (ProfileData)serializer.Deserialize(stream);
            GlobalVariablePool.SetValue("ProfileData", data);
            stream.Close();
          }
        }
        catch (InvalidOperationException)
        {
          // An unreadable file leaves the current profile in place, and the container is still
          // disposed and the request cleared below.
          data = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
        }

        // Disposes the Storage container when done.
        container.Dispose();

      }
      else
      {
        // Disposes the Storage container as there is no existing profile data to return.
        container.Dispose();
        // When there is no file, the profile currently in the pool is written so the next load
        // finds one, and that profile is returned.
        data = (ProfileData)GlobalVariablePool.GetValue("ProfileData");
        SaveProfile(device);
      }

      LevelManager.loadProfileRequest = false;
      return data;
    }


    #endregion
    #region Update

    /// <summary>
    /// Reads Input, animates buttons
    /// </summary>
    public override void Update()
    {
      #region temp

      //Read Current Key State
      currentKeyboardState = Keyboard.GetState();
      //It returns all buttons presed at Current State
      keyboardState = Keyboard.GetState();
      // This copies the state read in the same frame, so the previous and current states are
      // always equal.
      prevKeyBoardState = currentKeyboardState;

      #endregion
    }
    #endregion
    #region Draw
    public override void Draw()
    {

    }
    #endregion

    #region Dispose
    public override void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected override void Dispose(bool disposing)
    {
      // Locking on this blocks any other code that locks the same instance.
      lock (this)
      {
        if (disposing)
        {
          if (texture != null)
            texture.Dispose();
          // stream is static and shared by every ProfileScreen, so disposing one screen disposes
          // the shared stream.
          if (stream != null)
            stream.Dispose();
        }
      }
    }
    #endregion

    #region FileNames
    /// <summary>
    /// This is file containing all Profile details. Serialized object is saved in this file
    /// </summary>
    private static string profileFileName = String.Empty;
    #endregion
  }

}
