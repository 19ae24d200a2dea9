/*
 * Returns a steering force toward the target that asks for full speed far away and slows linearly
 * inside slowingDistance.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Steering
{
    class Arrive : ISteering
    {
        private readonly float slowingDistance;
        private readonly float maxSpeed;


        public Arrive(float slowingDistance, float maxSpeed)
        {
            this.slowingDistance = slowingDistance;
            this.maxSpeed = maxSpeed;
        }

        public Vector3 Steer(Vector3 position, Vector3 target, Vector3 velocity)
        {
            var distance = target - position;
            var length = distance.Length;

            // At almost zero distance this returns roughly the negated velocity, braking, and
            // skips the divide by length below.
            if (Math.Abs(length) < 0.0005f)
            {
                return distance - velocity;
            }

            // With maxSpeed 10 and slowingDistance 5, a distance of 2 asks for speed 4, while 8
            // gives 16, clamped to 10.
            var ramped = maxSpeed * (length / slowingDistance);
            var clamped = Math.Min(ramped, maxSpeed);
            var desiredVelocity = distance * (clamped / length);
            return desiredVelocity - velocity;
            
        }
    }

}
