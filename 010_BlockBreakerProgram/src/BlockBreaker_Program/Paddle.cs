using System;
using Microsoft.Xna.Framework;          // for vectors
using Microsoft.Xna.Framework.Graphics; // for colors
using XNACS1Lib;                        // our wrapper library

namespace BlockBreaker_Program
{
    /// <summary>
    /// Player-controlled block with its own X speed that fades out. It keeps the Block collision
    /// code.
    /// </summary>
    class Paddle : Block
    {
        //----- for Block
        private const float PADDLE_INIT_POS_X = 15f;
        private const float PADDLE_INIT_POS_Y = 1.2f;

        private const float PADDLE_UNIT_SPEED = 0.175f;
        private const float DECAY = 0.8f;
        private const double VERY_SMALL = 0.00000001;

        private float m_CurrentSpeed; // is X only

        public Paddle()
            : base(PADDLE_INIT_POS_X, PADDLE_INIT_POS_Y, 0)
        {
            m_CurrentSpeed = 0;

            // Customizing the paddle in way:
            // bigger width, and shorter height
            m_Rec.Width *= 2.5f;
            // DECAY also serves here as a height factor, giving a paddle 5 wide and 0.8 high.
            m_Rec.Height *= DECAY;
            m_Rec.OutsideColor = new Color(250, 120, 120);
            m_Rec.CenterColor = new Color(120, 120, 120);
            m_Rec.Texture = null;
            m_Rec.Label = "Paddle";
            m_Rec.LabelColor = Color.Pink;
        }

        public void MovePaddle(float deltaX)
        {
            // gradually decay the speed
            m_CurrentSpeed *= DECAY;
            // Snaps the leftover speed to zero so the paddle does not keep drifting by tiny
            // amounts.
            if (Math.Abs(m_CurrentSpeed) < VERY_SMALL)
            {
                m_CurrentSpeed = 0;
            }

            // if X-value pushed signigicantly, modify current speed
            m_CurrentSpeed += deltaX * PADDLE_UNIT_SPEED;

            m_Rec.Center += new Vector2(m_CurrentSpeed, 0f);
            // make sure the paddle is within bounds
            XNACS1Base.World.ClampAtWorldBound(m_Rec);
        }

        public void BounceBall(Ball b) {
            if (CollideWithBall(b))
            {
                XNACS1Base.PlayACue("Bounce");
                Vector2 v = b.Velocity;
                float Len = v.Length();
                // Adds the paddle's speed to the ball's X, then scales back to the old length.
                // Only the direction changes, and the ball always leaves upward.
                v.X += m_CurrentSpeed; // cheating the bounce
                v.Y = Math.Abs(v.Y);
                v.Normalize();
                v *= Len;
                b.Velocity = v;
                Vector2 p = b.Position;
                // Puts the ball on top of the paddle whatever side it hit, so it cannot get stuck
                // below or inside it.
                p.Y = m_Rec.MaxBound.Y + b.Radius;
                b.Position = p;
            }
        }
    }
}
