/*
 * Holds waiting toys in first-in, first-out order: AddToy appends a toy and lays every queued toy
 * out in a row near the top, and GetNextToy hands out the front toy, or null once empty.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;

namespace CatchToyGame_Program
{
    class ListOfToys
    {
        private List<ToyObject> m_ToyQueue;

        public ListOfToys()
        {
            m_ToyQueue = new System.Collections.Generic.List<ToyObject>();
        }
        public void AddToy()
        {
            ToyObject newToy = new ToyObject();
            m_ToyQueue.Add(newToy);
            // Every toy is repositioned because its X depends on the count; with 3 toys, index 0
            // sits at (3-0)*5.12-2.56 = 12.8.
            IterateAndCompute();
        }
        public ToyObject GetNextToy()
        {
            ToyObject theNextToy = null;
            if (m_ToyQueue.Count > 0)
            {
                theNextToy = m_ToyQueue[0];
                // The remaining toys are not repositioned here, so they keep their places.
                m_ToyQueue.RemoveAt(0);
            }
            return theNextToy; //if null, list is empty!
        }

        public void CurrentToyCount()
        {
            XNACS1Base.EchoToBottomStatus("Total toys in the queue: " + m_ToyQueue.Count);
        }
        private void IterateAndCompute()
        {
            for (int i = 0; i < m_ToyQueue.Count; i++)
            {
                m_ToyQueue[i].ComputePosition(m_ToyQueue.Count, i);
            }
        }
    }
}
