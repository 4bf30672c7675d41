/*
 * Defines the bubble targets as plain circles whose constructors pass position, radius and
 * optional outline color straight to CircularThing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurstABubble_Program {
    public class Bubble : CircularThing {
        /// <summary>
        /// Without a color argument, the base constructor outlines the bubble in Magenta.
        /// </summary>
        public Bubble(float xPos, float yPos, float r) : base(xPos, yPos, r) {
        }

        public Bubble(float xPos, float yPos, float r, Color outerColor) : base(xPos, yPos, r, outerColor) {
        }

        protected override string GetTexture() {
            return null;
        }
    } // Bubble class
}
