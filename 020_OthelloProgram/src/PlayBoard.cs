/*
 * Holds the Othello grid, the piece counts and whose turn it is, and decides whether a move is
 * legal. PlayToCell places a piece only when some row, column or diagonal line from the empty cell
 * runs over opponent pieces to one of the current player's pieces. It flips the pieces in between
 * and moves their count from the opponent to the current player. The Check methods apply the same
 * line test without flipping, so HasValidPositions can look for any legal cell. The caller changes
 * turns itself with SwitchPlayer.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace Othello_Program
{
    internal class PlayBoard
    {
        private const float SIZE = 0.95f;

        public const int BlackPlayer = 0;
        public const int WhitePlayer = 1;

        private int m_Resolution;
        /// <summary>
        /// The first index is the world x of the cell and the second the world y; null marks an
        /// empty cell.
        /// </summary>
        private GamePiece[,] m_Board;
        /// <summary>
        /// Kept in step with the board: it starts at 2 each for the four centre pieces, flips move
        /// counts between players, and each placed piece adds one, so the sum is the number of
        /// occupied cells.
        /// </summary>
        private int[] m_NumPieces;

        private int m_CurrentPlayer;
        private string[] m_PlayerString;

        public PlayBoard(int res)
        {
            m_NumPieces = new int[2];
            m_NumPieces[BlackPlayer] = 2;
            m_NumPieces[WhitePlayer] = 2;

            m_Resolution = res;
            m_Board = new GamePiece[res, res];
            m_CurrentPlayer = BlackPlayer;

            // Draw the game cells
            Vector2 xy = new Vector2();
            // Each cell is a 0.95 square centred in its unit cell, which leaves a 0.05 gap between
            // neighbouring cells; the rectangles are not kept in any field.
            for (int i = 0; i < m_Resolution; i++)
            {
                xy.X = i + 0.5f;
                for (int j = 0; j < m_Resolution; j++) 
                {
                    xy.Y = j + 0.5f;
                    m_Board[i, j] = null;
                    XNACS1Rectangle cell = new XNACS1Rectangle(xy, SIZE, SIZE);
                    cell.OutsideColor = cell.CenterColor = Color.LightSeaGreen;
                }
            }

            // Set up the initial position
            int halfWidth = res / 2;
            // For a resolution of 6, halfWidth is 3, so White starts on (3,2) and (2,3) and Black
            // on (2,2) and (3,3), crossing diagonally in the centre.
            m_Board[halfWidth, halfWidth - 1] = new GamePiece(halfWidth, halfWidth - 1, WhitePlayer);
            m_Board[halfWidth - 1, halfWidth] = new GamePiece(halfWidth - 1, halfWidth, WhitePlayer);

            m_Board[halfWidth, halfWidth] = new GamePiece(halfWidth, halfWidth, BlackPlayer);
            m_Board[halfWidth - 1, halfWidth - 1] = new GamePiece(halfWidth - 1, halfWidth - 1, BlackPlayer);

            m_PlayerString = new string[2];
            m_PlayerString[BlackPlayer] = "Black";
            m_PlayerString[WhitePlayer] = "White";
        }

        // flipper !
        private bool InRange(int index) { return ((index >= 0) && (index < m_Resolution)); }

        /// <summary>
        /// Flips rows from rowStart up to but not including rowEnd; when rowEnd is not above
        /// rowStart, nothing changes and 0 is returned.
        /// </summary>
        private int FlipAlongColumnRange(int rowStart, int rowEnd, int column)
        {
            int count = 0;
            for (int i = rowStart; i < rowEnd; i++)
            {
                m_Board[i, column].FlipToPlayer(CurrentPlayer());
                count++;
            }
            return count;
        }

        /// <summary>
        /// Steps from the cell by delta until it reaches the board edge, an empty cell or a
        /// current-player piece, and only the last case returns that piece's row. For example,
        /// opponent pieces at row+1 and row+2 with an own piece at row+3 return row+3, while an
        /// empty row+3 returns row.
        /// </summary>
        private int FindVerticalEnd(int row, int column, int delta)
        // returns the current row if cannot find the end, end could be empty, match or end of board
        {
            bool friendlyMatch = false, blankOrEnd = false;
            int current = row;
            while (InRange(current + delta) && !friendlyMatch && !blankOrEnd)
            {
                current += delta;
                blankOrEnd = (m_Board[current, column] == null);
                if (!blankOrEnd)
                    friendlyMatch = m_Board[current, column].IsPlayer(CurrentPlayer());
            }
            if (!friendlyMatch)
                return row;
            return current;
        }

        private bool FlipColumn(int row, int column)
        {
            // so, flipping section: [less than current ... current ... end]
            // given "row", find (row + 1), (row + 2) .. first to find "!empty" && "player"
            int opponentEnd = FindVerticalEnd(row, column, +1);
            // With no closing piece, opponentEnd equals row, so the range row+1 to row is empty.
            int count = FlipAlongColumnRange(row+1, opponentEnd, column);
            
            // given "row", find (row-1), (row-2) .. first to find "!empty" && "player"
            int opponentStart = FindVerticalEnd(row, column, -1);
            // The range starts just after the closing piece, so a move at row 4 closed at row 1
            // flips rows 2 and 3.
            count += FlipAlongColumnRange(opponentStart + 1, row, column);

            m_NumPieces[CurrentPlayer()] += count;
            m_NumPieces[NextPlayer()] -= count;

            return count > 0;
        }

        private bool CheckColumn(int row, int column)
        {
            int checkEnd = FindVerticalEnd(row, column, +1);
            // An end exactly one step away has no opponent pieces between, so only an end at least
            // two steps away counts.
            bool result = (checkEnd > row + 1);

            if (!result)
            {
                int checkStart = FindVerticalEnd(row, column, -1);
                result = (row > checkStart + 1);
            }
            return result;
        }

        private int FlipAlongRowRange(int row, int colStart, int colEnd)
        {
            int count = 0;
            for (int i = colStart; i < colEnd; i++)
            {
                m_Board[row, i].FlipToPlayer(CurrentPlayer());
                count++;
            }
            return count;
        }

        private int FindHorizontalEnd(int row, int column, int delta)
        // returns the current column if cannot find a "!empty && player" end
        // else the column of that end is returned
        {
            bool friendlyMatch = false, blankOrEnd = false;
            int current = column;
            while (InRange(current + delta) && !friendlyMatch && !blankOrEnd)
            {
                current += delta;
                blankOrEnd = (m_Board[row, current] == null);
                if (!blankOrEnd)
                    friendlyMatch = m_Board[row, current].IsPlayer(CurrentPlayer());
            }
            if (!friendlyMatch)
                return column;
            return current;
        }

        private bool FlipRow(int row, int column)
        {
            // so, flipping section: [less than current ... current ... end]
            // given "column", find (column + 1), (column + 2) .. first to find "!empty" && "player"
            int opponentEnd = FindHorizontalEnd(row, column, +1);
            int count = FlipAlongRowRange(row, column + 1, opponentEnd);

            // given "column", find (column-1), (column-2) .. first to find "!empty" && "player"
            int opponentStart = FindHorizontalEnd(row, column, -1);
            count += FlipAlongRowRange(row, opponentStart + 1, column);

            m_NumPieces[CurrentPlayer()] += count;
            m_NumPieces[NextPlayer()] -= count;

            return count > 0;
        }

        private bool CheckRow(int row, int column)
        {
            int checkEnd = FindHorizontalEnd(row, column, +1);
            bool result = (checkEnd > column + 1);

            if (!result)
            {
                int checkStart = FindHorizontalEnd(row, column, -1);
                result = (column > checkStart + 1);
            }

            return result;
        }

        /// <summary>
        /// Starts from the played cell itself, so the first step lands on the first piece to flip.
        /// </summary>
        private void FlipAlongDiagRange(int row, int column, int count, int deltaR, int deltaC)
        {
            for (; count > 0; count--)
            {
                row += deltaR;
                column += deltaC;
                m_Board[row, column].FlipToPlayer(CurrentPlayer());
            }
        }

        /// <summary>
        /// flips starts at -1 because the loop also counts the closing own piece. An opponent piece
        /// one step away and an own piece two steps away give -1, 0, 1, so 1 is returned. An
        /// adjacent own piece returns 0, and a line ending at an empty cell or the edge returns 0.
        /// </summary>
        private int CountDiagFlips(int row, int column, int deltaR, int deltaC)
        {
            bool friendlyMatch = false, blankOrEnd = false;
            int flips = -1;
            while (InRange(row + deltaR) && InRange(column + deltaC) && !friendlyMatch && !blankOrEnd)
            {
                row += deltaR;
                column += deltaC;
                blankOrEnd = (m_Board[row, column] == null);
                if (!blankOrEnd)
                    friendlyMatch = m_Board[row, column].IsPlayer(CurrentPlayer());
                flips ++;
            }
            if (!friendlyMatch)
                return 0;
            return flips;
        }

        private bool FlipDiagonal(int row, int column)
        {
            bool hasFlip = false;
            int numFlip;
            int[] deltaR, deltaC;

            deltaR = new int[2]{1, -1};
            deltaC = new int[2]{1, -1};
            // The two loops cover all four diagonal directions, (1,1), (1,-1), (-1,1) and (-1,-1),
            // and flip each one that qualifies.
            for (int i = 0; i < 2; i ++)
            {
                for (int j = 0; j < 2; j++)
                {
                    numFlip = CountDiagFlips(row, column, deltaR[i], deltaC[j]);
                    if (numFlip > 0)
                    {
                        FlipAlongDiagRange(row, column, numFlip, deltaR[i], deltaC[j]);
                        m_NumPieces[CurrentPlayer()] += numFlip;
                        m_NumPieces[NextPlayer()] -= numFlip;
                        hasFlip = true;
                    }
                }

            }

            return hasFlip;
        }

        private bool CheckDiagonal(int row, int column)
        {
            bool found = false;
            int numFlip;
            int[] deltaR, deltaC;
            deltaR = new int[2]{1, -1};
            deltaC = new int[2]{1, -1};
            // Stops at the first diagonal direction that would flip anything, and never changes
            // the board.
            for (int i = 0; !found && (i < 2); i ++)
            {
                for (int j = 0; !found && (j < 2); j++)
                {
                    numFlip = CountDiagFlips(row, column, deltaR[i], deltaC[j]);
                    found = (numFlip > 0);
                }
            }
            return found;
        }
        
        /// <summary>
        /// Takes the column before the row; the cell must be empty, and the move is legal only if
        /// at least one direction flips something.
        /// </summary>
        public bool PlayToCell(int column, int row)
        {
            bool result = false;
            if (m_Board[row, column] == null)
            {
                // The results are stored separately rather than joined with || so that all three
                // flip methods run and every qualifying direction is flipped.
                bool a = FlipRow(row, column);
                bool b = FlipColumn(row, column);
                bool c = FlipDiagonal(row, column);
                result = a || b || c ;
                if (result)
                {
                    m_Board[row, column] = new GamePiece(row, column, CurrentPlayer());
                    // This +1 counts the new piece itself, since the flips only moved existing
                    // pieces between the counts.
                    m_NumPieces[CurrentPlayer()]++;
                }
            }
            return result;
        }

        public bool HasValidPositions()
        {
            bool found = false;
            // When the counts say every cell is filled, the scan is skipped and false is returned.
            bool full = m_NumPieces[BlackPlayer] + m_NumPieces[WhitePlayer] >= (m_Resolution * m_Resolution);
            int i = 0;
            if (!full)
                for (; !found && i < m_Resolution; i++)
                {
                    for (int j = 0; !found && j < m_Resolution; j++)
                    {
                        // found becomes true only for an empty cell where some line test would
                        // flip, and both loops stop at the first such cell.
                        found = (m_Board[i, j] == null) && 
                            (CheckRow(i, j) || CheckColumn(i, j) || CheckDiagonal(i, j));
                    }
                }
            return found;
        }

        private int CurrentPlayer() { return m_CurrentPlayer; }
        /// <summary>
        /// Alternates between 0 and 1: (0+1)%2 is 1 and (1+1)%2 is 0.
        /// </summary>
        private int NextPlayer() { return (m_CurrentPlayer + 1) % 2; }
        public void SwitchPlayer() { m_CurrentPlayer = NextPlayer(); }

        public int WhitePlayerHas() { return m_NumPieces[WhitePlayer]; }
        public int BlackPlayerHas() { return m_NumPieces[BlackPlayer]; }
        public string CurrentPlayerString() { return m_PlayerString[CurrentPlayer()]; }
        /// <summary>
        /// A tie returns Black, since only a strictly higher White count picks White.
        /// </summary>
        public string WinnerPlayerString() 
        {
            if (m_NumPieces[WhitePlayer] > m_NumPieces[BlackPlayer])
                return m_PlayerString[WhitePlayer];
            return m_PlayerString[BlackPlayer]; 
        }
    }
}
