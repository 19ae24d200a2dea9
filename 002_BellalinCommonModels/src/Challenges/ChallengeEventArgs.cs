/*
 * Event data that carries a single Challenge to the handlers of challenge events.
 */
using System;

namespace Bellalin.Common.Models.Challenges
{
    public sealed class ChallengeEventArgs : EventArgs
    {
        public readonly Challenge Challenge;

        public ChallengeEventArgs(Challenge challenge)
        {
            Challenge = challenge;
        }
    }
}
