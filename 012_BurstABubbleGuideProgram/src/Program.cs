/*
 * Entry point that creates the game, runs it, and disposes it afterwards.
 */
namespace BurstABubble_Guide_Program {
    static class Program {
        static void Main(string[] args) {
            using (BurstABubble_Guide app = new BurstABubble_Guide())
                app.Run();
        }
    }
}
