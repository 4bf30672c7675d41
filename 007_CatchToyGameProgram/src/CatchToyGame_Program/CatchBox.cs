/*
 * A carton rectangle that starts centred at X=64 in the 128-wide world, slides sideways by a given
 * amount, and counts as catching a toy whenever the two overlap.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework;

namespace CatchToyGame_Program {
    class CatchBox : XNACS1Rectangle {  // This is the Carton
        private const float BOX_WIDTH = 19.2f;
        public const float BOX_HEIGHT = 6.4f;
        public const float BOX_INIT_POS_X = 64f;
        public const float BOX_INIT_POS_Y = 7.68f;

        public CatchBox() // Constructor
            : base(new Vector2(BOX_INIT_POS_X, BOX_INIT_POS_Y), BOX_WIDTH, BOX_HEIGHT, "carton")   // Texture called carton
        {
        }

        public void MoveCatchBox(float deltaX) {
            base.CenterX += deltaX;
            // Clamping after the move pulls the box back inside when a held thumbstick would push
            // it past a world edge.
            XNACS1Base.World.ClampAtWorldBound(this);
        }

        public Boolean CaughtToy(ToyObject b) {
            return Collided(b);
        }
    }
}
