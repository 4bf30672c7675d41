/*
 * Keeps the running score, the tree of collected letters, the order in which new letters arrived,
 * and a per-frame status string. Each score change adds or subtracts the letter's character code,
 * so 'A' is worth 65 and 'Z' is worth 90.
 */
using System;
using System.Collections.Generic;

namespace AlphabetHunt
{
    public class CScoreSystem
    {
        private int m_Score;
        private CBinarySearchTree m_AllChars;

        // Score management
        private List<char> m_InsertionOrder;
        
        // string that reports the status of score!
        private String m_Status;

        public CScoreSystem()
        {
            ResetScores();
            // Clears the "All scores reset" text set by ResetScores, so nothing is reported at
            // startup.
            m_Status = null;
        }

        public void ResetScores()
        {
            m_Score = 0;
            m_Status = "All scores reset";     // For reporting when collecting resources
            // Replaces the tree and the list with new objects, so references obtained earlier from
            // TheTree or InsertionOrder keep the old contents.
            m_AllChars = new CBinarySearchTree();
            m_InsertionOrder = new List<char>();
        }

        public CBinarySearchTree TheTree()
        {
            return m_AllChars;
        }

        // Resets the result message
        public void ClearStatus()
        {
            m_Status = null;
        }

        public string GetStatus()
        {
            return m_Status;
        }

        public int GetScore()
        {
            return m_Score;
        }

        public void ScoreByNew(char c)
        {
            // Status messages build up within a frame until ClearStatus sets them back to null.
            // For example, adding 'C' twice gives " Added(C) Duplicate(C)" and a net score change
            // of 0.
            if (m_Status == null)
                m_Status = "";
            if ((m_AllChars.Add(c) == CBinarySearchTree.ErrorCode.Success)) 
            {
                m_Status += (" Added(" + c + ")");
                m_Score += c;
                m_InsertionOrder.Add(c);
            }
            else
            {
                m_Status += (" Duplicate(" + c + ")");
                m_Score -= c;
            }
        }

        public void ScoreByFind(char c)
        {
            if (m_Status == null)
                m_Status = "";
            // look it up
            if (m_AllChars.Find(c))
            {
                m_Score += c;
                m_Status += (" Found(" + c + ")");
            }
            else
            {
                m_Score -= c;
                m_Status += (" NotFound(" + c + ")");
            }
        }

        // Return a sorted character array
        public char[] GetAllChars()
        {
            return m_AllChars.GetAllInOrder();
        }

        public List<char> InsertionOrder
        {
            get
            {
                // Returns the live list rather than a copy. It grows only when ScoreByNew inserts
                // a letter that was not already in the tree.
                return m_InsertionOrder;
            }
        }
    }
}
