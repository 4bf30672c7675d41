/*
 * Creates an airborne treasure box whose letter floats beside a randomly chosen fly picture.
 * Touching the letter inserts it into the score tree through ScoreByNew.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    public class CFlyTreasureBox : CTreasureBox
    {
        const string m_FlyTexture = "Fly_";
        private string m_UseTexture;

        public CFlyTreasureBox(float xPos)
            : base(xPos)
        {
            // Fly height:  ceiling = 2.9f;
            float dScale = 1.0f + 0.1f * CTreasureEngine.RandomNumber();
            // dScale lies in [1, 1.1), so the base height is about 4.8 to 4.95. Half of the boxes
            // are lifted a further 1.76 (0.8 × 2.2).
            m_TreasureObject.CenterY = 1.5f * dScale;
            m_TreasureObject.CenterY += 3.3000002f;

            if (CTreasureEngine.RandomNumber() > 0.5)
            {
                m_TreasureObject.CenterY += 0.8f * CAlphabetHero.kHeroHeight;  // fly high to the sky
            }

            // compute alphabet center width the original center
            m_AlphaBox.CenterX = m_TreasureObject.CenterX + 0.8f * kAlphaWidth;
            // Places the letter up and to the right of the box centre, offset by 0.576 (0.8 ×
            // kAlphaWidth) in each direction.
            m_AlphaBox.CenterY = m_TreasureObject.CenterY + 0.8f * kAlphaWidth;

            m_AlphaTexture = "" + CTreasureBox.kCharArray[m_AlphaTexIndex];

            // set fly texture
            int flyId = (int)(CTreasureEngine.RandomNumber() * 14.0f);
            // flyId is 0 to 13 because NextDouble stays below 1, which gives texture names "Fly_0"
            // to "Fly_13".
            m_UseTexture = m_FlyTexture + flyId;

            m_TreasureObject.Height = kBoxWidth;
            m_TreasureObject.Width = kBoxWidth;
            m_TreasureObject.Texture = m_UseTexture;

            m_AlphaBox.Width = kAlphaWidth;
            m_AlphaBox.Height = kAlphaHeight;
            m_AlphaBox.Texture = m_AlphaTexture;
        }

        protected override void TreasureScores(CScoreSystem score)
        {
            // Collecting adds the letter to the tree: a new letter raises the score and a repeated
            // one lowers it.
            score.ScoreByNew(kCharArray[m_AlphaTexIndex]);
            XNACS1Base.PlayACue("removefly");

        }

        protected override XNACS1Primitive AlphaBox()
        {
            return m_AlphaBox;
        }
    }
}
