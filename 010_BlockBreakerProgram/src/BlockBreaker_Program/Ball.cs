/*
 * Models one ball as a drawn circle with a velocity. Each Update moves it, keeps its path steep,
 * and reflects it off the top and side world edges, marking it expired at the bottom. Paddle and
 * blocks read and replace Velocity and Position to bounce it, and call Bounce to count hits.
 * Reading Expired also takes an expired ball's circle out of drawing.
 */
using System;
using Microsoft.Xna.Framework;          // for vectors
using Microsoft.Xna.Framework.Graphics; // for colors
using XNACS1Lib;                        // our wrapper library

namespace BlockBreaker_Program
{
    class Ball
    {
        // properties of a ball
        private const float RADIUS = 0.5f;
        /// <summary>
        /// Base distance moved per Update; the constructor adds up to 30% more, so a new ball's
        /// speed lies between 0.25 and 0.325.
        /// </summary>
        private const float SPEED = 0.25f;
        /// <summary>
        /// Smallest |Y|/|X| slope the ball keeps, enforced by CheckVelocityRatio.
        /// </summary>
        private const float VToHRatio = 3f;

        private Vector2 m_Velocity;

        private bool m_Expired;
        private int m_BounceCount;
        private XNACS1Circle m_Circle;

        public Ball(Vector2 p, int nth)
        {
            m_Expired = false;
            m_BounceCount = 0;
            m_Velocity.X = XNACS1Base.RandomFloat(-0.5f, 0.5f);
            // Y is five times |X| and positive, so a new ball starts rising steeply before
            // Normalize makes the vector unit length.
            m_Velocity.Y = Math.Abs(m_Velocity.X) * 5;
            m_Velocity.Normalize();
            m_Velocity *= (SPEED + 0.3f * XNACS1Base.RandomFloat() * SPEED);

            m_Circle = new XNACS1Circle(p, RADIUS);

            // Define ball's outlook
            float Limit = 0.2f;
            float TintLimit = Limit + 0.5f;
            m_Circle.OutsideColor = Color.Red;
            m_Circle.CenterColor = new Color(new Vector3(XNACS1Base.RandomFloat(Limit, TintLimit), XNACS1Base.RandomFloat(Limit, TintLimit), XNACS1Base.RandomFloat(Limit, TintLimit)));
            // The number is the set's current size, not a running total, so labels can repeat
            // after balls are removed.
            m_Circle.Label = nth.ToString();
            m_Circle.LabelColor = Color.White;
        }

        public void Bounce()
        {
            m_BounceCount++;
        }
        public int NumBounce
        {
            get { return m_BounceCount; }
        }
        public XNACS1Circle GetCircle { get { return m_Circle; } }

        private void CheckVelocityRatio()
        {
            float Ratio = Math.Abs(m_Velocity.Y) / Math.Abs(m_Velocity.X);
            if (Ratio < VToHRatio)
            { // Cheat to modify velocity so that y is steeper
                // The old length is kept so only the direction changes: (0.2, 0.2) has ratio 1, X
                // becomes 0.2/3 ≈ 0.067, and rescaling to length 0.283 leaves a 3:1 slope.
                float l = m_Velocity.Length();
                float UseY = Math.Abs(m_Velocity.Y) / VToHRatio;
                if (m_Velocity.X < 0)
                    m_Velocity.X = -UseY;
                else
                    m_Velocity.X = UseY;
                m_Velocity.Normalize();
                m_Velocity *= l;
            }
        }

        public Vector2 Velocity
        {
            get { return m_Velocity; }
            set { m_Velocity = value; }
        }
        public Vector2 Position
        {
            get { return m_Circle.Center; }
            set { m_Circle.Center = value; }
        }
        public float Radius
        {
            get { return RADIUS; }
        }
        public void Update()
        {
            // Move it ...
            m_Circle.Center += m_Velocity;
            CheckVelocityRatio();

            // The clamp pushes the circle back inside and reports which edge it hit; the bottom
            // ends the ball, while the top and sides flip one velocity component.
            switch (XNACS1Base.World.ClampAtWorldBound(m_Circle))
            {
                case BoundCollideStatus.InsideBound:
                    break;
                case BoundCollideStatus.CollideBottom:
                    m_Expired = true;
                    XNACS1Base.PlayACue("BallDie");
                    break;
                case BoundCollideStatus.CollideTop:
                    m_Velocity.Y = -m_Velocity.Y;
                    XNACS1Base.PlayACue("Wall");
                    break;
                case BoundCollideStatus.CollideLeft:
                case BoundCollideStatus.CollideRight:
                    m_Velocity.X = -m_Velocity.X;
                    XNACS1Base.PlayACue("Wall");
                    break;
                default:
                    break;
            }
        }
        public bool Expired
        {
            get
            {
                // Once expired, each read also removes the circle from drawing.
                if (m_Expired)
                { // Auto remove
                    m_Circle.RemoveFromAutoDrawSet();
                }
                return m_Expired;
            }
        }
    }
}
