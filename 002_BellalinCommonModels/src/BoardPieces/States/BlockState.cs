/*
 * Block life state, with Idle as 0 and two destroyed variants.
 */
namespace Bellalin.Common.Models.BoardPieces.States
{
    public enum BlockState
    {
        Idle,
        DestroyedFromShot,
        DestroyedFromLoss
    }
}
