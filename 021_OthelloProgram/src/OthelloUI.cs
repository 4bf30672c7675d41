/*
 * Runs one console game of Othello on an 8 by 8 PlayBoard: each turn draws the board, reads a
 * column and then a row, and asks the board to play the current player's piece there. The board
 * holds all game state, and this class only sequences turns, reports results and validates typed
 * numbers through getValidInputInt. Typing -1 for either coordinate, or reaching the end of input,
 * ends the game early; the final counts and winner are printed in every case.
 */
using System;


namespace Othello_Program
{
    public class OthelloUI
    {
        private PlayBoard m_Board;

        public OthelloUI()
        {
            // The input limits below come from getResolution, so they follow this size.
            m_Board = new PlayBoard(8);
        }

        public void Run()
        {
            // set the console colors
            System.Console.BackgroundColor = ConsoleColor.Blue;
            System.Console.ForegroundColor = ConsoleColor.DarkYellow;

            int column, row;
            do
            {
                m_Board.DrawBoard();
                Console.WriteLine("{0}'s turn to move", m_Board.CurrentPlayerString());
                Console.WriteLine("What COLUMN would you like to place a piece in? (-1 to quit)");
                // The column is asked before the row, but PlayToCell takes (row, column); accepted
                // answers run from -1 to the board size minus one, 7 here.
                column = getValidInputInt(-1, m_Board.getResolution() - 1);
                if (-1 == column) { break; }

                Console.WriteLine("What ROW would you like to place a piece in? (-1 to quit)");
                row = getValidInputInt(-1, m_Board.getResolution() - 1);
                if (-1 == row) { break; }

                // An illegal or occupied cell leaves the board and the current player unchanged,
                // so the same player is asked again.
                if (m_Board.PlayToCell(row, column))
                {
                    // This is printed before SwitchPlayer so that the first name is the player who
                    // just moved.
                    Console.WriteLine("{0} has moved; switching to {1}", m_Board.CurrentPlayerString(), m_Board.NextPlayerString());
                    // The turn passes only after a legal move. A player with no move passes it
                    // back, so the loop condition ends the game only when neither player can move.
                    m_Board.SwitchPlayer();
                    if (!m_Board.HasValidPositions())
                    {
                        Console.WriteLine("{0} has no legal move and passes", m_Board.CurrentPlayerString());
                        m_Board.SwitchPlayer();
                    }
                }
                else { Console.WriteLine("I'm sorry, but that's not a legal move - try again!"); }
            }
            while (m_Board.HasValidPositions());

            // After a -1 quit the current player may still have moves, so this line is skipped and
            // only the scores follow.
            if (!m_Board.HasValidPositions()) Console.WriteLine("There are no more valid moves that {0} can make, so the game is over!", m_Board.CurrentPlayerString());

            Console.WriteLine("{0} has captured {1} pieces", m_Board.BlackPlayerString(), m_Board.BlackPlayerHas());
            Console.WriteLine("{0} has captured {1} pieces", m_Board.WhitePlayerString(), m_Board.WhitePlayerHas());
            Console.WriteLine("{0} has won the game!", m_Board.WinnerPlayerString());

            Console.WriteLine("Press <enter> to exit...");
            Console.ReadLine();
        }

        /// <summary>
        /// Keeps reading lines until one parses as an int within min..max inclusive, printing why
        /// each rejected line failed; with min -1 and max 7, typing 9 prints the greater-than
        /// message and another line is read.
        /// </summary>
        private int getValidInputInt(int min, int max)
        {
            int number;
            string line = Console.ReadLine();
            bool ok = Int32.TryParse(line, out number); //number is out only

            while ( !(ok && (number >= min) && (number <= max) ))
            {
                // At the end of the input no more lines come, so that is taken as -1, quit.
                if (null == line) return -1;
                if (!ok) Console.WriteLine("You must type a number!");
                else if (number < min) Console.WriteLine("You're not allowed to type less than {0} - you typed {1}", min, number);
                else if (number > max) Console.WriteLine("You're not allowed to type greater than {0} - you typed {1}", max, number);

                line = Console.ReadLine();
                ok =Int32.TryParse(line, out number);
            }

            return number;
        }
    }
}
