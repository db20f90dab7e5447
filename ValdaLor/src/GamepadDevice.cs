using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace ValdaLor
{
    /// <summary>
    /// One player's pad: its state this frame and the frame before, read by Update once a frame,
    /// and its rumble, which can be paused and resumed.
    /// </summary>
    public class GamepadDevice
    {
        private PlayerIndex playerIndex;
        private GamePadState currentState;
        private GamePadState previousState;
        //the motor speeds last asked for, kept while the vibration is paused
        public float leftMotor;
        public float rightMotor;
        private bool paused;

        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
        public GamePadState State
        {
            get { return currentState; }
        }
        public bool IsConnected
        {
            get { return currentState.IsConnected; }
        }
        public Vector2 LeftStickPosition
        {
            get { return currentState.ThumbSticks.Left; }
        }
        public bool vibrationPaused
        {
            get { return paused; }
        }

        public GamepadDevice(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
            currentState = GamePad.GetState(playerIndex);
            previousState = currentState;
        }

        public void Update()
        {
            previousState = currentState;
            currentState = GamePad.GetState(playerIndex);
        }

        public bool IsButtonDown(Buttons button)
        {
            return currentState.IsButtonDown(button);
        }
        /// <summary>
        /// True only in the frame the button went down.
        /// </summary>
        public bool WasButtonPressed(Buttons button)
        {
            return currentState.IsButtonDown(button) && previousState.IsButtonUp(button);
        }

        /// <summary>
        /// Sets both motors; while paused the speeds are only kept, for ResumeVibration.
        /// </summary>
        public void SetVibration(float left, float right)
        {
            leftMotor = left;
            rightMotor = right;
            if (!paused)
                GamePad.SetVibration(playerIndex, left, right);
        }
        public void PauseVibration()
        {
            paused = true;
            GamePad.SetVibration(playerIndex, 0f, 0f);
        }
        public void ResumeVibration()
        {
            paused = false;
            GamePad.SetVibration(playerIndex, leftMotor, rightMotor);
        }
    }
}
