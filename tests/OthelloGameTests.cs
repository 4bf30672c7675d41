extern alias Othello019;
extern alias Othello020;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Othello020::Othello_Program;
using XNACS1Lib;
using Xunit;

namespace Tests
{
    public class OthelloGameTests
    {
        static XNACS1Primitive Pointer(Playing play)
        {
            // The pointer is the only circle of radius 0.1.
            return play.Drawn.OfType<XNACS1Circle>().Single(p => p.Radius == 0.1f);
        }

        /// <summary>The left stick held until the pointer is on cell (x, y); a step takes three frames.</summary>
        static void PointAt(Playing play, int x, int y)
        {
            XNACS1Primitive pointer = Pointer(play);
            // The pointer is moved along x first, then along y, one key per frame. The loops end
            // only on an exact match with the cell centre.
            while (pointer.CenterX != x + 0.5f)
                play.Frame(pointer.CenterX < x ? Keys.K : Keys.J);
            while (pointer.CenterY != y + 0.5f)
                play.Frame(pointer.CenterY < y ? Keys.I : Keys.M);
        }

        /// <summary>Plays each cell of moves, given as x, y pairs, with A.</summary>
        static void PlayAt(Playing play, int[] moves)
        {
            for (int i = 0; i < moves.Length; i += 2)
            {
                PointAt(play, moves[i], moves[i + 1]);
                play.Press(Keys.A);
            }
        }

        /// <summary>The colour of the piece drawn on cell (x, y), or Transparent where there is none.</summary>
        static Color Piece(Playing play, int x, int y)
        {
            // A piece is a circle of radius 0.48 centred in its cell.
            XNACS1Circle piece = play.Drawn.OfType<XNACS1Circle>().SingleOrDefault(p => p.Radius == 0.48f && p.Center == new Vector2(x + 0.5f, y + 0.5f));
            return piece == null ? Color.Transparent : piece.CenterColor;
        }

        [Fact]
        public void GuidePointerStepsCellByCellAndPlacesEachPiece()
        {
            using Playing play = new Playing(new Othello019::Othello_Guide_Program.Othello_Guide());
            // The pointer starts at (3.5, 3.5). Two frames of K leave it there and the third moves
            // it, and each step records one Move.
            play.Frames(2, Keys.K);
            Assert.Equal(new Vector2(3.5f, 3.5f), Pointer(play).Center);
            play.Frame(Keys.K);
            Assert.Equal(new Vector2(4.5f, 3.5f), Pointer(play).Center);
            Assert.Equal(1, play.Count("Move"));
            Assert.EndsWith("Current Position:{X:4.5 Y:3.5}", play.Top);

            // A puts White where the pointer is and records a Beep, and B puts Black and records a
            // Click, as the bottom status shows.
            play.Press(Keys.A);
            Assert.Equal(1, play.Count("Beep"));
            PointAt(play, 1, 0);
            play.Press(Keys.B);
            Assert.Equal(1, play.Count("Click"));
            Assert.Equal("White at:{X:4.5 Y:3.5}    Black at:{X:1.5 Y:0.5}", play.Bottom);

            PointAt(play, 0, 0);
            // Three frames of M step from row 0 to row −1. The press is refused without another
            // Beep.
            play.Frames(3, Keys.M);
            play.Press(Keys.A);
            Assert.Equal("Position: (0, -1) is outside the game board. Try again!", play.Bottom);
            Assert.Equal(1, play.Count("Beep"));
        }

        [Fact]
        public void LegalMoveFlipsShowsTheCountsAndPassesTheTurn()
        {
            using Playing play = new Playing(new Othello());
            // The opening has a white piece at (2, 3).
            Assert.Equal(Color.White, Piece(play, 2, 3));
            // Black at (1, 3) brackets (2, 3) against its own piece.
            PointAt(play, 1, 3);
            play.Press(Keys.A);

            Assert.Equal(1, play.Count("Click"));
            Assert.Equal(Color.Black, Piece(play, 1, 3));
            Assert.Equal(Color.Black, Piece(play, 2, 3));
            // Black has 2 + 1 placed + 1 flipped = 4.
            Assert.Equal("Player Pieces: White=1  Black=4", play.Bottom);
            Assert.StartsWith("White piece turn", play.Top);
        }

        [Fact]
        public void IllegalAndOffBoardPlacesAreRefused()
        {
            using Playing play = new Playing(new Othello());
            // The pointer starts at (3, 3), which is occupied, so A is refused with one Beep.
            play.Press(Keys.A);
            Assert.Equal("Position: (3, 3) is not a valid move. Try again!", play.Bottom);
            Assert.Equal(1, play.Count("Beep"));

            PointAt(play, 0, 3);
            play.Frames(3, Keys.J);   // one step left of the board
            play.Press(Keys.A);
            Assert.Equal("Position: (-1, 3) is outside the game board. Try again!", play.Bottom);
            PointAt(play, 0, 0);
            play.Frames(3, Keys.M);
            play.Press(Keys.A);
            Assert.Equal("Position: (0, -1) is outside the game board. Try again!", play.Bottom);

            // Off-board presses add no Beep and no Click, and the turn stays with Black.
            Assert.Equal(1, play.Count("Beep"));
            Assert.Equal(0, play.Count("Click"));
            Assert.StartsWith("Black piece turn", play.Top);
        }

        [Fact]
        public void NextPlayerWithNoMovePassesAndTheWinnerIsAnnouncedWhenNeitherCanMove()
        {
            using Playing play = new Playing(new Othello());
            PlayAt(play, new[] { 1, 3, 1, 2, 0, 1, 0, 2, 3, 1, 3, 4, 4, 5, 0, 0 });

            Assert.Equal(8, play.Count("Click"));
            // The four opening pieces plus eight placed make twelve.
            Assert.Equal("Player Pieces: White=3  Black=9", play.Bottom);
            Assert.StartsWith("White piece turn", play.Top);

            using Playing ended = new Playing(new Othello());
            // Nine moves leave neither side a move, and the game announces Black as the winner.
            PlayAt(ended, new[] { 4, 2, 4, 1, 4, 0, 4, 3, 2, 4, 3, 4, 4, 4, 1, 2, 0, 2 });

            Assert.Equal(9, ended.Count("Click"));
            Assert.EndsWith("   ****Player: Black has won!", ended.Bottom);
        }

        // Cells as (x, y) from the opening, Black first; the last one flips one piece, next to it in one direction.
        public static TheoryData<int, int, int[]> Directions = new TheoryData<int, int, int[]>
        {
            { 1, 0, new[] { 1, 3 } },
            { 0, -1, new[] { 2, 4 } },
            { 0, 1, new[] { 3, 1 } },
            { -1, 0, new[] { 4, 2 } },
            { 1, -1, new[] { 1, 3, 1, 4 } },
            { -1, 1, new[] { 3, 1, 4, 1 } },
            { 1, 1, new[] { 1, 3, 1, 2, 0, 1 } },
            { -1, -1, new[] { 1, 3, 3, 4, 4, 4 } },
        };

        [Theory, MemberData(nameof(Directions))]
        public void MoveFlipsTheBracketedPieceInEachDirection(int deltaX, int deltaY, int[] moves)
        {
            using Playing play = new Playing(new Othello());
            // Playing.Field fetches the game's m_Board by its name, so the test depends on that
            // field name.
            PlayBoard board = Playing.Field<PlayBoard>(play.Game, "m_Board");
            for (int i = 0; i < moves.Length - 2; i += 2)
            {
                // Row is y and column is x.
                Assert.True(board.PlayToCell(moves[i + 1], moves[i]));
                board.SwitchPlayer();
            }
            int x = moves[^2], y = moves[^1];
            bool black = board.CurrentPlayerString() == "Black";
            int blacks = board.BlackPlayerHas(), whites = board.WhitePlayerHas();

            Assert.True(board.PlayToCell(y, x));

            Color mover = black ? Color.Black : Color.White;
            Assert.Equal(mover, Piece(play, x, y));
            Assert.Equal(mover, Piece(play, x + deltaX, y + deltaY));
            // The mover gains two, and the other side loses the flipped piece.
            Assert.Equal(black ? blacks + 2 : blacks - 1, board.BlackPlayerHas());
            Assert.Equal(black ? whites - 1 : whites + 2, board.WhitePlayerHas());
        }

        [Fact]
        public void MoveFlipsEveryLineItBracketsAndOnlyEmptyCellsArePlayable()
        {
            using Playing play = new Playing(new Othello());
            PlayBoard board = Playing.Field<PlayBoard>(play.Game, "m_Board");
            Assert.False(board.PlayToCell(3, 3));   // taken
            Assert.False(board.PlayToCell(0, 0));   // brackets nothing
            Assert.True(board.HasValidPositions());
            Assert.Equal("Black", board.WinnerPlayerString());   // a tie goes to Black

            // As (x, y): Black plays (1, 3), then White plays (1, 2).
            board.PlayToCell(3, 1);
            board.SwitchPlayer();
            board.PlayToCell(2, 1);
            board.SwitchPlayer();
            Assert.True(board.PlayToCell(1, 1));   // up its column and along a diagonal

            // The pieces at (1, 2) up the column and (2, 2) on the diagonal have both turned
            // black.
            Assert.Equal(Color.Black, Piece(play, 1, 2));
            Assert.Equal(Color.Black, Piece(play, 2, 2));
            Assert.Equal(6, board.BlackPlayerHas());
            Assert.Equal(1, board.WhitePlayerHas());
            // White, down to one piece, still has a legal move.
            board.SwitchPlayer();
            Assert.True(board.HasValidPositions());
            Assert.Equal("Black", board.WinnerPlayerString());
        }
    }
}
