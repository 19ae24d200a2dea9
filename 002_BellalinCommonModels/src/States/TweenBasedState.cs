/*
 * Base for states driven by tweens. Enter builds the tweens through CreateTween and then calls
 * OnEnter. Each Update advances every tween by the full elapsed time, marks the state complete
 * when all tweens are finished, calls OnUpdate and consumes the elapsed time.
 */
namespace Bellalin.Common.Models.States
{
    using Bellalin.Common.Models.Tweens;

    public abstract class TweenBasedState : IState
    {
        // Fields
        private Tween[] tweens;

        // Methods
        public virtual void GCFlush()
        {
            this.tweens = null;
        }

        public void Enter()
        {
            // Fresh tweens are built on every Enter, so re-entering a state restarts its
            // animation.
            this.tweens = this.CreateTween();
            this.OnEnter();
        }

        public void Update(ref float elapsedTime)
        {
            // Update before Enter, or after Reset or GCFlush, throws because the array is null.
            for (int i = 0; i < this.tweens.Length; i++)
            {
                Tween tween = this.tweens[i];
                tween.Update(elapsedTime);
            }
            // Completion is computed after the tweens advance and before OnUpdate, so OnUpdate
            // sees this frame's result.
            this.IsComplete = this.CalculateIsComplete();
            this.OnUpdate(elapsedTime);
            // Consuming the time means StateManager does not hand leftover time to the next state.
            elapsedTime = 0f;
        }

        protected abstract Tween[] CreateTween();
        protected virtual void Reset()
        {
            this.tweens = null;
            this.IsComplete = false;
        }

        protected virtual void OnEnter()
        {
        }

        protected virtual void OnUpdate(float elapsedTime)
        {
        }

        private bool CalculateIsComplete()
        {
            bool allFinished = true;
            // An empty tween array counts as finished, so such a state completes on its first
            // Update.
            for (int i = 0; i < this.tweens.Length; i++)
            {
                if (!this.tweens[i].IsFinished)
                {
                    allFinished = false;
                    break;
                }
            }
            return allFinished;
        }

        // Properties
        public bool IsComplete { get; private set; }

        public bool SkipFlush { get; set; }
    }
}
