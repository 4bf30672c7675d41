using System.Collections.Generic;
using Microsoft.Xna.Framework;          // for vectors
using Microsoft.Xna.Framework.Graphics; // for colors
using XNACS1Lib;                        // our wrapper library

namespace BlockBreaker_Program
{
    /// <summary>
    /// The block layout and the win count. It is won when broken blocks equal breakable blocks;
    /// solid blocks never count.
    /// </summary>
    class BlockSet
    {
        List<Block> m_TheSet;   // list of blocks
        int m_TotalBreak;       // total block broken so far
        /// <summary>
        /// Starts at -1 so it cannot equal the break count of 0 before setup. InitializeBlocks then
        /// sets it to 0.
        /// </summary>
        int m_TotalBreakable = -1;  // how many "breakable" block in total, won-condition is m_TotalBreak == m_TotalBreakable
        const float BLOCK_PROBABLITY = 0.3f;    // Prob. of adding a block of this X, Y

        public BlockSet()
        {
            // HasWon is true at once if a layout has no breakable blocks.
            InitializeBlocks();
        }

        public bool HasWon()
        {
            return (m_TotalBreak == m_TotalBreakable);
        }

        public void InitializeBlocks()
        {
            // On a replay, the old blocks, solid ones too, are taken off screen before the list is
            // replaced.
            if (m_TheSet != null)
            { // For replay
                for (int i = 0; i < m_TheSet.Count; i++)
                {
                    m_TheSet[i].DeleteBlock(true);
                }
            }

            m_TotalBreak = 0;
            m_TotalBreakable = 0;

            m_TheSet = new List<Block>();

            // One texture is picked per layout and shared by all breakable blocks.
            int UseTexture = XNACS1Base.RandomInt(1, 8);
            for (int j = 0; j < BlockBreaker.NUM_BLOCK_ROWS; j++)
            { // This will create a few holes in the each "row-band" to make it interesing
                for (int i = 0; i < BlockBreaker.NUM_BLOCK_COL; i++)
                {
                    // About 70% of the 105 cells get a block, and about a quarter of those are
                    // solid.
                    if (XNACS1Base.RandomFloat() > BLOCK_PROBABLITY)
                    {
                        float NewY = j * BlockBreaker.BLOCK_HEIGHT + BlockBreaker.LOWEST_BLOCK_Y;
                        float NewX = i * BlockBreaker.BLOCK_WIDTH + BlockBreaker.BLOCK_WIDTH / 2;
                        Block b;
                        if (XNACS1Base.RandomFloat() > 0.25)
                        {   // continue
                            b = new Block(NewX, NewY, UseTexture);
                            m_TotalBreakable++;
                        }
                        else
                        {   // impossible to break
                            b = new SolidBlock(NewX, NewY, 0);
                        }
                        m_TheSet.Add(b);
                    }
                }
            }
        }

        public void BreakBlocks(Ball ball)
        {
            int n = m_TheSet.Count - 1;
            bool Broke = false;
            // Scans from the end, so RemoveAt(n) does not shift cells still to be checked. It
            // stops after the first break, but solid blocks hit before that still bounce the ball,
            // so one ball can reflect more than once in a frame.
            while ((!Broke) && (n >= 0))
            { // so that each ball can break on block only per game loop
                if (m_TheSet[n].CollideWithBall(ball))
                {
                    if (m_TheSet[n].DeleteBlock(false))
                    {
                        m_TheSet.RemoveAt(n);
                        m_TotalBreak++;
                        Broke = true;
                        XNACS1Base.PlayACue("Break");
                    }
                    else
                    {
                        XNACS1Base.PlayACue("Bounce");
                    }
                }
                n--;
            }

            XNACS1Base.EchoToTopStatus("Total blocks left:" + m_TheSet.Count + " Total broke:" + m_TotalBreak);
        }
    }
}
