using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    /// <summary>
    /// Base for items that ride the scrolling world; subclasses choose which primitive carries the
    /// letter through AlphaBox().
    /// </summary>
    public abstract class CTreasureBox
    {
        // Treasure constants
        protected const float kBoxWidth = 1.2f;
        protected const float kHalfBoxWidth = kBoxWidth * 0.5f;

        // these are set according to the actual file size of the assets
        protected const float kBitMapRatio = 0.7966102f;       // image_width / image_height

        // alpha floating box constants
        protected const float kAlphaFraction = 0.6f;          // as % of the boxWidth
        protected const float kAlphaWidth = kAlphaFraction * kBoxWidth;       // as % of the boxWidth
        /// <summary>
        /// Height divides by kBitMapRatio so the letter keeps the image aspect: 0.6 * (1.2 /
        /// 0.7966) is about 0.90.
        /// </summary>
        protected const float kAlphaHeight = kAlphaFraction * (kBoxWidth / kBitMapRatio);      // as % of the boxHeight

        // treasure list, transition array for the sprite-sheet
        public static char[] kCharArray = { 'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J', 'K', 'L', 'M', 'N',
                'O', 'P', 'Q', 'R', 'S', 'T', 'U', 'V', 'W', 'X', 'Y', 'Z' };

        protected XNACS1Rectangle m_TreasureObject;

        // alpha associated with the treasure
        protected int m_AlphaTexIndex;
        /// <summary>
        /// Static, so one value set through SetWorldMax applies to every box.
        /// </summary>
        protected static float m_WorldMax;

        // alpha box
        protected XNACS1Rectangle m_AlphaBox;
        protected string m_AlphaTexture;
        protected bool m_HasAlpha;

        protected abstract XNACS1Primitive AlphaBox();

        public static void SetWorldMax(float m) { m_WorldMax = m; }

        public CTreasureBox(float xPos)
        {
            m_TreasureObject = new XNACS1Rectangle();
            m_AlphaBox = new XNACS1Rectangle();
            m_TreasureObject.CenterX = xPos;   // near the far right edge
            m_TreasureObject.CenterY = 0;      // place it somewhere close to the ground

            // NextDouble is below 1.0, so the index stays in 0..25 and always fits kCharArray.
            m_AlphaTexIndex = (int)(CTreasureEngine.RandomNumber() * 26);
            m_HasAlpha = true;                  // presume that it does have it, derived class can toggle
        }

        // re-position the treasure box and its content in same direction as the BackgroundImage
        public void UpdateTreasureBox(CSideScroll scroll)
        {
            // Both rectangles move by the same scroll step so the letter stays lined up with its
            // box.
            m_TreasureObject.CenterX = scroll.UpdatePosition(m_TreasureObject.CenterX);
            m_AlphaBox.CenterX = scroll.UpdatePosition(m_AlphaBox.CenterX);
        }

        // check whether or not an object is outside the world bound
        public bool OutsideTheWorld()
        {
            return XNACS1Base.World.OutsideWorldBound(m_TreasureObject);
        }

        /// <summary>
        /// Scores each box at most once: m_HasAlpha is cleared on the first hit, so later overlaps
        /// are ignored.
        /// </summary>
        public void CollectTreasure(CScoreSystem score, CAlphabetHero hero)
        {
            // only if the floating alphabet still exists
            if (m_HasAlpha)
            {
                // then check to see if we have collided with the hero
                if (AlphaBox().Collided(hero.GetPrimitive()))
                {
                    // we hit a item => we pick it up => this is scored
                    score.ScoreByNew(m_AlphaTexture[0]);  // gets the first char

                    // flag this alpha
                    m_HasAlpha = false;

                    // and show sound and that this alphabet is removed
                    XNACS1Base.PlayACue("removefly");
                    // Taken out of drawing only; the object itself stays so OutsideTheWorld can
                    // still remove the box later.
                    AlphaBox().RemoveFromAutoDrawSet();
                }
            }
        }

        public void DestroyTresure()
        {
            // Skipped once collected, because CollectTreasure already removed the letter from the
            // draw set.
            if (m_HasAlpha)
            {
                AlphaBox().RemoveFromAutoDrawSet();     // this removes the draw, 
            }
            m_TreasureObject.RemoveFromAutoDrawSet();
        }
    }
}
