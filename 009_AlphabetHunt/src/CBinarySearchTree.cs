/*
 * Holds a set of distinct characters as a binary search tree whose nodes recurse over their own
 * children for insertion, lookup, in-order export, depth and deep copy. The outer class keeps the
 * root and a node count. The count sets the length of the array that GetAllInOrder fills, so each
 * path that builds the tree (Add, Clone, Balance) keeps it in step. Balance rebuilds the tree from
 * its own sorted contents by inserting medians first.
 */
using System;
using System.Collections.Generic;
using XNACS1Lib;

namespace AlphabetHunt
{
    public class CBinarySearchTree : CBinarySearchTreeBase
    {
        /// <summary>
        /// Add reports a repeated character through this code instead of throwing, and callers
        /// compare the result against Success.
        /// </summary>
        public enum ErrorCode
        {
            Success,
            AleadyInTree
        }
        /// <summary>
        /// Its children are typed as CTreeNode, so the recursive methods call each other directly
        /// without casts.
        /// </summary>
        private class CTreeNode:CTreeNodeBase
        {
            private CTreeNode m_LeftChild;
            private CTreeNode m_RightChild;

            private char m_Data;

            public CTreeNode(char data)
            {
                m_Data = data;
                m_LeftChild = null;
                m_RightChild = null;
            }

            public override char Data
            {
                get
                {
                    return m_Data;
                }

                set
                {
                    m_Data = value;
                }
            }

            public override CTreeNodeBase LeftChild
            {
                get
                {
                    return m_LeftChild;
                }

                set
                {
                    // The cast accepts only a CTreeNode or null; any other CTreeNodeBase subclass
                    // throws InvalidCastException.
                    m_LeftChild = (CTreeNode)value;
                }
            }

            public override CTreeNodeBase RightChild
            {
                get
                {
                    return m_RightChild;
                }

                set
                {
                    m_RightChild = (CTreeNode)value;
                }
            }

            // Add a new node into the children
            public ErrorCode Add(char c)
            {
                // Walks down by comparison and attaches the new node at the first empty child
                // slot. An equal value stops the walk with AleadyInTree and leaves the tree
                // unchanged. For example, adding 'B' under root 'D' with left child 'A' goes left
                // at D, then right at A, and becomes A's right child.
                ErrorCode result = ErrorCode.Success;
                if (c == m_Data)
                {
                    result = ErrorCode.AleadyInTree;
                }
                else if (c < m_Data)
                {
                    if (m_LeftChild != null)
                        result = m_LeftChild.Add(c);
                    else
                        m_LeftChild = new CTreeNode(c);
                }
                else
                {
                    if (m_RightChild != null)
                        result = m_RightChild.Add(c);
                    else
                        m_RightChild = new CTreeNode(c);
                }
                return result;
            }

            // Returns true if character found
            public bool Find(char c)
            {
                // Checks this node, then the whole left subtree, then the right subtree, and
                // returns as soon as a match is found; it does not use the ordering to choose a
                // side.
                bool found = (c == m_Data);
                if (!found && (m_LeftChild != null))
                    found = m_LeftChild.Find(c);
                if (!found && (m_RightChild != null))
                    found = m_RightChild.Find(c);
                return found;
            }

            // Put the sorted contents of the tree into the list
            public void InOrderPrintToList(List<char> list)
            {
                if (m_LeftChild != null)
                    m_LeftChild.InOrderPrintToList(list);
                list.Add(m_Data);
                if (m_RightChild != null)
                    m_RightChild.InOrderPrintToList(list);
            }

            // Put the sorted contents of the tree into an array
            public void InOrderPrintToArray(char[] result, ref int n)
            {
                // n is the next free slot and is shared across the recursion by ref. The left,
                // node, right order therefore writes the characters in ascending order. The array
                // must have room for every node in the subtree.
                if (m_LeftChild != null)
                    m_LeftChild.InOrderPrintToArray(result, ref n);
                result[n] = m_Data;
                n++;
                if (m_RightChild != null)
                    m_RightChild.InOrderPrintToArray(result, ref n);
            }

            public int FindDepth(int depth)
            {
                // depth arrives as the parent's level and is raised to this node's level. A leaf
                // returns its own level, and an inner node returns the deeper of its children's
                // results.
                depth++;
                int l = depth;
                int r = depth;
                if (m_LeftChild != null)
                    l = m_LeftChild.FindDepth(depth);
                if (m_RightChild != null)
                    r = m_RightChild.FindDepth(depth);
                return (l > r) ? l : r;
            }

            // Clones the Node and its subtree into the new Node
            public void Clone(CTreeNode newNode)
            {
                // Copies only the children, so the caller must already have created newNode
                // holding this node's data, as the outer Clone does for the root.
                if (m_LeftChild != null)
                {
                    newNode.m_LeftChild = new CTreeNode(m_LeftChild.Data);
                    m_LeftChild.Clone(newNode.m_LeftChild);
                }
                if (m_RightChild != null)
                {
                    newNode.m_RightChild = new CTreeNode(m_RightChild.Data);
                    m_RightChild.Clone(newNode.m_RightChild);
                }
            }
        }
        private CTreeNode m_Root;

        protected override CTreeNodeBase Root
        {
            get {
                return m_Root;
            }
        }
        
        /// <summary>
        /// Number of distinct characters stored; it is used as the length of the array returned by
        /// GetAllInOrder.
        /// </summary>
        private int m_cNodes;

        public CBinarySearchTree()
        {
            m_Root = null;
            m_cNodes = 0;
        }

        public ErrorCode Add(char c)
        {
            ErrorCode result = ErrorCode.Success;
            if (m_Root == null)
            {
                // The first insertion sets the count to one instead of incrementing it, which lets
                // Balance restart the count after it clears the root.
                m_cNodes = 1;
                m_Root = new CTreeNode(c);
            }
            else
            {
                result = m_Root.Add(c);
                // Only successful insertions are counted, so a duplicate leaves m_cNodes
                // unchanged.
                if (result == ErrorCode.Success)
                    m_cNodes += 1;
            }
            return result;
        }

        public bool Find(char c)
        {
            bool found = false;
            if (m_Root != null)
            {
                found = m_Root.Find(c);
            }
            return found;
        }

        // Return a sorted character array
        public char[] GetAllInOrder()
        {
            char[] result = new char[m_cNodes];
            int n = 0;
            if (m_Root != null)
            {
                m_Root.InOrderPrintToArray(result, ref n);
            }
            return result;
        }

        public int FindDepth()
        {
            int result = 0;
            // Starting at -1 makes the root level 0. A single node gives 0, a root with one child
            // gives 1, and an empty tree also gives 0.
            if (m_Root != null)
                result = m_Root.FindDepth(-1);
            return result;
        }

        // Makes a Deep clone of the binary search tree
        public CBinarySearchTree Clone()
        {
            CBinarySearchTree c = new CBinarySearchTree();
            if (m_Root != null)
            {
                c.m_Root = new CTreeNode(m_Root.Data);
                m_Root.Clone(c.m_Root);
            }
            // The count is copied directly because the clone is built node by node without going
            // through Add.
            c.m_cNodes = m_cNodes;
            return c;
        }

        // re-creates a balanced subtree.
        // Range is inclusive
        void RecreateTree(int f, int l, char[] rgValues)
        {
            // Inserts the median of the inclusive range first, then the medians of each half, so
            // each subtree's root splits its range evenly. For A..E (f=0, l=4): C goes in first,
            // then A and B from 0..1, then D and E from 3..4, giving depth 2.
            int m = (f + l) / 2;
            Add(rgValues[m]);

            if (m > f)
                RecreateTree(f, m - 1, rgValues);
            if (l > m)
                RecreateTree(m + 1, l, rgValues);
        }

        public void Balance()
        {
            if (m_Root == null)
                return;

            // The in-order array is already sorted, which RecreateTree relies on to pick medians.
            // The root must be cleared before rebuilding, or every Add would meet an existing
            // character and return AleadyInTree.
            char[] data = GetAllInOrder();
            int f = 0;
            int l = data.Length - 1;
            // prime the recursion
            m_Root = null;

            // Create a balanced tree
            RecreateTree(f, l, data);
        }
    }
}
