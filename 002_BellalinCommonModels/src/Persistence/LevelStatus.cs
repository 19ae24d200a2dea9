/*
 * Tracks one level's progress in a single integer, Type, that holds both its state and a count. 0
 * is locked, 3 and 4 are a clear and a flawless clear, 100 and up counts attempts, and 1000000 and
 * up counts replays of a cleared level. IsCleared, IsAttempted and NumberOfAttempts read these
 * ranges, and IncrementAttempts is the only method here that moves a level between them, also
 * keeping a running attempt delta and the replay start time.
 */
namespace Bellalin.Common.Models.Persistence
{
    using System;
    using System.Runtime.Serialization;
    using Bellalin.Common.Models.Players;

    [DataContract]
    public class LevelStatus : IComparable<LevelStatus>, ILevelStatus
    {
        public const int Locked = 0;
        public const int Attempted = 100;
        public const int Cleared = 3;
        public const int ClearedFlawlessly = 4;
        public const int Replayed = 1000000;

        /// <summary>
        /// How hard a clear was: a clear after attempts, or a clear at the first try.
        /// </summary>
        public static class DifficultyType
        {
            public const int Medium = Cleared;
            public const int Hard = ClearedFlawlessly;
        }

        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public int TimeSpent { get; set; }

        [DataMember]
        public bool IsSkipped { get; set; }

        [DataMember]
        public bool HasSeenCutscene { get; set; }

        /// <summary>
        /// Not a data member, so the contract serializer skips it; IncrementAttempts starts it at 0
        /// from null and caps it at 1000.
        /// </summary>
        public int? DeltaAttempts { get; set; }

        public int? DeltaTimeSpent { get; set; }

        public uint ReplayStartDate { get; set; }

        public bool IsCleared()
        {
            return this.Type == ClearedFlawlessly || this.Type == Cleared || this.Type >= Replayed;
        }

        public bool IsAttempted()
        {
            // Also true for the replay range, since 1000000 and up is above 100.
            return this.Type >= Attempted;
        }

        public int NumberOfAttempts()
        {
            if (this.Type < Attempted)
            {
                return 0;
            }

            if (this.Type >= Replayed)
            {
                // Replay range: 1000003 gives 3.
                return this.Type - Replayed;
            }

            // 100 = 1 attempt, 101 = 2 attempts
            return this.Type - (Attempted - 1);
        }

        /// <summary>
        /// Orders statuses by Id, ascending.
        /// </summary>
        public int CompareTo(LevelStatus other)
        {
            return this.Id - other.Id;
        }

        public void IncrementAttempts()
        {
            const int MaxIncrement = 1000;
            const int MaxValue = 1100;
            const int MaxReplayValue = 1001000;

            if (!this.DeltaAttempts.HasValue)
            {
                this.DeltaAttempts = 0;
            }

            // Counts this call even when Type has reached its cap.
            this.DeltaAttempts = Math.Min(this.DeltaAttempts.Value + 1, MaxIncrement);

            if (this.Type == Locked)
            {
                this.Type = Attempted;
            }
            else if (this.IsAttempted() && this.Type < Replayed)
            {
                // Caps at 1100, which NumberOfAttempts reads as 1001 attempts.
                this.Type = Math.Min(this.Type + 1, MaxValue);
            }
            else
            {
                // A cleared level, or an already replayed one, moves into the replay range.
                // Example: Cleared is 3, so the first replay gives 1000001. Replays stop at 1001000.
                if (this.Type < Replayed)
                {
                    this.Type = Replayed;
                }

                this.Type = Math.Min(this.Type + 1, MaxReplayValue);
                // Set again on every replay increment, not only the first.
                this.ReplayStartDate = Constants.Now();
            }
        }
    }
}
