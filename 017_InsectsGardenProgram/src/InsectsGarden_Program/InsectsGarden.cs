/*
 * Runs the game loop: each frame it steers the net from the left thumbstick, lets at most one live
 * insect jitter, and tests that insect against the net. When no insect is live, it may spawn a
 * replacement. The insect timer carries the state: a positive value is the frames the current
 * insect has left, 0 means it ran out (a miss), and -1 marks a catch made this frame. The
 * collection object records statistics and calls back into CreateInsectAt to build each insect.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;
using Microsoft.Xna.Framework.Input;

namespace InsectsGarden_Program
{
    public class InsectsGarden : XNACS1Base
    {
        const float WorldWidth = 40;
        const int INSECT_TIMER = 100;
        const int INSECT_TIMER_BASE = 100;
        const int NUM_FLOWERS = 150;
        const float NET_POSY = 1.8f;

        private XNACS1Rectangle m_Hero;
        private InsectCollection m_Insects;
        private Insect m_Insect;
        private int m_InsectTimer;
        private int m_LastScore;

        protected override void InitializeWorld()
        {
            World.SetWorldCoordinate(new Vector2(-1, -1), WorldWidth);
            World.SetBackgroundColor(Color.LawnGreen);

            for (int i = 0; i < NUM_FLOWERS; i++)
            {
                float x = RandomFloat(GardenWidth);
                float y = 0.5f + RandomFloat(GardenHeight - 1.5f);
                XNACS1Circle flower = new XNACS1Circle(new Vector2(x, y), 0.5f);
                flower.Texture = "flower" + RandomInt(6);
            }

            m_Insects = new InsectCollection(this);
            m_Insect = null;
            m_InsectTimer = 0;
            m_LastScore = 0;

            m_Hero = new XNACS1Rectangle(new Vector2(World.WorldMax.X / 2, World.WorldMax.Y / 2), 4, 4, "lnet");
        }

        protected override void UpdateWorld()
        {
            if (XNACS1Base.GamePad.Buttons.Back == ButtonState.Pressed) { this.Exit(); }

            Vector2 thumbDirectionLeft = XNACS1Base.GamePad.ThumbSticks.Left;
            bool moving = false;
            if(thumbDirectionLeft.X > 0) { m_Hero.Texture = "rnet"; moving = true; }
            else if(thumbDirectionLeft.X < 0) { m_Hero.Texture = "lnet"; moving = true; }

            // Normalizing only when there is horizontal input avoids normalizing a zero vector. A
            // purely vertical push keeps its raw length.
            if (moving) { thumbDirectionLeft.Normalize(); }

            m_Hero.Center += thumbDirectionLeft * 0.5f;
            XNACS1Base.World.ClampAtWorldBound(m_Hero);

            if (m_InsectTimer > 0)
            {
                m_InsectTimer -= 1;

                float xOffset = RandomFloat(-0.2f, 0.2f);
                float yOffset = RandomFloat(-0.2f, 0.2f);
                m_Insect.UpdatePosition(xOffset, yOffset);
                Vector2 pos = m_Insect.Position;

                // The catch point sits NET_POSY above the net's center rather than at the center
                // itself.
                if (m_Insects.CatchInsect(pos.X, pos.Y, m_Hero.CenterX, m_Hero.CenterY + NET_POSY, m_Insect.Score()) == true)
                {
                    m_LastScore = m_Insect.Score();
                    m_Insect.KillInsect();
                    m_Insect = null;
                    // Setting -1 rather than 0 lets the next block respawn in this same frame
                    // while keeping m_LastScore, which that block clears only on a timeout.
                    m_InsectTimer = -1;
                    XNACS1Base.PlayACue("netted");
                }
            }

            if (m_InsectTimer <= 0)
            {
                if (m_InsectTimer == 0) { m_LastScore = 0; }

                if (m_Insect != null) { m_Insect.KillInsect(); }
                m_Insect = null;

                // With no live insect, each frame has a 65% chance of spawning one.
                if (RandomFloat() > 0.35f)
                {
                    m_Insects.PlaceANewInsect();
                    XNACS1Base.PlayACue("squirt");
                }
            }

            XNACS1Base.EchoToBottomStatus(m_Insects.InsectsStatus());
            string insectScore;
            // m_LastScore is 0 both after a timeout and at start, so either case shows as a miss.
            if (m_LastScore == 0) { insectScore = "Missed This one!"; } else { insectScore = "Caught! Score=" + m_LastScore; }

            if (m_InsectTimer > 0)
                XNACS1Base.EchoToTopStatus(insectScore + "  New Insect will be gone in: " + m_InsectTimer);
            else
                XNACS1Base.EchoToTopStatus("No insect spotted");
        }

        public float GardenWidth { get { return World.WorldMax.X - 1; } }
        public float GardenHeight { get { return World.WorldMax.Y - 1; } }

        public void CreateInsectAt(double x, double y)
        {
            m_Insect = new Insect((float)x, (float)y);
            // Each insect lives at least 100 frames, plus a random extra from RandomInt(100).
            m_InsectTimer = INSECT_TIMER_BASE + RandomInt(INSECT_TIMER);
        }
    }
}
