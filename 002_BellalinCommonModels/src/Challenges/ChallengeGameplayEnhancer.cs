/*
 * Holds the settings one challenge applies to gameplay: an enhancer type, a mode, a story level
 * id, modifier and competitor requirements, and a Value. Of its five constructors, the
 * twelve-argument one copies each argument into the field at the same position, and the other four
 * only forward to it. The optional-mode form and the seven-argument countdown form fill the fields
 * they do not take with false or zero. The forms differ in which argument becomes Value: most take
 * it last, but the form with countdownTimerValue takes it fourth.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    public class ChallengeGameplayEnhancer
    {
        /// <summary>
        /// Set from the first argument, except in the form that takes ModeType first, where the
        /// second argument ends up here.
        /// </summary>
        public ChallengeGameplayEnhancerType EnhancerType;

        public ModeType ModeType;
        public int StoryLevelId;
        public bool ActiveAfterFirstMismatch;
        /// <summary>
        /// The seven-argument countdown form sets this field, MinimumRandomModifiers and
        /// RequiredMinimumPracticePuzzleStars to zero.
        /// </summary>
        public ushort RequiredModifierBits;
        public ushort MinimumRandomModifiers;
        public byte RequiredMinimumPracticePuzzleStars;
        public bool RequiresRubberBandingToBeEnabled;
        /// <summary>
        /// Filled from countdownTimerBotType in the countdown form and from playerTypeToEnhance in
        /// the form that takes ModeType first.
        /// </summary>
        public PlayerType MinimumCompetitorLevel;
        /// <summary>
        /// False in both the optional-mode form and the seven-argument countdown form.
        /// </summary>
        public bool CompetitorMustBeHigherRanked;

        /// <summary>
        /// Zero in the optional-mode form; the countdown form fills it from
        /// countdownSessionTimerPlayerPosition, and another form fills it from lockTop.
        /// </summary>
        public int MinimumNumberOfCompetitors;
        /// <summary>
        /// Last argument of the primary constructor; the other forms feed it fromUIValue,
        /// sessionTimeRemainingSeconds, countdownTimerValue or countdownTimerSeconds.
        /// </summary>
        public int Value;

        public ChallengeGameplayEnhancer(
            ChallengeGameplayEnhancerType enhancerType,

            ModeType modeType,
            int storyLevelId,
            bool activeAfterFirstMismatch,
            ushort requiredModifierBits,
            ushort minimumRandomModifiers,
            byte requiredMinimumPracticePuzzleStars,
            bool requiresRubberBandingToBeEnabled,
            PlayerType minimumCompetitorLevel,
            bool competitorMustBeHigherRanked,
            int minimumNumberOfCompetitors,

            int value
        )
        {
            EnhancerType = enhancerType;
            ModeType = modeType;
            StoryLevelId = storyLevelId;
            ActiveAfterFirstMismatch = activeAfterFirstMismatch;
            RequiredModifierBits = requiredModifierBits;
            MinimumRandomModifiers = minimumRandomModifiers;
            RequiredMinimumPracticePuzzleStars = requiredMinimumPracticePuzzleStars;
            RequiresRubberBandingToBeEnabled = requiresRubberBandingToBeEnabled;
            MinimumCompetitorLevel = minimumCompetitorLevel;
            CompetitorMustBeHigherRanked = competitorMustBeHigherRanked;
            MinimumNumberOfCompetitors = minimumNumberOfCompetitors;

            Value = value;
        }

        // The forms below take the arguments under the names other factory pieces give them; each
        // name stands in the place of the parameter of the first constructor at the same position.

        /// <summary>Mode as an optional value; no competitor requirement.</summary>
        public ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType enhancerType, NullableWithNone<ModeType> modeType, int enablerSubParameterId, bool enablerValue,
            ushort min, ushort max, byte third, bool shouldUpdateTimerSubParameter, PlayerType playerType, int fromUIValue)
            : this(enhancerType, modeType, enablerSubParameterId, enablerValue, min, max, third, shouldUpdateTimerSubParameter, playerType, false, 0, fromUIValue)
        {
        }

        /// <summary>A countdown against a number of competitors of a player type; no modifiers.</summary>
        public ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, bool trueIfNoMismatchesAndLevelMustComplete,
            int sessionTimeRemainingSeconds, int countdownSessionTimerPlayerPosition, PlayerType countdownTimerBotType)
            : this(enhancerType, modeType, storyLevelId, trueIfNoMismatchesAndLevelMustComplete, 0, 0, 0, false, countdownTimerBotType, false,
                countdownSessionTimerPlayerPosition, sessionTimeRemainingSeconds)
        {
        }

        /// <summary>Every argument after the story level named.</summary>
        public ChallengeGameplayEnhancer(ChallengeGameplayEnhancerType enhancerType, ModeType modeType, int storyLevelId, int countdownTimerValue, bool isMultiplayer,
            ushort modifierBits, ushort blockVolatility, byte blockVolatilityMax, bool hasComputer, PlayerType computerType, bool countdownComputerPlayer, int lockTop)
            : this(enhancerType, modeType, storyLevelId, isMultiplayer, modifierBits, blockVolatility, blockVolatilityMax, hasComputer, computerType,
                countdownComputerPlayer, lockTop, countdownTimerValue)
        {
        }

        /// <summary>Every argument named.</summary>
        public ChallengeGameplayEnhancer(ModeType modeType, ChallengeGameplayEnhancerType challengeGameplayEnhancerType, int tileCount, bool isModifierEnabled,
            ushort randomSeed, ushort blockLockProbability, byte columnsAllowed, bool rubberBandingEnabled, PlayerType playerTypeToEnhance, bool hotSpotsEnabled,
            int hotSpotSize, int countdownTimerSeconds)
            : this(challengeGameplayEnhancerType, modeType, tileCount, isModifierEnabled, randomSeed, blockLockProbability, columnsAllowed, rubberBandingEnabled,
                playerTypeToEnhance, hotSpotsEnabled, hotSpotSize, countdownTimerSeconds)
        {
        }
    }
}
