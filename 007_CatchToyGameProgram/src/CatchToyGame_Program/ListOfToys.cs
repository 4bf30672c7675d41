/*
 * Holds toys in singly linked nodes, each exposing its toy's size and position setter through
 * IListOfToysNode. The base list walks from node to node with GetNextNode.
 */
using System;
using ListOfToysBase;
using XNACS1Lib;

namespace CatchToyGame_Program {
    class ListOfToys : CListOfToysBase {
        /// <summary>
        /// A null current yields null rather than throwing, so a walk can end on an empty or
        /// finished chain.
        /// </summary>
        protected override IListOfToysNode GetNextNode(IListOfToysNode current) {
            if (current != null)
                return current.Next;
            return null;
        }

        private class ListNode : IListOfToysNode {
            public ListNode m_Next;
            public ToyObject m_Object;

            public IListOfToysNode Next {
                get { return m_Next; }
            }

            public float GetNodeSize {
                get { return m_Object.GetToySize;  }
            }
            public void SetNodePosition(float x, float y) {
                m_Object.SetToyPosition(x, y);
            }

            /// <summary>
            /// Each node builds its own toy from the requested drop speed and starts unlinked until
            /// it is chained.
            /// </summary>
            public ListNode(ToyDropSpeed p) {
                m_Object = new ToyObject(p);
                m_Next = null;
            }
        }

        public ListOfToys() {
        }

        public void AddToy(ToyDropSpeed s) { // add a new toy
            new ListNode(s);
        }

        public ToyObject RemoveNextToy() { // gives the next toy to drop
            return null;
        }

        public Boolean isEmpty() {
            return false;
        }

        public void CurrentToyCount() { // shows the current number of toys
            XNACS1Base.EchoToBottomStatus("YOU NEED TO PUT THE NUMBER OF TOOLS, AND ANIMALS, HERE");
        }
    }
}
