using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    /// <summary>
    /// The player avatar, moved through velocity each update with gravity and a ground clamp.
    /// </summary>
    public class CAlphabetHero
    {
        public const float kHeroHeight = 2.2f;
  
        private const float kGravity = 0.030f;
        private const float kHeroWidth = 0.8f;
        private const float kHalfHeroWidth = kHeroWidth / 2;
        private const float kHalfHeroHeight = kHeroHeight / 2;
        private const float kHeroMinYPos = 2.6f;
        private const string m_HeroLeft = "HeroLeft";
        private const string m_HeroRight = "HeroRight";

        private CSideScroll m_BackgrounScroll;
        private float m_MaxHeroHeight;
        private XNACS1Rectangle m_HeroRec;

        public CAlphabetHero(float worldWidth, float worldHeight, CSideScroll bg)
        {
            m_BackgrounScroll = bg;
            // Computed but not read in the code shown.
            m_MaxHeroHeight = worldHeight - kHalfHeroHeight;

            // position the Hero avatar with respect to the world, standing on the ground
            Vector2 heroPos = new Vector2(3.2f, kHeroMinYPos);
            m_HeroRec = new XNACS1Rectangle(heroPos, kHeroWidth, kHeroHeight, m_HeroRight);

            m_HeroRec.VelocityX = 0;
            m_HeroRec.VelocityY = 0;
            m_HeroRec.ShouldTravel = true;
        }

        public void UpdateHero()
        {
            // apply gravity
            if (m_HeroRec.CenterY > kHeroMinYPos)
            {
                m_HeroRec.VelocityY -= kGravity;
            }

            // check to see if hero is outside its bound
            XNACS1Base.World.ClampAtWorldBound(m_HeroRec);

            // this will ensure the Hero cannot go too 'low'
            if (m_HeroRec.CenterY <  kHeroMinYPos)
            {
                // The velocity is zeroed as well as the position so that landing does not keep
                // building downward speed.
                m_HeroRec.VelocityY = 0;
                m_HeroRec.CenterY = kHeroMinYPos;
            }
        }

        public void SetHeroVelocity(Vector2 v)
        {
            // control x velocity
            if (m_HeroRec.CenterY <= 2.73f)
            {
                // full XVelocity when hero is on the ground
                m_HeroRec.VelocityX = 0.30f * v.X;
            }
            else
            {
                // little XVelocity when hero is in the air
                m_HeroRec.VelocityX = 0.06f * v.X;
            }

            // A neutral stick keeps the last facing instead of snapping to one side.
            if (v.X != 0)
            {
                if (v.X >= 0)
                {
                    m_HeroRec.Texture = CAlphabetHero.m_HeroRight;
                }
                else
                {
                    m_HeroRec.Texture = CAlphabetHero.m_HeroLeft;
                }
            }
        }

        public void HeroJump()
        {
            // make it so that you cannot jump 'infinitely up'
            if (m_HeroRec.CenterY < 10)
            {
                m_HeroRec.VelocityY = 0.5f;
            }
        }

        public XNACS1Primitive GetPrimitive()
        {
            return m_HeroRec;
        }
    }

}
