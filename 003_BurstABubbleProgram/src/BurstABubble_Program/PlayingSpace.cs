using System;
using Microsoft.Xna.Framework;

namespace BurstABubble_Program
{
    public class PlayingSpace
    {
        //Define the World boundry/limits
        private Vector2 m_WorldMin;
        private Vector2 m_WorldMax;

        //Get the MinBound of the WorldCoordinate
        //This is the left-bottom point on display window
        public Vector2 MinBound
        {
            get
            {
                return m_WorldMin;
            }
        }

        //Get the MaxBound of the WorldCoordinate
        //This is the right-top point on display window
        public Vector2 MaxBound
        {
            get
            {
                return m_WorldMax;
            }
        }

        //Constructor 
        public PlayingSpace(Vector2 min, Vector2 max)
        {
            m_WorldMin = min;
            m_WorldMax = max;
        }

        //Determine whether a specific object is outside of the Playspace boundry
        public Boolean IsOutOfBounds(Projectile p)
        {
            // The comparisons are strict, so a center lying exactly on an edge counts as inside.
            // Only the center is tested, which means a circle can stick partly outside before it
            // is removed.
            return (p.X < m_WorldMin.X || p.X > m_WorldMax.X
                    || p.Y < m_WorldMin.Y || p.Y > m_WorldMax.Y);
        }
    }
}
