/*
 * Ship animation states, implicitly numbered from Idle as 0.
 */
namespace Bellalin.Common.Models.BoardPieces
{
    public enum CharacterAnimationState
    {
        Idle,
        JustShot,
        Shooting,
        Celebrate
    }
}
