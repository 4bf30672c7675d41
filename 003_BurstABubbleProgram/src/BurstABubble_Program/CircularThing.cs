/*
 * Provides a circle whose position, radius and outline colour are set at construction, gives it an
 * ID from a shared static counter, and exposes an overlap test that passes through to Collided.
 * Subclasses override GetTexture, which Projectile assigns on each move.
 */
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace BurstABubble_Program
{
    public class CircularThing : XNACS1Circle
    {
        protected int m_ID;
        private static int m_nextID;
        public CircularThing() : this(0, 0, 1) { }
        public CircularThing(float xPos, float yPos, float r) : 
            this(xPos, yPos, r, Color.Magenta) { }
        public CircularThing(float xPos, float yPos, float r, Color outerColor)
        {
            CenterX = xPos;
            CenterY = yPos;
            Radius = r;
            OutsideColor = outerColor;
            // The counter is static, so IDs rise from 0 in creation order across all subclasses.
            m_ID = m_nextID++;
        }
        public int ID { get { return m_ID; } }
        public float X { get { return Center.X; } }
        public float Y { get { return Center.Y; } }
        public bool OverLapsOtherThing(CircularThing other)
        {
            return Collided(other);
        }
        protected virtual string GetTexture() { return null; }
    }
}
