/*
 * Names the visual transitions between game states; each IGameState reports its own.
 */
namespace Bellalin.Common.Models.Games
{
    public enum TransitionType
    {
        CrossFade,
        Fade,
        SlideUp,
        SlideDown,
        SlideLeft,
        SlideRight,
        FallOver,
        Zoom
    }
}
