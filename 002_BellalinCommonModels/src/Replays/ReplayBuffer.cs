/*
 * Keeps the latest frames in a ring of up to MaxNumberOfFrames slots and serves as its own
 * enumerator, so foreach yields them from oldest to newest. MaxFrames only sets the list's
 * starting capacity. Because the buffer and every enumeration share currentIndex, only one
 * enumeration can run at a time, and setting NewestFrame restarts it.
 */
namespace Bellalin.Common.Models.Replays
{
    using Bellalin.Common.Models.Resources;
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class ReplayBuffer : IEnumerator<object>, IEnumerator, IEnumerable<object>, IEnumerable
    {
        // Fields
        private int currentIndex;
        public const int MaxFrames = 120;
        public readonly int MaxNumberOfFrames;
        private int newestFrame;
        private bool newestYielded;
        private List<object> frames = new List<object>(MaxFrames);

        // Methods
        public ReplayBuffer(int maxFrames)
        {
            this.newestFrame = -1;
            this.MaxNumberOfFrames = maxFrames;
        }

        public void AddFrame(object frame)
        {
            // Once the ring is full the index wraps to 0, and the oldest frame is overwritten.
            if (this.NewestFrame < (this.MaxNumberOfFrames - 1))
            {
                this.NewestFrame++;
            }
            else
            {
                this.NewestFrame = 0;
            }
            if (this.frames.Count > this.NewestFrame)
            {
                this.frames[this.NewestFrame] = frame;
            }
            else
            {
                this.frames.Add(frame);
            }
        }

        public void Dispose()
        {
        }

        public IEnumerator<object> GetEnumerator()
        {
            return this;
        }

        public bool MoveNext()
        {
            int maxnumberofframes = Math.Min(this.MaxNumberOfFrames, this.frames.Count);
            // An empty buffer yields nothing.
            if (maxnumberofframes == 0)
            {
                return false;
            }
            if (this.newestYielded)
            {
                // currentIndex stays on the newest slot, so the next foreach starts again from the
                // oldest without calling Reset.
                this.newestYielded = false;
                return false;
            }
            // Steps from NewestFrame round the filled slots, oldest first, yields it last and
            // then stops.
            this.currentIndex = (this.currentIndex + 1 + maxnumberofframes) % maxnumberofframes;
            // For example, three frames with newest at slot 1 yield slots 2, 0, then 1, and the
            // next call returns false.
            this.newestYielded = (this.currentIndex == this.NewestFrame);
            return true;
        }

        public void Reset()
        {
            // Parks the index on the newest slot so the first MoveNext steps to the oldest.
            this.currentIndex = this.NewestFrame;
            this.newestYielded = false;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this;
        }

        // Properties
        public object Current
        {
            get
            {
                return this.frames[this.currentIndex];
            }
        }

        object IEnumerator.Current
        {
            get
            {
                return this.frames[this.currentIndex];
            }
        }

        public int NewestFrame
        {
            get
            {
                return this.newestFrame;
            }
            set
            {
                this.newestFrame = value;
                this.Reset();
            }
        }
    }
}
