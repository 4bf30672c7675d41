using Microsoft.Xna.Framework;
using XNACS1Lib;


namespace AlphabetHunt
{
    /// <summary>
    /// The player figure: gravity, ground clamping, ground and air steering, and a jump limited by
    /// height.
    /// </summary>
    public class CAlphabetHero
    {
        public const float kHeroHeight = 2.2f;
        const float kGravity = 0.03f;  // jumping gravity - downward acceleration

        // Size of hero ...
        const float kHeroWidth = 0.8f;
        const float kHalfHeroWidth = kHeroWidth / 2;
        const float kHalfHeroHeight = kHeroHeight / 2;

        const float kHeroMinYPos = 2.6f;      // matching floor of the background

        // Textures
        const string m_HeroLeft = "HeroLeft";
        const string m_HeroRight = "HeroRight";

        private CSideScroll m_BackgrounScroll;

        private float m_MaxHeroHeight;

        private XNACS1Rectangle m_HeroRec;

        public CAlphabetHero(float worldWidth, float worldHeight, CSideScroll bg)
        {
            // Setup constraints
            m_BackgrounScroll = bg;

            // Kept but not read by the code shown.
            m_MaxHeroHeight = worldHeight - kHalfHeroHeight;

            // Create the hero
            Vector2 g = new Vector2(3.2f, kHeroMinYPos);
            m_HeroRec = new XNACS1Rectangle(g, kHeroWidth,
                  kHeroHeight, m_HeroRight);

            // Setup the physics ...
            m_HeroRec.VelocityX = 0;
            m_HeroRec.VelocityY = 0;

            m_HeroRec.ShouldTravel = true;
        }

        public void UpdateHero()
        {
            // Dynamic falling due to gravity
            if (m_HeroRec.CenterY > kHeroMinYPos)
            {
                // Gravity acts only above the floor, so a hero standing on it keeps zero vertical
                // velocity.
                m_HeroRec.VelocityY -= kGravity;
            }

            // Clamping comes before the floor check so the floor snap below is the last word on
            // the vertical position.
            XNACS1Base.World.ClampAtWorldBound(m_HeroRec);
            // boundary event
            if (m_HeroRec.CenterY < kHeroMinYPos)
            {
                // Any dip under the floor is snapped back and the fall stopped, so the hero never
                // sinks into the ground.
                m_HeroRec.VelocityY = 0.0f;
                m_HeroRec.CenterY = kHeroMinYPos;
            }
        }

        // support move left, right = changing speed
        public void SetHeroVelocity(Vector2 v)
        {
            // The 0.13 margin counts the hero as grounded just above the floor, giving full
            // steering at the very start of a jump.
            if (m_HeroRec.CenterY <= (kHeroMinYPos + 0.13f))   // on the ground
                // true: 180 meters/sec/sec.
                m_HeroRec.VelocityX = 0.3f * v.X;
            else  // in the air
            {
                // true: 12 meters/sec/sec.
                m_HeroRec.VelocityX = 0.06f * v.X;
            }

            // Update texture according to the direction of movement

            if (v.X != 0)
            {
                // A zero stick input leaves the last facing texture in place.
                if (v.X >= 0)
                    m_HeroRec.Texture = m_HeroRight;
                else
                    m_HeroRec.Texture = m_HeroLeft;
            }
        }

        public void HeroJump()
        {
            // Only allow the hero to jump below the height limit
            if (m_HeroRec.CenterY < 10f)
                m_HeroRec.VelocityY = 0.5f;
        }

        public XNACS1Primitive GetPrimitive()
        {
            return m_HeroRec;
        }
    }
}
