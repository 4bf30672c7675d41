using System;

namespace BSTSolution
{
    public class CBinarySearchTree
    {
        public enum ErrorCode
        {
            Success,
            AleadyInTree
        }

        private class CTreeNode
        {
            // Fields
            private CTreeNode m_LeftChild;
            private CTreeNode m_RightChild;
            private char m_Data;

            // Constructor
            public CTreeNode(char data)
            {
                m_Data = data;
                m_LeftChild = null;
                m_RightChild = null;
            }

            // Properties
            public CTreeNode LeftChild
            {
                get { return m_LeftChild; }
                set { m_LeftChild = value; }
            }

            public CTreeNode RightChild
            {
                get { return m_RightChild; }
                set { m_RightChild = value; }
            }

            public char Data
            {
                get { return m_Data; }
            }

            // Methods

            // For the current node, get the max depth in the left or right subtree
            public int FindDepth()
            {
                int maxDepthLeft = 0;
                int maxDepthRight = 0;

                if (null != m_LeftChild)
                    maxDepthLeft = m_LeftChild.FindDepth();
                if (null != m_RightChild)
                    maxDepthRight = m_RightChild.FindDepth();

                // A leaf counts as depth 1, and each level above it adds one.
                return Math.Max(maxDepthLeft, maxDepthRight) + 1;
            }

            // Given a node allocated in a new tree, setup this node's children.
            public void Clone(CTreeNode newTreeNode)
            {
                // Each child is allocated in the new tree first and then fills in its own
                // children, so the copy shares no nodes with the original.
                if (null != m_LeftChild)
                {
                    newTreeNode.m_LeftChild = new CTreeNode(m_LeftChild.Data);
                    m_LeftChild.Clone(newTreeNode.m_LeftChild);
                }

                if (null != m_RightChild)
                {
                    newTreeNode.m_RightChild = new CTreeNode(m_RightChild.Data);
                    m_RightChild.Clone(newTreeNode.m_RightChild);
                }
            }

            // In order traversal of the tree contents, filling the passed in array with our values.
            public int InOrderPrintToArray(char[] array, int fillNext)
            {
                if (null != m_LeftChild)
                    fillNext = m_LeftChild.InOrderPrintToArray(array, fillNext);

                // The left subtree is written first and returns the next free slot, so this node's
                // value lands right after every smaller value.
                array[fillNext] = m_Data;
                fillNext++;

                if (null != m_RightChild)
                    fillNext = m_RightChild.InOrderPrintToArray(array, fillNext);

                return fillNext;
            }

            public void PrintStructure()
            {
                Console.Write("Current data: {0}", m_Data);
                if (m_LeftChild != null)
                    Console.Write(" Left: {0} ", m_LeftChild.m_Data);
                else
                    Console.Write(" Left: NULL");

                if (m_RightChild != null)
                    Console.Write(" Right: {0} ", m_RightChild.m_Data);
                else
                    Console.Write(" Right: NULL");

                Console.WriteLine();

                if (null != m_LeftChild)
                    m_LeftChild.PrintStructure();

                if (null != m_RightChild)
                    m_RightChild.PrintStructure();
            }
        }

        // Fields
        private CTreeNode m_Root;
        private int m_cNodes;

        // Constructor
        public CBinarySearchTree()
        {
            m_Root = null;
        }

        // Methods

        // Main Add routine.
        public ErrorCode Add(char c)
        {
            ErrorCode retVal = ErrorCode.Success;

            if (null == m_Root)
            {
                m_cNodes++;
                m_Root = new CTreeNode(c);
            }
            else
            {
                CTreeNode curr = m_Root;

                // Loop until we find somewhere to insert.
                while (true)
                {
                    // If the value in the node matches our input, then we already have it. Bail out.
                    if (curr.Data == c)
                        return ErrorCode.AleadyInTree;

                    // Compare to find which side of the tree to match to, left or right.
                    if (c < curr.Data)
                    {
                        // See if we already have a left child, and if not create one. Otherwise get it ready to search with in the next iteration.
                        if (null == curr.LeftChild)
                        {
                            curr.LeftChild = new CTreeNode(c);
                            m_cNodes++;
                            return ErrorCode.Success;
                        }
                        curr = curr.LeftChild;
                    }
                    else
                    {
                        // See if we already have a right child, and if not create one. Otherwise get it ready to search with in the next iteration.
                        if (null == curr.RightChild)
                        {
                            curr.RightChild = new CTreeNode(c);
                            m_cNodes++;
                            return ErrorCode.Success;
                        }
                        curr = curr.RightChild;
                    }
                }
            }

            // Only the empty-tree branch reaches this point; every other path returns inside the
            // loop.
            return retVal;
        }

        // Main find routine.
        public bool Find(char c)
        {
            // If the tree is empty, we're done.
            if (null == m_Root)
                return false;

            CTreeNode node = m_Root;

            // Main searching loop.
            while (null != node)
            {
                // Found a match.
                if (node.Data == c)
                    return true;

                // Move to the left side of the tree if it's smaller in value.
                if (c < node.Data)
                    node = node.LeftChild;
                else // Otherwise go to the right branch
                    node = node.RightChild;
            }

            return false;
        }

        // Utility to initiate recursive function to find the max depth in the tree.
        public int FindDepth()
        {
            // An empty tree reports depth 0.
            int retValue = 0;

            if (null != m_Root)
            {
                retValue = m_Root.FindDepth();
            }

            return retValue;
        }

        public CBinarySearchTree Clone()
        {
            CBinarySearchTree newBST = new CBinarySearchTree();

            if (null != m_Root)
            {
                // Allocate a new root node and then have the original root call a recursive function to duplicate the other children.
                newBST.m_Root = new CTreeNode(m_Root.Data);
                m_Root.Clone(newBST.m_Root);
            }

            // The copy has the same nodes, so it gets the same count without recounting.
            newBST.m_cNodes = this.m_cNodes;

            return newBST;
        }

        public char[] GetAllInOrder()
        {
            // The array is sized from m_cNodes, so the count has to match the real number of nodes
            // or the fill will overrun or leave trailing zero characters. An empty tree gives an
            // empty array.
            char[] dataArray = new char[m_cNodes];

            if (null != m_Root)
                m_Root.InOrderPrintToArray(dataArray, 0);

            return dataArray;
        }

        public void PrintStructure()
        {
            if (null != m_Root)
                m_Root.PrintStructure();
            else
                Console.WriteLine("There are no values stored in the tree!");
        }

        public void Balance()
        {
            if (null == m_Root)
                return;         // Nothing to do here.

            // The in-order array is sorted ascending, which is what RecreateTree needs for its
            // halving to produce a valid search tree.
            char[] dataArray = GetAllInOrder();
            int left = 0;
            int right = dataArray.Length - 1;

            // Clear the root and count before rebuilding, because RecreateTree goes through Add,
            // which adds to m_cNodes again and would start from the old root otherwise.
            m_Root = null;
            m_cNodes = 0;
            RecreateTree(left, right, dataArray);
        }

        private void RecreateTree(int l, int r, char[] array)
        {
            // Pick the middle index as this subtree's root so each half gets about the same count.
            // For l=0, r=6 the mid is 3, then 1 and 5, then the leaves, giving depth 3 for 7
            // values.
            int mid = (l + r)/2;

            // Adding the middle value before either half means every later value falls below it on
            // the correct side, so the rebuilt tree keeps the sorted order.
            Add(array[mid]);       // Create the node for this index in the array
            // Only recurse while a range is left on that side; with mid == l the left range would
            // be empty and r could go below l.
            if ( mid > l )
                RecreateTree(l, mid-1, array);      // Recurse to the left and right side of the tree.
            if ( r > mid )
                 RecreateTree(mid+1, r, array);
        }
    }
}
