/*
 * A block is a randomly tinted, textured rectangle that can deflect a ball. CollideWithBall
 * reflects the ball and moves it clear of the rectangle, and DeleteBlock, which subclasses
 * override, says whether the block goes away.
 */
using System;
using Microsoft.Xna.Framework;          // for vectors
using Microsoft.Xna.Framework.Graphics; // for colors
using XNACS1Lib;                        // our wrapper library

// Currently, we assume the paddle only moves on the X axis,
// and the wall controls Y.
namespace BlockBreaker_Program
{
    class Block
    {
        protected XNACS1Rectangle m_Rec;

        public Block(float x, float y, int useTex)
        {
            m_Rec = new XNACS1Rectangle(new Vector2(x, y), BlockBreaker.BLOCK_WIDTH, BlockBreaker.BLOCK_HEIGHT);
            // brick's outlook
            float Limit = 0.6f, TintLimit = 0.2f, Range = 0.8f;
            // Red starts at 0.6 and green and blue at 0.2, each plus up to 0.8 at random, so red
            // runs higher than the other two.
            m_Rec.OutsideColor = new Color(new Vector3(Limit + Range * XNACS1Base.RandomFloat(), TintLimit + Range * XNACS1Base.RandomFloat(), TintLimit + Range * XNACS1Base.RandomFloat()));
            m_Rec.CenterColor = new Color(new Vector3(Limit + Range * XNACS1Base.RandomFloat(), TintLimit + Range * XNACS1Base.RandomFloat(), TintLimit + Range * XNACS1Base.RandomFloat()));
            m_Rec.Texture = useTex.ToString();
        }
        public Vector2 Position
        {
            get { return m_Rec.Center; }
            set { m_Rec.Center = value; }
        }

        public bool CollideWithBall(Ball b)
        {
            XNACS1Circle c = b.GetCircle;

            if (!m_Rec.Collided(c))
                return false;

            // Vector2 is a struct, so v is a copy; the changes reach the ball only through the
            // assignment at the end.
            Vector2 v = b.Velocity;
            b.Bounce();

            // A side hit flips X only when the ball moves toward that side; anything else flips Y
            // and puts the ball flush above or below, so it no longer overlaps the rectangle.
            if (c.LeftOf(m_Rec) && (v.X > 0))
            {
                v.X = -v.X;
                c.CenterX = m_Rec.MinBound.X - c.Radius;
            }
            else if (c.RightOf(m_Rec) && (v.X < 0))
            {
                v.X = -v.X;
                c.CenterX = m_Rec.MaxBound.X + c.Radius;
            }
            else
            {
                v.Y = -v.Y;
                if (c.Above(m_Rec))
                {
                    c.CenterY = m_Rec.MaxBound.Y + c.Radius;
                }
                else
                {
                    c.CenterY = m_Rec.MinBound.Y - c.Radius;
                }
            }

            b.Velocity = v; // only update velocity
            return true;
        }

        // Return if this block should be deleted
        public virtual bool DeleteBlock(bool force)
        {
            m_Rec.RemoveFromAutoDrawSet();
            return true;
        }
    }
}
