/*
 * Runs a small physics demo in which a logo rectangle falls steadily and restarts from height 50
 * at the bottom. A shot circle flies under gravity and loses speed each time it bounces off the
 * world bounds. The left thumbstick grows an aim vector, shown as a green line, and button A fires
 * the shot with that vector as its velocity. The aim vector is the only state passed from input to
 * the shot.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace BurstABubble_Guide_Program {
    public class BurstABubble_Guide : XNACS1Base {
        #region World Coordinate
        const float WORLD_MIN_X = 0.0f;
        const float WORLD_MIN_Y = 0.0f;
        const float WORLD_WIDTH = 100.0f;
        #endregion
        const float SHOT_RADIUS = 2.0f;
        const float INIT_SHOT_POS_X = 2.0f;
        const float INIT_SHOT_POS_Y = 2.0f;
        const float DROP_RECT_H = 10.0f;
        const float DROP_RECT_W = 15.0f;

        private XNACS1Rectangle m_DroppingRect;
        private XNACS1Circle m_ShotCircle;
        private XNACS1Rectangle m_ShootRect;
        /// <summary>
        /// Shot displacement per update; gravity lowers its Y by 0.12 each airborne update, and a
        /// zero vector means the shot is at rest.
        /// </summary>
        Vector2 m_ShotV;
        /// <summary>
        /// Aim vector built up from the thumbstick; firing copies it into the shot velocity, and it
        /// also sets where the aim line ends.
        /// </summary>
        Vector2 m_UserV;

        protected override void InitializeWorld() {
            // World starts at the origin and is 100 units wide.
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            World.SetBackgroundColor(Color.LightPink);
            
            Vector2 pos = new Vector2(50, 50);
            m_DroppingRect = new XNACS1Rectangle(pos, DROP_RECT_W, DROP_RECT_H, "uwb_logo");


            pos.X = INIT_SHOT_POS_X; pos.Y = INIT_SHOT_POS_Y;
            m_ShotCircle = new XNACS1Circle(pos, SHOT_RADIUS);
            m_ShotCircle.CenterColor = Color.White;
            m_ShotCircle.OutsideColor = Color.Black;
            m_ShotV = new Vector2(0, 0);

            m_UserV = new Vector2(3, 3);
            m_ShootRect = new XNACS1Rectangle(new Vector2(0,0), m_UserV, 1 , "");
            m_ShootRect.OutsideColor = m_ShootRect.CenterColor = Color.Green;
        }

        /// <summary>
        /// Keeps v's direction but sets its length to 0.75 × len, so each call removes a quarter of
        /// the given speed; for example, v=(3,4) with len=5 gives (2.25,3).
        /// </summary>
        Vector2 DecreaseVelocity(Vector2 v, float len) {
            len *= 0.75f;
            v.Normalize();
            v *= len;
            return v;
        }

        protected override void UpdateWorld() {

            float g = 0.12f;

            // handle direct movement of rectangle (NO change to velocity)
            if (World.CollideWorldBound(m_DroppingRect) == BoundCollideStatus.CollideBottom) {
                // The rectangle moves by position only, 0.12 per update, and jumps back to height
                // 50 with the burst cue once it hits the bottom.
                m_DroppingRect.CenterY = 50;
                PlayACue("BubbleBurst");
            }
            else
                m_DroppingRect.CenterY -= g;

            var status = World.ClampAtWorldBound(m_ShotCircle);
            float len = m_ShotV.Length();
            switch (status) {
                case BoundCollideStatus.InsideBound:
                    // The shot keeps flying while it still has speed or sits above height 3;
                    // otherwise it settles at rest height 2 with zero velocity.
                    if (len > 0.05 || m_ShotCircle.CenterY > 3) {
                        m_ShotCircle.Center += m_ShotV;
                        // Gravity is applied after the move, so the first step uses the full fired
                        // velocity.
                        m_ShotV.Y -= g;
                    } else {
                        m_ShotV = new Vector2(0, 0);
                        m_ShotCircle.CenterY = INIT_SHOT_POS_Y;
                    }
                    break;
                case BoundCollideStatus.CollideBottom:
                    if (len < 0.05 && m_ShotCircle.CenterY < 3) {
                        m_ShotV = new Vector2(0, 0);
                        m_ShotCircle.CenterY = INIT_SHOT_POS_Y;
                    }
                    else {
                        // Floor bounces scale len by 0.75 before the call, so speed drops to
                        // 0.5625 of its value (4 becomes 2.25), against 0.75 on the walls and
                        // ceiling.
                        m_ShotV = DecreaseVelocity(m_ShotV, len * 0.75f);
                        m_ShotV.Y = -m_ShotV.Y;
                    }
                    break;
                case BoundCollideStatus.CollideTop:
                    m_ShotV = DecreaseVelocity(m_ShotV, len);
                    m_ShotV.Y = -m_ShotV.Y;
                    break;
                case BoundCollideStatus.CollideLeft:
                case BoundCollideStatus.CollideRight:
                    m_ShotV = DecreaseVelocity(m_ShotV, len);
                    m_ShotV.X = -m_ShotV.X;
                    break;
            }

            var stick = GamePad.ThumbSticks.Left;
            // The aim grows by a tenth of the stick deflection every update, with no limit on its
            // length.
            m_UserV += stick * 0.1f;

            if (GamePad.ButtonAClicked()) {
                m_ShotV = m_UserV;
                m_ShotCircle.CenterX = INIT_SHOT_POS_X;
                // A fired shot restarts 0.2 above the rest height.
                m_ShotCircle.CenterY = INIT_SHOT_POS_Y + 0.2f;
                PlayACue("Shooting");
            }

            Vector2 p1 = new Vector2(0, 0);
            // The aim line runs from the origin to five times the aim vector, so the initial (3,3)
            // reaches (15,15).
            Vector2 p2 = m_UserV * 5;
            m_ShootRect.SetEndPoints(p1,p2,1);

            EchoToTopStatus("Shot Position:" + m_ShotCircle.Center + " ShotV:" + m_ShotV);
            EchoToBottomStatus("Rectangle Positions:" + m_DroppingRect.Center);

            if (GamePad.Buttons.Back == ButtonState.Pressed) Exit();
        }
    }  // class BurstABubble_Guide
}
