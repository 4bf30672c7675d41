// Stand-in for the 2D library the games were written for (XNACS1Lib): written here from what
// the games call; it is not that library.
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    /// <summary>
    /// The visible part of the world (y grows upward), its background, and the auto-draw set:
    /// every primitive drawn, and moved by its velocity when it travels, in creation order.
    /// </summary>
    public class XNACS1World
    {
        /// <summary>Touching an edge within this much still counts as inside.</summary>
        private const float SLACK = 1e-4f;

        private Vector2 m_Min = Vector2.Zero;
        private Vector2 m_Max = new Vector2(100, 100 * XNACS1Base.HEIGHT / XNACS1Base.WIDTH);

        internal Color BackgroundColor = Color.CornflowerBlue;
        internal readonly List<XNACS1Primitive> DrawSet = new List<XNACS1Primitive>();

        public bool Paused { get; set; }
        public Vector2 WorldMin { get { return m_Min; } }
        public Vector2 WorldMax { get { return m_Max; } }

        /// <summary>The window shows width units across, from min; the height follows the window's shape.</summary>
        public void SetWorldCoordinate(Vector2 min, float width)
        {
            m_Min = min;
            m_Max = min + new Vector2(width, width * XNACS1Base.HEIGHT / XNACS1Base.WIDTH);
        }

        public void SetBackgroundColor(Color color)
        {
            BackgroundColor = color;
        }

        /// <summary>No image exists for any texture name: the background keeps its colour.</summary>
        public void SetBackgroundTexture(string texture)
        {
        }

        public BoundCollideStatus CollideWorldBound(XNACS1Primitive p)
        {
            Vector2 shift;
            return Collide(p, out shift);
        }

        /// <summary>Moves a primitive that runs past an edge back inside, and names that side.</summary>
        public BoundCollideStatus ClampAtWorldBound(XNACS1Primitive p)
        {
            Vector2 shift;
            BoundCollideStatus status = Collide(p, out shift);
            p.Center += shift;
            return status;
        }

        /// <summary>True only when no part of p lies inside the world.</summary>
        public bool OutsideWorldBound(XNACS1Primitive p)
        {
            Vector2 min = p.MinBound, max = p.MaxBound;
            return max.X < m_Min.X || min.X > m_Max.X || max.Y < m_Min.Y || min.Y > m_Max.Y;
        }

        private BoundCollideStatus Collide(XNACS1Primitive p, out Vector2 shift)
        {
            BoundCollideStatus status = BoundCollideStatus.InsideBound;
            Vector2 min = p.MinBound, max = p.MaxBound;
            shift = Vector2.Zero;
            if (max.Y > m_Max.Y + SLACK)
            {
                status = BoundCollideStatus.CollideTop;
                shift.Y = m_Max.Y - max.Y;
            }
            else if (min.Y < m_Min.Y - SLACK)
            {
                status = BoundCollideStatus.CollideBottom;
                shift.Y = m_Min.Y - min.Y;
            }
            if (max.X > m_Max.X + SLACK)
            {
                status = BoundCollideStatus.CollideRight;
                shift.X = m_Max.X - max.X;
            }
            else if (min.X < m_Min.X - SLACK)
            {
                status = BoundCollideStatus.CollideLeft;
                shift.X = m_Min.X - min.X;
            }
            return status;
        }

        internal void Travel()
        {
            foreach (XNACS1Primitive p in DrawSet)
            {
                if (p.ShouldTravel)
                    p.Center += p.Velocity;
            }
        }

        internal Vector2 ToScreen(Vector2 position)
        {
            float scale = PixelsPerUnit;
            return new Vector2((position.X - m_Min.X) * scale, XNACS1Base.HEIGHT - (position.Y - m_Min.Y) * scale);
        }

        internal float PixelsPerUnit
        {
            get { return XNACS1Base.WIDTH / (m_Max.X - m_Min.X); }
        }
    }
}
