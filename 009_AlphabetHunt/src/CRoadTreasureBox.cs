/*
 * Creates a ground-level treasure drawn as a single lettered walking picture. Touching it only
 * looks the letter up in the tree through ScoreByFind, so it rewards letters already collected.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    public class CRoadTreasureBox : CTreasureBox
    {
        const string kUseString = "_Walk";

        public CRoadTreasureBox(float xPos)
            : base(xPos)
        {
            float dScale = kBoxWidth + 0.3f * CTreasureEngine.RandomNumber();
            // dScale is in [1.2, 1.5), so the centre height lies between 1.8 and 2.25.
            m_TreasureObject.CenterY = 1.5f * dScale;

            m_AlphaBox.Center = m_TreasureObject.Center;
            m_AlphaTexture = "" + CTreasureBox.kCharArray[m_AlphaTexIndex] + kUseString;

            // alpha box is not needed
            m_AlphaBox.RemoveFromAutoDrawSet();

            m_TreasureObject.Width = kBoxWidth;
            m_TreasureObject.Height = kBoxWidth / kBitMapRatio;
            m_TreasureObject.Texture = m_AlphaTexture;
        }

        protected override XNACS1Primitive AlphaBox()
        {
            // The visible box doubles as the collision target, so collecting it removes the whole
            // picture from drawing.
            return m_TreasureObject;
        }

        protected override void TreasureScores(CScoreSystem score)
        {
            score.ScoreByFind(kCharArray[m_AlphaTexIndex]);
            XNACS1Base.PlayACue("removeroad");
        }
    }
}
