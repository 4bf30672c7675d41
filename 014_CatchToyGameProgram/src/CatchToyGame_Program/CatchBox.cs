using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace CatchToyGame_Program
{
    class CatchBox : XNACS1Rectangle
    {
        // Public Properties associated with the CatchBox!
        private const float BOX_WIDTH = 19.2f;
        public const float BOX_HEIGHT = 6.4f;
        // starting position of the CatchBox
        public const float BOX_INIT_POS_X = CatchToyGame.WORLD_WIDTH / 2;              // half way of width
        /// <summary>
        /// Height 6.4 gives 7.68, so the box's lower edge sits 4.48 above the world bottom.
        /// </summary>
        public const float BOX_INIT_POS_Y = (1.2f * BOX_HEIGHT);    // 1.2 times BOX_HEIGHT since center is in the middle of the Rectangle

        /// <summary>
        /// "carton" is the texture name for the box.
        /// </summary>
        public CatchBox () : base(new Vector2(BOX_INIT_POS_X, BOX_INIT_POS_Y), BOX_WIDTH, BOX_HEIGHT, "carton")
        {
        }
        /// <summary>
        /// deltaX is in world units per update; a full stick deflection moves the box at most 1
        /// unit.
        /// </summary>
        public void MoveCatchBox (float deltaX)
        {
            // .CenterX is the center of the XNACS1Rectangle
            // 'this' refers to the 'current' object (the CatchBox)
            CenterX += deltaX;
            // In the Game's InitializeWorld(), recall that the Camera was set up to be:
            // XNACS1Base.World.SetWorldCoordinate(new Vector2(0, 0), WORLD_WIDTH);
            // 
            // The following will make sure that the CatchBox when move out of:
            //    0 <= X <= WORLD_WIDTH
            //    0 <= Y <= WORLD_HEIGHT
            // The XNACS1Base.World.ClampAtWorldBound(...) will perform the
            // appropriate clamping (if necessary)
            XNACS1Base.World.ClampAtWorldBound(this);
        }
        /// <summary>
        /// True while the two rectangles overlap.
        /// </summary>
        public bool CaughtToy(ToyObject toy)
        {
            // the base of a Game object in XNACS1Base has X and Y coordinates and also
            // an AABB bounding box that is a XNACS1Rectangle. This XNACS1Rectanglemeans
            // the catchBox can check its bounding box 'collides' with another XNACS1Rectangle.
            // a bit confusing since it is checking its own Rectangle with an other Rectangle
            return Collided(toy);   // calls Collided with own Rect
        }
    }
}
