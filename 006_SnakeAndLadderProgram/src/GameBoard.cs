/**
 * This is the logical game board that keep track of this game.
 * This gameboard is not visible to a user and the class itself is not publicly visible.
 * In other words, the client of this game board will be the GameBoardGUI that 
 * interacts with the user publicly.
 */


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;


namespace SnakeAndLadder_Program
{
    /**
     * This is the logical GameBoard for the snake and ladder game.
     * This is encapsulated by a GameBoardGUI class that shows the state of
     * the board with visual effects.  GameBoardGUI will be the client of this class.
     */
    class GameBoard
    {
        //== Any negative value means this cell number is invalid
        public const int INVALID_DESTINATION = -1;
        /// <summary>
        /// Cells are null unless they hold a snake, ladder or gold.
        /// </summary>
        private GameCell[] m_Board;
        #region CONSTRUCTOR
        /**
         * Constructor for the GameBoard creates the array of GameCell
         * and randomly adds special GameCells with snakes and ladders,
         * or gold bars.  Also this constructor places a player at the starting gameCell.
         * 
         * @param numCells The total number of cells the board should contains.
         * @param maxColumn The maximum number of columns in this board.
         */
        public GameBoard(int numCells, int maxColumn)
        {
            // numCells and maxColumn are not stored here, so the board size getters do not reflect
            // them.
            m_Board = new GameCell[numCells];
            InitializeBoard();
        }
        #endregion

        //== Getting information concerning the overall game board
        public int getMaxColumn() { return 0; }
        public int getTotalCellsOnBoard() { return 0; }

        //== Getting information about setting or getting a specific cell
        public void setPlayerCellByIndex(int newLocation) { }
        public GameCell getCellContainingPlayer() { return null; }
        public int getPlayerCellIndex() { return 0; }  // the player's cell number
        public GameCell getCell(int index) { return null; }  // the cell at certain location

        //== Getting total gold
        public int getTotalGoldOnBoard()
        {
            int totalGold = 0;
            // accumulator
            return totalGold;
        }

        //== Randomly generate a snake or ladder
        public int createRandomSnakeOrLadder()
        {
            return INVALID_DESTINATION;
        }
        /**
         * The method will create cells containing gold points, 
         * snakes, and ladders randomly placed throughout the board.
         * All normal cells on the board are not initialized to save
         * memory space.  
         */
        private void InitializeBoard()
        {
            //== First, create cells with a Snake or Ladder
            for (int c = 0; c < 10; c++)
            {
                //== generate some cell with a snake or ladder
                int fromCell = GetARandomCell();
                // toCell may be lower or higher than fromCell, which makes it a snake or a ladder.
                int toCell = GetARandomCell();

                //== create the GameCell where this object will be lived
                if (m_Board[fromCell] == null)
                    m_Board[fromCell] = new GameCell(fromCell);

                //== set the destination of this GameCell
                m_Board[fromCell].setDestination(toCell);

            }//== finish creating cells with a Snake or Ladder

             //== Second, create new cells containing gold points        
            for (int c = 0; c < 25; c++)
            {
                int newCell = GetARandomCell();

                //== Create the GameCell if non exists at this location
                if (m_Board[newCell] == null)
                    m_Board[newCell] = new GameCell(newCell);

                //== set a gold bar of 1 point at this cell location.
                m_Board[newCell].setGoldPoints(1);
            }

            //== Third, set the kid's location to the first cell
            setPlayerCellByIndex(0);
        }

        //== Generate a random index to the cell on the game board
        private int GetARandomCell()
        {
            // RandomFloat's result is truncated to an index; the range depends on
            // getTotalCellsOnBoard.
            return (int)XNACS1Base.RandomFloat(getTotalCellsOnBoard());
        }
    }  // end of GameBoard Class
}
