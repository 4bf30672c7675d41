/*
 * Moves a circle by the left thumbstick on each update, shows its center and key hints on the
 * status lines, and plays a cue when it hits a world bound. InitializeWorld must create the circle
 * before UpdateWorld reads it.
 */
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace SimpleXNA {
    public class Game1 : XNACS1Base {
        private XNACS1Circle circle;

        protected override void InitializeWorld() {
            XNACS1Base.World.SetWorldCoordinate(new Vector2(0, 0), 15);
            XNACS1Base.World.SetBackgroundTexture("bgTexture");
            circle = new XNACS1Circle(new Vector2(5, 5), 1, "B");
        }

        protected override void UpdateWorld() {
            if (XNACS1Base.GamePad.ButtonBackClicked()) {
                Exit();
            }
            circle.Center += XNACS1Base.GamePad.ThumbSticks.Left;
            XNACS1Base.EchoToBottomStatus("Circle drawn at: " + circle.Center);
            XNACS1Base.EchoToTopStatus("i-up m-down j-left k-right");

            // Clamping runs after the move, and any of the four side collisions plays the same
            // cue.
            switch (XNACS1Base.World.ClampAtWorldBound(circle)) {
                case BoundCollideStatus.CollideTop:
                case BoundCollideStatus.CollideBottom:
                case BoundCollideStatus.CollideLeft:
                case BoundCollideStatus.CollideRight:
                    XNACS1Base.PlayACue("bound");
                    break;
                default:
                    break;
            }
        }
    }
}
