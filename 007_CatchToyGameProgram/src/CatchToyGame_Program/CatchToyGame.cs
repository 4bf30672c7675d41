using System.Linq;
using XNACS1Lib; // -- install into game
using Microsoft.Xna.Framework; // Vectors
using Microsoft.Xna.Framework.Input;

namespace CatchToyGame_Program {
    public class CatchToyGame : XNACS1Base {

        // setting up the Size and Window
        private const float WORLD_MIN_X = 0f;
        private const float WORLD_MIN_Y = 0f;
        public const float WORLD_WIDTH = 128f;

        CatchBox m_CatchBox; // Build the carton so that toys can be caught
        ToyObject m_TheDroppingToy; // the toy that is currently falling
        ListOfToys m_Queue; // We are going to make this a queue
        private int m_Score; // our varialbe to keep track of score
        private int m_Missed; //our varialbe to count missed toys

        // Setting up the World
        protected override void InitializeWorld() {

            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH); // world Max is determined by the width you define as oposed to the Height you define and the respective apsect ratio.

            m_CatchBox = new CatchBox();

            m_TheDroppingToy = null; // no toy until one is taken from the queue

            m_Queue = new ListOfToys();

            // init score
            m_Score = 0;
            m_Missed = 0;
        }     
         
        /// <summary>
        /// Runs once per frame: queue input first, then the carton, then the falling toy, then the
        /// status lines.
        /// </summary>
        protected override void UpdateWorld() { // Updating the World
            if (XNACS1Base.GamePad.ButtonAClicked()) { // add a new toy to the queue
                m_Queue.AddToy(ToyDropSpeed.Low);
                XNACS1Base.PlayACue("bnew");
            }
            if (XNACS1Base.GamePad.ButtonBClicked()) { // add a new toy to the queue
                m_Queue.AddToy(ToyDropSpeed.High);
                XNACS1Base.PlayACue("anew");
            }

            if (XNACS1Base.GamePad.Buttons.Back == ButtonState.Pressed) {
                Exit();
            }
            // Thumbstick X lies between -1 and 1, so the carton moves at most one world unit per
            // frame.
            Vector2 delta = XNACS1Base.GamePad.ThumbSticks.Left;

            m_CatchBox.MoveCatchBox(delta.X); // moving the carton with "Left Thumb Stick.
            if (m_TheDroppingToy != null) {  
                // The catch is tested before the toy moves, so a toy touching the carton scores
                // even on the frame it would reach the bottom.
                if (m_CatchBox.CaughtToy(m_TheDroppingToy)) { // if the box hits our dropping/falling toy, do the following, move to next toy
                    m_TheDroppingToy.RemoveFromAutoDrawSet();
                    // Adds the score before the reference is replaced; after the swap the caught
                    // toy can no longer be read.
                    m_Score += m_TheDroppingToy.ToyScore;
                    // The next toy may be null; the else branch below then keeps asking the queue
                    // on each later frame.
                    m_TheDroppingToy = m_Queue.RemoveNextToy();
                    XNACS1Base.PlayACue("netted");
                }
                else {
                    m_TheDroppingToy.Update(); // move toy
                    if (m_TheDroppingToy.Expired()) {
                        // Without this call the missed toy stays on screen.
                        m_TheDroppingToy.RemoveFromAutoDrawSet(); // stays drawn until we remove it from the Draw Set.
                        m_TheDroppingToy = m_Queue.RemoveNextToy();
                        m_Missed++;
                       
                        XNACS1Base.PlayACue("bdrop");
                    }
                }
            }
            else {
                // Nothing is falling, so try to start the next toy; an empty queue leaves this
                // null.
                m_TheDroppingToy = m_Queue.RemoveNextToy();
                if (m_TheDroppingToy != null) {
                    XNACS1Base.PlayACue("adrop");
                }
            }

            // Now we want to show the Score. On every frame update, We want to Draw our Score, that's all.
            m_Queue.CurrentToyCount();
            EchoToTopStatus("Total Score: " + m_Score + "    Toys Missed: " + m_Missed);
        }
    }
}
