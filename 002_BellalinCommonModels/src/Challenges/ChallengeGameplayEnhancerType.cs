/*
 * Names the enhancer kinds that IChallengeMaker.GetGameplayEnhancerValue takes, with None first.
 */
namespace Bellalin.Common.Models.Challenges
{
    public enum ChallengeGameplayEnhancerType
    {
        None,
        CountdownTimer,
        HorizontalMovesCounter,
        BlockFallInSpeedup,
    }
}
