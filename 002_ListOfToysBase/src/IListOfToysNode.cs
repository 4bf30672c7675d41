/*
 * A forward-linked node holding one toy, with Next giving the following node.
 */
using CatchToyGame_Program;

namespace ListOfToysBase
{
    public interface IListOfToysNode
    {
        IListOfToysNode Next{ get;}
        ToyObject GetToy { get;}
    }
}
