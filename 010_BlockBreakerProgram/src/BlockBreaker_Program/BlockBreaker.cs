using Microsoft.Xna.Framework;          // for vectors
using Microsoft.Xna.Framework.Graphics; // for colors
using XNACS1Lib;                        // our wrapper library

namespace BlockBreaker_Program
{
    /// <summary>
    /// Game root: owns the paddle, balls and blocks and runs one update per frame. World units are
    /// used throughout, not pixels.
    /// </summary>
    public class BlockBreaker : XNACS1Base
    {
        public const float BLOCK_HEIGHT = 1f;
        public const float BLOCK_WIDTH = 2f;
        private const float WORLD_MIN_X = 0f;
        private const float WORLD_MIN_Y = 0f;
        public const float WORLD_WIDTH = 30f;
        public const float WORLD_HEIGHT = WORLD_WIDTH * 9 / 16;
        /// <summary>
        /// Row j sits at LOWEST_BLOCK_Y + j * BLOCK_HEIGHT, so with 7 rows the top row centre is
        /// 13.59375, below HIGHEST_BLOCK_Y.
        /// </summary>
        public const float LOWEST_BLOCK_Y = 0.45f * WORLD_HEIGHT + WORLD_MIN_Y;
        public const float HIGHEST_BLOCK_Y = 0.9f * WORLD_HEIGHT + WORLD_MIN_Y;
        public const int NUM_BLOCK_ROWS = 7;
        /// <summary>
        /// Column i is centred at i * 2 + 1, so 15 columns run from x = 1 to x = 29 and fill the
        /// 30-unit width.
        /// </summary>
        public const int NUM_BLOCK_COL = 15; // base on X: 30 = (15 + 0.5) * 2

        public const float UNIT_SPEED = 0.25f;

        private Paddle m_Paddle;        // One thing for you to control
        private BallSet m_Balls;        // Set of balls, each gets added when you hit 'a' key
        private BlockSet m_Blocks;      // A mixed set of instant destroy or take several bounce to disappear
        private bool m_Paused;          // game paused
        private bool m_Won;             // When all breakable blocks are gone

        protected override void InitializeWorld()
        {
            // a customized dimension for this game!
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);

            World.SetBackgroundTexture("bgTexture");

            // initialize the object to be drawn
            m_Paddle = new Paddle();
            m_Balls = new BallSet();
            m_Blocks = new BlockSet();
            m_Paused = false;
            m_Won = false;
        }

        // Do the update for this Frame ...
        protected override void UpdateWorld()
        {
            // B restarts at any time. Balls are cleared only after a win, so during play the live
            // balls carry over into the new layout.
            if (GamePad.ButtonBClicked())
            {
                if (m_Won)
                {
                    m_Balls.ClearBalls();
                }
                m_Won = false;
                m_Blocks.InitializeBlocks();

                World.SetBackgroundTexture("bgTexture");
            }

            // After a win, every input except B is ignored and nothing moves until the restart.
            if (m_Won)
                return;

            // Checked before input, so the win screen and the cue fire on the first frame the last
            // breakable block is gone.
            if (m_Blocks.HasWon())
            {
                World.SetBackgroundTexture("WinImage");
                PlayACue("Victory");
                m_Won = true;

                return;
            }
            if (GamePad.ButtonAClicked())
            {
                m_Balls.AddNewBall(m_Paddle.Position);
            }

            if (GamePad.ButtonBackClicked())
            {
                Exit(); // Exit the game ...
            }

            // The paddle still moves while paused; only the ball update below is skipped.
            Vector2 ChangedValue = GamePad.ThumbSticks.Right;
            m_Paddle.MovePaddle(ChangedValue.X);
            
            // Start toggles the pause, and the same frame's ball update is skipped.
            if (GamePad.ButtonStartClicked())
            {
                m_Paused = !m_Paused;
            }
            if (m_Paused)
                return;
            m_Balls.Update(m_Paddle, m_Blocks);
        }
    }
}
