/*
 * Steers straight at the target with the unnormalized offset minus current velocity, so the pull
 * grows with distance.
 */
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Steering
{
    class Seek : ISteering
    {
        public Vector3 Steer(Vector3 position, Vector3 target, Vector3 velocity)
        {
            var distance = target - position;
            return distance - velocity;
        }
    }

}
