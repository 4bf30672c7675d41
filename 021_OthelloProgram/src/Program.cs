 
/*
 * Entry point: creates the console Othello UI and runs one game.
 */
namespace Othello_Program {
    static class Program {
 
        static void Main(string[] args)
        {
            OthelloUI game = new OthelloUI();
            game.Run();
        }
    }
}
