using Microsoft.Xna.Framework;              // Vector2 is defined here ...
using Microsoft.Xna.Framework.Graphics;     // Color
using Microsoft.Xna.Framework.Input;         // ButtonState if PC or other Microsoft devices ...

namespace InsectsGarden_Program {
    public class InsectsGarden : XNACS1Lib.XNACS1Base {
        // Constants specific to this game

        private const float WorldWidth = 40f;           // This also serves as the virtual resolution
        private const int INSECT_TIMER_MAX = 200;   // How often a new insect is created
        private const int INSECT_TIMER_BASE = 100;   // How often a new insect is created
        private const int NUM_FLOWERS = 23;
        private const float NET_POSY = 1.8f;         // Amount of adjustments to make net look better
        private const float NET_SIZE = 1.5f;         // Amount of adjustments to make net look better

        // Fields specific to this game        
        private XNACS1Lib.XNACS1Rectangle m_Hero;             // The Rectangular Hero (Net in left or right position)
        private XNACS1Lib.XNACS1Circle m_Net;                 // This Circle is used to test intersection
        private XNACS1Lib.XNACS1Circle m_Insect;              // A circle to intersect with m_Net

        private int m_InsectTimer;
        private int m_NumTouched;

        protected override void InitializeWorld() {
            XNACS1Lib.XNACS1Base.World.SetWorldCoordinate(new Vector2(-1f, -1f), WorldWidth);
            XNACS1Lib.XNACS1Base.World.SetBackgroundColor(Color.LawnGreen);

            // Place flowers at random positions
            for (int j = 0; j < NUM_FLOWERS; j++) {
                float x = XNACS1Lib.XNACS1Base.RandomFloat(XNACS1Lib.XNACS1Base.World.WorldMax.X);
                // The 0.5 offset keeps flowers off the bottom edge, and subtracting NET_SIZE keeps
                // them below the top edge.
                float y = 0.5f + XNACS1Lib.XNACS1Base.RandomFloat(XNACS1Lib.XNACS1Base.World.WorldMax.Y - NET_SIZE);
                string texture = "flower" + XNACS1Lib.XNACS1Base.RandomInt(6);
                new XNACS1Lib.XNACS1Rectangle(new Vector2(x, y), 1f, 1f, texture);
            }

            // a rectangular hero that is represented by net
            Vector2 center = new Vector2(XNACS1Lib.XNACS1Base.World.WorldMax.X / 2f, XNACS1Lib.XNACS1Base.World.WorldMax.Y / 2f);
            m_Hero = new XNACS1Lib.XNACS1Rectangle(center, 4f, 4f, "lnet");
            center.Y += NET_POSY;
            m_Net = new XNACS1Lib.XNACS1Circle(center, NET_SIZE);
            m_Net.CenterColor = Color.White;
            m_Net.OutsideColor = Color.White;

            m_Insect = null;
            m_InsectTimer = 0;
            m_NumTouched = 0;
        }

        protected override void UpdateWorld() {
            if (Microsoft.Xna.Framework.Input.ButtonState.Pressed == XNACS1Lib.XNACS1Base.GamePad.Buttons.Back)
                Exit();

            // Move the Hero if needed (left or right)
            Vector2 heroVelocity = XNACS1Lib.XNACS1Base.GamePad.ThumbSticks.Left;
            bool normalize = false;
            if (heroVelocity.X > 0) {
                // move right
                m_Hero.Texture = "rnet";
                normalize = true;
            } else if (heroVelocity.X < 0) {
                // move left
                m_Hero.Texture = "lnet";
                normalize = true;
            }

            // Normalize only when X is nonzero: a zero vector cannot be normalized, and a stick
            // pushed straight up or down leaves the texture unchanged and moves at the raw stick
            // speed.
            if (normalize)
                heroVelocity.Normalize();

            // A normalized stick moves the net a full 0.5 units per update however far the stick
            // is tilted.
            m_Hero.Center = m_Hero.Center + heroVelocity * 0.5f;
            XNACS1Lib.XNACS1Base.World.ClampAtWorldBound(m_Hero);

            // move the Net accordingly, lift it up by NET_POSY
            m_Net.Center = m_Hero.Center;
            m_Net.CenterY += NET_POSY;

            // Only runs while a countdown is active, so a timer of 0 or -1 skips movement and goes
            // straight to respawning below.
            if (m_InsectTimer > 0) {
                m_InsectTimer--;
                Vector2 insectV = new Vector2();
                insectV.X = XNACS1Lib.XNACS1Base.RandomFloat(-0.2f, 0.2f);
                insectV.Y = XNACS1Lib.XNACS1Base.RandomFloat(-0.2f, 0.2f);
                m_Insect.Center = m_Insect.Center + insectV;
                XNACS1Lib.XNACS1Base.World.ClampAtWorldBound(m_Insect);

                if (m_Net.Collided(m_Insect)) {
                    // Setting -1 rather than 0 still falls into the respawn check below this
                    // frame, so a caught insect is replaced at once.
                    m_InsectTimer = -1;   // no new insect
                    m_NumTouched++;       // increment hits ....
                    XNACS1Lib.XNACS1Base.PlayACue("netted");
                }
            }

            // Catches three cases: the first frame (timer 0, no insect yet), an expired timer, and
            // a catch (-1).
            if (m_InsectTimer <= 0) {
                // On the first frame m_Insect is still null from InitializeWorld, so there is
                // nothing to remove.
                if (null != m_Insect)
                    m_Insect.RemoveFromAutoDrawSet();

                // a Circle with random starting position
                Vector2 position = new Vector2(XNACS1Lib.XNACS1Base.RandomFloat(XNACS1Lib.XNACS1Base.World.WorldMax.X), XNACS1Lib.XNACS1Base.RandomFloat(XNACS1Lib.XNACS1Base.World.WorldMax.Y));
                m_Insect = new XNACS1Lib.XNACS1Circle(position, 1f, "insect7");
                // Each insect lives between INSECT_TIMER_BASE and INSECT_TIMER_MAX updates before
                // it is replaced.
                m_InsectTimer = XNACS1Lib.XNACS1Base.RandomInt(INSECT_TIMER_BASE, INSECT_TIMER_MAX);
                m_Insect.VelocityX = XNACS1Lib.XNACS1Base.RandomFloat(-1f, 1f);
                m_Insect.VelocityY = XNACS1Lib.XNACS1Base.RandomFloat(-1f, 1f);
                m_Insect.ShouldTravel = true;
                // Normalizing gives every insect the same drift speed of 0.05 per step whatever
                // the random direction was; a random velocity of (0, 0) cannot be normalized to a
                // usable direction.
                Vector2 v = m_Insect.Velocity;
                v.Normalize();
                m_Insect.Velocity = v * 0.05f;
                XNACS1Lib.XNACS1Base.PlayACue("squirt");
            }

            XNACS1Lib.XNACS1Base.EchoToBottomStatus("Number of insects touched:" + m_NumTouched + "  Insect Timer: " + m_InsectTimer);
            // m_Insect is never null here because the respawn block always runs on the first
            // update.
            XNACS1Lib.XNACS1Base.EchoToTopStatus("Insect Position:" + m_Insect.Center);
        }
    }
}
