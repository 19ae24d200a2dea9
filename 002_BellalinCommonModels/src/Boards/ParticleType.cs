/*
 * Kinds of board particle, implicitly numbered from Missile as 0.
 */
namespace Bellalin.Common.Models.Boards
{
    public enum ParticleType
    {
        Missile,
        Match3,
        SequenceCount,
        Celebration,
        AfterImage,
        ShockWaveDust,
        PatternComplete,
        PatternBroken,
        ColorIdentifier,
        Poof,
        Sparkle
    }
}
