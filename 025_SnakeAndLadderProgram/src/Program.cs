namespace SnakeAndLadder_Program
{
#if WINDOWS || XBOX
    static class Program
    {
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
