using Microsoft.Xna.Framework;

namespace BurstABubble_Program {
    class Rocket : Projectile {
        /// <summary>
        /// Note that this shouldn't be called as we go through unimplimented levels
        /// but is here in case it is called. Note that this returns a bool whether
        /// the object should be destroyed.
        /// </summary>
        /// <returns></returns>
        public override bool DoObjectUpdate() {
            // Never moves and never asks to be removed, so only the bounds test could remove one.
            return false;
        }
        /// <summary>
        /// Note that this shouldn't be called as we go through unimplimented levels
        /// but is here in case it is called.
        /// </summary>
        public override void GetUserInitInfo(Vector2 initV) {
            
        }
    } // Rocket class
}
