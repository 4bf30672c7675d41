/*
 * Walks a chain of nodes from a given first node until the subclass's next-node step returns null,
 * placing each below worldHeight with an x that shrinks as its index grows.
 */
namespace ListOfToysBase
{
    public interface IListOfToysNode
    {
        IListOfToysNode Next { get; }
        float GetNodeSize { get;  }
        void SetNodePosition(float x, float y);
    }
    public abstract class CListOfToysBase
    {
        protected abstract IListOfToysNode GetNextNode(IListOfToysNode current);

        protected void IterateAndCompute(float worldHeight, int count, IListOfToysNode first)
        {
            int i = 0;
            IListOfToysNode current = first;
            while (null != current)
            {

                float average = current.GetNodeSize;
                float y = worldHeight- 2.2f*average;
                // With count 3 and size 1, i 0 gives x 5 and i 1 gives x 3; only a null node ends
                // the loop, not count.
                float x = ((count - i) * 2 * average - average);
                current.SetNodePosition(x, y);
                current = GetNextNode(current);
                i++;
            }
        }
    }
}
