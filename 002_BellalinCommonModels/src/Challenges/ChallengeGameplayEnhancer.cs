using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Challenges
{
    /// <summary>
    /// Describes a gameplay condition or adjustment tied to a challenge; fields are public and set
    /// once by the constructor.
    /// </summary>
    public class ChallengeGameplayEnhancer
    {
        public ChallengeGameplayEnhancerType EnhancerType;

        public ModeType ModeType;
        public int StoryLevelId;
        public bool ActiveAfterFirstMismatch;
        /// <summary>
        /// Bit mask of board modifiers, compared as a set of flags.
        /// </summary>
        public ushort RequiredModifierBits;
        public ushort MinimumRandomModifiers;
        public byte RequiredMinimumPracticePuzzleStars;
        public bool RequiresRubberBandingToBeEnabled;
        public PlayerType MinimumCompetitorLevel;
        public bool CompetitorMustBeHigherRanked;

        public int MinimumNumberOfCompetitors;
        /// <summary>
        /// Meaning depends on EnhancerType.
        /// </summary>
        public int Value;

        public ChallengeGameplayEnhancer(
            ChallengeGameplayEnhancerType enhancerTyper,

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
            EnhancerType = enhancerTyper;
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
    }
}
