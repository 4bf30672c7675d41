/*
 * Exercises the console Othello build 021 as a whole program, fed typed lines through Typed.Run,
 * and through its PlayBoard class directly. The input sequences answer the column prompt and then
 * the row prompt, with −1 quitting. The output is searched for the messages about refused input,
 * passes, captures and the winner. The board tests play moves from the opening and read the cells
 * back by parsing the grid DrawBoard prints.
 */
extern alias Othello021;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Othello021::Othello_Program;
using Xunit;

namespace Tests
{
    public class OthelloConsoleTests
    {
        /// <summary>
        /// The assembly that Typed.Run executes.
        /// </summary>
        static readonly Assembly Part = typeof(PlayBoard).Assembly;

        [Fact]
        public void LegalMoveFlipsAndPassesTheTurnWhileBadInputIsRefused()
        {
            // column, then row
            string output = Typed.Run(Part, "x", "9", "3", "-2", "2", "0", "0", "-1", "");

            Assert.Contains("You must type a number!", output);
            Assert.Contains("You're not allowed to type greater than 7 - you typed 9", output);
            Assert.Contains("You're not allowed to type less than -1 - you typed -2", output);
            Assert.Contains("Black has moved; switching to White", output);
            Assert.Contains("I'm sorry, but that's not a legal move - try again!", output);
            Assert.Contains("White's turn to move", output);
            // Black's one move flipped one disc, making it 4 to 1 when the game is quit.
            Assert.Contains("Black has captured 4 pieces\nWhite has captured 1 pieces\nBlack has won the game!", output);
        }

        [Fact]
        public void QuittingAtOnceIsATie()
        {
            // Quitting before any move leaves the opening two against two.
            string output = Typed.Run(Part, "-1", "");

            Assert.DoesNotContain("game is over", output);
            Assert.Contains("Black has captured 2 pieces\nWhite has captured 2 pieces\nNeither player has won the game!", output);
        }

        [Fact]
        public void MoverWithNoMovePassesAndTheGameEndsWhenNeitherCanMove()
        {
            string output = Typed.Run(Part, "3", "2", "2", "2", "1", "2", "1", "1", "5", "4", "0", "2", "0", "0", "2", "0", "-1", "");

            // After White's move Black has no move, so the turn goes straight back to White
            // without ending the game.
            Assert.Contains("White has moved; switching to Black\nBlack has no legal move and passes\n", output);
            Assert.DoesNotContain("game is over", output);
            // The −1 is typed at White's column prompt, and the counts follow at once.
            Assert.Contains("White's turn to move\nWhat COLUMN would you like to place a piece in? (-1 to quit)\nBlack has captured 8 pieces", output);

            // This game ends on its own: no −1 is typed, only the closing empty line.
            output = Typed.Run(Part, "4", "5", "5", "5", "3", "2", "4", "2", "6", "5", "2", "1", "4", "1", "5", "4", "1", "0", "");

            Assert.Contains("White has no legal move and passes\nThere are no more valid moves that Black can make, so the game is over!", output);
            Assert.Contains("Black has captured 13 pieces\nWhite has captured 0 pieces\nBlack has won the game!", output);
        }

        // Moves as (row, column) from the opening, Black first; the last one flips one disc, in one direction.
        public static TheoryData<int, int, int[]> Directions = new TheoryData<int, int, int[]>
        {
            { 1, 0, new[] { 2, 3 } },
            { -1, 0, new[] { 5, 4 } },
            { 0, 1, new[] { 3, 2 } },
            { 0, -1, new[] { 4, 5 } },
            { 1, 1, new[] { 2, 3, 2, 2 } },
            { -1, -1, new[] { 4, 5, 5, 5 } },
            { 1, -1, new[] { 2, 3, 2, 4, 1, 5 } },
            { -1, 1, new[] { 2, 3, 4, 2, 5, 1 } },
        };

        [Theory, MemberData(nameof(Directions))]
        public void MoveFlipsTheBracketedDiscInEachDirection(int deltaRow, int deltaCol, int[] moves)
        {
            PlayBoard board = new PlayBoard(8);
            // All moves but the last are played. PlayToCell does not change the mover, so
            // SwitchPlayer follows each move.
            for (int i = 0; i < moves.Length - 2; i += 2)
            {
                Assert.True(board.PlayToCell(moves[i], moves[i + 1]));
                board.SwitchPlayer();
            }
            int row = moves[^2], col = moves[^1];
            // The first letter of the player's name, B or W, matches the letters DrawBoard prints.
            char mover = board.CurrentPlayerString()[0];
            int black = board.BlackPlayerHas(), white = board.WhitePlayerHas();

            Assert.True(board.PlayToCell(row, col));

            char[,] cells = Cells(board);
            Assert.Equal(mover, cells[row, col]);
            // The flipped disc is one step from the placed one, in the case's direction.
            Assert.Equal(mover, cells[row + deltaRow, col + deltaCol]);
            // The mover gains the placed disc plus the flipped one, and the other side loses one.
            // For the first case, 2−2 becomes 4−1.
            Assert.Equal(mover == 'B' ? black + 2 : black - 1, board.BlackPlayerHas());
            Assert.Equal(mover == 'W' ? white + 2 : white - 1, board.WhitePlayerHas());
        }

        [Fact]
        public void OccupiedAndUnbracketedCellsAreRefused()
        {
            PlayBoard board = new PlayBoard(8);
            // (3, 3) is occupied at the start, and (0, 0) brackets nothing.
            Assert.False(board.PlayToCell(3, 3));
            Assert.False(board.PlayToCell(0, 0));
            Assert.False(board.PlayToCell(5, 3));   // next to Black's own disc only
            Assert.Equal(2, board.BlackPlayerHas());
            Assert.Equal(2, board.WhitePlayerHas());
            // A refused move leaves the cell empty.
            Assert.Equal('.', Cells(board)[0, 0]);
            Assert.True(board.HasValidPositions());
        }

        [Fact]
        public void MoveFlipsEveryBracketedLineAtOnce()
        {
            PlayBoard board = new PlayBoard(8);
            // Black plays (2, 3), then White plays (2, 4).
            board.PlayToCell(2, 3);
            board.SwitchPlayer();
            board.PlayToCell(2, 4);
            board.SwitchPlayer();

            Assert.True(board.PlayToCell(2, 5));   // brackets (2,4) along the row and (3,4) on a diagonal

            char[,] cells = Cells(board);
            Assert.Equal('B', cells[2, 4]);
            Assert.Equal('B', cells[3, 4]);
            // The counts run from 2−2 to 4−1 after Black's move and 3−3 after White's, then to 6−1
            // with two discs flipped.
            Assert.Equal(6, board.BlackPlayerHas());
            Assert.Equal(1, board.WhitePlayerHas());
        }

        [Fact]
        public void NoMoveLeftEndsTheGameAndTheLargerCountWins()
        {
            PlayBoard board = new PlayBoard(8);
            int[] moves = { 2, 3, 2, 2, 2, 1, 1, 1, 4, 5, 2, 0, 0, 0, 0, 2 };
            for (int i = 0; i < moves.Length; i += 2)
            {
                // Every move in the list is checked to be legal before it is played.
                Assert.True(board.HasValidPositions());
                Assert.True(board.PlayToCell(moves[i], moves[i + 1]));
                board.SwitchPlayer();
            }

            // After the last switch, the player to move has no legal move.
            Assert.False(board.HasValidPositions());
            Assert.Equal("Black", board.WinnerPlayerString());
        }

        /// <summary>The board as DrawBoard prints it: B, W, or '.' for an empty cell, indexed [row, column].</summary>
        static char[,] Cells(PlayBoard board)
        {
            // DrawBoard writes to the console, so its output is captured in a StringWriter and the
            // old writer is put back.
            TextWriter old = Console.Out;
            StringWriter drawn = new StringWriter();
            Console.SetOut(drawn);
            board.DrawBoard();
            Console.SetOut(old);

            char[,] cells = new char[8, 8];
            // Only lines starting with a digit are board rows, so header lines are skipped.
            foreach (string line in drawn.ToString().Split('\n').Where(l => l.Length > 0 && char.IsDigit(l[0])))
            {
                // The first three characters hold the row number, and int.Parse accepts the
                // padding around it.
                int row = int.Parse(line.Substring(0, 3));
                for (int col = 0; col < 8; col++)
                {
                    // After a four-character prefix each cell is six characters wide with the
                    // piece third, so column 2 is read at index 4 + 12 + 2 = 18.
                    char c = line[4 + 6 * col + 2];
                    cells[row, col] = c == ' ' ? '.' : c;
                }
            }
            return cells;
        }
    }
}
