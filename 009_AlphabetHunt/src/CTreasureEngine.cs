using System;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    /// <summary>
    /// Moves, collects and removes items and sometimes adds new ones at the right edge.
    /// </summary>
    public class CTreasureEngine
    {
        /// <summary>
        /// Not read by the code shown.
        /// </summary>
        public const float kFloorY = 1.5f;

        static public Random m_Rand = new Random();
        static public float RandomNumber()
        {
            return (float)m_Rand.NextDouble();
        }

        private System.Collections.Generic.List<CTreasureBox> m_Treasures;
        private int m_UpdatesSinceLastCreate; // to control addition of new boxes
        private Vector2 m_WorldSize;
        private CSideScroll m_BackgroundScroll;      // knows the speed

        public CTreasureEngine(Vector2 worldSize, CSideScroll bg)
        {
            m_WorldSize = worldSize;
            m_Treasures = new System.Collections.Generic.List<CTreasureBox>();

            m_BackgroundScroll = bg;

            m_UpdatesSinceLastCreate = 0;
        }

        public void UpdateTreasureEngine(CAlphabetHero hero, CScoreSystem score)
        {
            // Number of treasure boxes

            int nTreasures = m_Treasures.Count;

            m_UpdatesSinceLastCreate++;

            // from m_Treasures.Count-1 down to 0
            // Remove those who leave the world
            for (int i = nTreasures - 1; i >= 0; i--)
            {
                CTreasureBox t = m_Treasures[i];

                t.UpdateTreasureBox(m_BackgroundScroll);   // to update position according to m_BackgroundScroll
                // Collection is checked before removal, so an item can still score in the update
                // it leaves the world.
                t.CollectTreasure(score, hero);            // check if the hero collects the treasure when hero collides with it

                if (t.OutsideTheWorld())
                {
                    t.DestroyTresure();          // destroy treasures outside the world
                    m_Treasures.RemoveAt(i);
                }
            }

            float test = RandomNumber();
            // At least 50 updates between new items, then a 3 percent chance per update.
            if ((m_UpdatesSinceLastCreate > 50) && (test > 0.97f))
            {

            // allocate a new box and add it to the treasures
                CTreasureBox newBox;
                float x = m_WorldSize.X;

                // Within a spawn, tests above 0.99 give a road item, about one in three; the rest
                // are flies.
                if (test > 0.99f)
                    newBox = new CRoadTreasureBox(x);
                else
                    newBox = new CFlyTreasureBox(x);

                m_Treasures.Add(newBox);

                m_UpdatesSinceLastCreate = 0;
            }
        }
    }
}
