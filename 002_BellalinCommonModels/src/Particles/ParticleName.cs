/*
 * Names for four particle effects: three confetti variants and a glow.
 */
namespace Bellalin.Common.Models.Particles
{
    public enum ParticleName
    {
        Confetti1,
        Confetti2,
        Confetti3,
        Glow
    }
}
