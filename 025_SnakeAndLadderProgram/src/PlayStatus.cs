using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace SnakeAndLadder_Program
{
    public class PlayStatus
    {
        const float m_Speed = 0.2f;

        private int m_GotGold;
        private string m_PlayStatus;
        private Vector2 m_DestinationPos;
        private Vector2 m_Velocity;

        public PlayStatus()
        {
            Initialize();
        }

        /// <summary>
        /// A zero velocity makes ValidStatus false, so the kid counts as arrived.
        /// </summary>
        public void Initialize()
        {
            m_GotGold = 0;
            m_PlayStatus = "";
            m_DestinationPos = new Vector2(0, 0);
            m_Velocity = new Vector2(0, 0);
        }

        public void InitStateFor(Vector2 from, Vector2 to)
        {
            m_DestinationPos = to;
            // Normalize is applied to a zero vector when from equals to.
            m_Velocity = to - from;      // when doing sub
            m_Velocity.Normalize();
            m_Velocity *= m_Speed;
        }

        /// <summary>
        /// Cells are compared after truncating to whole units, so movement stops once both axes
        /// reach the target's cell unit, not its exact point.
        /// </summary>
        public bool ValidStatus(Vector2 pos)
        {
            // when  moving straight up and down m_Velocity.X == 0 hence, to be moving, 
            // one of them must be different than 0 ...

            bool valid = ((m_Velocity.X != 0) || (m_Velocity.Y != 0));

            // next check for movements left to right and right to left
            // covert to integer because velocity is normalized 
            // it may not be exactly 0
            bool horizontal = ((int)pos.X != (int)m_DestinationPos.X);
            bool vertical = ((int)pos.Y != (int)m_DestinationPos.Y);

            valid = valid && ((horizontal) || (vertical));

            return valid;
        }

        public int Gold
        {
            get { return m_GotGold; }
            set { m_GotGold = value; }
        }

        public string Status
        {
            get { return m_PlayStatus; }
            // The setter appends instead of replacing, so "Status = x" concatenates; only
            // Initialize clears the text.
            set { m_PlayStatus += value; }
        }

        public Vector2 Velocity
        {
            get { return m_Velocity; }
        }
    }
}
