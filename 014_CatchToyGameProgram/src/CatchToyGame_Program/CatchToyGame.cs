using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using XNACS1Lib;

namespace CatchToyGame_Program
{
    public class CatchToyGame : XNACS1Base      // game is extension of base template
    {
        private const float WORLD_MIN_X = 0;                // establishes width of the world being 128
        private const float WORLD_MIN_Y = 0;                // 0 is the min and 128 is the max
        /// <summary>
        /// CatchBox uses this to place itself at half the width, 64.
        /// </summary>
        public const float WORLD_WIDTH = 128f;

        private CatchBox m_CatchBox;
        private ToyObject m_TheDroppingToy; // The 'm_' means private thus a private instance
        private ListOfToys m_ToyQueue;      // variable that belongs to this game!

        private int m_Score;
        private int m_Missed;

        // overriding the base classes methods
        // protected methods are ONLY accessible from this class and
        // all its derived classes
        // when overriding, have to leave the same base class methods
        protected override void InitializeWorld ()
        {
            // Fixes the world width at 128 from the origin; the height follows from the window's
            // aspect ratio.
            XNACS1Base.World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);

            // the following lines initialized the instance variables
            // they are better placed in this method rather than the C constructor
            m_CatchBox = new CatchBox();    // initialize the CatchBox
            // This must come before the loop below, which adds toys to it.
            m_ToyQueue = new ListOfToys();  // holds all the toys

            // initializing other instance variables
            m_TheDroppingToy = null;        // this variable is initially null, null is a value within a pointer meaning nothing
            m_Score = 0;
            m_Missed = 0;

            // 15 toys up there
            for (int i = 0; i < 15; i++)
            {
                // Each add re-spaces the row, so the final layout is the one for 15 toys.
                m_ToyQueue.AddToy();
            }
        }

        // Player 1 is the only one that can control
        // UpdateWorld is similar to Update
        protected override void UpdateWorld ()
        {

            // Exit is requested here but the rest of this update still runs.
            if (XNACS1Base.GamePad.ButtonBackClicked())
            {
                // Recall that XNACS1Base is extended from a Game so can call its methods and access its methods
                // as such.  Exit() is a Game method that allows the program to terminate
                Exit();
            }

            if (XNACS1Base.GamePad.ButtonAClicked())
            {
                // Adding a toy re-spaces all queued toys, including those added earlier.
                m_ToyQueue.AddToy(); //adds another toy onto the screen
                XNACS1Base.PlayACue("anew");
            }

            // Only X is used, so the stick's vertical axis has no effect.
            Vector2 moveAmount = XNACS1Base.GamePad.ThumbSticks.Left; //how much the box has moved
            // Update catch box based on left thumb-stick
            // for the vector method to work for  the catchbox
            m_CatchBox.MoveCatchBox(moveAmount.X); // only passing in the left stick's X movment


            // Only work with m_TheDroppingToy when there is one
            if (m_TheDroppingToy != null)
            {
                // This if statement is triggered when the catchbox catches the toy falling
                if (m_CatchBox.CaughtToy(m_TheDroppingToy))
                {
                    // collection in XNACS1Base is a collection of all the objects that want to be drawn onto the screen
                    m_TheDroppingToy.RemoveFromAutoDrawSet();
                    
                    // Only one toy is ever checked per frame, so at most one catch is scored per
                    // update.
                    m_Score++;

                    // gets the next toy that will fall down the screen and be catched
                    m_TheDroppingToy = m_ToyQueue.GetNextToy();
                    // The next toy was taken from the queue already; if it is null, the else
                    // branch on later frames keeps polling the queue.
                    XNACS1Base.PlayACue("netted");
                }
                else
                {
                    // The catch test comes before the move, so a toy is caught against where it
                    // was last frame.
                    m_TheDroppingToy.Update();
                    // This if statement is triggered when the catchbox fails to catch the toy falling
                    // expired is if the toy reaches past the players screen
                    if (m_TheDroppingToy.Expired())
                    {
                        // The toy must leave the draw set, or it would stay visible after it stops
                        // being updated.
                        m_TheDroppingToy.RemoveFromAutoDrawSet();

                        // This may be null once the queue runs out, which leaves the game idle
                        // until A adds a toy.
                        m_TheDroppingToy = m_ToyQueue.GetNextToy();
                        // A miss is only counted when a toy goes off the top, not when it passes
                        // the box.
                        m_Missed++;
                        XNACS1Base.PlayACue("adrop");
                    }
                }
            }
            else
                {
                    //This is the start of the game
                    m_TheDroppingToy = m_ToyQueue.GetNextToy();
                    // The cue only plays when a toy was actually taken from the queue, not on
                    // every idle frame.
                    if (m_TheDroppingToy != null)
                    {
                        XNACS1Base.PlayACue("anew");
                    }
                    
                }
            // The queue count is shown every frame, whether or not a toy is dropping.
            m_ToyQueue.CurrentToyCount();

            // echo "total Score: ... Missed: ..." to top of the Screen
            XNACS1Base.EchoToTopStatus("Total Score: " + m_Score + "    toys Missed: " + m_Missed);
        }
    }
}
