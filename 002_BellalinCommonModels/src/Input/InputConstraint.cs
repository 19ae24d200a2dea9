/*
 * The condition passed with each scheduled network action, from None to an empty or idle board.
 */
namespace Bellalin.Common.Models.Input
{
    public enum InputConstraint
    {
        None,
        BoardEmpty,
        NotAnimating,
        NotAnimatingBoard,
    }
}
