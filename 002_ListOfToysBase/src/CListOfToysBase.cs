/*
 * Walks toy nodes from the given first node, giving each toy the count and its zero-based index so
 * it can compute its position.
 */
namespace ListOfToysBase
{
    public abstract class CListOfToysBase
    {
        protected abstract IListOfToysNode GetNextNode(IListOfToysNode current);

        protected void IterateAndCompute(int count, IListOfToysNode first)
        {
            int ndx = 0;
            var current = first;

            // A null first node positions nothing.
            while (null != current)
            {
                current.GetToy.ComputePosition(count, ndx);

                current = current.Next;
                ndx++;
            }
        }
    }
}
