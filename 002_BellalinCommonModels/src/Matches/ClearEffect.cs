/*
 * The effect on clearing: RoundOver at zero, then None.
 */
namespace Bellalin.Common.Models.Matches
{
    public enum ClearEffect
    {
        RoundOver,
        None,
    }
}
