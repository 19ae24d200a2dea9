/*
 * Declares a steering contract that returns a vector from position, target and current velocity.
 */
namespace Bellalin.Common.Models.Steering
{
    public interface ISteering
    {
        Utilities.Vector3 Steer(
            Utilities.Vector3 position, 
            Utilities.Vector3 target, 
            Utilities.Vector3 velocity);
    }
}
