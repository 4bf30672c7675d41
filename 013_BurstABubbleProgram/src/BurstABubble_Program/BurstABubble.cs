using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
using XNACS1Lib;

// your Main class (the driver of your game) is contained in the BurstABubble_Program namespace.
namespace BurstABubble_Program {
    /// <summary>
    /// This is the driver class for the game. It subclasses XNACS1Lib.XNACS1Base, which subclasses the default (and
    /// required for all programs) Microsoft.XNA.Framework.Game class.
    /// </summary>
    public class BurstABubble : XNACS1Base {
        // useful constants
        const int MAX_THINGS_IN_FLIGHT = 3000;
        const int MAX_ROCKS = 3000;
        const int MAX_HEIGHT = 64;
        const int MAX_WIDTH = 120;
        const int MIN_BUBBLE_SIZE = 1;
        const int MAX_BUBBLE_SIZE = 5;
        const int MAX_FIREWORKS = 3;


        // some constants one should probably use frequently enough to justify declaring them.
        const float DELTA = 0.05f;

        // World dimensions
        const float WORLD_MIN_X = 0;
        const float WORLD_MIN_Y = 0;
        const float WORLD_WIDTH = 128;

        //System.Random is a pseudo random number generator. Using the same seed value will reset the sequence to the same sequence.
        System.Random m_Rand = new System.Random();

        // variables
        PlayingSpace m_PlaySpace;

        //List of things in flight
        Projectile[] m_thingsInFlight;                                          // array to store things being launched (and hence leave flight)
        /// <summary>
        /// Both counters start at zero through field defaults, so the flight list is empty until
        /// the first shot and the first Reset sees no bubbles to remove.
        /// </summary>
        int m_thingsInFlight_NextUnoccupiedIndex;                               // index of next position to fill in things in flight array 

        //Partial list of available bubbles
        Bubble[] m_bubbles;                                                     // another array (list) for storing bubbles (note: these are slightly different kinds of lists, in case it is not obvious why the bubbles list shrinks and needs a pointer to the end; whereas the flight list just needs to know where to fill in next time a new thing hits the list)
        /// <summary>
        /// Always the index of the last live bubble, not a count: -1 means no bubbles left, and the
        /// status line shows this plus one.
        /// </summary>
        int m_bubbles_LastOccupiedIndex;

        Vector2 m_CurrentVelocity;                                              // direction for next fired thing, using the thumb stick on the gamepad
        XNACS1Rectangle m_VelocityIndicator;                                     // visual indicator of velocity (also for debugging)
        int m_TotalRocks;                                                       // number of rocks thrown into game by player
        int m_TotalFireworks;                                                   // number of fireworks launched into game by player






        /// <summary>
        /// InitializeWorld() will be called before the first frame draws, and it should initialize things like the World, Set the background, you could initialize camera if you have one if you don't have a camera, make sure you set its position to the bottom left corner, start any audio playing (Although you could also do it at any other time you want). All of this is just a 1-Time thing, hence its perfect location is inside a 1-time occuring function such as InitilizeWorld().
        /// </summary>
        protected override void InitializeWorld() {

            // Initialize the World (position, background).
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            World.SetBackgroundTexture("bgTexture");

            // determine the bounds of the playing space
            m_PlaySpace = new PlayingSpace(World.WorldMin, World.WorldMax);

            //initialize variables
            m_thingsInFlight = new Projectile[MAX_THINGS_IN_FLIGHT];
            // Reset fills every slot of this array, so its length sets the bubble count each
            // round, not MAX_BUBBLE_SIZE.
            m_bubbles = new Bubble[40];
            m_TotalRocks = 0;
            m_TotalFireworks = 0;

            m_VelocityIndicator = new XNACS1Rectangle();

            //create all bubbles for this play instance
            Reset();
        }



        /// <summary>
        /// UpdateWorld() will be called at the beginning of the frame after the last frame has completed drawing. Here is where you move in things in the game like circles and boxes.
        /// </summary>
        protected override void UpdateWorld() {
            // This should always be present. It checks for when the game is exited (and often times based on buttons like start and back you would want
            // to check for when the game should be exited for various buttons).
            if (GamePad.Buttons.Back == ButtonState.Pressed) {
                Exit();
            }

            // reset the game when the start button is clicked
            if (GamePad.ButtonStartClicked()) {
                Reset();
            }

            // launch rocks
            if (GamePad.ButtonAClicked()) {
                m_TotalRocks++;
                Rock rock = new Rock();
                rock.GetUserInitInfo(m_CurrentVelocity);
                AddThingToFlightList(rock);
                PlayACue("Shooting");
            }

            // launch fireworks
            if (GamePad.ButtonBClicked()) {
                m_TotalFireworks++;
                Fireworks fw = new Fireworks();
                fw.GetUserInitInfo(m_CurrentVelocity);
                AddThingToFlightList(fw);
                PlayACue("Shooting");
            }

            // set launching direction
            Vector2 tInput = GamePad.ThumbSticks.Left;
            // The thumbstick adds to the launch vector rather than replacing it, so holding the
            // stick keeps growing or shrinking the speed; at full tilt it changes by 0.05 per
            // frame.
            m_CurrentVelocity += tInput * DELTA;

            // move things in flight and burst the bubbles they hit
            PlayRound();

            // notify player of status and game play instructions in the status bars at top and bottom of screen
            string playerInstructions = "Press the 'A' button for a Rock, 'B' button for a Fireworks, and use the left thumbstick to control direction & speed!";
            EchoToTopStatus(playerInstructions);

            string gameStatus = "Total Bubbles left=" + (m_bubbles_LastOccupiedIndex + 1)
                               + "   Total # of Rocks Thrown=" + m_TotalRocks
                               + "   Total # of Fireworks Launched=" + m_TotalFireworks;
            EchoToBottomStatus(gameStatus);

            // update velocity vector visualizer
            m_VelocityIndicator.RemoveFromAutoDrawSet();
            Vector2 pos = new Vector2(0.1f, 0.1f);
            // The rectangle's size is the launch vector scaled by 15, so the starting (0.5, 0.5)
            // draws as a 7.5 by 7.5 box from near the corner.
            Vector2 size = m_CurrentVelocity * 15.0f;
            m_VelocityIndicator = new XNACS1Rectangle(pos, size, 1f, "");
            m_VelocityIndicator.OutsideColor = Color.Black;
            m_VelocityIndicator.CenterColor = Color.White;
        }

        /// <summary>
        /// This drops all things once they are outside the bounds and
        /// destroys all bubbles overlapping any object in flight.
        /// </summary>
        public void PlayRound() {
            //for eahc thing in flight
            for (int pIndex = 0; pIndex < m_thingsInFlight_NextUnoccupiedIndex; pIndex++) {
                //if something has gone out of bounds or falls down dispose of it
                if (m_thingsInFlight[pIndex].DoObjectUpdate() || m_PlaySpace.IsOutOfBounds(m_thingsInFlight[pIndex])) {
                    //remove object from AutoDrawSet
                    m_thingsInFlight[pIndex].RemoveFromAutoDrawSet();
                    //loop through the rest of the projectiles and move them over a spot in the array
                    for (int i = pIndex; i < m_thingsInFlight_NextUnoccupiedIndex - 1; i++) {
                        // Shifting left keeps the live entries packed at the front, so the loop
                        // bound and AddThingToFlightList stay correct.
                        m_thingsInFlight[i] = m_thingsInFlight[i + 1];
                    }
                    //decrement the amount of spots filled in the array
                    m_thingsInFlight_NextUnoccupiedIndex--;
                    //decrease the index by 1 because we resized the array
                    pIndex--;
                }
                //if the object in flight is not out of bounds loop to check if it overlaps a bubble
                else {
                    // A single projectile may pop several bubbles in the same frame; none of them
                    // stops it.
                    for (int bIndex = 0; bIndex <= m_bubbles_LastOccupiedIndex; bIndex++) {
                        //if the projectile hits a bubble
                        if (m_thingsInFlight[pIndex].OverLapsOtherThing(m_bubbles[bIndex])) {
                            //remove the bubble from the game
                            m_bubbles[bIndex].RemoveFromAutoDrawSet();
                            //move the bubbles over to the left
                            for (int i = bIndex; i < m_bubbles_LastOccupiedIndex; i++) {
                                // Same packing as the flight list, so every index up to
                                // m_bubbles_LastOccupiedIndex holds a live bubble.
                                m_bubbles[i] = m_bubbles[i + 1];
                            }
                            //decriment the amount of bubbles left
                            m_bubbles_LastOccupiedIndex--;
                            //decrease the index by 1 because we resized the array
                            bIndex--;
                            //play bubble sound when a bubble is popped
                            PlayACue("BubbleBurst");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// This adds a projectile to the array containing things in flight as they are created.
        /// </summary>
        /// <param name="pr"></param>
        /// <returns></returns>
        public bool AddThingToFlightList(Projectile pr) {
            //if the array is already full we can't fit the projectile into the array.
            if (m_thingsInFlight_NextUnoccupiedIndex >= m_thingsInFlight.Length) {
                // When the list is full the shot is dropped, yet the caller has already counted it
                // and plays the sound.
                return false;
            }
            //if the array is not full fit the projectile into the array and increment the counter of unnoccupied space.
            m_thingsInFlight[m_thingsInFlight_NextUnoccupiedIndex] = pr;
            m_thingsInFlight_NextUnoccupiedIndex++;
            return true;
        }
        /// <summary>
        /// This resets the game.  
        /// We fill the bubble array with bubbles of random size: a group in the middle
        /// of the screen, a group on the right and a column on the left.
        /// </summary>
        public void Reset() {
            //Set current flight velocity back to the original amount.
            m_CurrentVelocity.X = 0.5f;
            m_CurrentVelocity.Y = 0.5f;
            //remove the bubbles left over from the last round
            for (int i = 0; i <= m_bubbles_LastOccupiedIndex; i++) {
                if (m_bubbles[i] != null) {
                    m_bubbles[i].RemoveFromAutoDrawSet();
                }
            }
            //loop through each index of the bubbles array
            for (int i = 0; i < m_bubbles.Length; i++) {
                //initialize all important information about the bubble
                float xPos;
                float yPos;
                // Next(MIN_BUBBLE_SIZE, MAX_BUBBLE_SIZE) gives 1 to 4, plus a fraction below 1, so
                // radii fall in [1, 5).
                float radius = m_Rand.Next(MIN_BUBBLE_SIZE, MAX_BUBBLE_SIZE) + (float)m_Rand.NextDouble();
                Color color;
                //fill in the middle of the screen with bubbles
                if (i < 4) {
                    // Red bubbles land in the square from 30 to 50 on both axes.
                    xPos = (float)(m_Rand.NextDouble() * 20 + 30);
                    yPos = (float)(m_Rand.NextDouble() * 20 + 30);
                    color = Color.Red;
                }
                //fill in the right of the screen with bubbles
                else if (i < 8) {
                    // Blue bubbles span x 60 to 90 and y 10 to 50.
                    xPos = (float)(m_Rand.NextDouble() * 30 + 60);
                    yPos = (float)(m_Rand.NextDouble() * 40 + 10);
                    color = Color.PowderBlue;
                }
                //fill in the column for buubles farthest to the left
                else {
                    xPos = 10;
                    // The y value is the array index, so bubbles 8 to 39 stack in a column one
                    // unit apart from y 8 to y 39, overlapping because each radius is at least 1.
                    yPos = i;
                    color = Color.Magenta;
                }
                //create a new bubble with these parameters and put it in the array of bubbles
                m_bubbles[i] = new Bubble(xPos, yPos, radius, color);
            }
            //the last occupied index is the last index in the bubbles array.
            m_bubbles_LastOccupiedIndex = m_bubbles.Length - 1;
        }
    } // Main class
}
