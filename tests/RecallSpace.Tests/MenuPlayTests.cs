/*
 * Plays the real game in-process. RealGame runs frames and presses buttons on a virtual pad, and
 * tests reach its private state by field name, as in game["levelManager"]. Most checks read static
 * state (LevelManager.confirmExit, Engine, SceneEnv, Guide, MediaPlayer, Sound) after a run of
 * presses, so each step depends on where the previous one left the menu cursor. TempStorage gives
 * the game a save folder for the tests that look at the high score file.
 */
using System;
using System.IO;
using System.Reflection;
using GameTemplateUpdated;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using ValdaLor;
using XnaStandIns;
using Xunit;

namespace RecallSpace.Tests
{
    /// <summary>
    /// The menus, the pause, the trial and the saving of the real game, played with the pad.
    /// </summary>
    public class MenuPlayTests
    {
        /// <summary>
        /// game["name"] reads a private field of the game by name; the menus hang off its level
        /// manager.
        /// </summary>
        static LevelManager Levels(RealGame game) { return (LevelManager)game["levelManager"]; }
        static MenuSystem Menus(RealGame game) { return Levels(game).MenuSystem; }

        static string HighScoreFile(TempStorage storage)
        {
            // Where the game keeps its high scores inside the given storage.
            return Path.Combine(storage.Root, "SavedGames", "Recall", "highscores.lst");
        }

        // From the start screen to the main menu.
        static void ToTheMainMenu(RealGame game)
        {
            // Five frames let the start screen come up; A opens the main menu, and five more
            // frames let it settle.
            game.Frames(5);
            game.Press(Buttons.A);
            game.Frames(5);
        }

        /// <summary>
        /// Holds the button on the given pad for three frames and releases it for three, so the
        /// game sees one press from that pad alone.
        /// </summary>
        static void Press(RealGame game, VirtualPad pad, Buttons button)
        {
            pad.SetButton(button, true);
            game.Frames(3);
            pad.SetButton(button, false);
            game.Frames(3);
        }

        [Fact]
        public void BackOnTheStartScreenAsksToQuitAndYesEndsTheTrialGameUnsaved()
        {
            using (TempStorage storage = new TempStorage())
            using (RealGame game = new RealGame(storage))
            {
                bool exiting = false;
                game.Game.Exiting += (sender, args) => exiting = true;
                game.Frames(5);
                // Back on the start screen asks whether to quit; B declines and leaves the game
                // where it was.
                game.Press(Buttons.Back);
                Assert.True(LevelManager.confirmExit);
                game.Press(Buttons.B);
                Assert.False(LevelManager.confirmExit);
                Assert.Equal("StartScreen", game.GameState);

                // Back from the main menu leads to the start screen, where Back asks again.
                game.Press(Buttons.A);
                game.Frames(5);
                game.Press(Buttons.B);
                Assert.Same(Menus(game).StartScreen, Menus(game).ActiveScreen);
                game.Press(Buttons.Back);
                Assert.True(LevelManager.confirmExit);
                // A on the question keeps the first choice, which does not quit; DPadRight moves
                // to the other choice, and A then exits.
                game.Press(Buttons.A);
                Assert.False(exiting);

                game.Press(Buttons.Back);
                game.Press(Buttons.DPadRight);
                game.Press(Buttons.A);
                Assert.True(exiting);
                // A trial game writes no high score file on exit.
                Assert.False(File.Exists(HighScoreFile(storage)));
            }
        }

        [Fact]
        public void TheMainMenuLeadsToOptionsSettingsCreditsHallOfFameAndUnlock()
        {
            using (RealGame game = new RealGame())
            {
                MenuSystem menus = Menus(game);
                ToTheMainMenu(game);
                // The main menu has five items in the trial and four in the full game.
                Assert.Equal(5, menus.MenuScreens[0].itemList.Count);

                // Down to the second item, then A, opens Options (MenuScreens[2]); the first
                // Options item opens How to Play.
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.A);
                Assert.Same(menus.MenuScreens[2], menus.ActiveScreen);
                game.Press(Buttons.A);
                Assert.Same(menus.HowToPlayScreen, menus.ActiveScreen);
                // A ("next") leads to the second page, B back to How to Play, and B again to Options.
                game.Press(Buttons.A);
                Assert.Same(menus.MenuScreens[9], menus.ActiveScreen);
                game.Press(Buttons.B);
                Assert.Same(menus.HowToPlayScreen, menus.ActiveScreen);
                game.Press(Buttons.B);
                // The second Options item opens MenuScreens[5].
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.A);
                Assert.Same(menus.MenuScreens[5], menus.ActiveScreen);
                game.Press(Buttons.B);
                // Up from the first item goes round to the last, Settings.
                game.Press(Buttons.DPadUp);
                game.Press(Buttons.A);
                Assert.Same(menus.MenuScreens[7], menus.ActiveScreen);

                // The Settings rows, in order, are music mute, music volume, effects on, effects
                // volume and invert Y. Right toggles a switch and Left lowers a volume by 0.1, so
                // 1 becomes 0.9.
                game.Press(Buttons.DPadRight);
                Assert.True(MediaPlayer.IsMuted);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.DPadLeft);
                Assert.Equal(0.9f, MediaPlayer.Volume, 3);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.DPadRight);
                Assert.False(Sound.EffectsOn);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.DPadLeft);
                Assert.Equal(0.9f, Sound.EffectsVolume, 3);
                // The volume reaches the effect cues' XACT category, also while a cue is held playing.
                Sound.EffectsOn = true;
                Engine.GameSound.PlaySound();
                Engine.GameSound.PauseSound();
                // 0.9 - 0.1 - 0.1 + 0.1 gives 0.8.
                game.Press(Buttons.DPadLeft);
                game.Press(Buttons.DPadLeft);
                game.Press(Buttons.DPadRight);
                Assert.Equal(0.8f, Sound.EffectsVolume, 3);
                // Reads the private audio engine of the game's Sound, then the private volume
                // array of its Default category, to check that the value reached it.
                AudioEngine audio = (AudioEngine)typeof(Sound).GetField("audioEngine", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Engine.GameSound);
                Assert.Equal(0.8f, ((float[])typeof(AudioCategory).GetField("_volume", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(audio.GetCategory("Default")))[0], 3);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.DPadRight);
                Assert.True(Engine.InvertY);
                // A combo stops at its last value.
                game.Press(Buttons.DPadRight);
                Assert.True(Engine.InvertY);
                game.Press(Buttons.DPadLeft);
                Assert.False(Engine.InvertY);
                // Puts the music back as it was, since MediaPlayer is global and other tests see
                // it.
                MediaPlayer.IsMuted = false;
                MediaPlayer.Volume = 1f;

                // Two presses of B return to the main menu, whose third item opens MenuScreens[3].
                game.Press(Buttons.B);
                game.Press(Buttons.B);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.A);
                Assert.Same(menus.MenuScreens[3], menus.ActiveScreen);
                game.Press(Buttons.B);
                // The fourth item opens the hall of fame, which shows only the default entry.
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.A);
                Assert.Same(menus.HighScoreScreen, menus.ActiveScreen);
                Assert.Equal("Player1 200 0", menus.HighScoreScreen.BodyText);

                // Unlock asks the marketplace, which sells nothing here: the game stays a trial.
                game.Press(Buttons.B);
                // Up from the hall of fame item reaches Unlock, the fifth item.
                game.Press(Buttons.DPadUp);
                game.Press(Buttons.A);
                Assert.Equal(MenuState.Unlock, menus.MenuState);
                Assert.True(Guide.IsTrialMode);
                Assert.Equal(5, menus.MenuScreens[0].itemList.Count);
            }
        }

        [Fact]
        public void PlayGamePausesResumesAndBackToMenuReturnsToTheCheckpoint()
        {
            using (RealGame game = new RealGame())
            {
                LevelManager levels = Levels(game);
                ToTheMainMenu(game);
                // The first main menu item starts the game in the Adventure theme.
                game.Press(Buttons.A);
                Assert.Equal("StartTransition", game.GameState);
                Assert.Equal(GameTheme.Adventure, SceneEnv.gameTheme);

                // No pause while the first assets load; the game allows it once they are in.
                game.Press(Buttons.Start);
                Assert.False(Engine.IsPaused);
                levels.isPauseingEnabled = true;
                game.Press(Buttons.Start);
                // Pausing also pauses vibration and shows the pause screen; its second item opens
                // the same options screen as the main menu.
                Assert.True(Engine.IsPaused);
                Assert.True(Engine.GamePadDevice.vibrationPaused);
                Assert.Same(levels.MenuSystem.PauseScreen, levels.MenuSystem.ActiveScreen);
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.A);
                Assert.Same(levels.MenuSystem.MenuScreens[2], levels.MenuSystem.ActiveScreen);
                game.Press(Buttons.B);

                // Resume; the game's next update does not see the A again (in the intro it would skip it).
                game.Pad.SetButton(Buttons.A, true);
                // Runs up to five frames, with A held, until the pause ends.
                for (int i = 0; i < 5 && Engine.IsPaused; i++)
                    game.Frames(1);
                Assert.False(Engine.IsPaused);
                Assert.False(Engine.GamePadDevice.WasButtonPressed(Buttons.A));
                game.Pad.SetButton(Buttons.A, false);
                game.Frames(3);
                Assert.Equal("StartTransition", game.GameState);

                // Current points and orb counts, and the checkpoint values they should fall back
                // to: 7000 to 5000, 2 platinum to 1, and 3 crown to 1.
                SceneEnv.GamePointsAchieved = 7000;
                SceneEnv.NoOfPlatinumOrbsCollected = 2;
                SceneEnv.NoOfCrownOrbsCollected = 3;
                SceneEnv.CheckPointReachedScore = 5000;
                SceneEnv.CheckPointReachedPlatinumOrbCount = 1;
                SceneEnv.CheckPointReachedCrownOrbCount = 1;
                // Start pauses, Up goes round to the last pause item, and A returns to the menu.
                game.Press(Buttons.Start);
                game.Press(Buttons.DPadUp);
                game.Press(Buttons.A);
                Assert.False(Engine.IsPaused);
                Assert.Equal("StartScreen", game.GameState);
                Assert.Same(levels.MenuSystem.MenuScreens[0], levels.MenuSystem.ActiveScreen);
                Assert.Equal(5000, SceneEnv.GamePointsAchieved);
                Assert.Equal(1, SceneEnv.NoOfPlatinumOrbsCollected);
                Assert.Equal(1, SceneEnv.NoOfCrownOrbsCollected);
            }
        }

        [Fact]
        public void InTheTrialWipeoutIsLockedAndTheFullGameUnlocksIt()
        {
            using (RealGame game = new RealGame())
            {
                LevelManager levels = Levels(game);
                ToTheMainMenu(game);
                // No item leads to the mode screen.
                MenuScreen modes = levels.MenuSystem.MenuScreens[12];
                // Made active by hand and woken as on entry.
                levels.MenuSystem.ActiveScreen = modes;
                modes.WakeUp();
                // The second item, Wipeout, is locked in the trial: the screen stays and no level
                // starts.
                game.Press(Buttons.DPadDown);
                game.Press(Buttons.A);
                Assert.Same(modes, levels.MenuSystem.ActiveScreen);
                Assert.Equal(LevelManagerState.None, levels.levelManagerState);

                // After leaving trial mode, one frame is enough for the main menu to drop an item.
                Guide.SetTrialModeForTests(false);
                game.Frames(1);
                Assert.Equal(4, levels.MenuSystem.MenuScreens[0].itemList.Count);
                // The mode screen is still active with Wipeout under the cursor, and A now starts
                // it.
                game.Press(Buttons.A);
                Assert.Equal(LevelManager.LMGameTheme.Wipeout, levels.GameThemeReturn);
                Assert.Equal(LevelManagerState.Initialized, levels.levelManagerState);
            }
        }

        [Fact]
        public void AboveElevenThousandPointsTheTrialEndsAtTheStartScreenOncePerReset()
        {
            using (RealGame game = new RealGame())
            {
                ToTheMainMenu(game);
                game.Press(Buttons.A);
                game.Frames(3);

                // While trailOnce is true, 11001 points (just above 11000) change nothing.
                game["trailOnce"] = true;
                SceneEnv.GamePointsAchieved = 11001;
                game.Frames(3);
                Assert.Equal("StartTransition", game.GameState);

                // With the flag cleared, the next frames end the trial: the game goes back to the
                // start screen, points are reset, the guide is not shown, and trailOnce is false
                // again.
                game["trailOnce"] = false;
                game.Frames(3);
                Assert.False(Guide.IsVisible);
                Assert.Equal("StartScreen", game.GameState);
                Assert.Same(Menus(game).StartScreen, Menus(game).ActiveScreen);
                Assert.Equal(0, SceneEnv.GamePointsAchieved);
                Assert.False((bool)game["trailOnce"]);
                Assert.True(Guide.IsTrialMode);
            }
        }

        [Fact]
        public void ThePadThatPressesFirstIsThePlayersAndLosingItPauses()
        {
            using (RealGame game = new RealGame())
            using (VirtualPad second = VirtualPad.Attach())
            {
                game.Frames(5);
                // The second pad presses first, on the start screen, and becomes the player's pad.
                Press(game, second, Buttons.X);
                Assert.Equal(PlayerIndex.Two, Engine.GamePadDevice.PlayerIndex);
                Press(game, second, Buttons.A);
                game.Frames(5);
                Assert.Equal("Menu", game.GameState);
                // The game's first pad is then ignored when choosing the player.
                game.Press(Buttons.X);
                Assert.Equal(PlayerIndex.Two, Engine.GamePadDevice.PlayerIndex);

                // Removing the player's pad pauses the game, and attaching a pad again resumes it.
                second.Dispose();
                game.Frames(3);
                Assert.True(Engine.IsPaused);
                using (VirtualPad again = VirtualPad.Attach())
                {
                    game.Frames(3);
                    Assert.False(Engine.IsPaused);
                }
            }
        }

        [Fact]
        public void TheFullGameSavesItsHighScoresAtExitAndTheNextStartRestoresThem()
        {
            using (TempStorage storage = new TempStorage())
            {
                using (RealGame game = new RealGame(storage))
                {
                    // In the full game, A on the start screen is expected to create the avatar
                    // object.
                    Guide.SetTrialModeForTests(false);
                    game.Frames(5);
                    Assert.Null(SceneEnv.avatarObject);
                    game.Press(Buttons.A);
                    game.Frames(5);
                    Assert.NotNull(SceneEnv.avatarObject);

                    // The checkpoint the game records when a memory is earned.
                    SceneEnv.GamePointsAchieved = 7000;
                    SceneEnv.NoOfPlatinumOrbsCollected = 2;
                    SceneEnv.NoOfCrownOrbsCollected = 1;
                    // The private method is called through reflection with no arguments.
                    typeof(TemplateGame).GetMethod("RecordScoreAndStoreCKPoint", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(game.Game, null);
                    // B goes back to the start screen; then Back, DPadRight and A quit, and the
                    // full game writes the file on exit.
                    game.Press(Buttons.B);
                    game.Press(Buttons.Back);
                    game.Press(Buttons.DPadRight);
                    game.Press(Buttons.A);
                    Assert.True(File.Exists(HighScoreFile(storage)));
                }
                using (RealGame game = new RealGame(storage))
                {
                    ToTheMainMenu(game);
                    // As the first level load does.
                    game.Game.LoadFirstHighScoreData();
                    // A new game on the same storage reads the file and restores the checkpoint of
                    // 7000 points, 2 platinum orbs and 1 crown orb.
                    Assert.Equal(7000, SceneEnv.GamePointsAchieved);
                    Assert.Equal(2, SceneEnv.NoOfPlatinumOrbsCollected);
                    Assert.Equal(1, SceneEnv.NoOfCrownOrbsCollected);
                }
            }
        }
    }
}
