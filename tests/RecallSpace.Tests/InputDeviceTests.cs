/*
 * Tests the keyboard and gamepad wrappers that the engine reads input through. Keys are set in
 * MonoGame's internal keyboard state and read after Engine.Update. The pad test only calls methods
 * and reads fields, so no pad is needed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using ValdaLor;
using Xunit;

namespace RecallSpace.Tests
{
    public class InputDeviceTests : IDisposable
    {
        // MonoGame's keyboard reads the keys its window reported; with no window the test reports them.
        internal static void HoldKeys(params Keys[] keys)
        {
            typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { new List<Keys>(keys) });
        }

        public void Dispose()
        {
            // Releases the keys and drops the device so the next test starts with nothing held.
            HoldKeys();
            Engine.KeyBoardDevice = null;
        }

        [Fact]
        public void AKeyIsPressedOnceAPressAndDownWhileHeld()
        {
            Engine.KeyBoardDevice = new KeyboardDevice();

            HoldKeys(Keys.Space);
            // Engine.Update reads the new keyboard state; a key that is down now and was up before
            // counts as pressed.
            Engine.Update(new GameTime());
            Assert.True(Engine.KeyBoardDevice.WasKeyPressed(Keys.Space));

            // Held across two updates, the key is still down but no longer a new press.
            Engine.Update(new GameTime());
            Assert.False(Engine.KeyBoardDevice.WasKeyPressed(Keys.Space));
            Assert.True(Engine.KeyBoardDevice.IsKeyDown(Keys.Space));

            HoldKeys();
            // One update with the key up, then down again, makes it a new press.
            Engine.Update(new GameTime());
            HoldKeys(Keys.Space);
            Engine.Update(new GameTime());
            Assert.True(Engine.KeyBoardDevice.WasKeyPressed(Keys.Space));
        }

        [Fact]
        public void VibrationAskedForWhilePausedIsKeptForTheResume()
        {
            GamepadDevice pad = new GamepadDevice(PlayerIndex.One);
            pad.PauseVibration();
            // While paused, the requested levels are kept in leftMotor and rightMotor for
            // ResumeVibration.
            pad.SetVibration(0.3f, 0.4f);

            Assert.True(pad.vibrationPaused);
            Assert.Equal(0.3f, pad.leftMotor);
            Assert.Equal(0.4f, pad.rightMotor);
            pad.ResumeVibration();
            Assert.False(pad.vibrationPaused);
        }
    }
}
