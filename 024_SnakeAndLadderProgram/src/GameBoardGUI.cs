using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace SnakeAndLadder_Program
{
    /// <summary>
    /// Owns the board cells, the gold circles and the hero; cell index i maps to a world position
    /// through a back-and-forth path, so consecutive indices are always adjacent cells.
    /// </summary>
    class GameBoardGUI
    {
        private const float SIZE = 0.95f;
        private const float LABEL_SIZE = 0.2f;
        private const float LABEL_OFFSET_X = 0.08f;
        private const float LABEL_OFFSET_Y = 0.38f;
        private static float GOLD_SIZE = 0.25f;
        private const float GOLD_POSITION_OFFSET = 0.2f;

        // for accessing/updating the game board GUI
        enum BoardCellContent
        {
            HasGold,
            HasNothing
        };

        private BoardCellContent[] m_GameBoard;
        private XNACS1Circle[] m_GoldBars;
        private int m_MaxColumn;
        private int m_TotalNumCells;
        private int m_CurrentIndex;         // index to m_GameBoard: current location indicator of the player
        private XNACS1Circle m_Hero;        // the hero of this game

        // constructor for creating the game board cells
        public GameBoardGUI(int numCells, int maxColumn)
        {
            m_MaxColumn = maxColumn;
            m_TotalNumCells = numCells;
            m_GameBoard = new BoardCellContent[numCells];
            m_GoldBars = new XNACS1Circle[numCells];

            // (1) goes through each board cell
            //     - (i) check the status on whether an index should have a gold bar 
            //     - (ii) if index should have gold bar, instantiate a XNACS1Circle 
            //            which resides near the location of the unit square that matches the index.
            for (int i = 0; i < m_TotalNumCells; i++)
            {
                m_GameBoard[i] = BoardCellContent.HasGold;    // assume has gold
                Vector2 pos = GetCellPosition(i);
                XNACS1Rectangle cell = new XNACS1Rectangle(pos, SIZE, SIZE);
                cell.CenterColor = cell.OutsideColor = Color.LightSeaGreen;
                cell.Label = i.ToString();
                // Gold appears only when the random draw is at most 0.3, so roughly 30% of cells
                // get a gold circle.
                if (XNACS1Base.RandomFloat() > 0.3f)
                {   // chance of not creating a gold circle
                    m_GameBoard[i] = BoardCellContent.HasNothing;
                    // Cells without gold keep a null entry, so code reading m_GoldBars must check
                    // for null first.
                    m_GoldBars[i] = null;
                }
                else
                {   // create this cell's gold circle
                    m_GameBoard[i] = BoardCellContent.HasGold;
                    Vector2 center = new Vector2(pos.X, pos.Y);
                    // Offsets the gold toward the cell's lower-left, e.g. a cell centred at (0.5,
                    // 0.5) puts its gold at (0.3, 0.3).
                    center.X -= GOLD_POSITION_OFFSET;
                    center.Y -= GOLD_POSITION_OFFSET;
                    m_GoldBars[i] = new XNACS1Circle(center, GOLD_SIZE, "gold");
                }
            }         

            m_CurrentIndex = 0;     // of the game board matrix: same as [0, 0]
            m_Hero = new XNACS1Circle(GetCellPosition(m_CurrentIndex), 0.4f, "kid");
        }

       
        // moves the hero based on the rolled number
        public void MoveBy(int num)
        {
            // Wraps past the last cell back to the start: with 50 cells, index 48 moved by 4 lands
            // on 2.
            m_CurrentIndex = (m_CurrentIndex + num) % m_TotalNumCells;
            m_Hero.Center = GetCellPosition(m_CurrentIndex);
        }

        // private function to return a position (Vector2) based on the input index into the m_GameBoard[]
        //     - even row gets real position 
        //     - odd row gets: m_MaxColumn - realcolumn
        private Vector2 GetCellPosition(int index)
        {
            // Assumes m_MaxColumn is non-zero; with 10 columns, index 23 gives row 2, column 3.
            int row = index / m_MaxColumn;
            int col = index % m_MaxColumn;

            Vector2 realCenterPos;
            realCenterPos.Y = row + 0.5f;
            realCenterPos.X = col + 0.5f;
            if ((row % 2) != 0)
            {   // odd row gets inverted 
                // Mirrors the column on odd rows: with 10 columns, index 10 (column 0) is centred
                // at x = 9.5, directly above index 9.
                realCenterPos.X = m_MaxColumn - realCenterPos.X;
            }
            return realCenterPos;
        }
    }
}
