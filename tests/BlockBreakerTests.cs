/*
 * Plays part 010's BlockBreaker through the Playing harness. It finds the paddle by its label, the
 * blocks as the 2 by 1 rectangles and the ball as the one labelled circle. Tests steer the paddle
 * with Follow, which either chases or dodges the ball, and wait for cues such as Break, Wall and
 * BallDie. Two tests reach into the game's m_Blocks field and its m_TheSet list to break blocks or
 * bounce a ball directly, without play.
 */
extern alias Blocks010;
using System.Collections.Generic;
using System.Linq;
using Blocks010::BlockBreaker_Program;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Xunit;

namespace Tests
{
    public class BlockBreakerTests
    {
        static XNACS1Rectangle Paddle(Playing play)
        {
            return play.Drawn.OfType<XNACS1Rectangle>().Single(p => p.Label == "Paddle");
        }

        static XNACS1Rectangle[] Blocks(Playing play)
        {
            return play.Drawn.OfType<XNACS1Rectangle>().Where(p => p.Width == 2 && p.Height == 1).ToArray();
        }

        static XNACS1Circle Ball(Playing play)
        {
            // Only the ball's circle carries a label, so Single fails if there is none or more
            // than one.
            return play.Drawn.OfType<XNACS1Circle>().Single(p => p.Label != null);
        }

        /// <summary>The right stick toward (or away from) the ball, for the paddle.</summary>
        static Keys[] Follow(Playing play, int sign)
        {
            // With sign 1 the paddle chases the ball, and with −1 it moves away; within 0.2 no key
            // is sent. A ball at 16 and a paddle at 15.5 give Right, or Left with sign −1.
            float d = sign * (Ball(play).CenterX - Paddle(play).CenterX);
            return d > 0.2f ? new[] { Keys.Right } : d < -0.2f ? new[] { Keys.Left } : new Keys[0];
        }

        [Fact]
        public void BlocksFillSevenRowsWithGapsSomeSolid()
        {
            using Playing play = new Playing(new BlockBreaker());
            XNACS1Rectangle[] blocks = Blocks(play);

            // Rows sit at 7.59375 plus 0 to 6, and every centre x is odd, so the 2-wide blocks
            // have edges on even x. Both "0" and other textures occur.
            Assert.InRange(blocks.Length, 40, 104);
            Assert.All(blocks, b => Assert.Contains(b.CenterY, Enumerable.Range(0, 7).Select(j => 7.59375f + j)));
            Assert.All(blocks, b => Assert.Equal(1, b.CenterX % 2));
            Assert.Contains(blocks, b => b.Texture == "0");
            Assert.Contains(blocks, b => b.Texture != "0");
        }

        [Fact]
        public void RightStickMovesThePaddleAndItsSpeedDecays()
        {
            using Playing play = new Playing(new BlockBreaker());
            XNACS1Rectangle paddle = Paddle(play);
            play.Frame(Keys.Right);
            // The paddle starts at 15, and one Right frame moves it 0.175. With no key its speed
            // then shrinks by 0.8 each frame, adding 0.14 and then 0.112. A hundred Left frames
            // push it to the left wall, where its left edge stays at 0.
            Assert.Equal(15 + 0.175f, paddle.CenterX, 4);
            play.Frame();
            Assert.Equal(15 + 0.175f * 1.8f, paddle.CenterX, 4);
            play.Frame();
            Assert.Equal(15 + 0.175f * (1.8f + 0.64f), paddle.CenterX, 4);

            play.Frames(100, Keys.Left);
            Assert.Equal(0, paddle.MinBound.X, 4);
        }

        [Fact]
        public void BallMadeAtThePaddleBouncesOffWallsPaddleAndBlocksBreakingThem()
        {
            using Playing play = new Playing(new BlockBreaker());
            int blocks = Blocks(play).Length;
            // A plays NewBall once and makes ball "0" at the paddle's x.
            play.Frame(Keys.A);
            Assert.Equal(1, play.Count("NewBall"));
            XNACS1Circle ball = Ball(play);
            Assert.Equal("0", ball.Label);
            Assert.Equal(15, ball.CenterX, 0);

            Assert.True(play.Until("Break", 600, () => Follow(play, 1)));
            // The top line then counts one block broken, and the block set is one smaller.
            Assert.Equal("Total blocks left:" + (blocks - 1) + " Total broke:1", play.Top);
            Assert.Equal(blocks - 1, Blocks(play).Length);
            Assert.True(play.Until("Wall", 3000, () => Follow(play, 1)));
            Assert.True(play.Count("Bounce") > 0);
            Assert.Matches(@"^Total Balls generated:1 Current ball bouces: \[ \d+ \]$", play.Bottom);
        }

        [Fact]
        public void BallAtTheBottomIsLostAndStartPauses()
        {
            using Playing play = new Playing(new BlockBreaker());
            play.Frame(Keys.A);
            XNACS1Circle ball = Ball(play);
            // While the game is paused the ball keeps its place, but Left still moves the paddle;
            // the second Enter sets the ball moving again.
            play.Press(Keys.Enter);
            Vector2 paused = ball.Center;
            play.Frames(20, Keys.Left);
            Assert.Equal(paused, ball.Center);
            Assert.True(Paddle(play).CenterX < 15);
            play.Press(Keys.Enter);
            Assert.NotEqual(paused, ball.Center);

            // Steering away from the ball lets it reach the bottom, where it is removed and the
            // prompt returns.
            Assert.True(play.Until("BallDie", 5000, () => Follow(play, -1)));
            Assert.DoesNotContain(ball, play.Drawn);
            Assert.Equal("Total Balls generated:1 Press-A to create a ball", play.Bottom);
        }

        [Fact]
        public void GameIsWonWhenTheLastBreakableBlockGoesAndBRestarts()
        {
            using Playing play = new Playing(new BlockBreaker());
            BlockSet set = Playing.Field<BlockSet>(play.Game, "m_Blocks");
            List<Block> blocks = Playing.Field<List<Block>>(set, "m_TheSet");
            int solid = blocks.Count(b => b is SolidBlock);
            Block last = blocks.Last(b => !(b is SolidBlock));
            // Breaks every breakable block but one by putting a ball on it. No Victory cue plays
            // until the last one goes, and then only the solid blocks remain.
            foreach (Block block in blocks.Where(b => !(b is SolidBlock) && b != last).ToArray())
                set.BreakBlocks(new Ball(block.Position, 0));
            play.Frame();
            Assert.Equal(0, play.Count("Victory"));

            set.BreakBlocks(new Ball(last.Position, 0));
            play.Frame();
            Assert.Equal(1, play.Count("Victory"));
            Assert.Equal(solid, Blocks(play).Length);   // the solid ones stay
            // After the victory A makes no ball until B restarts with a new set, and the Victory
            // count stays at 1.
            play.Frame(Keys.A);
            Assert.Equal(0, play.Count("NewBall"));   // it waits

            play.Press(Keys.B);
            play.Frame(Keys.A);
            Assert.Equal(1, play.Count("NewBall"));
            Assert.True(Blocks(play).Length > solid);
            Assert.Equal(1, play.Count("Victory"));
        }

        [Fact]
        public void SolidBlockBouncesTheBallAndStays()
        {
            using Playing play = new Playing(new BlockBreaker());
            BlockSet set = Playing.Field<BlockSet>(play.Game, "m_Blocks");
            List<Block> blocks = Playing.Field<List<Block>>(set, "m_TheSet");
            // one with no block under it, where the bounce puts the ball
            Block solid = blocks.First(b => b is SolidBlock && !blocks.Any(o => o.Position == b.Position - new Vector2(0, 1)));
            Ball ball = new Ball(solid.Position, 0);   // overlapping this block alone
            Vector2 velocity = ball.Velocity;

            set.BreakBlocks(ball);

            Assert.Equal(1, play.Count("Bounce"));
            Assert.Contains(solid, blocks);
            // The bounce reverses only the vertical speed, puts the ball 1 below the block centre
            // and counts one bounce; the block stays in the set.
            Assert.Equal(-velocity.Y, ball.Velocity.Y);
            Assert.Equal(solid.Position.Y - 0.5f - 0.5f, ball.Position.Y, 4);
            Assert.Equal(1, ball.NumBounce);
        }
    }
}
