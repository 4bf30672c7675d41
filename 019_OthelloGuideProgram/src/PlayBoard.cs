/*
 * Draws a res×res grid of square tiles, one per unit cell starting at the origin.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace Othello_Guide_Program {
    class PlayBoard {
        /// <summary>
        /// Slightly under 1, leaving a 0.05 gap so neighbouring tiles look separate.
        /// </summary>
        const float SIZE = 0.95f;  // each tile size

        int m_Resolution;

        public PlayBoard(int res) {
            m_Resolution = res;

            Vector2 pos = new Vector2(); // square to place at
            for (int x = 0; x < m_Resolution; x++) {
                // Centring at x + 0.5 makes tile x span [x, x+1), matching the Floor lookup in the
                // game.
                pos.X = x + 0.5f;
                for (int y = 0; y < m_Resolution; y++) {
                    pos.Y = y + 0.5f;
                    XNACS1Rectangle box = new XNACS1Rectangle(pos, SIZE, SIZE);
                    box.OutsideColor = box.CenterColor = Color.LightSeaGreen;
                }
            }
        }
    }
}
