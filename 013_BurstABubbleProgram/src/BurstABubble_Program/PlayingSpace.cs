using Microsoft.Xna.Framework;

namespace BurstABubble_Program {
    /// <summary>
    /// This class stores the playable space in the game. It provides a way to get
    /// the minbound and maxbound of the playing space and uses those
    /// bounds to determin whether an object is out of bounds.
    /// </summary>
    public class PlayingSpace {
        Vector2 m_WorldMin;
        Vector2 m_WorldMax;

        public Vector2 MinBound => m_WorldMin;
        public Vector2 MaxBound => m_WorldMax;

        public PlayingSpace(Vector2 min, Vector2 max) {
            m_WorldMin = min;
            m_WorldMax = max;
        }
        /// <summary>
        /// determines if a given projectile is outside the boundrys of the world space.
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IsOutOfBounds(Projectile p) {
            // Only the center is tested, so an object stays in flight until its center leaves; a
            // point exactly on an edge still counts as inside.
            return p.X < m_WorldMin.X || p.X > m_WorldMax.X || p.Y < m_WorldMin.Y || p.Y > m_WorldMax.Y;
        }
    }
}
