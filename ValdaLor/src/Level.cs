using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace ValdaLor
{
    /// <summary>
    /// This class represents an entire level with screens and functions shared by all screens.
    /// </summary>
    public class Level : Component
    {
        internal List<GameScreen> gsList;
        private string name;
        private int index;
        private GameScreen startLevelScreen;
        private GameScreen endLevelScreen;
        private GameScreen levelIncompleteScreen;
        private GameScreen gameplayScreen;

        private HUD hud;
        #region HUDData
        private int lives;
        private int levelTime;
        #endregion
        #region Properties
        private Vector3 outPosition;
        public Vector3 OutPosition
        {
            get { return outPosition; }
            set { outPosition = value; }
        }
        public string LevelName
        {
            get { return name; }
            set { name = value; }
        }
        public int Index
        {
            get { return index; }
            set { index = value; }
        }
        public HUD HUD
        {
            get { return hud; }
        }
        public int Lives
        {
            get { return lives; }
            set { lives = value; }
        }
        private bool levelThresholdReached;
        public bool LevelThresholdReached
        {
            get { return levelThresholdReached; }
            set { levelThresholdReached = value; }
        }
        private bool levelIncomplete;
        public bool LevelIncomplete
        {
            get { return levelIncomplete; }
            set { levelIncomplete = value; }
        }
        private int levelStartLives;
        public int LevelStartLives
        {
            get { return levelStartLives; }
            set { levelStartLives = value; }
        }
        /// <summary>
        /// In seconds
        /// </summary>
        private int levelStartTime;
        public int LevelStartTime
        {
            get { return levelStartTime; }
        }
        private bool isHudEnabled;
        public bool HUDEnabled
        {
            get { return isHudEnabled; }
        }

        #endregion
        public Level()
        {
            SetUp("", 0, Vector3.Zero);
        }
        public Level(string levelName, int levelIndex, Vector3 levelOutPosition)
        {
            SetUp(levelName, levelIndex, levelOutPosition);
        }
        /// <summary>
        /// Sets up the starting and ending screens for Level and internally sets the
        /// out position for the level as well
        /// </summary>
        private void SetUp(string levelName, int levelIndex, Vector3 levelOutPosition)
        {
            name = levelName;
            index = levelIndex;

            gsList = new List<GameScreen>();

            //creating the dummy initial screens and addding them to the local GameScreen pool for the level
            //these screens are mandatory for all the levels 
            startLevelScreen = new GameScreen(name + "StartScreen");
            // The add order must match the LevelStates values used as indexes into gsList below.
            gsList.Add(startLevelScreen);

            gameplayScreen = new GameScreen(name + "GamePlayScreen");
            gsList.Add(gameplayScreen);

            endLevelScreen = new GameScreen(name + "EndScreen");
            gsList.Add(endLevelScreen);

            levelIncompleteScreen = new GameScreen(name + "IncompleteScreen");
            gsList.Add(levelIncompleteScreen);

            outPosition = levelOutPosition;

            //set the starting and ending screens to invisible, so that they are updated/drawn only when they are made visible
            //(ie, the levle is cleared)
            gsList[(int)LevelStates.STARTSCREEN].Visible = false;
            gsList[(int)LevelStates.GAMEPLAYSCREEN].Visible = false;
            gsList[(int)LevelStates.ENDSCREEN].Visible = false;
            gsList[(int)LevelStates.LEVELINCOMPLETE].Visible = false;

            this.Initialized = false;               //so that the screens' initialize functions gets called for both the
                                                    //screens again
        }
        public void AddHUD(int lives, int seconds, string gameScoreString)
        {
            this.lives = lives;
            levelTime = seconds;

            //create the HUD
            hud = new HUD(this.lives, levelTime, gameScoreString, this[(int)LevelStates.GAMEPLAYSCREEN]);
            hud.Initialized = false;

            levelStartLives = lives;
            levelStartTime = levelTime;

            isHudEnabled = true;
        }
        /// <summary>
        /// returns a particular screen associated with the current level
        /// </summary>
        public GameScreen GetScreen(string name)
        {
            // Returns the first screen whose full name matches, or whatever Find gives when none
            // matches.
            return ValdaLorUtilities.Find<GameScreen>(gsList, g => g.Name==name);
        }
        public GameScreen GetCurrentScreen()
        {
            //since only one screen is visible ever for the drawing of that screen etc reasons, we capture it 
            //and return
            return ValdaLorUtilities.Find<GameScreen>(gsList, g=> g.Visible);
        }
        /// <summary>
        /// Hides the current screen first, which keeps at most one screen visible.
        /// </summary>
        public void SetScreenActive(int index)
        {
            if (GetCurrentScreen() != null)
            {
                GetCurrentScreen().Visible = false;
            }
            gsList[index].Visible = true;
        }
        public bool IsActiveWithDrawingScreen( int index)
        {
            int size = this[index].components.Count;
            for (int i = 0; i < size; i++)
            {
                if (this[index].components[i] is DrawingScreen) return true;
            }
            return false;
        }

        public override void Update()
        {
            if (hud != null)
            {
                if (this[(int)LevelStates.GAMEPLAYSCREEN].Visible)
                {
                    if (!hud.Initialized)
                    {
                        hud.Initialized = true;
                    }
                    hud.UpdateHUD(this.lives);
                    // A negative local lives count is replaced with the HUD's count. Otherwise the
                    // level's value is kept.
                    this.lives = this.lives <= -1 ? hud.Lives : this.lives;
                }
                else
                {
                    // Leaving the gameplay screen resets the HUD so it reinitializes when gameplay
                    // shows again.
                    hud.startFlag = false;
                    if (hud.Initialized)
                    {
                        hud.Initialized = false;
                    }
                }
            }
        }
        /// <summary>
        /// returns a screen in the current level by index number
        /// use LevelScreenNames
        /// </summary>
        public GameScreen this[int screenIndex]
        {
            get { return gsList[screenIndex]; }
            set { gsList[screenIndex] = value; }
        }
        /// <summary>
        /// returns a screen in the current level by its name,
        /// without the level name prefix
        /// </summary>
        /// <param name="screenName"></param>
        /// <returns></returns>
        public GameScreen this[string screenName]
        {
            // Screen names are the level name plus a suffix, so pass a name like "EndScreen".
            get { return GetScreen(this.ToString() + screenName); }
            // If no screen matches, IndexOf returns -1 and the setter throws.
            set { gsList[gsList.IndexOf(GetScreen(this.ToString() + screenName))] = value; }
        }

        public override string ToString()
        {
            return name;
        }
        
        #region Disposing
        public override void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected override void Dispose(bool disposing)
        {
            lock (this)
            {
                if (disposing)
                {
                    // Only the gameplay screen is disposed here. Unloading Engine.Content releases
                    // every asset loaded through that shared manager, not just this level's.
                    gsList[(int)LevelStates.GAMEPLAYSCREEN].Dispose();
                    Engine.Content.Unload();            //cleans up local assets
                    Initialized = false;
                }
            }
        }
        #endregion
    }
}
