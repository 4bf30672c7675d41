namespace StarterFiles
{
    class AppLauncher
    {
        /// <summary>
        /// The starting point of any program -- where it all begins!
        /// All this function needs to do is create a user interface object
        /// And call the method that makes the interface run
        /// </summary>
        /// <param name="args"></param>
        static void Main(string[] args)
        {
            PeriodicTableUI ui = new PeriodicTableUI();

            // This returns only after the user chooses Quit and presses Enter.
            ui.RunProgram();
        }

    }
}
