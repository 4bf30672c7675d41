/*
 * Defines a falling toy, a square twice RADIUS wide, with a random downward heading. High-speed
 * toys get double speed and are worth 5 points; low-speed toys are worth 1. The game calls Update
 * once per frame to move the toy, bounce it off the sides and top, and mark it expired at the
 * bottom.
 */
using Microsoft.Xna.Framework;
using System;
using XNACS1Lib;

namespace CatchToyGame_Program
{
    public class ToyObject : XNACS1Rectangle
    {

        private const float RADIUS = 2.56f;
        private const float SPEED = 1.0666667f;
        private const float ACCEL = 1e-5f;
        private const int LOW_P_SCORE = 1;
        private const int HIGH_P_SCORE = 5;

        // for texture tracking
        private const int m_TextureWrapAround = 15;
        /// <summary>
        /// These counters are shared by all toys of a kind, so successive toys cycle through
        /// textures 0 to 14, such as a0 through a14, then back to a0.
        /// </summary>
        private static int m_LoTexCount = 0;
        private static int m_HiTexCount = 0;

        private Boolean m_Expired;                // Flag to indicate when the object has expired
        private int m_WorthScore;

        public ToyObject(ToyDropSpeed p) :base(new Vector2(XNACS1Base.World.WorldMin.X / 2, 5.76f), 2 * RADIUS, 2 * RADIUS)
        {
            float RandomFactor;
            float yStart = 0.2f;
            Vector2 range;

            // setup the speed factor, randomness range and textures based on the drop speed
            if (ToyDropSpeed.High == p)
            {
                RandomFactor = 2.0f;
                range.X = 0.4f;
                range.Y = 1.0f;
                Texture = "a" + m_HiTexCount;
                m_HiTexCount = (m_HiTexCount + 1) % m_TextureWrapAround;
                m_WorthScore = HIGH_P_SCORE;
            }
            else
            {
                RandomFactor = 1.0f;                        // no factoring 
                range.X = 0.2f;
                range.Y = 1.0f;
                Texture = "b" + m_LoTexCount;
                m_LoTexCount = (m_LoTexCount + 1) % m_TextureWrapAround;
                m_WorthScore = LOW_P_SCORE;
            }

            VelocityX = XNACS1Base.RandomFloat(range.X);
            // The extra -yStart offsets the vertical part a further 0.2 downward beyond the random
            // value.
            VelocityY = -XNACS1Base.RandomFloat(range.Y) - yStart;
            Velocity.Normalize();
            Speed = SPEED * RandomFactor;
            m_Expired = false;

            return;
        }

        public void Update()
        {
            Center = Center + Velocity;
            // Speed grows by ACCEL on every call, so a toy that bounces longer falls faster. For a
            // high toy starting near 2.13, 1000 frames add 0.01.
            Speed = Speed + ACCEL;
            BoundCollideStatus status = XNACS1Base.World.ClampAtWorldBound(this);
            switch(status)
            {
                case BoundCollideStatus.CollideLeft :
                case BoundCollideStatus.CollideRight :
                    VelocityX = - VelocityX;
                    break;
                case BoundCollideStatus.CollideTop :
                    VelocityY = - VelocityY;
                    break;
                // Reaching the bottom is the only way Update ends a toy, and the game then counts
                // it as missed.
                case BoundCollideStatus.CollideBottom :
                    m_Expired = true;
                    break;
                default:
                    break;
            }
        }

        public Boolean Expired()
        {
            return m_Expired;
        }

        public int ToyScore
        {
            get { return m_WorthScore; }
        }

        public void Caught(Boolean touched)
        {
            m_Expired = touched;
        }
        public void SetToyPosition(float x, float y)
        {
            CenterX = x;
            CenterY = y;
        }
        /// <summary>
        /// Returns the radius, which is half the width and height passed to the base constructor.
        /// </summary>
        public float GetToySize
        {
            get { return RADIUS; }
        }
    }
}
