using System.Linq;
using Microsoft.Xna.Framework;

namespace BurstABubble_Program
{
    //Since this game is to run Rock, or Firework, we derive from a CircularThing a Projectile
    public abstract class Projectile : CircularThing
    {
        protected Vector2 m_Speed;
        //Some abstract methods for the protype to provide.
        abstract public void GetUserInitInfo(Vector2 initV);

        public Projectile() : base() { }
        public Projectile(float xPos, float yPos, float r) : base(xPos, yPos, r) { }

        public virtual bool DoObjectUpdate()
        {
            // Moves by one speed step per frame. Returning false means only the bounds check
            // removes it.
            Center = Center + m_Speed;
            Texture = GetTexture();
            return false;
        }

        /// <summary>
        /// Y points up in world coordinates, so each call slows the rise or speeds the fall by
        /// 0.005 per frame.
        /// </summary>
        public virtual void ApplyGravity()
        {
            m_Speed.Y -= 0.005f;
        }
    }
}
