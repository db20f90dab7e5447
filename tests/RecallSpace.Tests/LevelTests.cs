/*
 * Tests Level, which holds its screens indexed by LevelStates value and also by name, with at most
 * one active at a time. Screen names carry the level's name, as in level1EndScreen, yet the name
 * indexer takes the short name.
 */
using Microsoft.Xna.Framework;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    public class LevelTests
    {
        [Fact]
        public void ALevelHasFourHiddenScreensAndOneActiveAtATime()
        {
            Level level = new Level("level1", 1, Vector3.Zero);
            // A new level has no active screen.
            Assert.Null(level.GetCurrentScreen());
            Assert.Equal("level1EndScreen", level[(int)LevelStates.ENDSCREEN].Name);

            level.SetScreenActive((int)LevelStates.GAMEPLAYSCREEN);
            Assert.Same(level["GamePlayScreen"], level.GetCurrentScreen());

            level.SetScreenActive((int)LevelStates.ENDSCREEN);
            // With the end screen active, the screen at index 1 is expected to be hidden.
            Assert.False(level[1].Visible);
            Assert.Same(level["EndScreen"], level.GetCurrentScreen());
        }

        [Fact]
        public void OnlyAScreenHoldingADrawingScreenIsActiveWithOne()
        {
            Level level = new Level("level1", 1, Vector3.Zero);
            // Creating a DrawingScreen with the start screen attaches it there, so only that
            // screen reports having one.
            new DrawingScreen(level[(int)LevelStates.STARTSCREEN]);

            Assert.True(level.IsActiveWithDrawingScreen((int)LevelStates.STARTSCREEN));
            Assert.False(level.IsActiveWithDrawingScreen((int)LevelStates.GAMEPLAYSCREEN));
        }
    }
}
