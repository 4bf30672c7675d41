/*
 * Base for collectable boxes that drift left with the background, hold one random capital letter,
 * and score once when the hero touches the collision shape the subclass chooses. Subclasses
 * position and texture both rectangles, and through TreasureScores they decide how the letter
 * changes the score. CTreasureEngine moves each box every frame, tests for collection, and
 * destroys the box once it leaves the world.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    public abstract class CTreasureBox
    {
        public static char[] kCharArray = {'A', 'B', 'C', 'D', 'E',
                                            'F', 'G', 'H', 'I', 'J', 
                                            'K', 'L', 'M', 'N', 'O', 
                                            'P', 'Q', 'R', 'S', 'T', 
                                            'U', 'V', 'W', 'X', 'Y', 'Z' };

        protected const float kBoxWidth = 1.2f;
        protected const float kHalfBoxWidth = kBoxWidth * 0.5f;
        /// <summary>
        /// The box height is kBoxWidth divided by this ratio, about 1.506.
        /// </summary>
        protected const float kBitMapRatio = 0.7966102f;     // 47 / 59
        protected const float kAlphaFraction = 0.6f;         // Alpha takes 60% of the x / y length
        protected const float kAlphaWidth = kAlphaFraction * kBoxWidth;
        /// <summary>
        /// These evaluate to a letter about 0.72 wide by 0.904 high.
        /// </summary>
        protected const float kAlphaHeight = kAlphaFraction * (kBoxWidth / kBitMapRatio);

        protected XNACS1Rectangle m_TreasureObject;
        protected int m_AlphaTexIndex;

        static protected float m_WorldMax;

        protected XNACS1Rectangle m_AlphaBox;
        protected string m_AlphaTexture;

        protected bool m_HasAlpha;

        public static void SetWorldMax(float m)
        {
            m_WorldMax = m;
        }

        public CTreasureBox(float xPos)
        {
            m_TreasureObject = new XNACS1Rectangle();
            m_AlphaBox = new XNACS1Rectangle();

            m_TreasureObject.CenterX = xPos;
            m_TreasureObject.CenterY = 0;

            // NextDouble is below 1, so the index is 0 to 25 and always valid for kCharArray.
            m_AlphaTexIndex = (int)(CTreasureEngine.RandomNumber() * 26);

            m_HasAlpha = true;
        }

        // Movement supports jaggy movement
        public void UpdateTreasureBox(CSideScroll scroll)
        {
            // Both rectangles move by the same scroll step, so the letter stays fixed relative to
            // its box.
            m_TreasureObject.CenterX = scroll.UpdatePosition(m_TreasureObject.CenterX);
            m_AlphaBox.CenterX       = scroll.UpdatePosition(m_AlphaBox.CenterX);
        }

        // Check if the item has cross the world boundary
        public bool OutsideTheWorld()
        {
            return XNACS1Base.World.OutsideWorldBound(m_TreasureObject);
        }

        public void CollectTreasure(CScoreSystem score, CAlphabetHero hero)
        {
            // m_HasAlpha makes scoring happen at most once per box; after that the collision shape
            // is hidden and no longer tested.
            if (m_HasAlpha)
            {
                if (AlphaBox().Collided(hero.GetPrimitive()))
                {
                    TreasureScores(score);
                    m_HasAlpha = false;
                    AlphaBox().RemoveFromAutoDrawSet();
                }
            }
        }

        public void DestroyTresure()
        {
            // The letter shape is removed here only if collection has not already removed it.
            if (m_HasAlpha)
            {
                AlphaBox().RemoveFromAutoDrawSet();
            }
            m_TreasureObject.RemoveFromAutoDrawSet();
        }

        protected abstract void TreasureScores(CScoreSystem score);
        protected abstract XNACS1Primitive AlphaBox();
    }
}
