namespace ValdaLor
{
    /// <summary>
    /// The heads-up display of a level's gameplay screen: lives, level time and the score text.
    /// </summary>
    public class HUD : Component
    {
        private int lives;
        private int levelTime;
        private string scoreString;
        //false until the HUD has been shown since the gameplay screen last appeared
        public bool startFlag;

        public int Lives
        {
            get { return lives; }
        }

        public HUD(int lives, int levelTime, string scoreString, GameScreen parent)
            : base(parent)
        {
            this.lives = lives;
            this.levelTime = levelTime;
            this.scoreString = scoreString;
        }

        /// <summary>
        /// Takes the level's lives count for display.
        /// </summary>
        public void UpdateHUD(int lives)
        {
            this.lives = lives;
            startFlag = true;
        }
    }
}
