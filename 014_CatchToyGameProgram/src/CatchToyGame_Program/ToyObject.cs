using Microsoft.Xna.Framework;
using XNACS1Lib;
// make sure that everything is wrapped in this namespace!!
namespace CatchToyGame_Program
{
    // this ToyObject is a XNACS1Rectangle and thus anything that a
    // XNACS1Rectangle can do, the ToyObject can do as well!
    public class ToyObject : XNACS1Rectangle
    {
        // The ToyObject always starts at this position
        private const float RADIUS = 2.56f;
        /// <summary>
        /// Horizontal speed per update; the constructor sets its own velocity of 2 across and -1
        /// down.
        /// </summary>
        private const float SPEED = 1.0666667f;
        /// <summary>
        /// Subtracted from VelocityY every update, so a falling toy slowly speeds up and a rising
        /// one slows down.
        /// </summary>
        private const float ACCEL = 0.00001f;
        private const float INIT_X = 0.0f;
        private const float INIT_Y = 5.76f;
        private const float WIDTH = 5.12f;
        private const float HEIGHT = 5.12f;
        /// <summary>
        /// Texture names run from "a0" to "a14" and then repeat, so a sixteenth toy reuses "a0".
        /// </summary>
        private const int m_TextureWrapAround = 15;
        /// <summary>
        /// Static, so the texture cycle carries on across every toy ever made, not per queue.
        /// </summary>
        private static int m_TexCount = 0;
        // This private instance variable keeps track of if the ToyObject
        // is expired.  A expired ToyObject is one that should be removed!
        private bool m_Expired;

        public ToyObject() :        // The ' : base(...)' lines ensure that the XNACS1Rectangle part of the ToyObject is appropriately initialized!
            base(new Vector2(INIT_X, INIT_Y),     // the initial position
                 WIDTH, HEIGHT)                     // the dimension of the toy
        {
            Texture = "a" + m_TexCount;
            // Advance and wrap the shared counter so the next toy gets the next texture name.
            m_TexCount = (m_TexCount + 1) % m_TextureWrapAround;
            VelocityX = 2;
            VelocityY = -1;
            m_Expired = false;
        }

        // The XNACS1Rectangle has XNACS1Rectangle.Draw() function
        // You can also add a specialized ToyObject.Update() function
        // to do ToyObject related computation!
        public void Update()
        {
                        // The .Center property retrieves/modifies the center position of the Rectangle
                        // for which this ToyObject (this.Center) is refering to.
            Center += Velocity;
            // Applied after the move, so the new velocity only takes effect from the next update.
            VelocityY -= ACCEL;
            // If the Rectangle goes outside of the WorldBound, its position will
            // be automatically re-adjusted.  Once again, the .World property
            // gives access to the World object in the XNACS1Base infrastructure.
            // .ClampAtWorldBound(...) will clamp the Rectangle at the WorldBound
            // and return appropriate status.  For more information, please
            // consult the World documentation in XNACS1Lib.
            BoundCollideStatus status = XNACS1Base.World.ClampAtWorldBound(this);
            // If the toy collided with the left, right or bottom WorldBoundary, it will
            // bounce back in the opposite direction.  If it reached the top edge,
            // the toy must be expired.
            switch (status)
            {
                case BoundCollideStatus.CollideLeft:
                case BoundCollideStatus.CollideRight:
                    // A side hit flips only the horizontal direction; the vertical motion
                    // continues unchanged.
                    VelocityX = -VelocityX;
                    break;
                case BoundCollideStatus.CollideBottom:
                    // A bottom hit flips the vertical velocity, so a missed toy bounces back up
                    // rather than being lost at the floor.
                    VelocityY = -VelocityY;
                    break;
                case BoundCollideStatus.CollideTop:
                    // Only reaching the top counts as a miss; the toy therefore has to bounce off
                    // the bottom and climb all the way up first.
                    m_Expired = true;
                    break;
            }
        }

        public bool Expired()
        {
            return m_Expired;
        }

        public void ComputePosition (int total, int n)
        {
            // All queued toys share one row just below the top of the world.
            CenterY = XNACS1Base.World.WorldMax.Y - 5.632f;
            // Index n counts from the front of the queue, so the front toy lands furthest right.
            // With 15 toys, n = 0 gives (15 - 0) * 2 * 2.56 - 2.56 = 74.24 and n = 14 gives 2.56.
            CenterX = (total - n) * 2 * RADIUS - RADIUS;
        }
        public void Caught(bool touched)
        {
            // Overwrites the expired flag in both directions, so passing false clears a miss
            // already recorded.
            m_Expired = touched;
        }
    }
}
