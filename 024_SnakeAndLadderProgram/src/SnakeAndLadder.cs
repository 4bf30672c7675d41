/*
 * Sets up a world sized to a ten-column board with a border on every side and builds a fifty-cell
 * board. Each update, clicking A moves the hero by a random roll and records it as status text,
 * Back exits, and the latest status is echoed to the bottom area.
 */
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

namespace SnakeAndLadder_Program
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class SnakeAndLadder : XNACS1Base
    {
        private const int TOTAL_CELLS = 50;
        private const float BORDER_SIZE = 0.4f;
        private const float WORLD_MIN_X = -BORDER_SIZE;
        private const float WORLD_MIN_Y = -BORDER_SIZE;
        /// <summary>
        /// Ten columns plus a 0.4 border on both sides gives a width of 10.8.
        /// </summary>
        private const float WORLD_WIDTH = (10 + 2 * BORDER_SIZE);

        // content of this game!
        private GameBoardGUI m_Boardgui;     // the game board graphics

        // status information
        private string m_Status;

        protected override void InitializeWorld()
        {
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            World.SetBackgroundColor(Color.LightSkyBlue);

            // With ten columns, the fifty cells fill five rows.
            m_Boardgui = new GameBoardGUI(TOTAL_CELLS, 10);
        }

        protected override void UpdateWorld()
        {
            if (GamePad.ButtonAClicked())
            {
                int rolledNumber = 1 + RandomInt(5);
                m_Boardgui.MoveBy(rolledNumber);
                m_Status = "Button A clicked: move by " + rolledNumber;
                PlayACue("HeroRun");
            }

            if (GamePad.Buttons.Back == ButtonState.Pressed)
            {
                Exit();
            }

            // echo information to bottom status area
            EchoToBottomStatus(m_Status);
        }
    }
}
