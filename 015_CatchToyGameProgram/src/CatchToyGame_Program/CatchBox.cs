/*
 * Defines the catch box the player slides sideways to catch falling toys. It starts centred across
 * the 128-wide world at height 7.68 (1.2 box heights), drawn with the "carton" texture.
 */
using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace CatchToyGame_Program
{
    internal class CatchBox : XNACS1Rectangle
    {
        private const float BOX_WIDTH = 19.2f;
        public const float BOX_HEIGHT = 6.4f;
        public const float BOX_INIT_POS_X = CatchToyGame.WORLD_WIDTH / 2f;
        public const float BOX_INIT_POS_Y = BOX_HEIGHT * 1.2f;

        public CatchBox() : base (new Vector2(BOX_INIT_POS_X, BOX_INIT_POS_Y), BOX_WIDTH, BOX_HEIGHT, "carton")
        {
        }
        public void MoveCatchBox(float deltaX)
        {
            CenterX += deltaX;
            // Clamping after the shift keeps the box inside the world when the stick pushes it
            // past an edge.
            XNACS1Base.World.ClampAtWorldBound(this);
        }
        public Boolean CaughtToy(ToyObject b)
        {
            return Collided(b);
        }
    }
}
