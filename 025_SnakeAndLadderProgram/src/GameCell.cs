/*
 * Holds one cell's index, its gold count, and any snake or ladder as a signed offset from that
 * index.
 */
namespace SnakeAndLadder_Program
{
    class GameCell
    {
        private int m_MyCell;
        private int m_GoldNugget;
        private int m_SkipBy;

        public GameCell(int myCell)
        {
            m_GoldNugget = 0;  // no gold 
            m_SkipBy = 0;      // no skip
            m_MyCell = myCell;
        }

        public int getCellIndex()
        {
            return m_MyCell;
        }

        public void setGoldPoints(int numGoldPoints)
        {
            m_GoldNugget = numGoldPoints;
        }

        public int getGoldPoints() { return m_GoldNugget;  }

        public void setDestination(int dstCell)
        {
            // Stores the offset, not the target: cell 30 with destination 12 keeps -18, a snake.
            m_SkipBy = dstCell - m_MyCell;
        }

        public int getCellsToSkip()
        {
            return m_SkipBy;
        }

    }
}
