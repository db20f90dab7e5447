using ValdaLor;

namespace GameTemplateUpdated
{
    /// <summary>
    /// An interval timer of its own, counting game time as Util.CheckTimeCounter does for the
    /// shared one.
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
        /// time have passed. The next call then starts a new count, so each corpse, blood plane
        /// or reload that uses the timer waits its full interval.
        /// </summary>
        public bool CheckTimeCounter(float timeRequired)
        {
            if (!timeFlagStart)
            {
                startTime = (float)Engine.GameTime.TotalGameTime.TotalSeconds;
                timeFlagStart = true;
            }
            if ((float)Engine.GameTime.TotalGameTime.TotalSeconds - startTime < timeRequired)
                return false;
            timeFlagStart = false;
            return true;
        }
    }
}
