using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Othello_Program
{
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // The using block disposes the game once Run returns.
            using (Othello game = new Othello())
            {
                // Run blocks and drives InitializeWorld and then UpdateWorld each frame until Exit
                // is called.
                game.Run();
            }
        }
    }
}
