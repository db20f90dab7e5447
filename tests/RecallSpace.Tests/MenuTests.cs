using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    /// <summary>
    /// The menus built as TemplateGame.LoadMenu builds them (a part of its screens and items), run by
    /// a game that updates the engine and draws the menus as TemplateGame does; keys are held through
    /// MonoGame's keyboard.
    /// </summary>
    public class MenuTests : IDisposable
    {
        class MenuGame : Game
        {
            public readonly GraphicsDeviceManager Graphics;
            public LevelManager LevelManager;

            public MenuGame()
            {
                Graphics = new GraphicsDeviceManager(this) { SynchronizeWithVerticalRetrace = false };
                IsFixedTimeStep = false;
            }
            protected override void Update(GameTime gameTime)
            {
                if (LevelManager != null)
                    Engine.Update(gameTime);
            }
            protected override void Draw(GameTime gameTime)
            {
                if (LevelManager == null)
                    return;
                GraphicsDevice.Clear(Color.Black);
                Engine.SpriteBatch.Begin();
                LevelManager.MenuSystem.Draw();
                if (LevelManager.confirmExit)
                    LevelManager.Draw();
                Engine.SpriteBatch.End();
            }
        }

        readonly TempStorage storage = new TempStorage();
        readonly MenuGame game = new MenuGame();
        readonly LevelManager levelManager;
        readonly Level level1 = new Level("level1", 1, Vector3.Zero);

        public MenuTests()
        {
            game.RunOneFrame();
            Engine.SetupEngine(game.Graphics);
            Engine.KeyBoardDevice = new KeyboardDevice();
            // The default profile (Player1, 200) seeds the high-score table.
            new ProfileScreen();
            levelManager = new LevelManager(game);
            levelManager.AddLevel(level1);
            levelManager.isPauseingEnabled = true;
            LoadMenu();
            game.LevelManager = levelManager;
        }

        MenuScreen Screen(int index) { return levelManager.MenuSystem.MenuScreens[index]; }

        // As LoadMenu: fourteen screens (3, 4, 5, 9 and 10 static pages), the start screen leading to
        // the main menu, the main, options, pause, settings and mode screens with their items.
        void LoadMenu()
        {
            Texture2D background = new Texture2D(Engine.GraphicsDevice, 4, 4);
            SpriteFont font = Font();
            levelManager.AddMenuSystem(ref background);
            for (int i = 0; i <= 13; i++)
                levelManager.MenuSystem.AddMenuScreen(ref font, "", true, i != 6 && i != 10, "select", Color.Gold,
                                                      background, i == 3 || i == 4 || i == 5 || i == 9 || i == 10);
            Screen(10).NextScreen = Screen(0);
            Screen(0).AddMenuItem("Play Game", null, MenuState.ContinueAdventure, StateOfGame.Loading);
            Screen(0).AddMenuItem("Options", Screen(2));
            Screen(0).AddMenuItem("Credits", Screen(3));
            Screen(0).AddMenuItem("Hall of Fame", Screen(13));
            Screen(0).itemList[0].texture = background;
            Screen(2).AddMenuItem("How to Play", Screen(4));
            Screen(2).AddMenuItem("Controls", Screen(5));
            Screen(2).AddMenuItem("Settings", Screen(7));
            Screen(6).AddMenuItem("Resume", null, MenuState.Start, StateOfGame.Resume);
            Screen(6).AddMenuItem("Options", Screen(2), MenuState.Options, StateOfGame.Resume);
            Screen(6).AddMenuItem("Back To Menu", Screen(0), MenuState.Main, StateOfGame.InMenu);
            Screen(7).AddMenuItem("BackGround Music", Screen(7), MenuState.BkSound_onOff);
            Screen(7).AddMenuItem("Invert Y", Screen(7), MenuState.InvertY_OnOff);
            Screen(7).itemList[0].AddComboItems();
            Screen(7).itemList[0].ComboItem.AddMenuItem("ON", Screen(7));
            Screen(7).itemList[0].ComboItem.AddMenuItem("OFF", Screen(7));
            Screen(7).itemList[1].AddComboItems();
            Screen(7).itemList[1].ComboItem.AddMenuItem("OFF", Screen(7));
            Screen(7).itemList[1].ComboItem.AddMenuItem("ON", Screen(7));
            Screen(12).AddMenuItem("Adventure", null, MenuState.ContinueAdventure, StateOfGame.Loading);
            Screen(12).AddMenuItem("Wipeout", null, MenuState.ContinueAdventure, StateOfGame.Loading);
            Screen(12).itemList[1].lockTex = background;
            levelManager.MenuSystem.ActiveScreen = Screen(10);
            levelManager.MenuSystem.PauseScreen = Screen(6);
            levelManager.MenuSystem.StartScreen = Screen(10);
            levelManager.MenuSystem.HighScoreScreen = Screen(13);
            levelManager.MenuSystem.HowToPlayScreen = Screen(4);
            levelManager.MenuSystem.SelectionSound = "menu_buttons_12";
            levelManager.MenuSystem.ActiveScreen.WakeUp();
        }

        // A font whose every printable character is one white pixel.
        static SpriteFont Font()
        {
            Texture2D pixel = new Texture2D(Engine.GraphicsDevice, 1, 1);
            pixel.SetData(new[] { Color.White });
            List<Rectangle> glyphs = new List<Rectangle>();
            List<char> characters = new List<char>();
            List<Vector3> kerning = new List<Vector3>();
            for (char c = ' '; c <= '~'; c++)
            {
                glyphs.Add(new Rectangle(0, 0, 1, 1));
                characters.Add(c);
                kerning.Add(new Vector3(0, 1, 0));
            }
            return new SpriteFont(pixel, glyphs, glyphs, characters, 2, 0, kerning, '?');
        }

        static void HoldKeys(params Keys[] keys)
        {
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Keys>(keys) });
        }

        void Press(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                HoldKeys(key);
                game.Tick();
                HoldKeys();
                game.Tick();
            }
        }

        public void Dispose()
        {
            HoldKeys();
            new GamerServicesComponent(game).Update(new GameTime());
            game.Dispose();
            Engine.Services.RemoveService(typeof(IGraphicsDeviceService));
            ((List<IntPtr>)typeof(GraphicsDevice).GetField("_disposeContexts", BindingFlags.NonPublic | BindingFlags.Static)
                .GetValue(null)).Clear();
            Engine.KeyBoardDevice = null;
            Engine.StateOfGame = StateOfGame.Playing;
            Engine.TriggerState = TriggerStates.None;
            Engine.IsPaused = false;
            Engine.InvertY = false;
            MediaPlayer.IsMuted = false;
            LevelManager.confirmExit = false;
            LevelManager.decisionState = DecisionState.None;
            LevelManager.IsBacktoMenuCalled = false;
            storage.Dispose();
        }

        [Fact]
        public void TheStartScreenLeadsToTheMainMenuAndTheStorageIsHad()
        {
            HoldKeys(Keys.Enter);
            game.Tick();

            Assert.Same(Screen(0), levelManager.MenuSystem.ActiveScreen);
            Assert.Equal(TriggerStates.Select, Engine.TriggerState);
            HoldKeys();
            game.Tick();
            Assert.Equal(TriggerStates.None, Engine.TriggerState);

            levelManager.AskForStorage();
            Assert.Equal(DecisionState.Yes, LevelManager.decisionState);
            Assert.True(GlobalVariablePool.KeyExists("HighScoreData"));
        }

        [Fact]
        public void AnItemOpensItsScreenAndBackReturns()
        {
            Press(Keys.Enter, Keys.Down, Keys.Enter);
            Assert.Same(Screen(2), levelManager.MenuSystem.ActiveScreen);

            Press(Keys.Enter);
            Assert.Same(Screen(4), levelManager.MenuSystem.ActiveScreen);
            Press(Keys.Enter);
            Assert.Same(Screen(2), levelManager.MenuSystem.ActiveScreen);

            Press(Keys.Escape, Keys.Escape);
            Assert.Same(Screen(10), levelManager.MenuSystem.ActiveScreen);
        }

        [Fact]
        public void SettingsCombosChangeMusicAndInvertY()
        {
            Press(Keys.Enter, Keys.Down, Keys.Enter, Keys.Down, Keys.Down, Keys.Enter);
            Assert.Same(Screen(7), levelManager.MenuSystem.ActiveScreen);

            Press(Keys.Right);
            Assert.True(MediaPlayer.IsMuted);
            Press(Keys.Down, Keys.Right);
            Assert.True(Engine.InvertY);
            Press(Keys.Right);
            Assert.True(Engine.InvertY);
            Press(Keys.Left);
            Assert.False(Engine.InvertY);
            Assert.Same(Screen(7), levelManager.MenuSystem.ActiveScreen);
        }

        [Fact]
        public void InTrialTheLockedItemIsRefusedAndUnlockAsksTheMarketplace()
        {
            Screen(12).itemList[1].isLocked = true;
            levelManager.MenuSystem.ActiveScreen = Screen(12);
            Screen(12).WakeUp();

            Press(Keys.Down, Keys.Enter);
            Assert.Equal(LevelManagerState.None, levelManager.levelManagerState);
            Assert.False(level1[(int)LevelStates.GAMEPLAYSCREEN].Visible);

            Screen(0).AddMenuItem("Unlock FullGame", Screen(0), MenuState.Unlock);
            levelManager.MenuSystem.ActiveScreen = Screen(0);
            Press(Keys.Up, Keys.Enter);
            Assert.True(Guide.IsVisible);
            Assert.Equal(WindowState.Block, Screen(0).windowState);
            Assert.True(Guide.IsTrialMode);
            Assert.Same(Screen(0), levelManager.MenuSystem.ActiveScreen);
        }

        [Fact]
        public void TheHallOfFameListsTheSavedScores()
        {
            levelManager.AskForStorage();
            HighScores.SaveHighScore("Ann", 2, 700, 0, 0);
            levelManager.SaveHighScores();
            GlobalVariablePool.SetValue("HighScoreData", new HighScoreData(5));
            LevelManager.decisionState = DecisionState.None;
            levelManager.AskForStorage();

            Press(Keys.Enter, Keys.Up, Keys.Enter);

            Assert.Same(Screen(13), levelManager.MenuSystem.ActiveScreen);
            Assert.Equal("Ann 700 2" + Environment.NewLine + "Player1 200 0", Screen(13).BodyText);
            Assert.True(File.Exists(Path.Combine(storage.Root, "SavedGames", "Recall", "highscores.lst")));
        }

        [Fact]
        public void PlayPausesResumesAndGoesBackToTheMenu()
        {
            Press(Keys.Enter, Keys.Enter);
            Assert.Equal(StateOfGame.Playing, Engine.StateOfGame);
            Assert.Equal(LevelManagerState.Initialized, levelManager.levelManagerState);
            Assert.Equal(LevelManager.LMGameTheme.Adventure, levelManager.GameThemeReturn);
            Assert.True(level1.Initialized && level1[(int)LevelStates.GAMEPLAYSCREEN].Visible);

            Press(Keys.Escape);
            Assert.True(Engine.IsPaused);
            Assert.Same(Screen(6), levelManager.MenuSystem.ActiveScreen);
            Press(Keys.Enter);
            Assert.False(Engine.IsPaused);
            Assert.Equal(LevelManagerState.Initialized, levelManager.levelManagerState);

            levelManager.isPauseingEnabled = false;
            Press(Keys.Escape);
            Assert.False(Engine.IsPaused);
            levelManager.isPauseingEnabled = true;

            Press(Keys.Escape, Keys.Up, Keys.Enter);
            Assert.False(Engine.IsPaused);
            Assert.True(LevelManager.IsBacktoMenuCalled);
            Assert.Equal(LevelManagerState.None, levelManager.levelManagerState);
            Assert.False(level1[(int)LevelStates.GAMEPLAYSCREEN].Visible);
            Assert.Same(Screen(0), levelManager.MenuSystem.ActiveScreen);
            Press(Keys.Escape);
            Assert.Same(Screen(10), levelManager.MenuSystem.ActiveScreen);
        }

        [Fact]
        public void BackOnTheStartScreenAsksToQuitAndYesQuits()
        {
            HoldKeys(Keys.Escape);
            game.Tick();
            Assert.Equal(TriggerStates.Back, Engine.TriggerState);
            // What the game does with Back on its start screen.
            LevelManager.LockTriggerStateOnce = true;
            Engine.TriggerState = TriggerStates.None;
            HoldKeys();
            game.Tick();
            Assert.True(LevelManager.confirmExit);

            Press(Keys.Enter);
            Assert.False(LevelManager.confirmExit);
            Assert.NotEqual(TriggerStates.QuitRecall, Engine.TriggerState);
            Assert.Same(Screen(10), levelManager.MenuSystem.ActiveScreen);

            LevelManager.LockTriggerStateOnce = true;
            Press(Keys.Right, Keys.Enter);
            Assert.Equal(TriggerStates.QuitRecall, Engine.TriggerState);
        }
    }
}
