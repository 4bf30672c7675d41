/*
 * Keeps toys in a singly linked list built on the list base: AddToy appends a node and then reruns
 * IterateAndCompute over the whole list from the head, and GetNextNode is how the base steps along
 * it. Main sets the world, adds three toys and prints where each one ended up.
 */
using System;
using CatchToyGame_Program;
using ListOfToysBase;
using Microsoft.Xna.Framework;
using XNACS1Lib;

namespace ListOfToysExample
{
    /// <summary>
    /// An example of 002's list base: a list of three of 014's toys, placed by IterateAndCompute,
    /// their positions printed.
    /// </summary>
    class ToyList : CListOfToysBase
    {
        /// <summary>
        /// m_Next stays null on the tail, and that null ends every walk over the list.
        /// </summary>
        private class Node : IListOfToysNode
        {
            public Node m_Next;
            public ToyObject m_Toy = new ToyObject();
            public IListOfToysNode Next { get { return m_Next; } }
            public ToyObject GetToy { get { return m_Toy; } }
        }

        private Node m_First;
        private Node m_Last;
        private int m_Count;

        protected override IListOfToysNode GetNextNode(IListOfToysNode current)
        {
            return current.Next;
        }

        public void AddToy()
        {
            Node node = new Node();
            // A null tail means the list is empty, so the first node also becomes the head.
            if (m_Last == null)
                m_First = node;
            else
                m_Last.m_Next = node;
            m_Last = node;
            m_Count++;
            // The count is raised first, so the new node is included: the third call passes 3 and
            // the head.
            IterateAndCompute(m_Count, m_First);
        }

        public void PrintPositions()
        {
            int n = 0;
            // Follows the Next links directly; an empty list prints nothing.
            for (IListOfToysNode node = m_First; node != null; node = node.Next)
                Console.WriteLine("Toy {0}: {1}", n++, node.GetToy.Center);
        }

        static void Main(string[] args)
        {
            // the world of 014's game: 128 wide from the origin
            XNACS1Base.World.SetWorldCoordinate(new Vector2(0, 0), 128);
            ToyList toys = new ToyList();
            for (int i = 0; i < 3; i++)
                toys.AddToy();
            toys.PrintPositions();
        }
    }
}
