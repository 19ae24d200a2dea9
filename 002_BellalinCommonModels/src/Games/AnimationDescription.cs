/*
 * Holds an animation's keyframes plus a playback clock, ElapsedTime, which callers advance.
 * GetFrame, GetNextFrame and IsFinished locate keyframes by comparing each frame's Time against
 * that clock. These searches rely on frames being added in ascending Time order, because
 * AddKeyFrame only appends and never sorts. Setting the clock back to zero clears every frame's
 * HasPlayedSoundEffect, so sound effects fire again on replay.
 */
namespace Bellalin.Common.Models.Games
{
    using System.Collections.Generic;

    using Bellalin.Common.Models.Resources;

    public sealed class AnimationDescription
    {
        #region Fields

        private readonly List<KeyFrame> frames = new List<KeyFrame>();

        private float elapsedTime;

        #endregion

        #region Constructor and Destructor

        public AnimationDescription(StringId id)
        {
            this.Id = id;
            this.Scale = 1f;
        }

        #endregion

        #region Properties

        public StringId Id { get; private set; }
        public object Argument { get; set; }
        public float Scale { get; set; }

        public float ElapsedTime
        {
            get
            {
                return this.elapsedTime;
            }

            set
            {
                this.elapsedTime = value;

                // Only an exact reset to 0 rearms the sound flags; rewinding to any other time
                // leaves them set.
                if (value == 0)
                {
                    for (int i = 0; i < frames.Count; i++)
                    {
                        this.frames[i].HasPlayedSoundEffect = false;
                    }
                }
            }
        }

        public List<KeyFrame> Frames
        {
            get
            {
                return this.frames;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the frame before the first one whose Time reaches the clock. With times 0, 1, 2
        /// and ElapsedTime 1.5, the loop stops at index 2 and returns frame 1; at exactly 1 it
        /// returns frame 0; past 2 it returns the last frame. Needs at least one frame.
        /// </summary>
        public KeyFrame GetFrame()
        {
            if (this.ElapsedTime == 0)
            {
                return this.frames[0];
            }

            for (int i = 0; i < this.frames.Count; i++)
            {
                if (this.frames[i].Time >= this.ElapsedTime)
                {
                    return frames[i == 0 ? 0 : i - 1];
                }
            }

            return frames[this.frames.Count - 1];
        }

        public KeyFrame GetNextFrame()
        {
            for (int i = 0; i < this.frames.Count; i++)
            {
                if (this.frames[i].Time > this.ElapsedTime)
                {
                    return this.frames[i];
                }
            }

            return null;
        }

        public bool IsFinished()
        {
            // Needs at least one frame; compares the clock with the last frame's Time only.
            return this.frames[this.frames.Count - 1].Time <= this.ElapsedTime;
        }

        public void AddKeyFrame(KeyFrame frame)
        {
            this.frames.Add(frame);
        }

        #endregion
    }
}
