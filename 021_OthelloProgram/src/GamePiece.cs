using System;

 
namespace Othello_Program {
    ///<summary> GamePiece handles the color tokens the PlayBoard uses,
    /// and has methods to Draw each piece - appropriately colored -
    /// and methods to Flip each piece</summary>
    class GamePiece
    {
        private int m_Player;
 
        public GamePiece(int p) { m_Player = p; }
 
        ///<summary>Draws the single character to represent this piece - in its appropriate color</summary>
        public void DrawPiece()
        {
            //use the Console color switch, 
            //store the "current color" to a temp variable
            //so we can restore the color to the existing color later
            ConsoleColor current;
            // A player value other than the two constants prints nothing and leaves the cell
            // blank.
            switch (m_Player)
            {
            case PlayBoard.WhitePlayer:
                {
                // The previous foreground colour is put back so the board text keeps the colour
                // set in Run.
                current = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.White;
                Console.Write("W");
                Console.ForegroundColor = current;
                break;
                }
            case PlayBoard.BlackPlayer:
                {
                    current = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Black;
                Console.Write("B");
                Console.ForegroundColor = current;
                break;
                }
            }
    }
 
        ///<summary>Flips - from WHITE to BLACK or from BLACK to WHITE!</summary>
        public void FlipPiece()
        {
            if (m_Player == PlayBoard.WhitePlayer) m_Player = PlayBoard.BlackPlayer;
            else m_Player = PlayBoard.WhitePlayer;
        }
        /// <summary>
        /// Setting the owner directly does not depend on the disc's current colour, unlike
        /// FlipPiece.
        /// </summary>
        public void FlipToPlayer(int player)
        {
            m_Player = player;
        }
        public bool IsPlayer(int player)
        {
            return player == m_Player;
        }
    }
}
