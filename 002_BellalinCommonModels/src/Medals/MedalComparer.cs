/*
 * Orders medals by the experience each would give one player, highest first, passing the player
 * count as the experience multiplier.
 */
using Bellalin.Common.Models.Players;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Medals
{
    class MedalComparer : IComparer<IMedal>
    {
        readonly IPlayer player;
        readonly int numPlayers;

        public MedalComparer(IPlayer player, int numPlayers)
        {
            this.player = player;
            this.numPlayers = numPlayers;
        }

        public int Compare(IMedal medal1, IMedal medal2)
        {
            var xp1 = medal1.GetXpFor(this.player, numPlayers);
            var xp2 = medal2.GetXpFor(this.player, numPlayers);
            // Reversed subtraction sorts descending: 40 against 25 returns -15, so the 40-XP medal
            // comes first.
            return xp2 - xp1;
        }
    }
}
