/**
 * <summary> A Snake and Ladder Board Game Main Class </summary>
 * This is the main interface to the Snake and Ladder game.  
 * User will interact with this class only through the GameBoardGui class. 
 */


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;


namespace SnakeAndLadder_Program
{
    public class SnakeAndLadder : XNACS1Base
    {
        #region Member Data
        private const int TOTAL_CELLS = 200;  // total number of cells on board
        private const float BORDER_SIZE = 0.4f;      //== Add extra area around board for borders
        private const float WORLD_MIN_X = -BORDER_SIZE; 
        private const float WORLD_MIN_Y = -BORDER_SIZE; 
        private const float WORLD_WIDTH = 20.8f;

        private GameBoardGUI m_Boardgui;          // gameboard NOT LOGIC TO GRAPHICS LOGIC
        private PlayStatus m_PlayStatus;          // player's status

        private int m_NumMoves;             // total number of moves so far
        private int m_TotalGold;            // total gold points that have been collected so far
        private int m_TotalGoldLeft;        // total gold points left on the board

        private string m_Status;       // Text Output
        private string m_PlayerStatus;  // Text Output
        #endregion

        #region InitializeWorld Method
        /**
         * Initializes the world, gameboard, gamestatus.
         */
        protected override void InitializeWorld()
        {
            // The -0.4 origin with a 20.8 width frames the 20 columns with a 0.4 border on each
            // side.
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            World.SetBackgroundColor(Color.LightSkyBlue);
            m_PlayStatus = new PlayStatus();  // game play status object NOT GRPAHICS

            // 200 cells over 20 columns gives 10 rows.
            m_Boardgui = new GameBoardGUI(TOTAL_CELLS, 20);  // 20x10 game board

            m_PlayStatus.Initialize();

            m_NumMoves = 0;

            m_TotalGold = 0;  //collected nothing so far....
            // The starting gold total is read once; later totals only go down by collected gold.
            m_TotalGoldLeft = m_Boardgui.TotalGoldOnBoard();
        }
        #endregion

        #region UpdateWorld Method
        /** 
         * Updates the world the status of the board as well as the status of the player.
         */
        protected override void UpdateWorld()
        {
            //== if we are NOT moving with PlayStatus object
            bool notMoving = !m_Boardgui.UpdatePlayStatus(m_PlayStatus);


            //== Update the game play depending on whether a player is or is not moving
            // because when not moving you can click on buttons!!
            // moving: take a snapshot:  how much is collected... other values may change any time
            string goldStatus = null;

            //== Update GOLD
            if (m_PlayStatus.Gold > 0)
            {
                // Gold is moved into the totals and reset to 0 so each pickup is counted once.
                goldStatus = "Got Gold:" + m_PlayStatus.Gold;
                m_TotalGold += m_PlayStatus.Gold;
                m_TotalGoldLeft -= m_PlayStatus.Gold;
                m_PlayStatus.Gold = 0;
            }

            if (notMoving)
            {
                // Resetting here drops leftover status text and velocity before new input.
                m_PlayStatus.Initialize();  // for the next user's button click....

                //== Update the dice when clicking on A
                if (GamePad.ButtonAClicked())
                {
                    // RandomInt(5) is assumed to return 0 to 4, which gives a roll of 1 to 5.
                    int n = 1 + XNACS1Base.RandomInt(5);
                    m_Boardgui.MoveBy(n, m_PlayStatus);  // starts move

                    m_Status = "Rolling the die(" + n + ") ... ";
                    XNACS1Base.PlayACue("HeroRun");
                    ++m_NumMoves;
                }

                //== Update A Chance
                if (GamePad.ButtonBClicked())
                {                    
                    m_Boardgui.ChanceIt(m_PlayStatus);
                    m_Status = "Chancing it ... ";
                    ++m_NumMoves;
                }
                // Both buttons may be clicked in one frame; B's status then replaces A's text.
                m_Status += m_PlayStatus.Status;

            }  // end of not moving!   now move things along...
            // end of if-notmoving

            if (goldStatus != null)
                m_Status = m_Status + " " + goldStatus;


            // A win is declared only when no gold is left; a board that starts with no gold shows
            // a win at once.
            if (m_TotalGoldLeft > 0)
                m_PlayerStatus = "Number of moves so far=" + m_NumMoves + "  GoldLeft=" + m_TotalGoldLeft + "   Nuggets Collected=" + m_TotalGold;
            else
                m_PlayerStatus = "You have won! TotalMoves=" + m_NumMoves + " TotalGold=" + m_TotalGold;


            EchoToTopStatus(m_PlayerStatus);
            EchoToBottomStatus(m_Status);

            if (GamePad.Buttons.Back == ButtonState.Pressed) 
                Exit();
        }
        #endregion
    }  // end of Snake and Ladder class
}
