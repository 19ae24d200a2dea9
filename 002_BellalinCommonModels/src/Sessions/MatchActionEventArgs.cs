/*
 * Event data carrying a match action and the round it belongs to; when the caller omits the round
 * id, it is 0.
 */
using Bellalin.Common.Models.Matches;
using System;

namespace Bellalin.Common.Models.Sessions
{
    public sealed class MatchActionEventArgs : EventArgs
    {
        public readonly MatchAction MatchAction;

        public readonly int RoundId;

        public MatchActionEventArgs(MatchAction matchAction, int roundId = 0)
        {
            this.MatchAction = matchAction;
            this.RoundId = roundId;
        }
    }
}
