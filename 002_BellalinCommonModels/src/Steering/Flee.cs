/*
 * Steers straight away from the target with the unnormalized away vector minus current velocity,
 * so the push grows with distance.
 */
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Steering
{
    class Flee : ISteering
    {
        public Vector3 Steer(Vector3 position, Vector3 target, Vector3 velocity)
        {
            var distance = position - target;
            return distance - velocity;
        }
    }

}
