/*
 * A block that never reports deletion, so BlockSet keeps it after hits; only a forced delete stops
 * drawing it.
 */
using Microsoft.Xna.Framework;          // for vectors
using Microsoft.Xna.Framework.Graphics; // for colors
using XNACS1Lib;                        // our wrapper library

namespace BlockBreaker_Program
{
    class SolidBlock : Block
    {
        /// <summary>
        /// The texture is always 0, whatever useTex holds.
        /// </summary>
        public SolidBlock(float x, float y, int useTex)
            : base(x, y, 0)
        {}

        public override bool DeleteBlock(bool force)
        {
            if (force)
            {
                m_Rec.RemoveFromAutoDrawSet();
            }
            return false;
        }
    }
}
