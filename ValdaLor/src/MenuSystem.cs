using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace ValdaLor
{
    /// <summary>
    /// The game's menu screens and the screen active among them. It reads the pad and the
    /// keyboard as the game does: up and down select, left and right change a combo, A (Enter) or
    /// Start choose, B or Back (Escape) go back, or on the start screen ask whether to quit.
    /// </summary>
    public class MenuSystem
    {
        private LevelManager levelManager;
        private List<MenuScreen> menuScreens = new List<MenuScreen>();
        private MenuScreen activeScreen;

        public MenuScreen StartScreen;
        public MenuScreen PauseScreen;
        public MenuScreen HighScoreScreen;
        public MenuScreen HowToPlayScreen;
        //the sound cue played when the selection moves or an item is chosen
        public string SelectionSound;
        public MenuState MenuState;

        public List<MenuScreen> MenuScreens
        {
            get { return menuScreens; }
        }
        public MenuScreen ActiveScreen
        {
            get { return activeScreen; }
            set { activeScreen = value; }
        }
        /// <summary>
        /// The signed-in gamer's name, or the default profile's, Player1.
        /// </summary>
        public string PlayerName
        {
            get
            {
                Gamer gamer = Gamer.SignedInGamers[PlayerIndex];
                return gamer != null ? gamer.Gamertag : "Player1";
            }
        }

        internal MenuSystem(LevelManager levelManager)
        {
            this.levelManager = levelManager;
        }

        public void AddMenuScreen(ref SpriteFont font, string title, bool showSelectButton, bool showBackButton,
                                  string selectText, Color buttonColor, Texture2D background, bool isStaticPage)
        {
            menuScreens.Add(new MenuScreen(this, font, title, showSelectButton, showBackButton, selectText,
                                           buttonColor, background, isStaticPage));
        }

        public void Draw()
        {
            if (activeScreen != null)
                activeScreen.Draw();
        }

        internal static PlayerIndex PlayerIndex
        {
            get { return Engine.GamePadDevice != null ? Engine.GamePadDevice.PlayerIndex : PlayerIndex.One; }
        }
        internal static bool WasPressed(Buttons button, Buttons otherButton, Keys key)
        {
            return (Engine.GamePadDevice != null && (Engine.GamePadDevice.WasButtonPressed(button) || Engine.GamePadDevice.WasButtonPressed(otherButton)))
                || (Engine.KeyBoardDevice != null && Engine.KeyBoardDevice.WasKeyPressed(key));
        }

        /// <summary>
        /// Handles this frame's input on the active screen and returns the trigger it read.
        /// </summary>
        internal TriggerStates Update()
        {
            MenuScreen screen = activeScreen;
            if (screen == null || !screen.UpdateWindowState())
                return TriggerStates.None;

            if (WasPressed(Buttons.DPadUp, Buttons.LeftThumbstickUp, Keys.Up)) { screen.Move(-1); PlaySelectionSound(); }
            if (WasPressed(Buttons.DPadDown, Buttons.LeftThumbstickDown, Keys.Down)) { screen.Move(1); PlaySelectionSound(); }
            MenuItem item = screen.SelectedItem;
            if (item != null && item.ComboItem != null)
            {
                if (WasPressed(Buttons.DPadLeft, Buttons.LeftThumbstickLeft, Keys.Left)) screen.UpDateWithMenu(item, MenuScreen.Selection.Left);
                if (WasPressed(Buttons.DPadRight, Buttons.LeftThumbstickRight, Keys.Right)) screen.UpDateWithMenu(item, MenuScreen.Selection.Right);
            }

            TriggerStates trigger = TriggerStates.None;
            if (WasPressed(Buttons.A, Buttons.A, Keys.Enter)) trigger = TriggerStates.Select;
            else if (Engine.GamePadDevice != null && Engine.GamePadDevice.WasButtonPressed(Buttons.Start)) trigger = TriggerStates.Start;
            else if (WasPressed(Buttons.B, Buttons.Back, Keys.Escape)) trigger = TriggerStates.Back;

            if (trigger == TriggerStates.Select || trigger == TriggerStates.Start)
            {
                //How to Play leads on to the page whose back target the game set to it
                MenuScreen page = screen == HowToPlayScreen ? menuScreens.Find(other => other.PreviousScreen == screen) : null;
                if (item != null)
                    Choose(item);
                else if (page != null)
                    GoTo(page, screen);
                else if (screen.NextScreen != null)
                    GoTo(screen.NextScreen, screen);
                else if (screen.PreviousScreen != null)
                    GoBack();
            }
            else if (trigger == TriggerStates.Back && screen.PreviousScreen != null)
                GoBack();
            else if (trigger == TriggerStates.Back && screen == StartScreen)
                LevelManager.LockTriggerStateOnce = true;
            return trigger;
        }

        /// <summary>
        /// A locked item is refused. Leaving a level for the menu starts the way back again at
        /// the start screen.
        /// </summary>
        private void Choose(MenuItem item)
        {
            if (item.isLocked)
                return;
            PlaySelectionSound();
            if (item.menuState.HasValue)
                MenuState = item.menuState.Value;
            if (item.stateOfGame.HasValue)
                Engine.StateOfGame = item.stateOfGame.Value;
            if (item.menuState == MenuState.Unlock && Guide.IsTrialMode && !Guide.IsVisible)
                Guide.ShowMarketplace(PlayerIndex);
            if (item.screen != null && item.screen != activeScreen)
                GoTo(item.screen, item.stateOfGame == StateOfGame.Menu ? StartScreen : activeScreen);
            levelManager.ItemChosen(item);
        }

        private void GoTo(MenuScreen screen, MenuScreen previous)
        {
            screen.PreviousScreen = previous;
            activeScreen = screen;
            screen.WakeUp();
        }
        private void GoBack()
        {
            PlaySelectionSound();
            activeScreen = activeScreen.PreviousScreen;
            activeScreen.WakeUp();
        }

        private void PlaySelectionSound()
        {
            if (Engine.GameSound != null && SelectionSound != null)
            {
                Engine.GameSound.SoundName = SelectionSound;
                Engine.GameSound.PlaySound();
            }
        }
    }
}
