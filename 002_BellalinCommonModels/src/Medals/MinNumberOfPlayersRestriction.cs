/*
 * A medal-shaped gate that awards either every player or none, depending on whether enough of them
 * are humans or robots. It has a null id, an empty name, no xp and no arguments of its own.
 */
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    internal class MinNumberOfPlayersRestriction : MedalBase
    {
        private readonly int minNumberOfPlayers;

        public MinNumberOfPlayersRestriction(int minNumberOfPlayers)
            : base(ChallengeAndMedalId.Null, StringId.Empty, false, null, 0)
        {
            this.minNumberOfPlayers = minNumberOfPlayers;
        }

        public override bool[] ShouldAward(IPlayer[] players)
        {
            int humanOrRobotCount = 0;

            for (int i = 0; i < players.Length; i++)
            {
                if (players[i].PlayerTypeForDisplay.IsHumanOrRobot())
                {
                    humanOrRobotCount++;
                }
            }

            // The array starts as all false, so below the minimum nobody is awarded, and an empty
            // player list yields an empty array.
            bool[] shouldAwardForPlayer = new bool[players.Length];
            // Example: with a minimum of 2 and players who are a human, a robot and some other
            // type, the count is 2, so all three players get true, including the one that was not
            // counted.
            if (humanOrRobotCount >= this.minNumberOfPlayers)
            {
                for (int i = 0; i < shouldAwardForPlayer.Length; i++)
                {
                    shouldAwardForPlayer[i] = true;
                }
            }

            return shouldAwardForPlayer;
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            return 0;
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            return new object[] { };
        }
    }
}
