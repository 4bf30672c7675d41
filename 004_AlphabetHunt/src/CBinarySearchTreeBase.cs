/*
 * Binary Search Tree that allows you to easily see very clearly how an inorder traversal of the tree
 * will print out the data contained within the tree. 
 */

using XNACS1Lib;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace AlphabetHunt
{
    /// <summary>
    /// Lays out and draws a binary tree of characters into a primitive set, with subclasses
    /// supplying the root and each node's data and children. The tree-level InOrderDraw clears the
    /// set and starts the node recursion at the root with spacing 1.5 times the node width. Each
    /// node draws connectors to its children, recurses into them with narrower spacing, and then
    /// adds its own labelled square.
    /// </summary>
    public abstract class CBinarySearchTreeBase
    {
        abstract protected CTreeNodeBase Root { get; }

        public void InOrderDraw(Vector2 pos, float width, XNACS1PrimitiveSet tree)
        {
            if (null != Root)
            {
                tree.RemoveAllFromSet();
                Root.InOrderDraw(tree, pos, 1.5f * width, width);
            }
        }

        abstract protected class CTreeNodeBase
        {
            abstract public char Data { get; set; }
            abstract public CTreeNodeBase LeftChild { get; set; }
            abstract public CTreeNodeBase RightChild { get; set; }

            /// <summary>
            /// Adds a white bar from the parent to a point 1.5 offsets away, then returns a point
            /// 2.5 offsets from the parent. For example, at the root with width 1, space is 1.5, so
            /// xOffset is ±3 and yOffset is -1. The bar ends at (±4.5, -1) and the child sits at
            /// (±7.5, -2) relative to the root.
            /// </summary>
            Vector2 DrawChild(XNACS1PrimitiveSet tree, CTreeNodeBase child, Vector2 myPos, float width, float xOffset, float yOffset)
            {
                Vector2 childPos = new Vector2(width);
                childPos.X = myPos.X + (1.5f * xOffset);
                childPos.Y = myPos.Y + yOffset;

                XNACS1Rectangle r = new XNACS1Rectangle(myPos, childPos, 0.2f * width);
                r.OutsideColor = r.CenterColor = Color.White;
                tree.AddToSet(r);

                childPos.X = childPos.X + xOffset;
                childPos.Y = childPos.Y + yOffset;

                return childPos;
            }

            public void InOrderDraw(XNACS1PrimitiveSet tree, Vector2 myPos, float space, float width)
            {
                if (null != LeftChild)
                {
                    Vector2 leftChildPos = DrawChild(tree, LeftChild, myPos, width, -2 * space, -(width));
                    // Each level multiplies the spacing by 0.55, so sibling subtrees pull closer
                    // together as depth increases.
                    LeftChild.InOrderDraw(tree, leftChildPos, 0.55f * space, width);
                }

                if (null != RightChild)
                {
                    Vector2 rightChildPos = DrawChild(tree, RightChild, myPos, width, 2 * space, -(width));
                    RightChild.InOrderDraw(tree, rightChildPos, 0.55f * space, width);
                }

                string c = "" + Data;
                XNACS1Rectangle myR = new XNACS1Rectangle(myPos, width, width, c);
                tree.AddToSet(myR);
            }
        }
    }
}
