namespace SnakeAndLadder_Program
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
            using (SnakeAndLadder game = new SnakeAndLadder())
            {
                game.Run();
            }
        }
    }
}
