using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurstABubble_Program
{
    //Each bubble is also a CircularThing, we add some customized methods for it
    public class Bubble : CircularThing
    {
        //Constructor
        public Bubble(float xPos, float yPos, float r) : base(xPos, yPos, r) { }
        public Bubble(float xPos, float yPos, float r, Color outerColor) : base(xPos, yPos, r, outerColor) { }

        /// <summary>
        /// No texture name is given, so a bubble keeps the circle's own colours.
        /// </summary>
        protected override string GetTexture()
        {
            return null;  // distinct bubble won't need any texture.
        }
    }
}
