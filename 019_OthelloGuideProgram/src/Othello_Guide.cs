/*
 * Lets the left thumbstick step a small red pointer across a 6×6 board of unit tiles at the
 * origin, and moves the single white or black piece to the tile under the pointer when A or B is
 * clicked. InitializeWorld sets the coordinates and builds the board and circles. UpdateWorld
 * builds up stick input until it reaches a whole unit, checks the pointer's tile against the board
 * bounds, and echoes positions to both status lines.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
using Microsoft.Xna.Framework.Input;

namespace Othello_Guide_Program {
    public class Othello_Guide : XNACS1Base {
        private const float WORLD_MIN_X = -8.0f;
        private const float WORLD_MIN_Y = -1.0f;
        private const float WORLD_WIDTH = 30.0f;

        private const int BOARD_RESOLUTION = 6;

        private XNACS1Circle m_Pointer;
        private XNACS1Circle m_WhitePiece, m_BlackPiece;
        private PlayBoard m_Board;
        /// <summary>
        /// Stick input built up across frames; for example, a full-right stick adds 0.4 per frame,
        /// so 0.4, 0.8 and then 1.2 gives dx = 1 on the third frame.
        /// </summary>
        private Vector2 m_DeltaMove;

        private string m_Status;
        private string m_TopStatus;

        protected override void InitializeWorld() {
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            World.SetBackgroundColor(Color.LightSkyBlue);

            m_Board = new PlayBoard(BOARD_RESOLUTION);

            m_BlackPiece = new XNACS1Circle(new Vector2(0.5f, 0.5f), 0.5f);
            m_BlackPiece.CenterColor = m_BlackPiece.OutsideColor = Color.Black;
            m_WhitePiece = new XNACS1Circle(new Vector2(1.5f, 1.5f), 0.5f);
            m_WhitePiece.CenterColor = m_WhitePiece.OutsideColor = Color.White;
            m_Pointer = new XNACS1Circle(new Vector2(3.5f, 3.5f), 0.1f);
            m_Pointer.CenterColor = Color.Red;
            m_Pointer.OutsideColor = Color.LightSalmon;

            m_DeltaMove = new Vector2();
            m_DeltaMove.X = m_DeltaMove.Y = 0;

            m_TopStatus = "WorldMin=" + World.WorldMin + "  WorldMax=" + World.WorldMax;
        }
        protected override void UpdateWorld() {
            Vector2 move = GamePad.ThumbSticks.Left;
            m_DeltaMove += 0.4f * move;

            // The int cast truncates toward zero, so -0.8 yields 0 and no move yet.
            int dx = (int)m_DeltaMove.X;
            int dy = (int)m_DeltaMove.Y;
            if ((dx != 0) || (dy != 0)) {
                // Both axes and any leftover fraction (the 0.2 of 1.2) are dropped after a step.
                m_DeltaMove.Y = m_DeltaMove.X = 0;
                PlayACue("Move");
            }
            m_Pointer.CenterX += dx;
            m_Pointer.CenterY += dy;

            bool placingWhite = GamePad.ButtonAClicked();
            bool placingBlack = GamePad.ButtonBClicked();
            if (placingWhite || placingBlack) {
                // Floor rather than a cast, so a pointer at -0.5 maps to tile -1 and is rejected
                // instead of landing on tile 0.
                int tx = (int)Math.Floor(m_Pointer.CenterX);
                int ty = (int)Math.Floor(m_Pointer.CenterY);
                if ((tx >= 0) && (tx < BOARD_RESOLUTION) && (ty >= 0) && (ty < BOARD_RESOLUTION)) {
                    // If both buttons click in the same frame, white takes precedence.
                    if (placingWhite) {
                        // Adding 0.5 centres the piece on tile (tx, ty), which spans [tx, tx+1).
                        m_WhitePiece.CenterX = tx + 0.5f;
                        m_WhitePiece.CenterY = ty + 0.5f;
                        PlayACue("Beep");
                    } else {
                        m_BlackPiece.CenterX = tx + 0.5f;
                        m_BlackPiece.CenterY = ty + 0.5f;
                        PlayACue("Click");
                    }
                    m_Status = "White at:" + m_WhitePiece.Center +
                                    "    Black at:" + m_BlackPiece.Center;

                } else {
                    m_Status = "Position: (" + tx + ", " + ty +
                        ") is outside the game board. Try again!";
                }
            }

            if (GamePad.Buttons.Back == ButtonState.Pressed) {
                Exit();
            }

            // Echo pointer position to the top status line.
            EchoToTopStatus(m_TopStatus + "    Current Position:" + m_Pointer.Center);
            EchoToBottomStatus(m_Status);
        }
    }
}
