/*
 * Creates the garden game, runs its loop, and disposes of it when Run returns.
 */
using XNACS1Lib;
using InsectsGarden_Program;

namespace Program
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (InsectsGarden myGame = new InsectsGarden())
                { myGame.Run(); }
        }
      
    }
}
