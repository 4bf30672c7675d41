/*
 * Creates the game, runs its loop, and disposes it when the loop ends.
 */
using BurstABubble_Program;

namespace Program
{
   static class Program
   {
      static void Main(string[] args)
      {
         using (BurstABubble game = new BurstABubble())
            game.Run();
      }
   }
}
