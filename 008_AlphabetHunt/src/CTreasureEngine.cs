/*
 * Moves, scores and removes the treasure boxes that scroll with the background, and now and then
 * spawns a new one. Each update shifts every box by the scroll speed, lets it test for collision
 * with the hero, and drops boxes that have left the world. Only after that may one box be added.
 * The static random source also picks each box's letter and height.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace AlphabetHunt
{
    public class CTreasureEngine
    {
        public const float kFloorY = 1.5f;

        private List<CTreasureBox> m_Treasures;
        private int m_UpdatesSinceLastCreate;

        private Vector2 m_WorldSize;
        private CSideScroll m_BackgroundScroll;

        public static System.Random m_Rand = new System.Random();
        public static float RandomNumber()
        {
            return (float)m_Rand.NextDouble();
        }

        public CTreasureEngine(Vector2 worldSize, CSideScroll bg)
        {
            m_WorldSize = worldSize;
            m_Treasures = new List<CTreasureBox>();
            m_BackgroundScroll = bg;
            m_UpdatesSinceLastCreate = 0;
        }

        public void UpdateTreasureEngine(CAlphabetHero hero, CScoreSystem score)
        {
            int size = m_Treasures.Count;
            m_UpdatesSinceLastCreate++;

            // check for collision, updates, and removal
            for (int i = size - 1; i >= 0; i--)
            {
                CTreasureBox t = m_Treasures[i];
                t.UpdateTreasureBox(m_BackgroundScroll);

                t.CollectTreasure(score, hero);

                if (t.OutsideTheWorld())
                {
                    t.DestroyTresure();
                    m_Treasures.RemoveAt(i);
                }
            }

            // create new (random) treasure boxes every now and then
            // only 1 in 20 may be created
            float rnd = RandomNumber();

            // at least 50 updates must pass between two new treasure boxes
            if ((m_UpdatesSinceLastCreate > 50) && (rnd > 0.95f))
            {
                // Spawns at the right world edge, from where UpdatePosition moves it leftward each
                // frame.
                float xPos = m_WorldSize.X;
                CTreasureBox oneToAdd = new CRoadTreasureBox(xPos);
                m_Treasures.Add(oneToAdd);
                m_UpdatesSinceLastCreate = 0;
            }

        }
    }
}
