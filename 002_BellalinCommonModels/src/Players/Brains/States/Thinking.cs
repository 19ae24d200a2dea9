/*
 * A timed pause state. Reset stores the duration, Enter starts the countdown, and Update subtracts
 * elapsed time and passes any leftover time back to the caller.
 */
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains.States
{
    internal class Thinking : IState
    {
        private float totalRunTime;
        private float remainingTime;

        public bool IsComplete
        {
            get
            {
                // Already complete between Reset and Enter, because Reset sets the remaining time
                // to 0.
                return remainingTime <= 0;
            }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
        }

        public void Reset(float totalRunTime)
        {
            this.totalRunTime = totalRunTime;
            this.remainingTime = 0;
        }

        public void Enter()
        {
            remainingTime = totalRunTime;
        }

        public void Update(ref float elapsedTime)
        {
            remainingTime -= elapsedTime;
            // For example, with 0.3 remaining and 0.5 elapsed, the remaining time becomes -0.2 and
            // 0.2 is passed back.
            if (remainingTime < 0)
            {
                elapsedTime = -remainingTime;
            }
            else
            {
                elapsedTime = 0;
            }
        }
    }
}
