/*
 * This class is used to create a cell in the GameBoard ONLY WHEN NEEDED
 * to save memory space.  In other words, a blank cell does not have a GameCell
 * object representing it.
 */


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace SnakeAndLadder_Program
{
    /// <summary>
    /// A cell object exists only for special cells; blank cells stay null in the board.
    /// </summary>
    class GameCell
    {
        public GameCell(int myCell) { }

        //== Getter for this object's cell
        public int getCellIndex() { return 0; }  

        //== accessor and mutator methods
        //== method for manipulating gold bounty
        public void setGoldPoints(int numGoldPoints) { }
        public int getGoldPoints() { return 0; }

        //== Accessor method for setting the dsetination cell
        public void setDestination(int dstCell) { }

        //== Accessor for the position
        public int getCellsToSkip() { return 0; }
    }  // end of GameCell class
} // end of namespace
