using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace SnakeAndLadder_Program
{
    public class SnakeAndLadder : XNACS1Base
    {
        const int TOTAL_CELLS = 200;
        const float BORDER_SIZE = 0.4f;         // of world-x
        const float WORLD_MIN_X = -BORDER_SIZE;
        const float WORLD_MIN_Y = -BORDER_SIZE;
        /// <summary>
        /// The board is 20 cells wide plus a border on each side, so 20 + 0.8 = 20.8 world units,
        /// with the origin shifted by the border.
        /// </summary>
        const float WORLD_WIDTH = 20.0f + (BORDER_SIZE * 2);

        private GameBoardGUI m_Boardgui;
        private PlayStatus m_PlayStatus;
        private int m_NumMoves;
        private int m_TotalGold;
        private int m_TotalGoldLeft;
        private string m_Status;
        private string m_PlayerStatus;
        
        protected override void InitializeWorld()
        {
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            World.SetBackgroundColor(Color.LightSkyBlue);

            // setup the game logic
            m_PlayStatus = new PlayStatus();

            // setup the game board
            m_Boardgui = new GameBoardGUI(TOTAL_CELLS, 20);

            // The board constructor sets up the kid, and this call clears any leftover status
            // before the first frame.
            m_PlayStatus.Initialize();

            // setup the player's status
            m_NumMoves = 0;
            m_TotalGold = 0;
            // Counted after the board is built, because the board places its gold randomly in its
            // constructor.
            m_TotalGoldLeft = m_Boardgui.TotalGoldOnBoard();
        }

        protected override void UpdateWorld()
        {
            // UpdatePlayStatus returns true while the kid is still moving, so a new action is
            // accepted only once the kid has arrived.
            bool newEvent = !m_Boardgui.UpdatePlayStatus(m_PlayStatus);
            string goldStatShortTime = null;

            // Gold is added once by the board on arrival and cleared here, so each nugget is
            // counted once.
            if (m_PlayStatus.Gold > 0)
            {
                goldStatShortTime = "Got Gold:" + m_PlayStatus.Gold;
                m_TotalGold += m_PlayStatus.Gold;
                m_TotalGoldLeft -= m_PlayStatus.Gold;

                // reset it after given.
                // you could mark the PlayStatus as unchange
                m_PlayStatus.Gold = 0;
            }

            if (newEvent)
            {
                // This clears the arrival text and any gold just counted above, so the arrival
                // message is not carried into the next move's status.
                m_PlayStatus.Initialize();
                // do control here, you can also wait for pad clicked
                if (GamePad.ButtonAClicked())
                {
                    // RandomInt(5) is taken as giving 0 to 4, so the roll is 1 to 5.
                    int moveNum = 1 + RandomInt(5);
                    m_Boardgui.MoveBy(moveNum, m_PlayStatus);
                    m_Status = "Rolling the die(" + moveNum + ") ... ";
                    PlayACue("HeroRun");
                    m_NumMoves++;
                }

                if (GamePad.ButtonBClicked())
                {
                    m_Boardgui.ChanceIt(m_PlayStatus);
                    m_Status = "Chancing it ... ";
                    m_NumMoves++;
                }

                // If neither button was pressed this appends an empty string, so the previous
                // status text stays.
                m_Status += m_PlayStatus.Status;

            }  // else, if m_PlayStatus is valid, just remaining with the current status...

            // you can put both the status from extra or play status because if
            // there is a buttons clicked event, you are not in the middle of
            // moving.
            if (goldStatShortTime != null)
            {
                m_Status = m_Status + " " + goldStatShortTime;
            }

            // Reaching zero is the win condition; collecting gold never makes this go below zero
            // because each nugget is removed when collected.
            if (m_TotalGoldLeft > 0)
            {
                m_PlayerStatus = "Number of moves so far=" + m_NumMoves +
                                "  GoldLeft=" + m_TotalGoldLeft +
                                "   Nuggets Collected=" + m_TotalGold;
            }
            else
            {
                m_PlayerStatus = "You have won! TotalMoves=" + m_NumMoves +
                                " TotalGold=" + m_TotalGold;
            }

            EchoToTopStatus(m_PlayerStatus);
            EchoToBottomStatus(m_Status);
            if (GamePad.Buttons.Back == ButtonState.Pressed)
            {
                Exit();
            }
        }

    }
}
