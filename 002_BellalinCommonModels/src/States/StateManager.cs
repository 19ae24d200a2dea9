/*
 * Runs a first-in, first-out queue of states in which only the head is active. Enqueue enters a
 * state at once only if the queue was empty. Update feeds elapsed time to the head; when the head
 * completes, it is dequeued and the next state is entered. Removed states gather in flushList, and
 * Clear calls GCFlush on them. SkipFlush is true while a state is queued or already flushed, and
 * false while it waits to be flushed.
 */
namespace Bellalin.Common.Models.States
{
    using System;
    using System.Collections.Generic;

    public class StateManager<T> where T : IState
    {
        // Fields
        private readonly T defaultT;
        /// <summary>
        /// States removed by Update stay here until the next Clear, so they are flushed only then.
        /// </summary>
        private readonly List<T> flushList;
        private readonly Queue<T> states;

        // Methods
        public StateManager()
        {
            this.states = new Queue<T>(0x40);
            this.flushList = new List<T>(0x40);
            // default(T), which is null for reference types, is what Current returns when the
            // queue is empty.
            this.defaultT = default(T);
        }

        public void Clear()
        {
            // Clear also drops states that have not finished, and marks each one so that it gets
            // flushed.
            while (this.states.Count > 0)
            {
                T item = this.states.Dequeue();
                item.SkipFlush = false;
                this.flushList.Add(item);
            }
            for (int i = 0; i < this.flushList.Count; i++)
            {
                T state = this.flushList[i];
                // A state listed twice, for example one that finished and was queued again, is
                // flushed once, because the first flush sets SkipFlush back to true.
                if (!state.SkipFlush)
                {
                    state = this.flushList[i];
                    state.GCFlush();
                    state = this.flushList[i];
                    state.SkipFlush = true;
                }
            }
            this.flushList.Clear();
        }

        public void Enqueue(T state)
        {
            state.SkipFlush = true;
            this.states.Enqueue(state);
            // Later states are entered only when they reach the head, during Update.
            if (this.states.Count == 1)
            {
                state.Enter();
            }
        }

        public void Update(float elapsedTime)
        {
            while (this.states.Count > 0)
            {
                T current = this.states.Peek();
                // The head may consume elapsedTime; PhysicsBasedState and TweenBasedState set it
                // to 0, while SteeringBasedState leaves it unchanged.
                current.Update(ref elapsedTime);
                if (!current.IsComplete)
                {
                    break;
                }
                // Removes the finished head and enters the next state. If that state is already
                // complete right after Enter, it is removed too without any Update, as happens
                // with a PhysicsBasedState whose run time is 0.
                do
                {
                    if (this.states.Count > 0)
                    {
                        T finished = this.states.Dequeue();
                        finished.SkipFlush = false;
                        this.flushList.Add(finished);
                    }
                    if (this.states.Count <= 0)
                    {
                        break;
                    }
                    current = this.states.Peek();
                    current.Enter();
                }
                while (((this.states.Count > 0) && (current = this.states.Peek()).IsComplete));
                // Leftover time lets the new head run within the same call; once the time is used
                // up, the new head waits for the next call.
                if (elapsedTime <= 0f)
                {
                    break;
                }
            }
        }

        // Properties
        public int Count
        {
            get
            {
                return this.states.Count;
            }
        }

        public T Current
        {
            get
            {
                if (this.states.Count <= 0)
                {
                    return this.defaultT;
                }
                return this.states.Peek();
            }
        }

        public IEnumerable<T> Queue
        {
            get
            {
                // Returns the live queue rather than a copy, so enumerating it while Update,
                // Enqueue or Clear changes the queue throws.
                return this.states;
            }
        }
    }
}
