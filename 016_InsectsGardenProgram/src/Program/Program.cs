namespace Program {
#if WINDOWS || XBOX
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args) {
            using (InsectsGarden_Program.InsectsGarden ig = new InsectsGarden_Program.InsectsGarden()) {
                ig.Run();
            }
        }
    }
#endif
}
