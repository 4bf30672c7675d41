/*
 * Plays two builds of a 200-cell snakes-and-ladders game through Playing and checks the kid's
 * walk, rolls, gold collection and jump creation, then checks GameBoard, GameCell and PlayStatus
 * directly and a smaller 024 build. The board is read through the GUI's fields and handled as
 * dynamic, so the same calls work on either build's own types. Most game tests first neutralise
 * jumps with NoJumps so the kid stays where it lands, then press a key, read the target cell from
 * the bottom line with Rolled and frame until Walk sees the kid arrive.
 */
extern alias Snake006;
extern alias Snake024;
extern alias Snake025;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Snake025::SnakeAndLadder_Program;
using XNACS1Lib;
using Xunit;

namespace Tests
{
    public class SnakeAndLadderTests
    {
        /// <summary>
        /// Only 006 and 025 share the theories; 024 lays out a different board and has its own
        /// test.
        /// </summary>
        public static TheoryData<string> Parts = new TheoryData<string> { "006", "025" };

        static XNACS1Base Game(string part)
        {
            if (part == "006")
                return new Snake006::SnakeAndLadder_Program.SnakeAndLadder();
            if (part == "024")
                return new Snake024::SnakeAndLadder_Program.SnakeAndLadder();
            // Any other key, 025 included, builds the game named through the using directive.
            return new SnakeAndLadder();
        }

        /// <summary>Cells run left to right on even rows and right to left on odd ones.</summary>
        static Vector2 Cell(int index, int columns)
        {
            // Cells are centred in a unit grid: index 25 with 20 columns is row 1, column 5, an
            // odd row, so x = 20 - 5 - 0.5 = 14.5 and y = 1.5.
            int row = index / columns, column = index % columns;
            return new Vector2(row % 2 == 0 ? column + 0.5f : columns - column - 0.5f, row + 0.5f);
        }

        static XNACS1Primitive Kid(Playing play)
        {
            // Single throws unless exactly one drawn primitive carries the kid texture.
            return play.Drawn.Single(p => p.Texture == "kid");
        }

        static int Drawn(Playing play, params string[] textures)
        {
            return play.Drawn.Count(p => textures.Contains(p.Texture));
        }

        /// <summary>The board behind the game's GUI (006 builds 025's GameBoard).</summary>
        static dynamic Board(Playing play)
        {
            // Fields are read by name, and returning dynamic lets later calls bind at run time to
            // whichever build's board type is found.
            return Playing.Field<object>(Playing.Field<object>(play.Game, "m_Boardgui"), "m_GameBoard");
        }

        /// <summary>Frames until the kid stands still on its cell.</summary>
        static void Walk(Playing play, int cell)
        {
            // At most 200 frames are allowed; a kid that has not arrived by then fails the
            // assertion below.
            for (int i = 0; i < 200 && Kid(play).Center != Cell(cell, 20); i++)
                play.Frame();
            Assert.Equal(Cell(cell, 20), Kid(play).Center);
        }

        /// <summary>Turns every snake and ladder off, so the kid stays where it lands (006 takes one on arrival).</summary>
        static void NoJumps(dynamic board)
        {
            // Each existing cell is pointed at itself, making its skip 0; null cells are left
            // alone.
            for (int i = 0; i < 200; i++)
                if (board.getCell(i) != null)
                    board.getCell(i).setDestination(i);
        }

        static int Rolled(Playing play)
        {
            // The number after Moving to: in the bottom line is the kid's target cell.
            return int.Parse(Regex.Match(play.Bottom, @"Moving to: (\d+)").Groups[1].Value);
        }

        [Theory, MemberData(nameof(Parts))]
        public void BoardOfTwoHundredNumberedCellsRunsBackAndForth(string part)
        {
            using Playing play = new Playing(Game(part));
            var cells = play.Drawn.Where(p => p.Label != null).ToArray();
            Assert.Equal(200, cells.Length);
            foreach (int i in new[] { 0, 19, 20, 25, 39, 40, 199 })
                Assert.Equal(Cell(i, 20), cells.Single(p => p.Label == i.ToString()).Center);
            int gold = Drawn(play, "gold");
            Assert.InRange(gold, 1, 25);
            Assert.InRange(Drawn(play, "snake", "ladder"), 1, 10);

            play.Frame();
            int collected = play.Count("GotGold");   // gold on the first cell is the kid's at once
            Assert.Equal("Number of moves so far=0  GoldLeft=" + (gold - collected) + "   Nuggets Collected=" + collected, play.Top);
        }

        [Theory, MemberData(nameof(Parts))]
        public void RollWalksTheKidOneToFiveCellsOn(string part)
        {
            using Playing play = new Playing(Game(part));
            NoJumps(Board(play));
            // The kid starts at cell 0, so the rolled target is also the roll.
            play.Press(Keys.A);

            Assert.Equal(1, play.Count("HeroRun"));
            int to = Rolled(play);
            Assert.InRange(to, 1, 5);
            Assert.StartsWith("Rolling the die(" + to + ") ... Moving to: " + to, play.Bottom);
            Assert.Equal(0.5f + 0.2f, Kid(play).CenterX, 3);   // one step on its way
            Walk(play, to);
            Assert.StartsWith("Number of moves so far=1 ", play.Top);
        }

        [Theory, MemberData(nameof(Parts))]
        public void ChancingItAddsASnakeOrLadderAtAPlainCellAndTakesIt(string part)
        {
            using Playing play = new Playing(Game(part));
            dynamic board = Board(play);
            NoJumps(board);
            // Keeps rolling until the kid stands on a plain cell, since chancing it builds a jump
            // only there.
            while (board.getCellContainingPlayer() != null)
            {
                play.Press(Keys.A);
                Walk(play, Rolled(play));
            }
            int from = board.getPlayerCellIndex();
            int jumps = Drawn(play, "snake", "ladder");

            play.Press(Keys.B);

            int to = Rolled(play);
            // The skip is the signed distance to the destination: from 30 to 22 would give -8 and
            // a GoDown.
            int skip = board.getCell(from).getCellsToSkip();
            int made = skip == 0 ? 0 : 1;   // a jump to the kid's own cell is neither heard nor drawn
            Assert.Equal(to - from, skip);
            Assert.Equal(made, play.Count(skip > 0 ? "GoUp" : "GoDown"));
            Assert.Equal(jumps + made, Drawn(play, "snake", "ladder"));
            Assert.StartsWith("Chancing it ... Moving to: " + to, play.Bottom);
            Walk(play, to);
            if (part == "006" && made == 1)
                return;   // arriving on the jump again takes it: LandingOnASnakeOrLadderTakesIt

            // the cell has its jump now: chancing it there again does nothing
            board.setPlayerCellByIndex(from);
            play.Frame();
            play.Press(Keys.B);
            // Both counts stay unchanged and nothing follows the Chancing it text.
            Assert.Equal(made, play.Count("GoUp") + play.Count("GoDown"));
            Assert.Equal("Chancing it ... ", play.Bottom);
        }

        [Fact]
        public void LandingOnASnakeOrLadderTakesIt()
        {
            using Playing play = new Playing(Game("006"));
            dynamic board = Board(play);
            int from = 0;
            // Scans up from 0 for the first cell whose skip is not zero.
            while (board.getCell(from) == null || board.getCell(from).getCellsToSkip() == 0)
                from++;
            int skip = board.getCell(from).getCellsToSkip();

            board.setPlayerCellByIndex(from);
            // One frame on that cell moves the player index to from + skip and counts GoUp or
            // GoDown by the skip's sign.
            play.Frame();

            Assert.Equal(1, play.Count(skip > 0 ? "GoUp" : "GoDown"));
            Assert.Equal(from + skip, board.getPlayerCellIndex());
            Walk(play, from + skip);
        }

        [Theory, MemberData(nameof(Parts))]
        public void LandingOnGoldCollectsItUntilTheGameIsWon(string part)
        {
            using Playing play = new Playing(Game(part));
            dynamic board = Board(play);
            NoJumps(board);
            int gold = Drawn(play, "gold");
            int collected = 0;
            // The kid is placed on each gold cell directly, with no rolls, so the win line later
            // reports zero moves.
            for (int cell = 0; cell < 200; cell++)
            {
                if (board.getCell(cell) == null || board.getCell(cell).getGoldPoints() == 0)
                    continue;
                board.setPlayerCellByIndex(cell);
                play.Frame();
                collected++;
                Assert.Equal(collected, play.Count("GotGold"));
                Assert.Equal(gold - collected, Drawn(play, "gold"));
                Assert.EndsWith(" Got Gold:1", play.Bottom);
                // After the last nugget the top line becomes the win message, so the remaining
                // count is checked only before then.
                if (collected < gold)
                    Assert.EndsWith("  GoldLeft=" + (gold - collected) + "   Nuggets Collected=" + collected, play.Top);
            }

            Assert.Equal(gold, collected);
            Assert.Equal("You have won! TotalMoves=0 TotalGold=" + gold, play.Top);
            play.Frame();   // collected gold pays once
            Assert.Equal(gold, play.Count("GotGold"));
            play.Frame(Keys.Escape);
            Assert.True(play.Exited);
        }

        [Fact]
        public void BoardLookupsOutOfRangeGiveNothingAndSendThePlayerHome()
        {
            GameBoard board = new GameBoard(200, 20);
            Assert.Null(board.getCell(-1));
            Assert.Null(board.getCell(200));
            board.setPlayerCellByIndex(57);
            Assert.Equal(57, board.getPlayerCellIndex());
            // An index outside 0 to 199 does not keep the previous cell: it resets the player to
            // 0.
            board.setPlayerCellByIndex(200);
            Assert.Equal(0, board.getPlayerCellIndex());
            board.setPlayerCellByIndex(57);
            board.setPlayerCellByIndex(-1);
            Assert.Equal(0, board.getPlayerCellIndex());

            // Board total must equal the sum over existing cells; null cells add nothing.
            int gold = Enumerable.Range(0, 200).Sum(i => board.getCell(i) == null ? 0 : board.getCell(i).getGoldPoints());
            Assert.Equal(gold, board.getTotalGoldOnBoard());
            Assert.InRange(gold, 1, 25);
        }

        [Fact]
        public void NewJumpIsMadeOnlyOnAPlainCellAsASignedOffset()
        {
            GameBoard board = new GameBoard(200, 20);
            int plain = Enumerable.Range(0, 200).First(i => board.getCell(i) == null);
            int special = Enumerable.Range(0, 200).First(i => board.getCell(i) != null);

            board.setPlayerCellByIndex(special);
            int skip = board.getCell(special).getCellsToSkip();
            // On a special cell no jump is made: the sentinel comes back and the old skip is kept.
            Assert.Equal(GameBoard.INVALID_DESTINATION, board.createRandomSnakeOrLadder());
            Assert.Equal(skip, board.getCell(special).getCellsToSkip());

            board.setPlayerCellByIndex(plain);
            int to = board.createRandomSnakeOrLadder();
            Assert.InRange(to, 0, 199);
            Assert.Equal(to - plain, board.getCell(plain).getCellsToSkip());

            // Skip is destination minus the cell's own index: 40 - 12 = 28 and 5 - 12 = -7.
            GameCell cell = new GameCell(12);
            cell.setDestination(40);
            Assert.Equal(28, cell.getCellsToSkip());
            cell.setDestination(5);
            Assert.Equal(-7, cell.getCellsToSkip());
        }

        [Fact]
        public void PlayStatusMovesUntilTheKidIsInTheTargetCell()
        {
            PlayStatus status = new PlayStatus();
            Assert.False(status.ValidStatus(new Vector2(3.5f, 0.5f)));

            // Four units right from 0.5 to 4.5 gives a velocity of 0.2 along x.
            status.InitStateFor(new Vector2(0.5f, 0.5f), new Vector2(4.5f, 0.5f));
            Assert.Equal(new Vector2(0.2f, 0), status.Velocity);
            // Still valid at 3.9, but no longer at 4.1, within 0.4 of the target.
            Assert.True(status.ValidStatus(new Vector2(3.9f, 0.5f)));
            Assert.False(status.ValidStatus(new Vector2(4.1f, 0.5f)));

            // Setting Status appends to it rather than replacing it.
            status.Status = "Moving";
            status.Status = " on";
            Assert.Equal("Moving on", status.Status);
            // Initialize clears the text and makes the status invalid again.
            status.Initialize();
            Assert.Equal("", status.Status);
            Assert.False(status.ValidStatus(new Vector2(0.5f, 0.5f)));
        }

        [Fact]
        public void SmallBoardRollsTheHeroOnAndWrapsPastTheLastCell()
        {
            using Playing play = new Playing(Game("024"));
            // This build lays 50 cells in 10 columns, still back and forth, so cell 10 starts the
            // second row at its right end.
            var cells = play.Drawn.Where(p => p.Label != null).ToArray();
            Assert.Equal(50, cells.Length);
            Assert.Equal(Cell(10, 10), cells.Single(p => p.Label == "10").Center);
            Assert.Equal(Cell(49, 10), cells.Single(p => p.Label == "49").Center);
            Assert.InRange(Drawn(play, "gold"), 1, 40);
            XNACS1Primitive hero = play.Drawn.Single(p => p.Texture == "kid");

            int at = 0;
            for (int roll = 0; roll < 50; roll++)
            {
                play.Press(Keys.A);
                // The anchored pattern needs the whole bottom line; the hero is at the new cell
                // right after the press, wrapping at 50, so from 48 a roll of 4 lands on 2.
                int by = int.Parse(Regex.Match(play.Bottom, @"^Button A clicked: move by (\d)$").Groups[1].Value);
                Assert.InRange(by, 1, 5);
                at = (at + by) % 50;
                Assert.Equal(Cell(at, 10), hero.Center);
            }
            Assert.Equal(50, play.Count("HeroRun"));   // at least 50 cells on: past the last one
        }
    }
}
