namespace Program {
#if WINDOWS || XBOX
    static class Program {
        static void Main(string[] args) {
            using (CatchToyGame_Program.CatchToyGame game = new CatchToyGame_Program.CatchToyGame()) {
                game.Run();
            }
        }
    }
#endif
}
