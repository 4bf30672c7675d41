/*
 * Entry point: creates the game, runs its loop until it exits, and disposes it through the using
 * block.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using BlockBreaker_Program;

namespace Program
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
        using (BlockBreaker_Program.BlockBreaker game = new BlockBreaker_Program.BlockBreaker())
            {
                game.Run();
            }
        }
    }
}
