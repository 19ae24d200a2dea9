/*
 * Base for states that steer a point toward a target. A subclass calls Reset with a start position
 * and a target, and Enter then fetches the steering behaviours from GetSteerings. Each Update sums
 * their forces into the velocity and then moves the position. Only subclasses can set IsComplete,
 * and Update leaves elapsedTime untouched, so StateManager passes the full time on when this state
 * completes.
 */
namespace Bellalin.Common.Models.States
{
    using Bellalin.Common.Models.Steering;
    using Bellalin.Common.Models.Utilities;

    internal abstract class SteeringBasedState : IState
    {
        // Fields
        private ISteering[] steerings;

        // Methods
        public virtual void GCFlush()
        {
            // After a flush, the state must be entered again before Update, because Update reads
            // the array.
            this.steerings = null;
        }

        public void Enter()
        {
            this.steerings = this.GetSteerings();
        }

        protected abstract ISteering[] GetSteerings();
        public void Update(ref float elapsedTime)
        {
            Vector3 steeringForce = Vector3.Zero;
            // Update before Enter, or after Reset or GCFlush, finds no array and throws.
            for (int i = 0; i < this.steerings.Length; i++)
            {
                ISteering steering = this.steerings[i];
                steeringForce += steering.Steer(this.Position, this.Target, this.Velocity);
            }
            // The summed force is added to velocity without scaling by elapsedTime, and position
            // then uses the new velocity. Starting at rest with a force of (1,0,0) and a step of
            // 0.5, velocity becomes 1 and position moves 0.5.
            this.Velocity += steeringForce;
            this.Position += this.Velocity * elapsedTime;
            this.OnUpdate(elapsedTime);
        }

        protected virtual void Reset(Vector3 position, Vector3 target)
        {
            this.steerings = null;
            // Completion is cleared here and set again only by subclass code, typically in
            // OnUpdate.
            this.IsComplete = false;
            this.Position = position;
            this.Target = target;
            this.Velocity = Vector3.Zero;
        }

        protected virtual void OnUpdate(float elapsedTime)
        {
        }

        // Properties
        public bool IsComplete { get; protected set; }

        public bool SkipFlush { get; set; }

        protected Vector3 Position { get; set; }

        protected Vector3 Target { get; set; }

        protected Vector3 Velocity { get; set; }
    }
}
