/* This class keeps track of the movement state and text status
 * in the snake and ladder game.
 */

using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using XNACS1Lib;

namespace SnakeAndLadder_Program
{
    public class PlayStatus
    {
        //== Private fields: 
        private const float m_Speed = 0.2F;        //== the speed of the kid
        private int m_GotGold;                   //== gold points collected
        private string m_PlayStatus;             //== the message that will be printed on screen
        private Vector2 m_DestinationPos;        //== position where it is to reach          
        private Vector2 m_Velocity;              //== how fast to reach that location

        //== CONSTRUCTOR
        public PlayStatus() { Initialize(); }

        /** 
         * Initializes this PlayStatus to no movement, no status, and no gold collected.
         */
        public void Initialize()
        {
            m_GotGold = 0;
            m_PlayStatus = "";
            m_DestinationPos = new Vector2(0, 0);
            m_Velocity = new Vector2(0, 0);
        }

        //== This is the initialization may done frequently between moves
        public void InitStateFor(Vector2 from, Vector2 to)
        {
            m_DestinationPos = to;   // Given cell to move; even if snake or ladder...
            m_Velocity = (to - from);  // direction, then made a unit vector
            m_Velocity.Normalize();
            // Each frame moves 0.2 world units in the travel direction.
            m_Velocity *= m_Speed;    // scaled to the speed of the kid
        }

        //== Check to see if the given position is valid
        //== the given position is valid if: 
        //        1) it's moving; 
        //        2) NOT yet reach there (either x or y position could reach destination, 
        //do not need to be both x and y reached destination!
        public bool ValidStatus(Vector2 pos)
        {
            // gotta be moving!! 
            bool valid = (m_Velocity.X != 0) || (m_Velocity.Y != 0); 
           
            // invalid when !valid
            // << This CHECK 2) may need to modified if you change other methods >> 
            bool xNotReached = (!(((int)pos.X) == ((int)m_DestinationPos.X)));
            bool yNotReached = (!(((int)pos.Y) == ((int)m_DestinationPos.Y)));
            valid = valid && (xNotReached || yNotReached);

            return valid;
        }

        #region Accessor Methods
        public int Gold
        {
            get { return m_GotGold; }
            set { m_GotGold = value; }
        }

        public string Status
        {
            get { return m_PlayStatus; }

            // The setter appends rather than replaces; only Initialize clears the text.
            set { m_PlayStatus += value; }
        }

        public Vector2 Velocity
        {
            get { return m_Velocity; }
        }

        #endregion
    } // end of PlayStatus class
}
