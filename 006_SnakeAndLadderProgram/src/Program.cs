namespace SnakeAndLadder_Program
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            using (SnakeAndLadder game = new SnakeAndLadder())
            {
                game.Run();
            }
        }
    }
#endif
}
