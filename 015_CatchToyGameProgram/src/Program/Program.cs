/*
 * Creates the game, runs it until it exits, then disposes it.
 */
using CatchToyGame_Program;

namespace Program
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (CatchToyGame game = new CatchToyGame())
                game.Run();
        }
    }
}
