/*
 * Animates a float from a start to a target over a run time, advanced by Update with each frame's
 * time delta, after an optional pre-delay, with optional repeats and yo-yo reversal. Reset must
 * come before Update, since it sets the easing function and ends, and it also clears PreDelay, so
 * a delay is set after Reset. The Value and IsFinished setters call UpdateHandler and
 * FinishedHandler on every assignment, including the ones in Reset. Time beyond a pass's run time
 * carries into the next pass.
 */
using System;
using Bellalin.Common.Models.Tweens.Easings;

namespace Bellalin.Common.Models.Tweens
{
    public class Tween
    {
        private Func<float, float, float, float, float> easingFunction;
        private float targetRunTime;
        private int currentIteration;
        private float elapsedTime;
        private bool isFinished;
        private float preDelayTimer;
        private float start;
        private float target;
        private float value;

        public bool IsFinished
        {
            get { return isFinished; }
            private set
            {
                isFinished = value;
                // FinishedHandler runs on every assignment, so Reset calls it even when it sets
                // false.
                if(FinishedHandler != null)
                    FinishedHandler();
            }
        }

        public float PreDelay { get; set; }

        public Repeat Repeats { get; set; }

        public float Value
        {
            get { return value; }
            private set
            {
                this.value = value;
                if(UpdateHandler != null)
                    UpdateHandler(value);
            }
        }

        public bool YoYos { get; set; }

        public Action<float> UpdateHandler { get; set; }

        public Action FinishedHandler { get; set; }

        public Action StartededHandler { get; set; }

        public void Reset(float start, float target, float targetRunTime, Func<float, float, float, float, float>  easingFunction)
        {
            this.start = start;
            // A zero run time jumps straight to the target and marks the tween finished at once.
            Value = targetRunTime == 0 ? target : start;
            this.target = target;
            this.targetRunTime = targetRunTime;
            this.easingFunction = easingFunction;
            elapsedTime = 0;
            IsFinished = targetRunTime == 0;
            currentIteration = 0;

            preDelayTimer = PreDelay = 0;
        }
        
        public void Update(float elapsedGameTime)
        {
            // This is the part of the delta past the remaining delay: PreDelay 0.5, timer 0.4 and
            // delta 0.3 give 0.2, and once the delay is used up it is the whole delta.
            var compareValue = preDelayTimer + elapsedGameTime - PreDelay;
            if (compareValue <= 0)
            {
                // not ready to start, add to our timer
                preDelayTimer += elapsedGameTime;
                return;
            }

            // make sure the timer doesnt go over our predelay limit.
            preDelayTimer = PreDelay;
            
            // this is the frame we started so call our event
            if(preDelayTimer == PreDelay && elapsedTime == 0 && StartededHandler != null)
            {
                // This fires on the first update past the delay, while elapsedTime is still 0;
                // later passes carry leftover time, so it normally does not fire again.
                StartededHandler();
            }

            elapsedTime += compareValue;
            if (elapsedTime.CompareTo(targetRunTime) < 0)
            {
                // Still inside the pass, so the eased value is set and the repeat logic is
                // skipped.
                Value = easingFunction(start, target, targetRunTime, elapsedTime);
                return;
            }

            // After the last pass every later Update stops here and Value stays at the target.
            if (IsFinished) 
                return;

            var repeats = Repeats;
            // With NumberOfRepetitions 2, iterations 0 and 1 repeat and iteration 2 finishes, so
            // the tween makes three passes.
            if (repeats == Repeat.Forever || repeats.NumberOfRepetitions > currentIteration)
            {
                Value = target;
                HandleRepetition();
            }
            else
            {
                Value = target;
                IsFinished = true;
            }
        }

        private void HandleRepetition()
        {
            currentIteration++;

            if (YoYos)
            {
                // A yo-yo keeps preDelayTimer at PreDelay, so reversals run with no new delay;
                // Value is recomputed on the next Update.
                Reverse();
            }
            else
            {
                // reset our predelay delay after the first pass
                preDelayTimer = 0;
                // The overshoot carries over: run time 1 and elapsed 1.1 start the next pass at
                // 0.1.
                elapsedTime -= targetRunTime;
                Value = easingFunction(start, target, targetRunTime, elapsedTime);
            }
        }

        private void Reverse()
        {
            var tempStart = start;
            start = target;
            target = tempStart;
            elapsedTime -= targetRunTime;
        }
    }

}
