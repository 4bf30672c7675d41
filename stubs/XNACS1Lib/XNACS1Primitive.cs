// Stand-in for the 2D library the games were written for (XNACS1Lib): written here from what
// the games call; it is not that library.
using System;
using Microsoft.Xna.Framework;

namespace XNACS1Lib
{
    /// <summary>
    /// A shape in world units that joins the auto-draw set when it is made. A texture name is
    /// kept, but no image exists for it: the shape is drawn plain in its colours.
    /// </summary>
    public abstract class XNACS1Primitive
    {
        private Vector2 m_Center;
        private Vector2 m_Velocity;

        protected XNACS1Primitive()
        {
            CenterColor = Color.White;
            OutsideColor = Color.Black;
            LabelColor = Color.Black;
            Visible = true;
            XNACS1Base.World.DrawSet.Add(this);
        }

        public Vector2 Center { get { return m_Center; } set { m_Center = value; } }
        public float CenterX { get { return m_Center.X; } set { m_Center.X = value; } }
        public float CenterY { get { return m_Center.Y; } set { m_Center.Y = value; } }

        public Vector2 Velocity { get { return m_Velocity; } set { m_Velocity = value; } }
        public float VelocityX { get { return m_Velocity.X; } set { m_Velocity.X = value; } }
        public float VelocityY { get { return m_Velocity.Y; } set { m_Velocity.Y = value; } }

        /// <summary>The length of Velocity; setting it keeps Velocity's direction.</summary>
        public float Speed
        {
            get { return m_Velocity.Length(); }
            set
            {
                if (m_Velocity != Vector2.Zero)
                    m_Velocity = Vector2.Normalize(m_Velocity) * value;
            }
        }

        /// <summary>When true, each frame moves the primitive by its Velocity.</summary>
        public bool ShouldTravel { get; set; }
        public string Texture { get; set; }
        public Color CenterColor { get; set; }
        public Color OutsideColor { get; set; }
        public string Label { get; set; }
        public Color LabelColor { get; set; }
        public bool Visible { get; set; }

        /// <summary>Lower-left corner of the box around the shape.</summary>
        public abstract Vector2 MinBound { get; }
        /// <summary>Upper-right corner of the box around the shape.</summary>
        public abstract Vector2 MaxBound { get; }

        /// <summary>Width and height of the shape before it is turned, and its angle in radians.</summary>
        internal abstract Vector2 Size { get; }
        internal virtual float Rotation { get { return 0; } }

        public bool Collided(XNACS1Primitive other)
        {
            XNACS1Circle me = this as XNACS1Circle, it = other as XNACS1Circle;
            if (me != null && it != null)
                return Vector2.Distance(me.Center, it.Center) < me.Radius + it.Radius;
            if (me != null)
                return me.Overlaps(other);
            if (it != null)
                return it.Overlaps(this);
            return MinBound.X < other.MaxBound.X && MaxBound.X > other.MinBound.X
                && MinBound.Y < other.MaxBound.Y && MaxBound.Y > other.MinBound.Y;
        }

        public bool LeftOf(XNACS1Primitive other)
        {
            return CenterX < other.MinBound.X;
        }

        public bool RightOf(XNACS1Primitive other)
        {
            return CenterX > other.MaxBound.X;
        }

        public bool Above(XNACS1Primitive other)
        {
            return CenterY > other.MaxBound.Y;
        }

        /// <summary>No longer drawn, nor moved by the frame.</summary>
        public void RemoveFromAutoDrawSet()
        {
            XNACS1Base.World.DrawSet.Remove(this);
        }

        /// <summary>Drawn last, over the others.</summary>
        public void TopOfAutoDrawSet()
        {
            if (XNACS1Base.World.DrawSet.Remove(this))
                XNACS1Base.World.DrawSet.Add(this);
        }
    }

    public class XNACS1Circle : XNACS1Primitive
    {
        public XNACS1Circle() : this(Vector2.Zero, 1)
        {
        }

        public XNACS1Circle(Vector2 center, float radius)
        {
            Center = center;
            Radius = radius;
        }

        public XNACS1Circle(Vector2 center, float radius, string texture) : this(center, radius)
        {
            Texture = texture;
        }

        public float Radius { get; set; }

        public override Vector2 MinBound { get { return Center - new Vector2(Radius); } }
        public override Vector2 MaxBound { get { return Center + new Vector2(Radius); } }
        internal override Vector2 Size { get { return new Vector2(2 * Radius); } }

        /// <summary>The circle and the other shape's box share some point.</summary>
        internal bool Overlaps(XNACS1Primitive box)
        {
            Vector2 nearest = Vector2.Clamp(Center, box.MinBound, box.MaxBound);
            return Vector2.Distance(nearest, Center) < Radius;
        }
    }

    public class XNACS1Rectangle : XNACS1Primitive
    {
        private float m_Rotation;

        public XNACS1Rectangle() : this(Vector2.Zero, 1, 1)
        {
        }

        public XNACS1Rectangle(Vector2 center, float width, float height)
        {
            Center = center;
            Width = width;
            Height = height;
        }

        public XNACS1Rectangle(Vector2 center, float width, float height, string texture) : this(center, width, height)
        {
            Texture = texture;
        }

        /// <summary>A bar of the given width from one point to the other, turned along the line.</summary>
        public XNACS1Rectangle(Vector2 from, Vector2 to, float width)
        {
            SetEndPoints(from, to, width);
        }

        public XNACS1Rectangle(Vector2 from, Vector2 to, float width, string texture) : this(from, to, width)
        {
            Texture = texture;
        }

        public float Width { get; set; }
        public float Height { get; set; }

        public void SetEndPoints(Vector2 from, Vector2 to, float width)
        {
            Vector2 line = to - from;
            Center = (from + to) / 2;
            Width = line.Length();
            Height = width;
            m_Rotation = (float)Math.Atan2(line.Y, line.X);
        }

        public override Vector2 MinBound { get { return Center - HalfExtent; } }
        public override Vector2 MaxBound { get { return Center + HalfExtent; } }
        internal override Vector2 Size { get { return new Vector2(Width, Height); } }
        internal override float Rotation { get { return m_Rotation; } }

        /// <summary>Half the size of the upright box around the (turned) rectangle.</summary>
        private Vector2 HalfExtent
        {
            get
            {
                float cos = Math.Abs((float)Math.Cos(m_Rotation)), sin = Math.Abs((float)Math.Sin(m_Rotation));
                return new Vector2(Width * cos + Height * sin, Width * sin + Height * cos) / 2;
            }
        }
    }

    /// <summary>A group of primitives that can be taken out of the drawing together.</summary>
    public class XNACS1PrimitiveSet
    {
        private readonly System.Collections.Generic.List<XNACS1Primitive> m_Set = new System.Collections.Generic.List<XNACS1Primitive>();

        public void AddToSet(XNACS1Primitive p)
        {
            m_Set.Add(p);
        }

        /// <summary>Empties the set, and takes each member out of the auto-draw set too.</summary>
        public void RemoveAllFromSet()
        {
            foreach (XNACS1Primitive p in m_Set)
                p.RemoveFromAutoDrawSet();
            m_Set.Clear();
        }
    }
}
