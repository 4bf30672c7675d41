using Microsoft.Xna.Framework;

namespace BurstABubble_Program {
    public abstract class Projectile : CircularThing {
        protected Vector2 m_Speed;

        /// <summary>
        /// Each subclass sets its own launch speed from the player's vector here; it is called
        /// right after construction and before the first update.
        /// </summary>
        public abstract void GetUserInitInfo(Vector2 initV);

        public Projectile() : base() {
        }

        public Projectile(float xPos, float yPos, float r) : base(xPos, yPos, r) {
        }

        /// <summary>
        /// This changes the position of the projectile based 
        /// on its m_Speed indicator. Gravity does NOT apply here.
        /// Note that this returns a bool whether the object should be destroyed.
        /// </summary>
        /// <returns></returns>
        public virtual bool DoObjectUpdate() {
            // Speed is added once per frame, so it is in world units per frame, not per second.
            Center += m_Speed;
            Texture = GetTexture();
            return false;
        }
        /// <summary>
        /// Applies downward force to the projectile to make it look 
        /// like it is falling.
        /// </summary>
        public virtual void ApplyGravity() {
            //pull the vertical speed down for gravity
            m_Speed.Y -= 0.005f;
        }
    }
}
