using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CatchToyGame_Program {
    public enum ToyDropSpeed { Low = 0, High = 1 }
    public class ToyObject : XNACS1Rectangle {
        const float RADIUS = 2.56f;
        const float SPEED = 1.0666667f;
        const float ACCEL = 0.00001f;
        const int LOW_P_SCORE = 1;
        const int HIGH_P_SCORE = 5;
        /// <summary>
        /// Textures cycle through names ending in 0 to 14, then reuse them; slow and fast toys keep
        /// separate counters.
        /// </summary>
        const int m_TextureWrapAround = 15;
        private Boolean m_Expired; // becomes true if leaves world
        private int m_WorthScore;
        private static int m_LoTexCount = 0;
        private static int m_HiTexCount = 0;

        /// <summary>
        /// Spawns at half the world's minimum X, 5.76 up from the bottom; the list then places
        /// the toy along the top before it is drawn or moved.
        /// </summary>
        public ToyObject(ToyDropSpeed p)
            : base(new Vector2(XNACS1Base.World.WorldMin.X / 2f, 5.76f), RADIUS * 2, RADIUS * 2) {
                                                                                                                                   // first argument is where we spawn the toys.
            float v;  // set our balls(toys) speed
            Vector2 randV;// gives us the random ranges for the X and Y velocity
            // Keeps the vertical part at least 0.2 downward, so the vector is never zero before
            // normalizing and the toy never starts moving upward.
            float ballCorrection = 0.2f;

            if (p == ToyDropSpeed.High) { // New toys
                v = 2f;
                randV.X = 0.4f;
                randV.Y = 1f;
                Texture = "a" + m_HiTexCount;
                m_HiTexCount = (m_HiTexCount + 1) % m_TextureWrapAround;
                m_WorthScore = HIGH_P_SCORE;
            }
            else { // slow or reguar toys
                v = 1f;
                randV.X = 0.2f;
                randV.Y = 1f;
                Texture = "b" + m_LoTexCount;
                m_LoTexCount = (m_LoTexCount + 1) % m_TextureWrapAround;
                m_WorthScore = LOW_P_SCORE;
            }
            VelocityX = XNACS1Base.RandomFloat(randV.X); // This sets the horizontal Velocity
            // Speed is set after the direction, so the random values shape only the angle, not how
            // fast the toy moves.
            VelocityY = -XNACS1Base.RandomFloat(randV.Y) - ballCorrection; // falling speed, always downward
            Velocity.Normalize();
            // Fast toys move 1.0666667 * 2 = 2.13 units per frame, slow ones 1.07.
            Speed = SPEED * v;
            m_Expired = false; // when it leaves the World, set to true.            
        }

        public void Update() {
            // Moves first and then clamps, so a toy that crosses an edge is pulled back onto it in
            // the same frame.
            Center = Center + Velocity; // center is built in and going here every frame, is how we animate any XNACS1Rec image.
            // A slow speed-up: after 1000 frames the speed has grown by only 0.01.
            Speed += ACCEL;
            BoundCollideStatus s = (XNACS1Base.World.ClampAtWorldBound(this)); // lets atleast one of the rectangles remain in the World.
            switch (s) {
                case BoundCollideStatus.CollideBottom:
                    m_Expired = true;
                    break; // Toy hits bottom, make it expire so we are able to create new toys at top
                case BoundCollideStatus.CollideLeft: // Toy Hits left, Switch horizontal velocity, no worries about vertical, gravity pulls us down.
                case BoundCollideStatus.CollideRight:// Toy Hits Right, same as left.
                    // Reversing only the horizontal part keeps the toy falling after it bounces
                    // off a side.
                    VelocityX = -VelocityX;
                    break;
                case BoundCollideStatus.CollideTop: // Toys Hits top(imagine some crazy wind), make it bounce back down like the left and right.
                    VelocityY = -VelocityY;
                    break;
            }
        }

        public bool Expired() {
            return m_Expired; // expired by touching the ground
        }

        public int ToyScore {
            get { return m_WorthScore; } // return score of individual toy
        }

        /// <summary>
        /// Passing false clears the expired flag again.
        /// </summary>
        public void Caught(bool touched) { // Hits the object when somebody catches a toy
            m_Expired = touched;
        }

        public void SetToyPosition(float x, float y) { // Sets the Toy Position
            CenterX = x;
            CenterY = y;
        }

        public float GetToySize { // returns the radius of the toy
            get { return RADIUS; }
        }
    }
}
