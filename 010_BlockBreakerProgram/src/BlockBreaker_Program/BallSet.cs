/*
 * Owns the live balls and drives them each frame: every ball moves, then the paddle and the block
 * set may bounce it, then expired balls are dropped and bounce counts go to the bottom status
 * line. m_TotalGenerated keeps counting across ClearBalls.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;          // for vectors
using Microsoft.Xna.Framework.Graphics; // for colors
using XNACS1Lib;                        // our wrapper library

namespace BlockBreaker_Program
{
    class BallSet
    {
        List<Ball> m_TheSet;    // list of balls
        int m_TotalGenerated;   // accumulated total gengereted

        public BallSet()
        {
            m_TheSet = new List<Ball>();
            m_TotalGenerated = 0;
        }

        public void ClearBalls()
        {
            int Last = m_TheSet.Count;
            // Walks backwards so RemoveAt never shifts a ball not yet visited; drawing stops
            // before the ball leaves the list.
            for (int b = Last - 1; b >= 0; b--)
            {
                XNACS1Circle Circle = m_TheSet[b].GetCircle;
                Circle.RemoveFromAutoDrawSet();
                m_TheSet.RemoveAt(b);
            }
        }
        public void AddNewBall(Vector2 p)
        {
            int Count = m_TheSet.Count;
            Ball b = new Ball(p, Count);
            m_TheSet.Add(b);
            m_TotalGenerated++;
            XNACS1Base.PlayACue("NewBall");
        }

        public void Update(Paddle thePaddle, BlockSet blocks)
        {
            // Try to collide with things !

            foreach (Ball b in m_TheSet)
            {
                // Moving first means the paddle and blocks test the ball at its new, clamped
                // position.
                b.Update();
                thePaddle.BounceBall(b);
                blocks.BreakBlocks(b);
            }

            // and decide who to delete ...
            int nBalls = m_TheSet.Count;
            // Backwards for the same reason as ClearBalls; reading Expired also hides an expired
            // ball's circle.
            for (int b = nBalls-1; b >= 0; b--)
            {
                if (m_TheSet[b].Expired)
                {
                    m_TheSet.RemoveAt(b);
                }
            }

            string stats = "Total Balls generated:" + m_TotalGenerated;
            if (m_TheSet.Count == 0)
            {
                stats += " Press-A to create a ball";
            }
            else
            {
                stats += " Current ball bouces: [";
                foreach (Ball b in m_TheSet)
                {
                    stats += " " + b.NumBounce;
                }
                stats += " ]";
            }
            XNACS1Base.EchoToBottomStatus(stats);
        }
    }
}
