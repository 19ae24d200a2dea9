/*
 * Base for states that move a point by simple integration over a fixed run time. A subclass calls
 * Reset with the run time and then sets the motion values. Enter starts the countdown, and each
 * Update advances position, velocity and rotation by the whole elapsed time, then consumes it. The
 * state reports complete once its countdown reaches zero.
 */
namespace Bellalin.Common.Models.States
{
    using Bellalin.Common.Models.Utilities;

    internal abstract class PhysicsBasedState : IState
    {
        // Fields
        private float runTime;
        private float timeRemaining;

        // Methods
        public virtual void GCFlush()
        {
        }

        public void Enter()
        {
            // Until Enter runs, the remaining time is 0 after Reset, so IsComplete is already
            // true.
            this.timeRemaining = this.runTime;
        }

        public void Update(ref float elapsedTime)
        {
            this.timeRemaining -= elapsedTime;
            // Position moves with the old velocity before acceleration is applied. With velocity
            // 0, acceleration 10 and a step of 0.1, position stays put and velocity becomes 1.
            this.Position += this.Velocity * elapsedTime;
            this.Velocity += this.Acceleration * elapsedTime;
            this.Rotation += this.Torque * elapsedTime;
            this.OnUpdate(elapsedTime);
            // Consuming all the time makes StateManager stop after this state instead of passing
            // leftover time to the next one.
            elapsedTime = 0f;
        }

        protected virtual void Reset(float runTime)
        {
            this.runTime = runTime;
            this.timeRemaining = 0f;
            this.Position = Vector3.Zero;
            this.Velocity = Vector3.Zero;
            this.Acceleration = Vector3.Zero;
            this.Rotation = 0f;
            this.Torque = 0f;
        }

        protected virtual void OnUpdate(float elapsedTime)
        {
        }

        // Properties
        public bool IsComplete
        {
            get
            {
                // With a run time of 1 and steps of 0.4, the remaining time goes 0.6, 0.2, -0.2,
                // so the state completes on the third Update.
                return (this.timeRemaining <= 0f);
            }
        }

        public bool SkipFlush { get; set; }

        protected Vector3 Position { get; set; }

        protected Vector3 Velocity { get; set; }

        protected Vector3 Acceleration { get; set; }

        protected float Rotation { get; set; }

        protected float Torque { get; set; }
    }
}
