using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Players.Brains.States
{
    internal class Executing : IState
    {
        private BasePlayerBrain brain;
        private uint tick;
        private ActionType action;
        private float timeToWait;
        private float remainingTime;
        private string id;

        private bool hasRun;

        public bool IsComplete
        {
            get
            {
                var isComplete = remainingTime <= 0;
                if (isComplete)
                {
                    if (!hasRun)
                    {
                        System.Diagnostics.Debug.WriteLine("Executing without Entering--risk of lost movement");
                    }
                }

                return isComplete;
            }
        }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
#if DEBUG
            if (brain != null)
            {
                System.Diagnostics.Debug.Assert(brain.Id == id, "brain should be null or the same id (brain is stale)");
            }
#endif

            brain = null;

            if (!hasRun)
            {
                System.Diagnostics.Debug.WriteLine("Executing without Entering--risk of lost movement");
            }
            hasRun = false;
        }

        public void Reset(BasePlayerBrain brain, uint tick, ActionType action, float timeToWait)
        {
            this.brain = brain;
            this.id = brain.Id;
            this.tick = tick;
            this.action = action;
            this.timeToWait = timeToWait;
            this.remainingTime = 0;
            this.hasRun = false;
        }

        public void Enter()
        {
            if (brain != null)
            {
                remainingTime = timeToWait;
                brain.RaiseInputDetected(tick, action, false);
                hasRun = true;
            }
        }

        public void Update(ref float elapsedTime)
        {
            remainingTime -= elapsedTime;
            if (remainingTime < 0 )
            {
                elapsedTime = -remainingTime;
            }
            else
            {
                elapsedTime = 0;
            }
        }

        public override string ToString()
        {
            return string.Format("Executing {0} at {1}", action, tick);
        }
    }
}
