using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    /// <summary>
    /// A letter on the road where the box itself shows the letter texture, with no separate
    /// floating letter.
    /// </summary>
    public class CRoadTreasureBox : CTreasureBox
    {
        /// <summary>
        /// Appended to the letter to build the texture name, for example 'K' gives "K_Walk".
        /// </summary>
        private const string kUseString = "_Walk";           // final string structure must be an odd number of chars

        public CRoadTreasureBox(float xPos)
            : base(xPos)
        {
            // randomize the height at which the treasure is placed
            float randomizedWidth = kBoxWidth + 0.3f * CTreasureEngine.RandomNumber();
            // randomizedWidth falls in 1.2..1.5, so the box center lands between 1.8 and 2.25.
            m_TreasureObject.CenterY = 1.5f * randomizedWidth;                        // place box at 1.5x up the alpahbet heights
            m_AlphaBox.Center = m_TreasureObject.Center;
            m_AlphaTexture = CTreasureBox.kCharArray[m_AlphaTexIndex] + kUseString;
            // The alpha box is taken out of drawing, so only m_TreasureObject is shown.
            m_AlphaBox.RemoveFromAutoDrawSet();       // no height for Road Treasure, so no box ...

            m_TreasureObject.Width = kBoxWidth;
            m_TreasureObject.Height = kBoxWidth / kBitMapRatio;
            m_TreasureObject.Texture = m_AlphaTexture;
        }

        // return the actual object that carries the alpha texture => the alphabet_box
        protected override XNACS1Primitive AlphaBox()
        {
            // Hits and removal work on the textured box itself, so grabbing the box is what scores
            // the letter.
            return m_TreasureObject;
        }
    }
}
