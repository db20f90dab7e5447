using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace ValdaLor
{
    /// <summary>
    /// Runs the levels and the menus, and keeps the storage and the profile and high-score save requests.
    /// It lives on the engine's background screen, so Engine.Update updates it once a frame; the
    /// game draws the menus (MenuSystem.Draw) and the quit question (Draw).
    /// </summary>
    public class LevelManager : Component
    {
        /// <summary>
        /// The theme the level was started in.
        /// </summary>
        public enum LMGameTheme
        {
            Adventure,
            Wipeout
        }

        //the container last opened for the high scores
        public static StorageContainer container;
        //set when the profile is to be saved or loaded; cleared once that is done
        public static bool saveProfileRequest;
        public static bool loadProfileRequest;
        //true while the quit question is on screen
        public static bool confirmExit;
        //Yes once AskForStorage has a storage device
        public static DecisionState decisionState;
        //set when the player leaves a level from the pause screen; the game clears it
        public static bool IsBacktoMenuCalled;
        //set by the game when Back is pressed on its start screen: the next update asks whether to quit
        public static bool LockTriggerStateOnce;

        //the number of players the high-score table keeps
        internal const int HighScoreCount = 5;

        private List<Level> levels = new List<Level>();
        private MenuSystem menuSystem;
        //drawn behind the quit question
        private Texture2D background;
        private LMGameTheme gameTheme;
        private StorageDevice device;
        private IAsyncResult storageRequest;
        private bool quitAnswerYes;

        //None while the menus hold the screen (also while paused); the game sets it while it
        //hands a level back to the menus
        public LevelManagerState levelManagerState;
        //set by the game when a level is over: the menus take the screen back
        public bool levelCompletionFlag;
        public bool levelCompletionHalfFlag;
        //whether Start (Escape) pauses the level now
        public bool isPauseingEnabled;
        //the menus take no input while set
        public bool blockMenuUpdate;

        public MenuSystem MenuSystem
        {
            get { return menuSystem; }
        }
        public LMGameTheme GameThemeReturn
        {
            get { return gameTheme; }
        }

        public LevelManager(Game game)
            : base(Engine.BackgroundScreen)
        {
            IsDisposable = false;
        }

        public void AddLevel(Level level)
        {
            levels.Add(level);
        }
        public void AddMenuSystem(ref Texture2D background)
        {
            this.background = background;
            menuSystem = new MenuSystem(this);
        }

        /// <summary>
        /// Called each frame until decisionState is Yes: asks for a storage device, then loads the
        /// profile and the high scores from it.
        /// </summary>
        public void AskForStorage()
        {
            if (decisionState == DecisionState.Yes)
                return;
            if (storageRequest == null)
                storageRequest = StorageDevice.BeginShowSelector(MenuSystem.PlayerIndex, null, null);
            if (!storageRequest.IsCompleted)
                return;
            device = StorageDevice.EndShowSelector(storageRequest);
            storageRequest = null;
            if (device == null || !device.IsConnected)
                return;
            if (!GlobalVariablePool.KeyExists("ProfileData"))
                new ProfileScreen();
            loadProfileRequest = true;
            ServeProfileRequests();
            new HighScores(HighScoreCount, device);
            decisionState = DecisionState.Yes;
        }

        /// <summary>
        /// Writes the high-score table to the storage device, once there is one.
        /// </summary>
        public void SaveHighScores()
        {
            if (device != null)
                HighScores.SaveHighScores(device);
        }

        private void ServeProfileRequests()
        {
            if (device == null)
                return;
            if (loadProfileRequest)
                ProfileScreen.LoadProfile(device);
            if (saveProfileRequest)
                ProfileScreen.SaveProfile(device);
        }

        public override void Update()
        {
            if (Engine.TriggerState != TriggerStates.QuitRecall)
                Engine.TriggerState = TriggerStates.None;
            ServeProfileRequests();
            if (levelManagerState != LevelManagerState.None && !Engine.IsPaused &&
                (levelCompletionFlag || Engine.StateOfGame == StateOfGame.Menu))
                ShowMenus();
            if (LockTriggerStateOnce)
            {
                LockTriggerStateOnce = false;
                confirmExit = true;
                quitAnswerYes = false;
            }
            if (menuSystem == null || blockMenuUpdate)
                return;

            if (confirmExit)
                UpdateQuitQuestion();
            else if (levelManagerState == LevelManagerState.None)
            {
                TriggerStates trigger = menuSystem.Update();
                if (trigger != TriggerStates.None && Engine.TriggerState != TriggerStates.QuitRecall)
                    Engine.TriggerState = trigger;
            }
            else if (!Engine.IsPaused)
            {
                foreach (Level level in levels)
                    level.Update();
                if (isPauseingEnabled && Engine.StateOfGame == StateOfGame.Playing &&
                    MenuSystem.WasPressed(Buttons.Start, Buttons.Start, Keys.Escape))
                    Pause();
            }
        }

        /// <summary>
        /// Left or right changes the answer (No at first); A (Enter) gives it, B (Escape) takes the
        /// question away. Yes ends the game.
        /// </summary>
        private void UpdateQuitQuestion()
        {
            if (MenuSystem.WasPressed(Buttons.DPadLeft, Buttons.LeftThumbstickLeft, Keys.Left) ||
                MenuSystem.WasPressed(Buttons.DPadRight, Buttons.LeftThumbstickRight, Keys.Right))
                quitAnswerYes = !quitAnswerYes;
            if (MenuSystem.WasPressed(Buttons.A, Buttons.A, Keys.Enter))
            {
                confirmExit = false;
                if (quitAnswerYes)
                    Engine.TriggerState = TriggerStates.QuitRecall;
            }
            else if (MenuSystem.WasPressed(Buttons.B, Buttons.Back, Keys.Escape))
                confirmExit = false;
        }

        /// <summary>
        /// Acts on a chosen item that starts, resumes or leaves a level.
        /// </summary>
        internal void ItemChosen(MenuItem item)
        {
            if (item.stateOfGame == StateOfGame.Loading)
                StartLevel(item.name == "Wipeout" ? LMGameTheme.Wipeout : LMGameTheme.Adventure);
            else if (Engine.IsPaused && item.stateOfGame == StateOfGame.Resume && item.screen == null)
            {
                Engine.IsPaused = false;
                //the press that resumed is not seen again by the level
                if (Engine.GamePadDevice != null)
                    Engine.GamePadDevice.Update();
                levelManagerState = LevelManagerState.Initialized;
                Engine.StateOfGame = StateOfGame.Playing;
            }
            else if (Engine.IsPaused && item.stateOfGame == StateOfGame.Menu)
            {
                Engine.IsPaused = false;
                IsBacktoMenuCalled = true;
                ShowMenus();
            }
        }

        /// <summary>
        /// Shows the first level's gameplay screen and sets the state the game waits for to load
        /// and run it.
        /// </summary>
        private void StartLevel(LMGameTheme theme)
        {
            gameTheme = theme;
            if (levels.Count > 0)
            {
                levels[0].SetScreenActive((int)LevelStates.GAMEPLAYSCREEN);
                levels[0].Initialized = true;
            }
            levelManagerState = LevelManagerState.Initialized;
            levelCompletionFlag = false;
            Engine.StateOfGame = StateOfGame.Playing;
        }

        /// <summary>
        /// Hides the levels' screens and gives the screen back to the menus.
        /// </summary>
        private void ShowMenus()
        {
            foreach (Level level in levels)
            {
                GameScreen screen;
                while ((screen = level.GetCurrentScreen()) != null)
                    screen.Visible = false;
            }
            levelManagerState = LevelManagerState.None;
            levelCompletionFlag = false;
        }

        /// <summary>
        /// The level stops (Engine.IsPaused) and the pause screen takes the screen.
        /// </summary>
        private void Pause()
        {
            Engine.IsPaused = true;
            levelManagerState = LevelManagerState.None;
            menuSystem.ActiveScreen = menuSystem.PauseScreen;
            menuSystem.ActiveScreen.WakeUp();
        }

        /// <summary>
        /// Draws the quit question in a box over the screen, in the start screen's font.
        /// </summary>
        public override void Draw()
        {
            if (!confirmExit || menuSystem == null || menuSystem.StartScreen == null || menuSystem.StartScreen.Font == null)
                return;
            SpriteFont font = menuSystem.StartScreen.Font;
            Rectangle viewport = Engine.GraphicsDevice.Viewport.Bounds;
            Rectangle box = new Rectangle(viewport.Width / 4, viewport.Height / 3, viewport.Width / 2, viewport.Height / 3);
            if (background != null)
                Engine.SpriteBatch.Draw(background, box, Color.White);
            Vector2 at = new Vector2(box.X + font.LineSpacing, box.Y + font.LineSpacing);
            Engine.SpriteBatch.DrawString(font, "Do you want to quit Recall?", at, Color.Gold);
            at.Y += 2 * font.LineSpacing;
            Engine.SpriteBatch.DrawString(font, "Yes", at, quitAnswerYes ? Color.White : Color.Gray);
            Engine.SpriteBatch.DrawString(font, "No", at + new Vector2(box.Width / 2, 0), quitAnswerYes ? Color.Gray : Color.White);
        }
    }
}
