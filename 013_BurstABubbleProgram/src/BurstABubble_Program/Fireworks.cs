using Microsoft.Xna.Framework;

namespace BurstABubble_Program {
    class Fireworks : Projectile {
        private int m_Timer;
        public Fireworks() : base() {
            // Lifetime in frames: 90 frames of travel, then 11 frames held as a burst.
            this.m_Timer = 100;
        }

        /// <summary>
        /// This draws the object and sets the radius to 10 once the timer reaches 10.
        /// Note that this returns a bool whether the object should be destroyed.
        /// </summary>
        /// <returns></returns>
        public override bool DoObjectUpdate() {
            // From timer 10 down the firework stops moving and grows to radius 10 in place, which
            // is the blast that pops nearby bubbles.
            if (this.m_Timer <= 10) {
                this.Radius = 10;
            } else {
                base.DoObjectUpdate();
            }
            m_Timer--;
            // The timer is decremented before this test, so removal comes on the frame it passes
            // below zero, 101 updates after launch.
            return m_Timer < 0;
        }

        /// <summary>
        /// This is used for when the user inputs a command.
        /// It just sets the speed of the fireworks to the current speed
        /// times a constant factor.
        /// </summary>
        /// <param name="initV"></param>
        public override void GetUserInitInfo(Vector2 initV) {
            // Fireworks travel at 1.1 times the launch vector.
            this.m_Speed = initV * 1.1f;
        }

        protected override string GetTexture() {
            return "explosion";
        }
    } // Fireworks class
}
