namespace ValdaLor
{
    /// <summary>
    /// A component that draws a whole screen; a level screen holding one is drawn through it.
    /// </summary>
    public class DrawingScreen : Component
    {
        public DrawingScreen(GameScreen parent)
            : base(parent)
        {
        }
    }
}
