/*
 * Runs the game loop. Each frame, button A queues a low-speed toy, button B queues a high-speed
 * one, the left stick moves the box, and at most one toy falls. A caught toy adds its score and a
 * toy reaching the bottom adds a miss. Either way the next queued toy, or null, replaces it, and
 * both status lines refresh every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using XNACS1Lib;

namespace CatchToyGame_Program
{
    public enum ToyDropSpeed
    {
        Low,
        High
    }

    public class  CatchToyGame : XNACS1Base 
    {
        // The Game World
        private const float WORLD_MIN_X = 0.0f;
        private const float WORLD_MIN_Y = 0.0f;
        public const float WORLD_WIDTH = 128.0f;

        // The Game's Run Components
        private CatchBox m_CatchBox;
        private ToyObject m_TheDroppingToy;
        private ListOfToys m_Queue;
            
        private int m_Score;
        private int m_Missed;

        protected override void InitializeWorld()
        {
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            m_CatchBox = new CatchBox();
            m_TheDroppingToy = null;
            m_Queue = new ListOfToys();
            m_Score = 0;
            m_Missed = 0;
        }

        protected override void UpdateWorld()
        {
            if (GamePad.ButtonAClicked())
            {
                m_Queue.AddToy(ToyDropSpeed.Low);
                PlayACue("bnew");
            }
            if (GamePad.ButtonBClicked())
            {
                m_Queue.AddToy(ToyDropSpeed.High);
                PlayACue("anew");
            }
            if (ButtonState.Pressed ==  GamePad.Buttons.Back)
                Exit();

            Vector2 joyStickL = GamePad.ThumbSticks.Left;
            m_CatchBox.MoveCatchBox(joyStickL.X);

            // The catch test runs before Update, so a toy already touching the box scores without
            // moving another step.
            if (m_TheDroppingToy != null)
            {
                if (m_CatchBox.CaughtToy(m_TheDroppingToy))
                {
                    m_TheDroppingToy.RemoveFromAutoDrawSet();
                    m_Score += m_TheDroppingToy.ToyScore;
                    m_TheDroppingToy = m_Queue.RemoveNextToy();
                    PlayACue("netted");
                }
                else
                {
                    m_TheDroppingToy.Update();
                    if (m_TheDroppingToy.Expired())
                    {
                        m_TheDroppingToy.RemoveFromAutoDrawSet();
                        m_TheDroppingToy = m_Queue.RemoveNextToy();
                        m_Missed++;
                        PlayACue("bdrop");
                    }
                }
            }
            else
            {
                // With nothing falling, a toy queued this frame is taken at once.
                m_TheDroppingToy = m_Queue.RemoveNextToy();
                if (m_TheDroppingToy != null)
                    PlayACue("adrop");
            }

            // The queue is walked every frame, so the bottom line reflects this frame's adds and
            // removals.
            m_Queue.CurrentToyCount();

            EchoToTopStatus("Total Score: " + m_Score + "    Toys Missed: " + m_Missed);
        }
    }
}
