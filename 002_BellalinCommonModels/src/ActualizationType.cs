/*
 * Enumerates ten actualization kinds, ranging from any or self block additions and removals to
 * board clearing and a total refresh.
 */
namespace Bellalin.Common.Models
{
    public enum ActualizationType
    {
        AnyBlockAdded,
        SelfBlockAdded,
        AnyBlockRemoved,
        SelfBlockRemoved,
        ForceLockState,
        AboveBlockRemoved,
        NonBlockMovement,
        TripletRemoved,
        BoardClearing,
        TotalRefresh
    }
}
