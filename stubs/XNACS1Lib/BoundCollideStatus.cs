// Stand-in for the 2D library the games were written for (XNACS1Lib): written here from what
// the games call; it is not that library.
namespace XNACS1Lib
{
    /// <summary>The side of the world a primitive ran past, if any.</summary>
    public enum BoundCollideStatus
    {
        InsideBound,
        CollideTop,
        CollideBottom,
        CollideLeft,
        CollideRight
    }
}
