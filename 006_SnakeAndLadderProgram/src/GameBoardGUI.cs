/**
 * This is the User Interface for the Snake and Ladder game.
 * The user can only interact with the gameboard in this class, 
 * and the GameBoardGUI class in turn creates a logical GameBoard and interact with it
 * using publicly exported methods.
 */


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace SnakeAndLadder_Program
{
    class GameBoardGUI
    {
        static float GOLD_SIZE = 0.25f;
        static float ROPE_WIDTH = 0.3f;
        static float LADDER_WIDTH = 0.3f;
        /// <summary>
        /// Anchor size is derived from gold size: 0.25 - 0.15 gives 0.1.
        /// </summary>
        static float ANCHOR_SIZE = GOLD_SIZE - 0.15f;
        const float SIZE = 0.95f;
        const float LABEL_SIZE = 0.2f;

        private GameBoard m_GameBoard;
        private XNACS1Circle[] m_GoldBars;
        private XNACS1Circle m_TheKid;

        #region Constructor
        /// <summary>
        /// numCells fixes the length of m_GoldBars, while both loops run to getTotalCellsOnBoard(),
        /// so the two counts must agree or indexing m_GoldBars goes out of range.
        /// </summary>
        public GameBoardGUI(int numCells, int maxColumn)
        {

            //== 1. Creates a logical gameboard
            m_GameBoard = new GameBoard(numCells, maxColumn);
            // Every cell gets a rectangle labelled with its index, including cells that have no
            // GameCell object.
            for(int c=0; c<m_GameBoard.getTotalCellsOnBoard(); c++)
            {
                Vector2 pos2d = GetCellPosition(c);
                XNACS1Rectangle cellRect = new XNACS1Rectangle(pos2d, SIZE, SIZE);
                cellRect.OutsideColor = cellRect.CenterColor = Color.LightSeaGreen;
                cellRect.Label = c.ToString();
            }

            //== 2. create the gold bar, snakes and ladders
            m_GoldBars = new XNACS1Circle[numCells];
            for(int c=0; c<m_GameBoard.getTotalCellsOnBoard(); c++)
            {
                m_GoldBars[c] = null;  // no more GoldBar at this cell
                // Only special cells have a GameCell; a null cell has no snake, ladder or gold, so
                // it is skipped.
                if (m_GameBoard.getCell(c) != null)
                {
                    Vector2 pos2d = GetCellPosition(c);
                    // Gold is drawn offset by LABEL_SIZE in both axes so it does not sit on the
                    // cell's number label.
                    pos2d.X -= LABEL_SIZE;  pos2d.Y -= LABEL_SIZE;  // x/y coord is corner, so alignment adjustment

                    int skip = m_GameBoard.getCell(c).getCellsToSkip();
                    // A zero skip means the cell keeps no destination, so no snake or ladder is
                    // drawn.
                    if (skip != 0)  // okay to put snake/ladder here
                        CreateSnakeLadder(c, skip);
                    if(m_GameBoard.getCell(c).getGoldPoints() > 0)  // this is a gold bar
                        m_GoldBars[c] = new XNACS1Circle(pos2d, GOLD_SIZE, "gold");
                }
            }

            // The kid's circle is placed after the board is drawn so it starts on the player's
            // starting cell.
            m_TheKid = new XNACS1Circle(GetCellPosition(m_GameBoard.getPlayerCellIndex()), 0.4f, "kid");
        }

        #endregion

        #region Privates

        private void PlayCue(int skip)
        {
            if (skip > 0)
            {
                XNACS1Base.PlayACue("GoUp");
            }
            else
            {
                XNACS1Base.PlayACue("GoDown");
            }
        }

        /** Converts a cell position to a 2D vector that can be used
         * to determine the actual location to draw that cell.
         * 
         * @param position The index of a cell.
         * @return Vector2 a 2 dimensional vector that point to this cell.
         */
        private Vector2 GetCellPosition(int position)
        {
            // Integer division gives the row: with 20 columns, cell 47 is in row 2 and column 7.
            int row = position / m_GameBoard.getMaxColumn();  // as an integer!
            int col = position % m_GameBoard.getMaxColumn();

            Vector2 pos2d = new Vector2();
            pos2d.Y = row + 0.5f;
            pos2d.X = col + 0.5f;

            // Odd rows run right to left so the numbering snakes across the board: with 20
            // columns, cell 25 (row 1, col 5) has X = 20 - 5.5 = 14.5.
            if((row % 2) != 0)  // odd number row: reverse
                pos2d.X = m_GameBoard.getMaxColumn() - pos2d.X;

            return pos2d;
        }

        #endregion

        //== This is called at the Update() method of SnakeAndLadder
        public void ChanceIt(PlayStatus stat)
        {
            // A snake or ladder is added only at the player's current cell; INVALID_DESTINATION
            // means none could be made, and then nothing moves.
            int dstCell = m_GameBoard.createRandomSnakeOrLadder();
            if (dstCell != GameBoard.INVALID_DESTINATION)
            {
                int src = m_GameBoard.getPlayerCellIndex();
                // The skip is read from the player's cell after createRandomSnakeOrLadder, so that
                // call must have set a destination on it.
                int skip = m_GameBoard.getCell(src).getCellsToSkip();

                // The snake or ladder is drawn before GoToCell, because GoToCell changes the
                // player's cell index. A destination on the player's own cell gives a zero skip,
                // with no cue and nothing to draw.
                if (skip != 0)
                {
                    PlayCue(skip);
                    CreateSnakeLadder(src, skip);
                }
                GoToCell(dstCell, stat);
            }
            //else nothing: this player has had his fun!
        }

        #region Query Methods
        /**
         * Called from SnakeAndLadder's UpdateWorld, this method gets the movement happening.
         * @return true if someone is still moving, false otherwise.
         */
        public bool UpdatePlayStatus(PlayStatus stat)
        {
            bool stillMoving = false;

            // While ValidStatus holds, the kid advances one Velocity step per frame; the frame it
            // fails, the kid snaps to the exact cell centre.
            if (stat.ValidStatus(m_TheKid.Center))
            {
                m_TheKid.Center += stat.Velocity;  // move: note Vector add
                stillMoving = true;
            }
            else
            {  // reaching a destination! 
                m_TheKid.Center = GetCellPosition(m_GameBoard.getPlayerCellIndex());
                // Initialize clears the velocity, so the next frame reports not moving, and it
                // also wipes gold and status text before the arrival text is added.
                stat.Initialize();

                stat.Status = "Arrive at Cell:" + m_GameBoard.getPlayerCellIndex();

                if (m_GameBoard.getCellContainingPlayer() != null)
                {  // check gold, displacement

                    //== collect gold if there is any at the location
                    if (m_GameBoard.getCellContainingPlayer().getGoldPoints() > 0)
                    {
                        XNACS1Base.PlayACue("GotGold");
                       
                        // Gold is added to stat after Initialize, so the caller sees it in the
                        // same frame and takes it from Gold.
                        stat.Gold += m_GameBoard.getCellContainingPlayer().getGoldPoints();

                        // The cell's gold is cleared and its bar removed so the same gold cannot
                        // be collected twice; m_GoldBars[p] must be non-null whenever the cell
                        // holds gold.
                        m_GameBoard.getCellContainingPlayer().setGoldPoints(0);
                        int p = m_GameBoard.getPlayerCellIndex();
                        m_GoldBars[p].RemoveFromAutoDrawSet();
                        m_GoldBars[p] = null;
                    }
                    int destSkip = m_GameBoard.getCellContainingPlayer().getCellsToSkip();
                    // A snake or ladder here takes the player on at once: the kid keeps moving.
                    if (destSkip != 0)
                    {
                        PlayCue(destSkip);
                        GoToCell(m_GameBoard.getPlayerCellIndex() + destSkip, stat);
                        stillMoving = true;
                    }
                }// end of gold collection and snake/ladder displacement
            }
            return stillMoving;
        }

        #endregion

        #region Player Movement Mechanics
        /**
         * This private method drawings a snake or ladder 
         * that connects the <code>from</code> cell and the <code>from+skip</code> cell.
         * 
         * @param from The starting cell index.
         * @param skip The number of cells skipped for this
         * snake/ladder.  Positive value indicates a ladder.  Negative value indicates a snake.
         */
        private void CreateSnakeLadder(int from, int skip)
        {
            float width;  // the width of the snake or ladder
            string texture;  // the texture used for this snake or ladder

            if(skip > 0)  // climbing up so use ladder
            {
                width = LADDER_WIDTH;
                texture = "ladder";
            }
            else  // Going down a snake
            {
                width = ROPE_WIDTH;
                texture = "snake";
            }

            Vector2 pos1 = GetCellPosition(from);
            // from + skip must be a valid cell index; a negative skip points down to a lower cell.
            Vector2 pos2 = GetCellPosition(from+skip);

            new XNACS1Rectangle(pos1, pos2, width, texture);
        }

        
        //== This is called in the Update() method in SnakeAndLadder
        //== to move the specified amount of steps away
        public void MoveBy(int num, PlayStatus stat)
        {
            // the new position after this hero move
            int p = (m_GameBoard.getPlayerCellIndex() + num) % m_GameBoard.getTotalCellsOnBoard();

            GoToCell(p, stat);  // PlayStatus to update.
        }

        //== set velocity to go from the current playerCell to the destination cell c       
        private void GoToCell(int c, PlayStatus stat)
        {
            // Status adds to the existing text; it does not replace it.
            stat.Status += "Moving to: " + c;

            // state that we are leaving here going there        
            stat.InitStateFor(GetCellPosition(m_GameBoard.getPlayerCellIndex()), GetCellPosition(c));

            // Now, really move to the destination cell so that when you 
            // next time ask the gameboard the location you are thare already
            m_GameBoard.setPlayerCellByIndex(c);
        }

        #endregion

        public int TotalGoldOnBoard() { return m_GameBoard.getTotalGoldOnBoard(); }
    }  // end of GameBoardGUI class
}
