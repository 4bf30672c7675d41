using System.Collections.Generic;

namespace AlphabetHunt
{
    /// <summary>
    /// The score is the sum of the character codes collected, so 'A' adds 65 and 'Z' adds 90.
    /// </summary>
    public class CScoreSystem
    {
        private int m_Score;
        private List<char> m_InsertionOrder;  // the collected characters in the order they were picked up
        private string m_Status;          
       
        public CScoreSystem()
        {
            // The constructor sets status to null afterwards, so the reset message is not shown at
            // start.
            ResetScores();
            m_Status = null;
        }

        // this clears the score for the "game" at hand
        public void ResetScores()
        {
            m_Score = 0;
            m_Status = "All scores reset";
            // A new list replaces the old one, so callers holding the old InsertionOrder list will
            // not see the reset.
            m_InsertionOrder = new List<char>();
        }

        public void ClearStatus()
        {
            m_Status = null;
        }
        
        // this value is designed to be used at any time in the game 
        public string GetStatus()
        {
            return m_Status;
        }

        public int GetScore()
        {
            return m_Score;
        }
    
        // this adds the character's code to the score
        public void ScoreByNew(char c)
        {
            // Several pickups in one frame add up in one line, for example " Got(A) Got(B)".
            if (m_Status == null)
                m_Status = "";          // if m_Status was previously not in use, start with an empty string

            m_InsertionOrder.Add(c);
            m_Status = m_Status + " Got(" + c + ")"; 
            m_Score += c;
        }

        // this is used to update the display list
        public List<char> InsertionOrder { get { return m_InsertionOrder; } }

    }
}
