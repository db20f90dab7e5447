namespace RecallSpace
{
    /// <summary>
    /// The scene's base object, made once by the game.
    /// </summary>
    public class Base
    {
    }
}
