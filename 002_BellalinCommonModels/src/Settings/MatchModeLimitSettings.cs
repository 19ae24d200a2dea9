/*
 * Describes the limit chosen for a match mode: a list of score limits indexed by
 * SelectedOptionIndex, several gameplay flags and a nested ConfigurationModifierSettings. An
 * instance is built from preset option arrays, from custom flags with no arrays, or as a copy of
 * another instance. UpdateTo then brings one instance in line with another and reports each
 * changed setting through an optional callback keyed by StringId.
 */
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Resources;
using System;

namespace Bellalin.Common.Models.Settings
{
    public sealed class MatchModeLimitSettings
    {
        /// <summary>
        /// The option arrays are stored by reference and shared with copies made by the copy
        /// constructor.
        /// </summary>
        private readonly int[] scoreToWin;

        private readonly int[] timeForRound;

        public MatchModeLimitSettings(int[] scoreToWin, int[] timeForRound, StringId optionName, StringId valueFormat, int defaultSelectedOptionIndex,
            bool isRubberBandingEnabled, ConfigurationModifierSettings configurationModifierSettings, bool blockBadMoves)
        {
            this.scoreToWin = scoreToWin;
            this.timeForRound = timeForRound;
            this.OptionName = optionName;
            this.ValueFormat = valueFormat;
            // Not range-checked here; ScoreToWin resets an out-of-range index to 0 on its next
            // read.
            this.SelectedOptionIndex = defaultSelectedOptionIndex;
            this.IsRubberBandingEnabled = isRubberBandingEnabled;
            // Presets always start with final-shot slowdown on and shared boards off.
            this.SlowDownFinalShot = true;
            this.UseSameBoards = false;
            this.ConfigurationModifierSettings = configurationModifierSettings;
            this.BlockBadMoves = blockBadMoves;
        }

        /// <summary>
        /// For custom limits
        /// </summary>
        /// <param name="isRubberBandingEnabled"></param>
        /// <param name="slowDownFinalShot"></param>
        /// <param name="useSameBoards"></param>
        public MatchModeLimitSettings(bool isRubberBandingEnabled, bool useSameBoards, int selectedOptionIndex, ConfigurationModifierSettings configurationModifierSettings,
            bool blockBadMoves, bool slowDownFinalShot)
        {
            // Both option arrays stay null in this form, so ScoreToWin and SelectedOption read 0
            // and LimitOptions is null; OptionName and ValueFormat keep their default values.
            this.IsRubberBandingEnabled = isRubberBandingEnabled;
            this.SlowDownFinalShot = slowDownFinalShot;
            this.UseSameBoards = useSameBoards;
            this.SelectedOptionIndex = selectedOptionIndex;
            this.ConfigurationModifierSettings = configurationModifierSettings;
            this.BlockBadMoves = blockBadMoves;
        }

        public MatchModeLimitSettings(MatchModeLimitSettings otherSettings)
        {
            this.scoreToWin = otherSettings.scoreToWin;
            this.timeForRound = otherSettings.timeForRound;
            this.OptionName = otherSettings.OptionName;
            this.ValueFormat = otherSettings.ValueFormat;
            // The copy gets its own modifier object instead of sharing the source's. UpdateTo,
            // called with no callback, then copies the modifier values, flags and index; every
            // other field starts at its default and is assigned wherever it differs.
            this.ConfigurationModifierSettings = new ConfigurationModifierSettings();
            this.UpdateTo(otherSettings, null);
        }

        public StringId OptionName { get; private set; }

        public StringId ValueFormat { get; private set; }

        public int ScoreToWin
        {
            get
            {
                // Reading this property can change state: an out-of-range index is first reset to
                // 0. For example, options {3, 5, 7} with index 4 become index 0 and return 3. With
                // an empty array the index becomes 0 and the lookup throws
                // IndexOutOfRangeException.
                if (this.scoreToWin != null)
                {
                    if (this.SelectedOptionIndex < 0 ||
                        this.SelectedOptionIndex >= this.scoreToWin.Length)
                    {
                        this.SelectedOptionIndex = 0;
                    }
                }

                if (this.scoreToWin != null)
                {
                    return this.scoreToWin[this.SelectedOptionIndex];
                }
                else
                {
                    return 0;
                }
            }
        }

        public int SelectedOption
        {
            get
            {
                int option = 0;
                // Only the MatchLimit and WinLimit option names map to a score; any other name
                // yields 0. Reading ScoreToWin here can reset the index as described above.
                switch (this.OptionName)
                {
                    case StringId.MatchLimit:
                    case StringId.WinLimit:
                        option = this.ScoreToWin;
                        break;
                    default:
                        break;
                }

                return option;
            }
        }

        public int SelectedOptionIndex { get; set; }

        #region Rubber Banding
        public bool IsRubberBandingEnabled { get; set; }
        #endregion

        #region Slow down final shot
        public bool SlowDownFinalShot { get; set; }
        #endregion

        public bool UseSameBoards { get; set; }

        public int TimeForRound
        {
            // Returns 0 regardless of the timeForRound array, so TimeType below resolves to None.
            get {
                return 0;
            }
        }

        public TimeType TimeType
        {
            get
            {
                if (this.TimeForRound > 0.0001f)
                {
                    return TimeType.TimeRemaining;
                }

                return TimeType.None;
            }
        }

        public ConfigurationModifierSettings ConfigurationModifierSettings { get; set; }

        public bool BlockBadMoves { get; set; }

        public int[] LimitOptions
        {
            get
            {
                return scoreToWin;
            }
        }

        /// <summary>
        /// Skips a zero-valued option by moving one step forward with wraparound. For example, {0,
        /// 3, 5} at index 0 moves to 1, and {3, 0} at index 1 wraps to 0. Only one step is taken,
        /// and the current index must lie within the array.
        /// </summary>
        public void EnsureLegalOnlineSettings()
        {
            if (this.LimitOptions != null && this.LimitOptions[this.SelectedOptionIndex] == 0)
            {
                this.SelectedOptionIndex = (this.SelectedOptionIndex + 1) % this.LimitOptions.Length;
            }
            
        }

        /// <summary>
        /// Copies each differing value from otherSettings in a fixed order, calling changedCallback
        /// after each copy with that setting's StringId and new value, and returns true if anything
        /// differed. For the index, the callback receives OptionName and the score resolved by
        /// SelectedOption, not the index itself. The option arrays, OptionName and ValueFormat are
        /// never copied, and otherSettings must not be null.
        /// </summary>
        public bool UpdateTo(MatchModeLimitSettings otherSettings, Action<StringId, object> changedCallback)
        {
            bool changed = false;
            if (this.IsRubberBandingEnabled != otherSettings.IsRubberBandingEnabled)
            {
                this.IsRubberBandingEnabled = otherSettings.IsRubberBandingEnabled;
                changed = true;
                if (changedCallback != null)
                {
                    changedCallback(StringId.RubberBanding, this.IsRubberBandingEnabled);
                }
            }

            if (this.SlowDownFinalShot != otherSettings.SlowDownFinalShot)
            {
                this.SlowDownFinalShot = otherSettings.SlowDownFinalShot;
                changed = true;
                if (changedCallback != null)
                {
                    changedCallback(StringId.FinalShotSlowDown, this.SlowDownFinalShot);
                }
            }

            if (this.UseSameBoards != otherSettings.UseSameBoards)
            {
                this.UseSameBoards = otherSettings.UseSameBoards;
                changed = true;
                if (changedCallback != null)
                {
                    changedCallback(StringId.SameBoards, this.UseSameBoards);
                }
            }

            if (this.SelectedOptionIndex != otherSettings.SelectedOptionIndex)
            {
                this.SelectedOptionIndex = otherSettings.SelectedOptionIndex;
                changed = true;
                if (changedCallback != null)
                {
                    changedCallback(this.OptionName, this.SelectedOption);
                }
            }

            // Compared with Equals and, when different, updated in place through the modifier
            // object's own UpdateTo, which is handed the same callback; this method raises no
            // callback of its own for this step.
            if (!this.ConfigurationModifierSettings.Equals(otherSettings.ConfigurationModifierSettings))
            {
                this.ConfigurationModifierSettings.UpdateTo(otherSettings.ConfigurationModifierSettings, changedCallback);
                changed = true;
            }

            if (this.BlockBadMoves != otherSettings.BlockBadMoves)
            {
                this.BlockBadMoves = otherSettings.BlockBadMoves;
                changed = true;
                if (changedCallback != null)
                {
                    changedCallback(StringId.BlockBadMoves, this.BlockBadMoves);
                }
            }

            return changed;

        }

    }
}
