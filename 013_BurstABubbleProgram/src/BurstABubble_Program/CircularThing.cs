using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace BurstABubble_Program {
    public class CircularThing : XNACS1Circle {
        /// <summary>
        /// Static, so IDs are shared by every subclass and keep counting across resets; the first
        /// object gets 0.
        /// </summary>
        static int m_nextID;        // each circlular object gets as sequential ID, which is internal

        protected int m_ID;

        // defaults to radius 1
        public CircularThing() : this(0, 0, 1) {

        }

        // default color probably best if uninitialized object shows up Magenta
        public CircularThing(float xPos, float yPos, float r) : this(xPos, yPos, r, Color.Magenta) {

        }

        /// <summary>
        /// The circular thing will have its ID set to the next sequentially available ID.
        /// </summary>
        /// <param name="xPos"></param>
        /// <param name="yPos"></param>
        /// <param name="r"></param>
        public CircularThing(float xPos, float yPos, float r, Color outerColor) {
            CenterX = xPos;
            CenterY = yPos;
            Radius = r;
            OutsideColor = outerColor;
            // Post-increment hands this object the current value and moves the counter on for the
            // next.
            m_ID = m_nextID++;
        }

        public int ID => m_ID;

        public float X => Center.X;

        public float Y => Center.Y;

        public bool OverLapsOtherThing(CircularThing other) {
            // Delegates to the library's circle collision test, so overlap follows the current
            // Center and Radius, which a fireworks burst enlarges.
            return Collided(other);
        }

        /// <summary>
        /// Returning null leaves the circle without a texture; subclasses override this to pick
        /// their image.
        /// </summary>
        protected virtual string GetTexture() {
            return null;
        }
    }
}
