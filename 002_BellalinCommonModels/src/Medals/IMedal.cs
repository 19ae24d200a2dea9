/*
 * Contract for a medal: its id, name and exclusive flag, which game modes and won-round totals it
 * applies to, which players earn it, and each player's experience and arguments, both computed
 * from a float multiplier.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    public interface IMedal
    {
        ChallengeAndMedalId Id { get; }

        StringId Name { get; }

        bool IsExclusive { get; }

        bool IsSupportedIn(ModeType modeType);

        bool IsMinimumRoundCountSatisfied(int totalRoundsWon);

        bool[] ShouldAward(IPlayer[] players);

        int GetXpFor(IPlayer player, float multiplier);

        object[] GetArgsFor(IPlayer player, float multiplier);
    }
}
