/*
 * Draws one disc on the board as a filled circle and tracks which player owns it, so each flip
 * changes the owner and the colour together.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace Othello_Program
{
    internal class GamePiece
    {
        private const float PIECE_SIZE = 0.48f;
        private int m_Player;
        private XNACS1Circle m_Piece;

        /// <summary>
        /// Indexed by player number, so it holds one colour for Black (0) and one for White (1).
        /// </summary>
        private static readonly Color[] PIECE_COLOR;
        // From online reference: all static field initializers are executed just before
        //                        the static constructor
        static GamePiece()
        {
            PIECE_COLOR = new Color[2];
            PIECE_COLOR[PlayBoard.BlackPlayer] = Color.Black;
            PIECE_COLOR[PlayBoard.WhitePlayer] = Color.White;
        }

        public GamePiece(int x, int y, int p)
        {
            m_Player = p;

            // Cell (x, y) spans x to x+1 in world units, so adding 0.5 centres the disc, and a
            // radius of 0.48 keeps it just inside the cell.
            Vector2 center = new Vector2(x + 0.5f, y + 0.5f);
            m_Piece = new XNACS1Circle(center, PIECE_SIZE);
            m_Piece.OutsideColor = m_Piece.CenterColor = PIECE_COLOR[p];
        }

        public void FlipPiece()
        {
            // Any owner other than White becomes White.
            if (m_Player == PlayBoard.WhitePlayer)
                m_Player = PlayBoard.BlackPlayer;
            else
                m_Player = PlayBoard.WhitePlayer;
            m_Piece.CenterColor = m_Piece.OutsideColor = PIECE_COLOR[m_Player];
        }

        public void FlipToPlayer(int player)
        {
            m_Player = player;
            m_Piece.CenterColor = m_Piece.OutsideColor = PIECE_COLOR[m_Player];
        }

        public bool IsPlayer(int player)
        {
            return player == m_Player;
        }
    }
}
