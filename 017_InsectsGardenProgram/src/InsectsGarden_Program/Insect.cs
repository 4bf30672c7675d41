/*
 * Wraps one drifting circle sprite with a randomly chosen pattern number, which picks both its
 * texture and its catch score. The garden nudges it by small offsets each frame and clamps it
 * inside the world. Once it is caught or expires, the garden removes it from drawing.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace InsectsGarden_Program
{
    class Insect
    {
        private const int TOTAL_INSECTS_PATTERN = 10;
        private static int m_ID;
        private XNACS1Circle m_Circle;
        private int m_Id;

        private static int NextID()
        {
            m_ID = XNACS1Base.RandomInt(TOTAL_INSECTS_PATTERN);
            return m_ID;
        }

        public Insect(float x, float y)
        {
            m_Id = NextID();
            m_Circle = new XNACS1Circle(new Vector2(x, y), 1);
            m_Circle.Texture = "Insect" + m_Id;
            m_Circle.VelocityX = XNACS1Base.RandomFloat(-0.2f, 0.2f);
            m_Circle.VelocityY = XNACS1Base.RandomFloat(-0.2f, 0.2f);
            m_Circle.ShouldTravel = true;
        }

        public Vector2 Position { get { return m_Circle.Center; } }

        public void UpdatePosition(float x, float y)
        {
            m_Circle.Center += new Vector2(x, y);
            XNACS1Base.World.ClampAtWorldBound(m_Circle);  
        }

        public int Score()
        {
            // Pattern 0 is worth 2 points, and pattern 3 is worth 8.
            return (m_Id + 1) * 2;
        }

        public void KillInsect()
        {
            m_Circle.RemoveFromAutoDrawSet();
        }

    }
}
