namespace Othello_Guide_Program {
#if WINDOWS || LINUX
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program {
        static void Main(string[] args) {
            using (Othello_Guide game = new Othello_Guide())
                game.Run();
        }
    }
#endif
}
