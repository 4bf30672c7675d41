/*
 * Creates the game object, runs its loop until it exits, then disposes it.
 */
namespace SwitchAndMod_Guide_Program
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (SwitchAndMod_Guide game = new SwitchAndMod_Guide())
            {
                game.Run();
            }
        }
    }
}
