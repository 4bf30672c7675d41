using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace Othello_Program
{
    public class Othello : XNACS1Base
    {
        // Defines the dimension of the world coordinate system
        // -- bottom left of the world: (WORLD_MIN_X, WORLD_MIN_Y)
        // -- top right of the world: (WORLD_MIN_X + WORLD_WIDTH, ????)
        private const float WORLD_MIN_X = -8;
        private const float WORLD_MIN_Y = -1;
        private const float WORLD_WIDTH = 30;

        // Variables defined for the puzzle
        private const int BOARD_RESOLUTION = 6;
        private XNACS1Circle m_Pointer;
        private Vector2 m_DeltaMove;

        private PlayBoard m_Board;

        // Message Status
        private string m_Status;

        private string m_PlayerStatus;

        protected override void InitializeWorld()
        {
            // Choose a world size to render
            XNACS1Base.World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            XNACS1Base.World.SetBackgroundColor(Color.LightSkyBlue);

            // Other initialization
            m_DeltaMove = new Vector2();
            m_DeltaMove.X = 0;
            m_DeltaMove.Y = 0;

            m_Board = new PlayBoard(BOARD_RESOLUTION);
            // Starts at the center of cell (3,3), which lies on the board for a resolution of 6.
            m_Pointer = new XNACS1Circle(new Vector2(3.5f, 3.5f), 0.1f);
            m_Pointer.CenterColor = Color.Red;
            m_Pointer.OutsideColor = Color.LightSalmon;

            m_PlayerStatus = m_Board.CurrentPlayerString() + " piece turn";
        }

        protected override void UpdateWorld()
        {
            Vector2 leftStick = XNACS1Base.GamePad.ThumbSticks.Left;
            // Stick input builds up across frames; at full deflection 0.4 per frame it takes three
            // frames to reach one whole cell.
            m_DeltaMove += 0.4f * leftStick;

            // The cast truncates toward zero, so the pointer only steps once the build-up reaches
            // a magnitude of 1, in either direction.
            int deltaX = (int)m_DeltaMove.X;
            int deltaY = (int)m_DeltaMove.Y;

            if ((deltaX != 0) || (deltaY != 0))
            {
                // Reset only after a step, so small stick motion keeps building up until it is
                // enough to move.
                m_DeltaMove.X = 0;
                m_DeltaMove.Y = 0;
                XNACS1Base.PlayACue("Move");
            }

            m_Pointer.CenterX = m_Pointer.CenterX + deltaX;
            m_Pointer.CenterY = m_Pointer.CenterY + deltaY;

            if (XNACS1Base.GamePad.ButtonAClicked())
            {
                // The floor maps any point inside a cell to that cell's index, since cell i spans
                // i to i+1 in world units; a point left of or below the board gets index -1.
                int cursorX = (int)System.Math.Floor(m_Pointer.CenterX);
                int cursorY = (int)System.Math.Floor(m_Pointer.CenterY);
                if ((cursorX >= 0) && (cursorX < BOARD_RESOLUTION) &&
                    (cursorY >= 0) && (cursorY < BOARD_RESOLUTION))
                {
                    // PlayToCell takes (column, row), so passing cursorY first puts the cursor's Y
                    // into the column slot and its X into the row slot; the cells were laid out
                    // with the first index as the X position, so this order matches the drawing.
                    if (m_Board.PlayToCell(cursorY, cursorX))
                    {
                        // Counts are read before SwitchPlayer, so they already include the flips
                        // and the new piece from this move.
                        int w = m_Board.WhitePlayerHas(), b = m_Board.BlackPlayerHas();
                        m_Status = "Player Pieces: White=" + w + "  Black=" + b;
                        XNACS1Base.PlayACue("Click");

                        m_Board.SwitchPlayer();
                        // A player with no legal cell passes the turn back.
                        if (!m_Board.HasValidPositions())
                            m_Board.SwitchPlayer();
                        m_PlayerStatus = m_Board.CurrentPlayerString() + " piece turn";

                        // The check runs after the turn is settled, so it is false only when
                        // neither player has a legal cell, and the game is then over.
                        if (!m_Board.HasValidPositions())
                            m_Status = m_Status + "   ****Player: " + m_Board.WinnerPlayerString() + " has won!";
                    }
                    else
                    {
                        m_Status = "Position: (" + cursorX + ", " + cursorY + ") is not a valid move. Try again!";
                        XNACS1Base.PlayACue("Beep");
                    }
                }
                else
                    m_Status = "Position: (" + cursorX + ", " + cursorY + ") is outside the game board. Try again!";

            }

            if (XNACS1Base.GamePad.Buttons.Back == ButtonState.Pressed)
                this.Exit();

            // Keeps the cursor drawn above the cells and pieces that were created after it.
            m_Pointer.TopOfAutoDrawSet();
            XNACS1Base.EchoToTopStatus(m_PlayerStatus + "    Current Position:" + m_Pointer.Center);
            XNACS1Base.EchoToBottomStatus(m_Status);
        }
    }
}
