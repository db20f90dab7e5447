using Microsoft.Xna.Framework.Input;

namespace ValdaLor
{
    /// <summary>
    /// The keyboard's state this frame and the frame before, read by Update once a frame.
    /// </summary>
    public class KeyboardDevice
    {
        private KeyboardState currentState;
        private KeyboardState previousState;

        public KeyboardDevice()
        {
            currentState = Keyboard.GetState();
            previousState = currentState;
        }

        public void Update()
        {
            previousState = currentState;
            currentState = Keyboard.GetState();
        }

        public bool IsKeyDown(Keys key)
        {
            return currentState.IsKeyDown(key);
        }
        /// <summary>
        /// True only in the frame the key went down.
        /// </summary>
        public bool WasKeyPressed(Keys key)
        {
            return currentState.IsKeyDown(key) && previousState.IsKeyUp(key);
        }
    }
}
