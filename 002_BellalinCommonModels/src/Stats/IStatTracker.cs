using System;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// Tracks one player profile's statistics, each with a current value and a separate sync delta
    /// that records change not yet synced.
    /// </summary>
    public interface IStatTracker
    {
        /// <summary>
        /// Raised when a statistic is incremented through this tracker.
        /// </summary>
        event EventHandler<StatEvent> StatIncremented;

        /// <summary>
        /// Held as an unsigned integer rather than a DateTime, so it must be converted before any
        /// comparison with clock values.
        /// </summary>
        uint DateLastSynced
        {
            get;
            set;
        }

        uint Id
        {
            get;
            set;
        }

        /// <summary>
        /// Settable by callers, so code that changes stats while a merge runs can check this flag
        /// first.
        /// </summary>
        bool IsMerging
        {
            get;
            set;
        }

        /// <summary>
        /// The player ownership of the set of stats.
        /// </summary>
        IPlayerProfile Profile
        {
            get;
        }

        /// <summary>
        /// Settable from outside, so a caller that saves or syncs the stats can clear it
        /// afterwards.
        /// </summary>
        bool HasChanges
        {
            get;
            set;
        }

        /// <summary>
        /// A float accumulator that callers can set, for example back to zero after a save.
        /// </summary>
        float TimeSinceLastSave
        {
            get;
            set;
        }

        /// <summary>
        /// Get the value of a tracked statistic.
        /// </summary>
        /// <param name="stat">The statistic to retrieve.</param>
        /// <returns>The tracked statistic value.</returns>
        int Get(StatType stat);

        /// <summary>
        /// Get the value of a tracked statistic.
        /// </summary>
        /// <param name="stat">The statistic to retrieve.</param>
        /// <param name="value">The tracked statistic value.</param>
        /// <param name="delta">The tracked statistic sync delta.</param>
        /// <returns>True if the stat was fetched. False otherwise.</returns>
        bool TryGet(StatType stat, out int value, out int delta);

        /// <summary>
        /// Increments a tracked statistic.
        /// </summary>
        /// <param name="stats">The statistics to increment.</param>
        void Increment(params StatType[] stats);

        /// <summary>
        /// Resets a tracked statistic.
        /// </summary>
        /// <param name="stats">The statistics to reset.</param>
        void Reset(params StatType[] stats);

        /// <summary>
        /// Resets all tracked statistics.
        /// </summary>
        void ResetAll();

        /// <summary>
        /// Resets all pertinent match statistics.
        /// </summary>
        void ResetMatchStats();

        /// <summary>
        /// Resets all pertinent round statistics.
        /// </summary>
        void ResetRoundStats();

        /// <summary>
        /// Sets a tracked statistic.
        /// </summary>
        /// <param name="stat">The statistic to set.</param>
        /// <param name="value">The value to set.</param>
        void Set(StatType stat, int value);

        /// <summary>
        /// Gets a tracked statistic's sync delta.
        /// </summary>
        /// <param name="stat">The statistic to retrieve the delta of.</param>
        /// <returns>The statistic's sync delta.</returns>
        int GetDelta(StatType stat);

        /// <summary>
        /// Sets a tracked statistic's sync delta.
        /// </summary>
        /// <param name="stat">The statistic to set the delta of.</param>
        /// <param name="delta">The statistic's sync delta.</param>
        void SetDelta(StatType stat, int delta);

        /// <summary>
        /// Tries to set a tracked statistic, but only using a new minimum value.
        /// </summary>
        /// <param name="stat">The statistic to set.</param>
        /// <param name="value">The value to set.</param>
        /// <returns>True if the new value overwrote the old; else returns false.</returns>
        bool TrySetMin(StatType stat, int value);

        /// <summary>
        /// Tries to set a tracked statistic, but only using a new maximum value.
        /// </summary>
        /// <param name="stat">The statistic to set.</param>
        /// <param name="value">The value to set.</param>
        /// <returns>True if the new value overwrote the old; else returns false.</returns>
        bool TrySetMax(StatType stat, int value);

        /// <summary>
        /// Add to a tracked statistic's value.
        /// </summary>
        /// <param name="stat">The statistic to add to.</param>
        /// <param name="amount">The amount to add.</param>
        void Add(StatType stat, int amount);

        /// <summary>
        /// For tracking bests within a round.
        /// </summary>
        void RecordBestInRound();

        /// <summary>
        /// True if the player has played at all; the overloads narrow this to one mode or one story
        /// world.
        /// </summary>
        bool HasPlayed();

        bool HasPlayed(ModeType mode);

        bool HasPlayedStory(int world);

        /// <summary>
        /// Tells whether this statistic's delta should be part of a sync.
        /// </summary>
        bool ShouldIncludeDelta(StatType stat);

        /// <summary>
        /// Returns an array of deltas; hand that same array to RestoreDeltas to put them back, for
        /// example when a sync fails.
        /// </summary>
        int[] MarkAsLatest();

        /// <summary>
        /// Expects an array taken from MarkAsLatest, so its positions line up with the deltas it
        /// replaces.
        /// </summary>
        void RestoreDeltas(int[] deltas);
    }
}
