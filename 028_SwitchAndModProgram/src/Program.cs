namespace SwitchAndMod_Program
{
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Disposing the game when Run returns releases its graphics and audio resources.
            using (SwitchAndMod game = new SwitchAndMod())
            {
                // Blocks until the game exits.
                game.Run();
            }
        }
    }
}
