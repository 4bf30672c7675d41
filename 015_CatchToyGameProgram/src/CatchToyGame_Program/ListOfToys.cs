/*
 * Keeps the toys waiting to drop in a singly linked list. Every high-speed toy sits ahead of every
 * low-speed one, and each group is first-in-first-out. AddToy splices a node in after its group's
 * tail and passes the world's top edge, the count and the head to the inherited IterateAndCompute.
 * RemoveNextToy pops the head for the game to drop.
 */
using ListOfToysBase;
using System;
using XNACS1Lib;

namespace CatchToyGame_Program
{
    internal class ListOfToys : CListOfToysBase
    {
        private int m_Count;
        private ListNode   m_First;
        /// <summary>
        /// These are the tails of the high and low groups, each null while its group is empty. They
        /// let insertion happen without walking the list.
        /// </summary>
        private ListNode   m_LastHi;
        private ListNode   m_LastLo;
        private class ListNode : IListOfToysNode
        {
            public ListNode m_Next;
            public ToyObject m_Object;
            public  IListOfToysNode  Next
            {
                get
                {
                    return m_Next;
                }
            }
            public float GetNodeSize
            {
                get { return m_Object.GetToySize; }
            }
            public void SetNodePosition(float x, float y)
            {
                m_Object.SetToyPosition(x, y);
            }
            public ListNode(ToyDropSpeed p)
            {
                m_Object = new ToyObject(p);
                m_Next = null;
            }
        }
        protected override IListOfToysNode GetNextNode(IListOfToysNode current)
        {
            // just so we only have to manage 'next node'
            if (current != null)
            {
                return current.Next;
            }
            else return null;
        }
        public ListOfToys()
        {
            m_Count = 0;
            m_First = null;
            m_LastHi = null;
            m_LastLo = null;
        }
        public void AddToy(ToyDropSpeed s)
        {
            ListNode    node;
            node = new ListNode(s);
            m_Count++;
            if (m_First == null)
            {
                m_First = node;
                if (ToyDropSpeed.High == s)
                    m_LastHi = node;
                if (ToyDropSpeed.Low == s)
                    m_LastLo = node;
            }
            else
            {
                if (ToyDropSpeed.High == s)
                {
                    // With no high toys queued, the new node becomes the head, in front of any low
                    // toys.
                    if (m_LastHi == null)
                    {
                        m_LastHi = node;
                        node.m_Next = m_First;
                        m_First = node;
                    }
                    else
                    {
                        // Linking in after the old high tail keeps the new node ahead of the first
                        // low node, which it now points to.
                        node.m_Next = m_LastHi.m_Next;
                        m_LastHi.m_Next = node;
                        m_LastHi = node;
                    }
                }
                else if (ToyDropSpeed.Low == s)
                {
                    // No low toys means the non-empty list holds only high toys, so the high tail
                    // is the list's end and the node is appended there.
                    if (m_LastLo == null)
                    {
                        m_LastLo = node;
                        m_LastHi.m_Next = node;
                    }
                    else
                    {
                        m_LastLo.m_Next = node;
                        m_LastLo = node;
                    }
                }
            }
            IterateAndCompute(XNACS1Base.World.WorldMax.Y, m_Count, m_First);
        }
        public ToyObject RemoveNextToy()
        {
            ToyObject returnValue = null;

            if (m_First != null)
            {
                // A head that is also its group's tail is that group's last member. Clearing the
                // matching pointer stops a later insertion from splicing onto a removed node.
                if (m_First == m_LastHi)
                {
                    m_LastHi = null;
                }
                else if (m_First == m_LastLo)
                {
                    m_LastLo = null;
                }
                returnValue = m_First.m_Object;
                m_First = m_First.m_Next;
                m_Count--;
            }

            return returnValue;
        }
        public Boolean isEmpty()
        {
            if (m_First == null)
                return true;
            return false;
        }
        public void  CurrentToyCount()
        {
            int   hiC, loC;
            ListNode n;
            hiC = loC = 0;
            n = m_First;
            // High toys form the prefix ending at m_LastHi, so counting stops at the node after it
            // and the remainder are low. For a queue of two high toys then one low toy, this gives
            // 2 and 1.
            if (m_LastHi != null)
            {
                for (; n != null; n = n.m_Next) 
                {
                    if (n == m_LastHi.m_Next) break;
                    hiC++;
                }
            }
            for (; n != null; n = n.m_Next)
                loC++;
            XNACS1Base.EchoToBottomStatus("Animals Left: " + hiC + "  Tools Left: " + loC);
        }
    }
}
