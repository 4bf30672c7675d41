/*
 * Holds the Othello grid of GamePiece references indexed [row, column], with null marking an empty
 * cell, plus each player's piece count and whose turn it is. PlayToCell is the only move: it walks
 * outward from the empty target along its row, its column and the four diagonals, flips every run
 * of opponent pieces that ends at one of the current player's, and places a piece only if
 * something flipped. The Check methods make the same walks without flipping, so HasValidPositions
 * can ask whether the current player has any legal cell. Every search and flip is made for the
 * current player, so SwitchPlayer decides whose move they test.
 */
using System;


namespace Othello_Program
{
    class PlayBoard
    {
        /// <summary>
        /// These constants also serve as indices into m_NumPieces and m_PlayerString, and
        /// NextPlayer relies on their being 0 and 1.
        /// </summary>
        public const int BlackPlayer = 0;
        public const int WhitePlayer = 1;

        private int m_Resolution;
        private GamePiece[,] m_Board;
        /// <summary>
        /// Each count starts at 2, gains 1 for each placed piece, and flipped pieces move from one
        /// count to the other, so the sum equals the number of occupied cells, which
        /// HasValidPositions uses.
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
            m_Board = new GamePiece[res,res];
            m_CurrentPlayer = BlackPlayer;

            for (int row = 0; row < m_Resolution; ++row) 
            {
                for (int col = 0; col < m_Resolution; ++col)
                {
                    m_Board[row,col] = null;
                }
            }

            // With res 8 the midpoint is 4, so the four starting pieces sit on rows and columns 3
            // and 4, with matching colours on the diagonals.
            int midpoint = res / 2;

            m_Board[midpoint, midpoint - 1] = new GamePiece(BlackPlayer);
            m_Board[midpoint - 1, midpoint] = new GamePiece(BlackPlayer);
            m_Board[midpoint, midpoint] = new GamePiece(WhitePlayer);
            m_Board[midpoint - 1, midpoint - 1] = new GamePiece(WhitePlayer);

            m_PlayerString = new string[2];
            m_PlayerString[BlackPlayer] = "Black";
            m_PlayerString[WhitePlayer] = "White";
        }

        public void DrawBoard()
        {
            DrawColumnHeader();
            // The row label "{0,-3}|" takes 4 characters and each cell 6, so 8 columns need 52
            // dashes.
            drawLine(4 + m_Resolution * 6);

            //start with the TOP row
            for (int row = m_Resolution - 1; row >= 0; row--)
            {
                // Each board row prints as a spacer line, a line with the label and pieces, and
                // another spacer, then a dashed line; row 0 comes last, at the bottom.
                drawEmptyRow(m_Resolution);
                // the | at the left side of the RowNumber
                Console.Write("{0,-3}|", row);

                for (int col = 0; col < m_Resolution; col++)
                {
                    // An empty cell prints five spaces, and an occupied one pads its one-letter
                    // piece to the same five characters.
                    if (m_Board[row, col] == null)
                        Console.Write("     |");
                    else { Console.Write("  "); m_Board[row, col].DrawPiece(); Console.Write("  |"); }
                }

                Console.WriteLine();
                drawEmptyRow(m_Resolution);
                drawLine(4 + m_Resolution * 6);
            }

            DrawColumnHeader();
            Console.WriteLine("\n\n");
        }

        private void DrawColumnHeader()
        {
            Console.Write("   |");
            for (int col = 0; col < m_Resolution; col++)
            {
                // The column number is padded to the six-character cell width: two spaces, two
                // characters for the number, a space and a bar.
                Console.Write("  {0,-2} |", col);
            }
            Console.WriteLine();
        }

        private void drawEmptyRow(int numCols)
        {
            Console.Write("   |");
            for (int col = 0; col < numCols; col++)
            {
                Console.Write("     |");
            }
            Console.WriteLine();

        }

        private void drawLine(int len)
        {
            for (int i = 0; i < len; i++) Console.Write("-");
            Console.WriteLine();
        }

        /// <summary>
        /// The board is square, so one test serves both rows and columns.
        /// </summary>
        private bool InRange(int index)
        {
            return (index >= 0) && (index < m_Resolution);
        }

        // Finds either next player piece, or an empty spot
        private int FindVerticalEnd(int row, int column, int delta)
        {
            // Walks from row in steps of delta and stops at the first empty cell, the first
            // current-player piece or the board edge; it returns the row of that piece only when a
            // current-player piece ended the walk, and otherwise the start row.
            bool playerFound = false;
            bool isEmptySlot = false;
            int testRow = row;

            // The first step would leave the board, so the start row is returned, meaning no
            // capture.
            if (!InRange(row + delta)) return row;

            do
            {
                testRow += delta;
                isEmptySlot = (null == m_Board[testRow, column]);
                if (!isEmptySlot)
                    playerFound = m_Board[testRow, column].IsPlayer(CurrentPlayer());

            } while (InRange(testRow + delta) && !playerFound && !isEmptySlot);

            // Opponents on rows 3 and 4 with an own piece on row 5 give 5 from start row 2 and
            // delta 1; an empty row 3 gives 2.
            return (playerFound ? testRow : row);
        }

        /// <summary>
        /// Flips rows rowStart up to but not including rowEnd to the current player and returns how
        /// many; an empty range flips nothing.
        /// </summary>
        private int FlipAlongColumnRange(int rowStart, int rowEnd, int column)
        {
            int count = 0;
            for (int row = rowStart; row < rowEnd; ++row)
            {
                m_Board[row, column].FlipToPlayer(CurrentPlayer());
                count++;
            }
            return count;
        }

        /// <summary>
        /// With the example above, rows 3 and 4 flip and the result is true. When a side finds no
        /// capture, end equals row and its range comes out empty.
        /// </summary>
        private bool FlipColumn(int row, int column)
        {
            int end = FindVerticalEnd(row, column, 1);
            int numFlipped = FlipAlongColumnRange(row + 1, end, column);

            end = FindVerticalEnd(row, column, -1);
            numFlipped += FlipAlongColumnRange(end + 1, row, column);

            m_NumPieces[CurrentPlayer()] += numFlipped;
            m_NumPieces[NextPlayer()] -= numFlipped;

            return (numFlipped > 0);
        }

        private bool CheckColumn(int row, int column)
        {
            int end = FindVerticalEnd(row, column, 1);
            // A capture needs at least one opponent in between, so end must lie past row + 1; an
            // own piece right next to the cell does not count. The other side is tried only if
            // this one fails.
            bool foundMatch = end > row + 1;

            if (!foundMatch)
            {
                end = FindVerticalEnd(row, column, -1);
                foundMatch = row > end + 1;
            }

            return foundMatch;
        }

        private int FlipAlongRowRange(int row, int colStart, int colEnd)
        {
            int count = 0;
            for (int col = colStart; col < colEnd; col++)
            {
                m_Board[row, col].FlipToPlayer(CurrentPlayer());
                count++;
            }
            return count;
        }

        // Finds either next player piece, or an empty spot
        private int FindHorizontalEnd(int row, int column, int delta)
        {
            // This makes the same walk as FindVerticalEnd, but across the columns of one row.
            bool playerFound = false;
            bool isEmptySlot = false;
            int testCol = column;

            if (!InRange(column + delta)) return column;

            do
            {
                testCol += delta;
                isEmptySlot = (null == m_Board[row, testCol]);
                if (!isEmptySlot)
                    playerFound = m_Board[row, testCol].IsPlayer(CurrentPlayer());

            } while (InRange(testCol + delta) && !playerFound && !isEmptySlot);

            return (playerFound ? testCol : column);
        }

        /// <summary>
        /// This mirrors FlipColumn, working to the right and then to the left of the cell.
        /// </summary>
        private bool FlipRow(int row, int column)
        {
            int end = FindHorizontalEnd(row, column, 1);
            int numFlipped = FlipAlongRowRange(row, column + 1, end);

            end = FindHorizontalEnd(row, column, -1);
            numFlipped += FlipAlongRowRange(row, end + 1, column);

            m_NumPieces[CurrentPlayer()] += numFlipped;
            m_NumPieces[NextPlayer()] -= numFlipped;

            return (numFlipped > 0);
        }

        private bool CheckRow(int row, int column)
        {
            int end = FindHorizontalEnd(row, column, 1);
            bool foundMatch = end > column + 1;

            if (!foundMatch)
            {
                end = FindHorizontalEnd(row, column, -1);
                foundMatch = column > end + 1;
            }

            return foundMatch;
        }

        /// <summary>
        /// Steps count cells away from the start in the direction (deltaR, deltaC), flipping each
        /// one; the start cell itself is never touched.
        /// </summary>
        private void FlipAlongDiagRange(int row, int column, int count, int deltaR, int deltaC)
        {
            while (count > 0)
            {
                row += deltaR;
                column += deltaC;
                m_Board[row, column].FlipToPlayer(CurrentPlayer());
                count--;
            }
        }

        private int CountDiagFlips(int row, int column, int deltaR, int deltaC) 
        {
            bool playerFound = false;
            bool isEmptySlot = false;
            // Because count starts at -1, it ends equal to the cells passed before the own piece:
            // opponents at 1 and 2 steps with an own piece at 3 give 2, and an adjacent own piece
            // gives 0.
            int count = -1;

            // A diagonal step can leave the board through either coordinate, so both are tested.
            if (!InRange(row + deltaR) || !InRange(column + deltaC)) return 0;

            do
            {
                row += deltaR;
                column += deltaC;
                isEmptySlot = (null == m_Board[row, column]);
                if (!isEmptySlot)
                    playerFound = m_Board[row, column].IsPlayer(CurrentPlayer());
                count++;

            } 
            while(InRange(row + deltaR) && InRange(column + deltaC) && !playerFound && !isEmptySlot);
            
            return (playerFound ? count : 0);
        }

        private bool FlipDiagonal(int row, int column)
        {
            bool foundFlips = false;
            int numFlipped;
            // The two delta arrays combine into the directions (1,1), (1,-1), (-1,1) and (-1,-1),
            // and every capturing direction is flipped, not only the first.
            int[] deltaRow = new int [2] { 1, -1 };
            int[] deltaCol = new int [2] { 1, -1 };

            for (int delRow = 0; delRow < 2; delRow++)
            {
                for (int delCol = 0; delCol < 2; delCol++)
                {
                    numFlipped = CountDiagFlips(row, column, deltaRow[delRow], deltaCol[delCol]);
                    if (numFlipped > 0)
                    {
                        FlipAlongDiagRange(row, column, numFlipped, deltaRow[delRow], deltaCol[delCol]);
                        m_NumPieces[CurrentPlayer()] += numFlipped;
                        m_NumPieces[NextPlayer()] -= numFlipped;

                        foundFlips = true;
                    }
                }
            }

            return foundFlips;
        }

        private bool CheckDiagonal(int row, int column)
        {
            bool foundMatch = false;
            int numFlipped;
            int[] deltaRow = new int [2] { 1, -1 };
            int[] deltaCol = new int [2] { 1, -1 };

            // The loop conditions stop at the first capturing direction, since only a yes or no is
            // needed here.
            for (int delRow = 0; delRow < 2 && !foundMatch; delRow++)
            {
                for (int delCol = 0; delCol < 2 && !foundMatch; delCol++)
                {
                    numFlipped = CountDiagFlips(row, column, deltaRow[delRow], deltaCol[delCol]);
                    foundMatch = numFlipped > 0;
                }
            }

            return foundMatch;
        }

        /// <summary>
        /// Row and column must lie in 0..resolution-1, because the array is indexed directly. An
        /// occupied cell returns false with nothing changed.
        /// </summary>
        public bool PlayToCell(int row, int column)
        {
            bool foundFlips = false;

            if (null == m_Board[row, column])
            {
                // All three results are stored before they are combined so that every direction
                // flips; joining the calls with || would skip the later flips once one captured.
                // The target cell stays empty during the scans and gets its piece only afterwards.
                bool flippedRow = FlipRow(row, column);
                bool flippedCol = FlipColumn(row, column);
                bool flippedDiag = FlipDiagonal(row, column);

                foundFlips = (flippedRow || flippedCol) ? true : flippedDiag;

                if (foundFlips)
                {
                    // A piece is placed only after a capture, so an illegal move leaves the board
                    // as it was.
                    m_Board[row, column] = new GamePiece(CurrentPlayer());
                    m_NumPieces[CurrentPlayer()]++;
                }
            }

            return foundFlips;
        }

        public bool HasValidPositions()
        {
            // The Check methods scan for CurrentPlayer and flip nothing, so this asks only whether
            // the player to move has a legal cell.
            bool hasMoves = false;

            //Only if the number of pieces is less than the number of cells can there still be an empty cell.

            if (m_NumPieces[BlackPlayer] + m_NumPieces[WhitePlayer]
                    < m_Resolution * m_Resolution)
            {
                //Loop through all the cells.  If we find a blank cell, check the rows, columns, and diagonals to see if it's a legal move.
                for (int row = 0; row < m_Resolution && !hasMoves; ++row)
                {
                    for (int col = 0; col < m_Resolution && !hasMoves; ++col)
                    {
                        // The null test comes first, so occupied cells skip the three scans.
                        hasMoves = m_Board[row, col] == null
                                    && (CheckRow(row, col) || CheckColumn(row, col) || CheckDiagonal(row, col));
                    }
                }
            }

            return hasMoves;
        }

        private int CurrentPlayer()
        {
            return m_CurrentPlayer;
        }

        private int NextPlayer()
        {
            // This toggles 0 and 1: (0 + 1) % 2 = 1 and (1 + 1) % 2 = 0.
            return (m_CurrentPlayer + 1) % 2;
        }

        public void SwitchPlayer()
        {
            m_CurrentPlayer = NextPlayer();
        }

        public int WhitePlayerHas() 
        {
            return m_NumPieces[WhitePlayer];
        }

        public string WhitePlayerString()
        {
            return m_PlayerString[WhitePlayer];
        }

        public int BlackPlayerHas()
        {
            return m_NumPieces[BlackPlayer];
        }

        public string BlackPlayerString()
        {
            return m_PlayerString[BlackPlayer];
        }

        public string CurrentPlayerString()
        {
            return m_PlayerString[CurrentPlayer()];
        }

        public string NextPlayerString()
        {
            return m_PlayerString[NextPlayer()];
        }

        public string WinnerPlayerString()
        {
            if (m_NumPieces[WhitePlayer] > m_NumPieces[BlackPlayer]) return m_PlayerString[WhitePlayer];
            if (m_NumPieces[WhitePlayer] < m_NumPieces[BlackPlayer]) return m_PlayerString[BlackPlayer];
            // Equal counts give this tie text instead of a player name.
            return "Neither player";
        }

        public int getResolution() { return m_Resolution; }
    }


}
