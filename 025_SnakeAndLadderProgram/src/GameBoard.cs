/*
 * Holds the board model: one array slot per cell, null until a snake, ladder or gold is placed
 * there, plus the index of the cell the player is on. The constructor sizes the array and fills it
 * at random, so the board is ready once built. The GUI then reads cells by index and moves the
 * player through setPlayerCellByIndex.
 */
namespace SnakeAndLadder_Program
{
    class GameBoard
    {
        public const int INVALID_DESTINATION = -1;

        /// <summary>
        /// Sparse: null means a plain cell with no skip and no gold, so every reader must check for
        /// null.
        /// </summary>
        private GameCell[] m_Board;
        private int m_TotalNumCells;
        private int m_MaxColumn;

        /// <summary>
        /// Player position as a cell index, kept within 0 to m_TotalNumCells - 1 by
        /// setPlayerCellByIndex.
        /// </summary>
        private int m_CurrentCell;

        public GameBoard(int numCells, int maxColumn)
        {
            m_TotalNumCells = numCells;
            m_MaxColumn = maxColumn;

            m_Board = new GameCell[numCells];
      
            // InitializeBoard will assume that board itself is properly set up 
            InitializeBoard();
        }

        public int getMaxColumn() { return m_MaxColumn; }
        public int getTotalCellsOnBoard()
        {
            return m_TotalNumCells;
        }

        public void setPlayerCellByIndex(int newLocation)
        {
            // Out-of-range indices send the player back to cell 0 instead of being rejected; for
            // example, 200 on a 200-cell board becomes 0.
            if (newLocation < 0 || newLocation >= m_TotalNumCells)
            {
                m_CurrentCell = 0;
                return;
            }
            m_CurrentCell = newLocation;
        }

        public GameCell getCellContainingPlayer()
        {
            // Returns null when the player stands on a plain cell.
            return m_Board[m_CurrentCell];
        }

        public int getPlayerCellIndex()
        {
            return m_CurrentCell;
        }

        public GameCell getCell(int index)
        {
            if (index <0 || index >= m_TotalNumCells)
            {
                return null;
            }
            return m_Board[index];
        }

        public int getTotalGoldOnBoard()
        {
            int total = 0;
            for (int i = 0; i < m_TotalNumCells; i++)
            {
                if (m_Board[i] != null)
                {
                    total += m_Board[i].getGoldPoints();
                }
            }
            return total;
        }

        /// <summary>
        /// Turns the player's current cell into a snake or ladder to a random cell and returns that
        /// destination. If the cell already holds a GameCell, it returns -1 (INVALID_DESTINATION's
        /// value) and changes nothing, so existing snakes, ladders and gold stay as they are.
        /// </summary>
        public int createRandomSnakeOrLadder()
        {
            int skipTo = GetARandomCell();
            if (m_Board[m_CurrentCell] == null)
            {
                m_Board[m_CurrentCell] = new GameCell(m_CurrentCell);
            }
            else return -1;

            m_Board[m_CurrentCell].setDestination(skipTo);
            return skipTo;
        }

        private void InitializeBoard()
        {
            // then, randomly set it up
            for (int i = 0; i < 10; i++)
            {
                // A cell drawn twice keeps the last destination, and a destination equal to the
                // cell gives a zero skip.
                int cellLocation = GetARandomCell();
                int skip = GetARandomCell();
                if (m_Board[cellLocation] == null)
                {
                    m_Board[cellLocation] = new GameCell(cellLocation);
                }
                m_Board[cellLocation].setDestination(skip);
            }

            // then, randomly set 25 numbers of gold nuggets ...
            for (int i = 0; i < 25; i++)
            {
                int cellLocation = GetARandomCell();
                if (m_Board[cellLocation] == null)
                {
                    m_Board[cellLocation] = new GameCell(cellLocation);
                }
                // Sets rather than adds, so a cell drawn twice still holds 1 and the board starts
                // with at most 25 gold.
                m_Board[cellLocation].setGoldPoints(1);
            }

            // WARNING:
            // while it is possible to have the same drafted twice, we do not worry about this
            // in this simple game environment

            // set the first index
            setPlayerCellByIndex(0);
        }

        private int GetARandomCell()
        {
            return (int)XNACS1Lib.XNACS1Base.RandomFloat(getTotalCellsOnBoard());
        }
    }
}
