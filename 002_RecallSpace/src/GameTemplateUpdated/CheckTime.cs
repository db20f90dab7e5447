using ValdaLor;

namespace GameTemplateUpdated
{
    /// <summary>
    /// An interval timer of its own, working as Util.CheckTimeCounter does for the shared one.
    /// </summary>
    public class CheckTime
    {
        /// <summary>
        /// Set to false to start the count again on the next CheckTimeCounter call.
        /// </summary>
        public bool timeFlagStart;
        private float startTime;

        /// <summary>
        /// Starts counting on the first call and returns true once timeRequired seconds of game
        /// time have passed; it stays true until timeFlagStart is cleared.
        /// </summary>
        public bool CheckTimeCounter(float timeRequired)
        {
            if (!timeFlagStart)
            {
                startTime = (float)Engine.GameTime.TotalGameTime.TotalSeconds;
                timeFlagStart = true;
            }
            return (float)Engine.GameTime.TotalGameTime.TotalSeconds - startTime >= timeRequired;
        }
    }
}
