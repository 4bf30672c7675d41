using Microsoft.Xna.Framework;

namespace BurstABubble_Program {
    class Rock : Projectile {
        /// <summary>
        /// Draws the object and applies gravity for every frame.
        /// Note that this returns a bool whether the object should be destroyed.
        /// </summary>
        /// <returns></returns>
        public override bool DoObjectUpdate() {
            // Gravity is applied before moving, so the first frame's step already includes the
            // pull.
            ApplyGravity();
            return base.DoObjectUpdate();
        }
        /// <summary>
        /// This is used for when the user inputs a command.
        /// It just sets the speed of the rock to the current speed
        /// times a constant factor.
        /// </summary>
        public override void GetUserInitInfo(Vector2 initV) {
            // Rocks leave at 1.2 times the launch vector, faster than fireworks.
            this.m_Speed = initV * 1.2f;
        }

        protected override string GetTexture() {
            return "rock";
        }
    } // Rock class
}
