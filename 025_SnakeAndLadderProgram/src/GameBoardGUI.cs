/*
 * Draws the board and animates the player over a GameBoard it creates and owns. The constructor
 * draws a labelled square per cell, a gold circle and a snake or ladder image for each non-null
 * cell, and places the kid at the player's cell. MoveBy and ChanceIt both pass through GoToCell,
 * which gives the PlayStatus a start, target and velocity and then updates the board's player
 * index. UpdatePlayStatus is called each frame to step the kid until it arrives, then snaps it to
 * the cell and collects any gold.
 */
using System;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace SnakeAndLadder_Program
{
    class GameBoardGUI
    {
        private static float GOLD_SIZE = 0.25f;
        private static float ROPE_WIDTH = 0.3f;
        private static float LADDER_WIDTH = 0.3f;
        private static float ANCHOR_SIZE = GOLD_SIZE - 0.15f;

        private const float SIZE = 0.95f;
        private const float LABEL_SIZE = 0.2f;

        private GameBoard m_GameBoard;
        /// <summary>
        /// Indexed by cell. A circle exists only where the cell had gold at construction, and it is
        /// removed and nulled when collected.
        /// </summary>
        private XNACS1Circle[] m_GoldBars;
        private XNACS1Circle m_TheKid;

        public GameBoardGUI(int numCells, int maxColumn)
        {
            // create a game board
            m_GameBoard = new GameBoard(numCells, maxColumn);

            // create the board
            for (int i = 0; i < m_GameBoard.getTotalCellsOnBoard(); i++)
            {
                Vector2 pos = GetCellPosition(i);
                XNACS1Rectangle rec = new XNACS1Rectangle(pos, SIZE, SIZE);
                rec.OutsideColor = rec.CenterColor = Color.LightSeaGreen;
                rec.Label = (i).ToString();
            }

            // create the gold bars and the snake-ladder
            m_GoldBars = new XNACS1Circle[numCells];
            for (int i = 0; i < m_GameBoard.getTotalCellsOnBoard(); i++)
            {
                m_GoldBars[i] = null;
                if (m_GameBoard.getCell(i) != null)
                {
                    Vector2 pos = GetCellPosition(i);
                    pos.X -= LABEL_SIZE;
                    pos.Y -= LABEL_SIZE;
                    int skip = m_GameBoard.getCell(i).getCellsToSkip();
                    if (skip != 0)
                    {
                        CreateSnakeLadder(i, skip);
                    }

                    if (m_GameBoard.getCell(i).getGoldPoints() > 0)
                    {
                        m_GoldBars[i] = new XNACS1Circle(pos, GOLD_SIZE, "gold");
                    }
                }
            }

            // create the Kid
            m_TheKid = new XNACS1Circle(GetCellPosition(m_GameBoard.getPlayerCellIndex()), 0.4f, "kid");
        }

        /// <summary>
        /// A positive skip (ladder) plays GoUp and anything else plays GoDown; callers only pass
        /// nonzero skips.
        /// </summary>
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

        /// <summary>
        /// Maps a cell index to the center of its square, row by row: even rows run left to right,
        /// odd rows right to left. With 20 columns, cell 25 is row 1, column 5, so X = 5.5 is
        /// mirrored to 20 - 5.5 = 14.5, and Y = 1.5.
        /// </summary>
        private Vector2 GetCellPosition(int position)
        {
            int row = position / m_GameBoard.getMaxColumn();
            int column = position % m_GameBoard.getMaxColumn();

            Vector2 vec = new Vector2();
            vec.Y = row + 0.5f;
            vec.X = column + 0.5f;
            if (row % 2 != 0)
            {
                vec.X = m_GameBoard.getMaxColumn() - vec.X;
            }

            return vec;
        }

        /// <summary>
        /// If the cell already has a GameCell, createRandomSnakeOrLadder returns -1 and the player
        /// does not move at all.
        /// </summary>
        public void ChanceIt(PlayStatus stat)
        {
            int dest = m_GameBoard.createRandomSnakeOrLadder();
            if (dest != -1)
            {
                int playerCell = m_GameBoard.getPlayerCellIndex();
                int skip = m_GameBoard.getCell(playerCell).getCellsToSkip();
                // A destination on the player's own cell gives a zero skip: no cue, nothing drawn.
                if (skip != 0)
                {
                    PlayCue(skip);
                    CreateSnakeLadder(playerCell, skip);
                }
                GoToCell(dest, stat);
            }
        }

        /// <summary>
        /// Returns true while the kid is still moving. On arrival it resets stat, so callers read
        /// false as ready for the next input.
        /// </summary>
        public bool UpdatePlayStatus(PlayStatus stat)
        {
            bool isMoving = false;

            if (stat.ValidStatus(m_TheKid.Center))
            {
                m_TheKid.Center += stat.Velocity;
                isMoving = true;
            }
            else
            {
                // a new event can be issued because the kid has reached its destination
                // set the location again to avoid the gap between
                m_TheKid.Center = GetCellPosition(m_GameBoard.getPlayerCellIndex());

                // reset the status
                stat.Initialize();
                // The Status setter appends, but Initialize just emptied it, so this replaces the
                // text.
                stat.Status = "Arrive at Cell:" + m_GameBoard.getPlayerCellIndex();

                // next, Check if need to pick up a gold bar
                if (m_GameBoard.getCellContainingPlayer() != null)
                {
                    if (m_GameBoard.getCellContainingPlayer().getGoldPoints() > 0)
                    {
                        XNACS1Base.PlayACue("GotGold");
                        // Moves the gold into stat.Gold and zeroes the cell so it is collected
                        // once. The circle exists because only cells with gold at construction
                        // have gold and got one.
                        stat.Gold += m_GameBoard.getCellContainingPlayer().getGoldPoints();
                        m_GameBoard.getCellContainingPlayer().setGoldPoints(0);
                        int currLoc = m_GameBoard.getPlayerCellIndex();
                        m_GoldBars[currLoc].RemoveFromAutoDrawSet();
                        m_GoldBars[currLoc] = null;
                    }
                }
                // if not isMoving, need to select a new activity ... return false
            }  // else, if the kidstat is valid, nothing to do ...
            return isMoving;
        }

        /// <summary>
        /// Stretched between the centers of the start and end cells. The rectangle is not kept in a
        /// field.
        /// </summary>
        private void CreateSnakeLadder(int from, int skip)
        {
            float width;
            String texture;
            if (skip > 0)
            {
                width = LADDER_WIDTH;
                texture = "ladder";
            }
            else
            {
                width = ROPE_WIDTH;
                texture = "snake";
            }

            Vector2 fromPos = GetCellPosition(from);
            Vector2 toPos = GetCellPosition(from + skip);
 
            XNACS1Rectangle rec = new XNACS1Rectangle(fromPos, toPos, width, texture);
        }

        public void MoveBy(int num, PlayStatus stat)
        {
            // Wraps past the last cell: with 200 cells, 197 + 4 = 201 becomes cell 1.
            int dest = (m_GameBoard.getPlayerCellIndex() + num) % m_GameBoard.getTotalCellsOnBoard();
            GoToCell(dest, stat);
        }

        private void GoToCell(int c, PlayStatus stat)
        {
            stat.Status += "Moving to: " + c;
            // Must run before setPlayerCellByIndex, because the start position comes from the
            // player's old index.
            stat.InitStateFor(GetCellPosition(m_GameBoard.getPlayerCellIndex()), 
                                     GetCellPosition(c));

            // now actually set the cell 
            m_GameBoard.setPlayerCellByIndex(c);
        }

        public int TotalGoldOnBoard()
        {
            return  m_GameBoard.getTotalGoldOnBoard();
        }

    }
}
