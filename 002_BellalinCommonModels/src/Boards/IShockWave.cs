/*
 * Launches shock-wave particles, one at a time or spread from a centre x.
 */
namespace Bellalin.Common.Models.Boards
{
    public interface IShockWave
    {
        void LaunchParticle(float xPosition, float yPosition, float vX, float vY, bool isFront);
        void LaunchParticles(float centerX);
    }
}
