namespace RecallSpace
{
    using System;
    using ValdaLor;
    using System.Runtime.InteropServices;

    #region Entry Point
    /// <summary>
    /// These are the program's entry points
    /// </summary>
    static class Program
    {
        [DllImport("User32.Dll")]
        public static extern void PostQuitMessage(int n);
        /// <summary>
        /// The main entry point for the application.
        /// The game object is disposed when Run returns, so graphics and content it owns are
        /// released before the process exits.
        /// </summary>
        [STAThread]
        static public void Main(string[] args)
        {
            //Start game
            using (TemplateGame game = new TemplateGame())
                game.Run();
        }
        public static LevelManager levelManager = null;
    }
    #endregion 
}
