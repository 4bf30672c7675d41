/*
 * Creates the table UI and runs its menu until the user quits.
 */
namespace StarterFiles
{
    class AppLauncher
    {
        static void Main(string[] args)
        {
            PeriodicTableUI thePTUI = new PeriodicTableUI();
            thePTUI.RunProgram();
        }
    }
}
