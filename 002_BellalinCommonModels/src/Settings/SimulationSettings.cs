/*
 * Mutable bag of simulation tuning values, ten float durations and two integer counts, filled once
 * by the constructor and adjustable afterward. Every property simply stores and returns its
 * backing field; no range checks or relations between values are enforced.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class SimulationSettings
    {
        /// <summary>
        /// Backing fields are touched only by the property accessors below, so a rule added to a
        /// setter covers every write, the constructor's included.
        /// </summary>
        private float timeToFade;
        private float timeToMove;
        private float timeToEnterBase;
        private float timeToEnterStep;
        private int maxPendingRowsDuringRespawn;
        private int minNumberOfConsecutiveMatchesToCelebrate;
        private float shotSilentIgnoreTime;
        private float resetSilentIgnoreTime;
        private float resetCooldownTime;
        private float minimumTimeBetweenColorIdentifierParticles;
        private float timeToWaitBeforeShowingResetUIQuick;
        private float timeToWaitBeforeShowingResetUILong;

        /// <summary>
        /// The two int parameters come in a different order than the fields and assignments:
        /// minNumberOfConsecutiveMatchesToCelebrate precedes maxPendingRowsDuringRespawn. Both are
        /// int, so a caller that swaps them still compiles and silently mixes the values up.
        /// </summary>
        public SimulationSettings(float timeToFade, float timeToMove, float timeToEnterBase, float timeToEnterStep, 
            int minNumberOfConsecutiveMatchesToCelebrate, int maxPendingRowsDuringRespawn, float shotSilentIgnoreTime, 
            float resetSilentIgnoreTime, float resetCooldownTime, float minimumTimeBetweenColorIdentifierParticles, 
            float timeToWaitBeforeShowingResetUIQuick, float timeToWaitBeforeShowingResetUILong)
        {
            // Assignment goes through the setters rather than the fields, so any setter logic
            // would also run during construction.
            this.MaxPendingRowsDuringRespawn = maxPendingRowsDuringRespawn;
            this.MinNumberOfConsecutiveMatchesToCelebrate = minNumberOfConsecutiveMatchesToCelebrate;
            this.TimeToFade = timeToFade;
            this.TimeToMove = timeToMove;
            this.TimeToEnterBase = timeToEnterBase;
            this.TimeToEnterStep = timeToEnterStep;
            this.ShotSilentIgnoreTime = shotSilentIgnoreTime;
            this.ResetSilentIgnoreTime = resetSilentIgnoreTime;
            this.ResetCooldownTime = resetCooldownTime;
            this.MinimumTimeBetweenColorIdentifierParticles = minimumTimeBetweenColorIdentifierParticles;
            this.TimeToWaitBeforeShowingResetUIQuick = timeToWaitBeforeShowingResetUIQuick;
            this.TimeToWaitBeforeShowingResetUILong = timeToWaitBeforeShowingResetUILong;
        }

        /// <summary>
        /// Pass-through accessor that stores a negative or zero value unchanged; the same holds for
        /// every property in this class.
        /// </summary>
        public float TimeToFade
        {
            get
            {
                return this.timeToFade;
            }
            set
            {
                this.timeToFade = value;
            }
        }

        public float TimeToMove
        {
            get
            {
                return this.timeToMove;
            }
            set
            {
                this.timeToMove = value;
            }
        }

        public float TimeToEnterBase
        {
            get
            {
                return this.timeToEnterBase;
            }
            set
            {
                this.timeToEnterBase = value;
            }
        }

        public float TimeToEnterStep
        {
            get
            {
                return this.timeToEnterStep;
            }
            set
            {
                this.timeToEnterStep = value;
            }
        }

        /// <summary>
        /// An integer, unlike the float durations around it, so it holds whole counts only.
        /// </summary>
        public int MaxPendingRowsDuringRespawn
        {
            get
            {
                return this.maxPendingRowsDuringRespawn;
            }
            set
            {
                this.maxPendingRowsDuringRespawn = value;
            }
        }

        public int MinNumberOfConsecutiveMatchesToCelebrate
        {
            get
            {
                return this.minNumberOfConsecutiveMatchesToCelebrate;
            }
            set
            {
                this.minNumberOfConsecutiveMatchesToCelebrate = value;
            }
        }

        public float ShotSilentIgnoreTime
        {
            get
            {
                return this.shotSilentIgnoreTime;
            }
            set
            {
                this.shotSilentIgnoreTime = value;
            }
        }

        public float ResetSilentIgnoreTime
        {
            get
            {
                return this.resetSilentIgnoreTime;
            }
            set
            {
                this.resetSilentIgnoreTime = value;
            }
        }

        /// <summary>
        /// Kept apart from ResetSilentIgnoreTime; nothing ties the two together, so each must be
        /// tuned on its own.
        /// </summary>
        public float ResetCooldownTime
        {
            get
            {
                return this.resetCooldownTime;
            }
            set
            {
                this.resetCooldownTime = value;
            }
        }

        public float MinimumTimeBetweenColorIdentifierParticles
        {
            get
            {
                return this.minimumTimeBetweenColorIdentifierParticles;
            }
            set
            {
                this.minimumTimeBetweenColorIdentifierParticles = value;
            }
        }

        /// <summary>
        /// The quick and long waits are independent values. Nothing requires the quick one to be
        /// the shorter, so callers that rely on that order must keep it themselves.
        /// </summary>
        public float TimeToWaitBeforeShowingResetUIQuick
        {
            get
            {
                return this.timeToWaitBeforeShowingResetUIQuick;
            }
            set
            {
                this.timeToWaitBeforeShowingResetUIQuick = value;
            }
        }

        public float TimeToWaitBeforeShowingResetUILong
        {
            get
            {
                return this.timeToWaitBeforeShowingResetUILong;
            }
            set
            {
                this.timeToWaitBeforeShowingResetUILong = value;
            }
        }
    }
}
