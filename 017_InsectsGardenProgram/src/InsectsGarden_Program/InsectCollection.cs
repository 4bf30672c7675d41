/*
 * Keeps the garden's running catch statistics. It picks random spawn points and asks the garden to
 * build an insect there, then decides whether the net is close enough to catch it. It also formats
 * the counts and scores into one status line. The spotted count rises on every placement, while
 * the caught count and the scores change only on a successful catch.
 */
using System;
using XNACS1Lib;
using Microsoft.Xna.Framework.Graphics;

namespace InsectsGarden_Program
{
    class InsectCollection
    {
        private const float CLOSE_TO_NET = 1.8f;
        private const int NUM_SCORES = 5;
        
        private InsectsGarden m_Garden;
        private Random m_Rand;

        private int m_NumInsectsSpotted;
        private int m_NumInsectCaught;
        private int[] m_Scores;
        private int m_TotalScore;

        public InsectCollection(InsectsGarden garden)
        {
            m_Garden = garden;
            m_Rand = new Random();

            m_NumInsectsSpotted = 0;
            m_NumInsectCaught = 0;
            m_Scores = new int[NUM_SCORES];
            // Unfilled slots of the first-five list stay -1, so they show as -1 in the status line
            // until a catch fills them.
            for (int i = 0; i < NUM_SCORES; i++) { m_Scores[i] = -1; }
            m_TotalScore = 0;
        }

        public void PlaceANewInsect()
        {
            double x = m_Rand.NextDouble() * m_Garden.GardenWidth;
            double y = m_Rand.NextDouble() * m_Garden.GardenHeight;
            m_NumInsectsSpotted += 1;
            m_Garden.CreateInsectAt(x, y);
        }

        public bool CatchInsect(double insectX, double insectY, double netX, double netY, int score)
        {
            double dx = insectX - netX;
            double dy = insectY - netY;
            double d = Math.Sqrt(dx * dx + dy * dy);

            // The straight-line distance must be under 1.8. An offset of (1, 1) gives about 1.41
            // and is caught, while (1.5, 1.5) gives about 2.12 and is not.
            bool caught =  d < CLOSE_TO_NET;
            if (caught)
            {
                m_NumInsectCaught += 1;
                // Only the first five catches are recorded, in catch order. Later catches still
                // add to the total.
                if (m_NumInsectCaught <= NUM_SCORES) { m_Scores[m_NumInsectCaught - 1] = score; }
                m_TotalScore += score; 
            }
            return caught;
        }

        public string InsectsStatus()
        {
            // Before the first insect is spotted or caught the shares are shown as 0, not NaN.
            float percentage = (0 == m_NumInsectsSpotted) ? 0f : 100f * m_NumInsectCaught / m_NumInsectsSpotted;
            string s = "TotalSpotted:" + m_NumInsectsSpotted + "  #Caught:" 
                    + m_NumInsectCaught + "(" + percentage.ToString("F2") + "%) Score:(Total=" 
                    + m_TotalScore + " Avg=" + ((0 == m_NumInsectCaught) ? 0f : (float)m_TotalScore / (float)m_NumInsectCaught).ToString("F2")
                    + ") First5Scores:[" + m_Scores[0] + " " + m_Scores[1] + " " + m_Scores[2] + " " + m_Scores[3] + " " + m_Scores[4] + "]";
            return s;
        }
    }
}
