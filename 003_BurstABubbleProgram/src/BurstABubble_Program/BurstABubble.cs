/*
 * Runs the game loop for bursting bubbles. InitializeWorld sets up the world, the play space, the
 * fixed-size arrays and the velocity indicator, then calls Reset to lay out the bubbles. Each
 * frame, UpdateWorld reads the gamepad, queues rocks or fireworks at the current velocity and
 * steers that velocity with the left thumbstick. It then calls PlayRound, which moves every
 * projectile, drops the ones that leave the play space and removes any bubble a projectile
 * overlaps. Both arrays stay packed by shifting entries down, so their counters mark the live part
 * of each.
 */
using System.Linq;
using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BurstABubble_Program
{
    public class BurstABubble : XNACS1Base
    {

        /// <summary>
        /// Sizes the flight array; AddThingToFlightList refuses new projectiles once it holds this
        /// many.
        /// </summary>
        const int MAX_THINGS_IN_FLIGHT = 3000;
        const int MAX_ROCKS = 3000;
        const int MAX_HEIGHT = 64;
        const int MAX_WIDTH = 120; //a little less than full width
        const int MIN_BUBBLE_SIZE = 1;
        const int MAX_BUBBLE_SIZE = 5;
        const int MAX_FIREWORKS = 3;
        const float DELTA = 0.05f;
        const float WORLD_MIN_X = 0;
        const float WORLD_MIN_Y = 0;
        const float WORLD_WIDTH = 128;

        PlayingSpace m_PlaySpace;
        Projectile[] m_thingsInFlight;
        /// <summary>
        /// Count of live projectiles; slots 0 to count-1 are in use.
        /// </summary>
        int m_thingsInFlight_NextUnoccupiedIndex;

        Bubble[] m_bubbles;
        /// <summary>
        /// Index of the last live bubble, so the live count is this plus one and -1 means none are
        /// left.
        /// </summary>
        int m_bubbles_LastOccupiedIndex;
        /// <summary>
        /// Starting velocity handed to each new projectile; it also sets the size of the on-screen
        /// indicator.
        /// </summary>
        Vector2 m_CurrentVelocity;
        XNACS1Rectangle m_VelocityIndicator;
        int m_TotalRocks = 0;
        int m_TotalFireworks = 0;

        protected override void InitializeWorld()
        {
            World.SetWorldCoordinate(new Vector2(WORLD_MIN_X, WORLD_MIN_Y), WORLD_WIDTH);
            World.SetBackgroundTexture("bgTexture");
            m_PlaySpace = new PlayingSpace(World.WorldMin, World.WorldMax);
            m_thingsInFlight = new Projectile[MAX_THINGS_IN_FLIGHT];
            // Reset puts one bubble in every slot, so this length is the bubble count; Reset must
            // run after this line because it reads m_bubbles.Length.
            m_bubbles = new Bubble[40];
            m_TotalRocks = 0;
            m_TotalFireworks = 0;
            m_VelocityIndicator = new XNACS1Rectangle();
            this.Reset();
        }

        protected override void UpdateWorld()
        { 
            //Leave the game! 
            if (GamePad.Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed)
            {
                Exit();
            }

            if (GamePad.ButtonStartClicked())
            {
                Reset();
            }

            //Check to see whether user wants to load a Rock
            if (GamePad.ButtonAClicked())
            {
                m_TotalRocks += 1;
                Rock r = new Rock();
                r.GetUserInitInfo(m_CurrentVelocity);
                AddThingToFlightList(r);
                PlayACue("Shooting");
            }

            //Check to see whether user wants to load a Fireworks
            if (GamePad.ButtonBClicked())
            {
                m_TotalFireworks += 1;
                Fireworks fw = new Fireworks();
                fw.GetUserInitInfo(m_CurrentVelocity);
                AddThingToFlightList(fw);
                PlayACue("Shooting");
            }

            //using thumbstics, adjusting the firing off the flight
            Vector2 deltaV = GamePad.ThumbSticks.Left;
            // The stick value is scaled by DELTA, so a stick held fully right adds 0.05 to X every
            // frame.
            m_CurrentVelocity += deltaV * DELTA;

            PlayRound(); 

            //Echo some information to the top status
            string message = "Press the 'A' button for a Rock, 'B' button for a Fireworks, and use the left thumbstick to control direction & speed!";
            EchoToTopStatus(message);

            //Echo some information to the bottom status
            string output = "Total Bubbles left=" + (m_bubbles_LastOccupiedIndex+1)
                          +"   Total # of Rocks Thrown=" + m_TotalRocks
                          + "   Total # of Fireworks Launched=" + m_TotalFireworks;
            EchoToBottomStatus(output);

            //Draw a little VelocityIndicator
            m_VelocityIndicator.RemoveFromAutoDrawSet();
            Vector2 pos = new Vector2(0.1f, 0.1f);
            // With the reset velocity (0.5, 0.5) this gives a 7.5 by 7.5 rectangle anchored near
            // the origin.
            Vector2 size = m_CurrentVelocity * 15;
            m_VelocityIndicator = new XNACS1Rectangle(pos, size, 1f, "");
            m_VelocityIndicator.OutsideColor = Color.Black;
            m_VelocityIndicator.CenterColor = Color.White;
        }

        public void PlayRound()
        {
            // Each projectile moves before it is tested; DoObjectUpdate in the shown subclasses
            // returns false, so removal comes from the bounds check.
            for (int p = 0; p < m_thingsInFlight_NextUnoccupiedIndex; p++)
            {
                //Allow each object update it's own position, and then the PlaySpace checks
                //to see whether the object is out of bounds...
                if (m_thingsInFlight[p].DoObjectUpdate() || m_PlaySpace.IsOutOfBounds(m_thingsInFlight[p]))
                {
                    //Remove this out of bound object
                    m_thingsInFlight[p].RemoveFromAutoDrawSet();
                    for (int i = p; i < m_thingsInFlight_NextUnoccupiedIndex - 1; i++)
                        m_thingsInFlight[i] = m_thingsInFlight[i + 1];
                    // Stepping p back makes the entry just shifted into slot p get its update this
                    // frame too.
                    m_thingsInFlight_NextUnoccupiedIndex--; p--;
                }
                else //has collision with a Bubble = removed Bubble!
                {
                    // Uses <= because the counter holds the last index, not a count.
                    for (int t = 0; t <= m_bubbles_LastOccupiedIndex; t++)
                    {
                        if (m_thingsInFlight[p].OverLapsOtherThing(m_bubbles[t]))
                        {
                            //Remove this Bubble
                            m_bubbles[t].RemoveFromAutoDrawSet();
                            for (int r = t; r < m_bubbles_LastOccupiedIndex; r++)
                                m_bubbles[r] = m_bubbles[r + 1];
                            // Stepping t back rechecks the bubble shifted into slot t. The
                            // projectile stays in flight after a hit, so one projectile can burst
                            // several bubbles in a frame.
                            m_bubbles_LastOccupiedIndex--; t--;
                            PlayACue("BubbleBurst");
                        }
                    }
                }
            }
        }

        //add a Projectile object into the array record once it is fired from the canon!
        public bool AddThingToFlightList(Projectile pr)
        {
            if (m_thingsInFlight_NextUnoccupiedIndex >= m_thingsInFlight.Length)
                return false;

            m_thingsInFlight[m_thingsInFlight_NextUnoccupiedIndex] = pr;
            m_thingsInFlight_NextUnoccupiedIndex += 1;
            return true;
        }

        //Reset all the Bubbles
        public void Reset()
        {
            m_CurrentVelocity.X = 0.50f;
            m_CurrentVelocity.Y = 0.50f;
            float minX = 2;
            float maxX = WORLD_WIDTH - 10;
            float minY = 2;
            float maxY = 62;
            int total = m_bubbles.Length;
            // On the first call from InitializeWorld the index is still its default 0 and slot 0
            // is null, which is why the null check is needed.
            for (int k = 0; k <= m_bubbles_LastOccupiedIndex; k++)
                if (m_bubbles[k] != null)
                    m_bubbles[k].RemoveFromAutoDrawSet();
            for (int k = 0; k < m_bubbles.Length; k++)
            {
                // Spreads the bubbles along a diagonal: with 40 slots, k=10 gives X = 116/40*10+2
                // = 31 and Y = 60/40*10+2 = 17, and k=39 ends at (115.1, 60.5).
                float myX = ((maxX - minX) / total * k) + minX;
                float myY = ((maxY - minY) / total * k) + minY;
                    float r = 2f;
                    Color colr = Color.Magenta;
                m_bubbles[k] = new Bubble(myX, myY, r, colr);
            }
            // Marks every slot live again.
            m_bubbles_LastOccupiedIndex = m_bubbles.Length - 1;
        }
    }
}
