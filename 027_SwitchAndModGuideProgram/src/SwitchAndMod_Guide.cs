using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using XNACS1Lib;

namespace SwitchAndMod_Guide_Program
{
    public class SwitchAndMod_Guide : XNACS1Lib.XNACS1Base
    {
        const float WORLD_MIN_X = 0.0f;
        const float WORLD_MIN_Y = 0.0f;
        const float WORLD_WIDTH = 20.0f;
       
        XNACS1Circle m_ChameleonBase;
        XNACS1Rectangle m_Chameleon;
        float m_RecWidth;
        float m_RecHeight;

        protected override void InitializeWorld()
        {
            // set the world's lower left corner to (0, 0), with width = 20
            World.SetWorldCoordinate( new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);

            // calculate the rectangle height based on adjusted width
            m_RecHeight = World.WorldMax.Y - World.WorldMin.Y;
            // Half of WORLD_WIDTH, so the two background rectangles fill the world exactly and
            // m_RecWidth doubles as the x of the colour boundary.
            m_RecWidth = 10.0f;
            // calculate the first block on screen's center x value
            Vector2 totalPos = new Vector2(m_RecWidth / 2.0f, m_RecHeight / 2.0f);

            // give the back ground two different colors, the left one is light blue
            XNACS1Rectangle background = new XNACS1Rectangle(totalPos, m_RecWidth, m_RecHeight);
            background.OutsideColor = Color.LightBlue;
            background.CenterColor = Color.LightBlue;
            // Shift by one full width so the pink rectangle sits just right of the light blue one,
            // centred at x = 15.
            totalPos.X += m_RecWidth;

            background = new XNACS1Rectangle(totalPos, m_RecWidth, m_RecHeight);
            background.OutsideColor = Color.Pink;
            background.CenterColor = Color.Pink;

            // Initialize the various objects
            Vector2 ChameleonPos = new Vector2(5.0f, 6.0f);
            // Shares the chameleon's start point; the base is re-centred on it every update
            // anyway.
            m_ChameleonBase = new XNACS1Circle(ChameleonPos, 2.0f);
            m_ChameleonBase.OutsideColor = Color.White;
            m_ChameleonBase.CenterColor = Color.White;
            m_Chameleon = new XNACS1Rectangle(ChameleonPos, 3.0f, 3.0f, "l_chameleon");
        }

        protected override void UpdateWorld()
        {

            // need to handle exit the program
            if (GamePad.ButtonBackClicked())
            {
                this.Exit();
            }

            float negativeX = GamePad.Triggers.Left;
            float positiveX = GamePad.Triggers.Right;

            // begin switch chameleon direction
            if (positiveX > 0)
            {
                // Right trigger wins the facing when both are pressed, and the cue replays on
                // every update a trigger is held.
                m_Chameleon.Texture = "r_chameleon";
                PlayACue("zoom");
            }
            else if (negativeX > 0)
            {
                m_Chameleon.Texture = "l_chameleon";
                PlayACue("zoom");

            }
            // begin adding/subtracting X value 
            m_Chameleon.CenterX += (positiveX - negativeX);


            // Clamp before copying the centre so the base never leaves the world either.
            World.ClampAtWorldBound(m_Chameleon);

            m_ChameleonBase.Center = m_Chameleon.Center;

            // When patform switched, change color based on current x value
            if (m_ChameleonBase.CenterX < m_RecWidth)
            {
                m_ChameleonBase.CenterColor = Color.LightBlue;
            }
            else
            {
                m_ChameleonBase.CenterColor = Color.Pink;
            }

            // echo the detail info
            EchoToTopStatus("ChameleonBase Position:" + m_ChameleonBase.Center + "   " + "Center Color:" + m_ChameleonBase.CenterColor);

            // echo the world size info
            EchoToBottomStatus("World Min:" + World.WorldMin + " and Max:" + World.WorldMax);
        }
    }
}
