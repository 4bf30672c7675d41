/*
 * Runs a scene where a chameleon sprite on a circular base slides left and right over the rainbow
 * strips. Each UpdateWorld turns gamepad input into left and right step sizes, then moves and
 * clamps the sprite. It keeps the base under the sprite, picks the facing texture and tints the
 * base's outline with the strip color at the sprite's center x.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace SwitchAndMod_Program
{
    public class SwitchAndMod : XNACS1Base
    {
        private const float WORLD_MIN_X = 0;
        private const float WORLD_MIN_Y = 0;
        private const float WORLD_WIDTH = 170;
        
        private BackgroundStrip m_Background;
        private XNACS1Rectangle m_Cameleon;
        private XNACS1Circle m_CameleonBase;
        protected override void InitializeWorld()
        {
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            // This must come after SetWorldCoordinate, because the strip constructor reads
            // World.WorldMax for its loop bound and strip height.
            m_Background = new BackgroundStrip();

            Vector2 vCenter = new Vector2(World.WorldMax.X * 0.5f, World.WorldMax.Y * 0.5f);
            m_CameleonBase = new XNACS1Circle(vCenter,15);
            m_CameleonBase.CenterColor = Color.White;

            float sideLength = 15;
            float width = 0.75f * sideLength;
            m_Cameleon = new XNACS1Rectangle(vCenter,sideLength,width, "l_chameleon");
            
        }

        protected override void UpdateWorld()
        {
            if (GamePad.ButtonBackClicked())
                Exit();
            //left
            float moveLeft = 0f;
            float moveRight = 0f;
            // Deflection is scaled by 0.1 * STRIP_WIDTH. A half push of -0.5 gives a step of 0.5
            // units per update, and a full push gives 1, the same as the D-pad.
            if (GamePad.ThumbSticks.Left.X < 0)
            {
                moveLeft = -1 * GamePad.ThumbSticks.Left.X * 0.1f * BackgroundStrip.STRIP_WIDTH;
            }
            // This chain is separate from the left-stick check, so the right stick, D-pad or
            // trigger overwrites the left-stick amount. Only the first of them that fires counts,
            // and the right-hand block below works the same way.
            if (GamePad.ThumbSticks.Right.X < 0)
            {
                moveLeft = -1 * GamePad.ThumbSticks.Right.X * 0.1f * BackgroundStrip.STRIP_WIDTH;
            }
            else if (GamePad.Dpad.Left == ButtonState.Pressed)
            {
                moveLeft = 1f;
                
            }
            else if (GamePad.Triggers.Left > 0)
            {
                moveLeft = GamePad.Triggers.Left * 0.1f * BackgroundStrip.STRIP_WIDTH;
            }
            //right
            if (GamePad.ThumbSticks.Left.X > 0)
            {
                moveRight = GamePad.ThumbSticks.Left.X * 0.1f * BackgroundStrip.STRIP_WIDTH;
            }
            if (GamePad.ThumbSticks.Right.X > 0)
            {
                moveRight = GamePad.ThumbSticks.Right.X * 0.1f * BackgroundStrip.STRIP_WIDTH;
            }
            else if (GamePad.Dpad.Right == ButtonState.Pressed)
            {

                moveRight = 1f;
            }
            else if (GamePad.Triggers.Right > 0)
            {
                moveRight = GamePad.Triggers.Right * 0.1f * BackgroundStrip.STRIP_WIDTH;
            }

            m_Cameleon.CenterX += (moveRight - moveLeft);

            // Clamping happens before the base is moved, so the circle follows the clamped
            // position.
            World.ClampAtWorldBound(m_Cameleon);
            m_CameleonBase.Center = m_Cameleon.Center;

            // Right is tested first, so with both amounts positive the sprite faces right even if
            // they cancel. The cue plays on every update that has input.
            if (moveRight > 0f)
            {
                m_Cameleon.Texture = "r_chameleon";
                PlayACue("zoom");
            }
            else if (moveLeft > 0f)
            {
                m_Cameleon.Texture = "l_chameleon";
                PlayACue("zoom");
            }

            Color cColor = m_Background.GetColor(m_Cameleon.CenterX);
            m_CameleonBase.OutsideColor = cColor;

            EchoToTopStatus("Circle Position:" + m_Cameleon.Center
                            + "   Center Color:" + cColor.ToString());
            EchoToBottomStatus("World Min:" + World.WorldMin + " and Max:" + World.WorldMax);
        }
        
    }
}
