/*
 * Program entry point: builds a ConsoleUI and hands control to its RunProgram.
 */
namespace BSTSolution
{
    class Program
    {
        static void Main(string[] args)
        {
            ConsoleUI ui = new ConsoleUI();

            ui.RunProgram();
        }
    }
}
