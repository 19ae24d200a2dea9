/*
 * Outcome of removing a block, with values in declaration order from NotYetRemoved as 0.
 */
namespace Bellalin.Common.Models
{
    public enum BlockRemovalType
    {
        NotYetRemoved,
        SuccessfulRemovalButNotEndOfTriplet,
        SuccessfulRemovalAndEndOfTriplet,
        Mismatch
    }
}
