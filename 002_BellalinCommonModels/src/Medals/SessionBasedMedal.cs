/*
 * Awards a medal to each player by running a supplied test on that player's profile. The
 * experience comes either from a fixed amount or from a function, and both constructors store it
 * as one calculator.
 */
using System;

using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Medals
{
    internal class SessionBasedMedal : MedalBase
    {
        private readonly Func<int> experienceCalculator;
        private readonly Func<IPlayerProfile, bool> shouldAward;

        public SessionBasedMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, int xp, ModeType[] supportedModes, Func<IPlayerProfile, bool> shouldAward)
            : base(challengeAndMedalId, name, false, supportedModes, 0)
        {
            // The fixed xp is wrapped in a lambda so both constructors can share the calculator
            // field.
            this.experienceCalculator = () => xp;

            this.shouldAward = shouldAward;
        }

        public SessionBasedMedal(ChallengeAndMedalId challengeAndMedalId, StringId name, Func<int> xp, ModeType[] supportedModes, Func<IPlayerProfile, bool> shouldAward)
            : base(challengeAndMedalId, name, false, supportedModes, 0)
        {
            // Here the function runs on every GetXpFor call, so the xp it returns can differ
            // between calls.
            this.experienceCalculator = xp;

            this.shouldAward = shouldAward;
        }

        public override bool[] ShouldAward(IPlayer[] players)
        {
            bool[] shouldAwardForPlayer = new bool[players.Length];

            for (int i = 0; i < players.Length; i++)
            {
                // Each player is judged only on their own profile, and the results keep the order
                // of the players array.
                shouldAwardForPlayer[i] = this.shouldAward(players[i].Profile);
            }

            return shouldAwardForPlayer;
        }

        public override int GetXpFor(IPlayer player, float multiplier)
        {
            // The calculator takes no player, so every player gets the same amount at any given
            // moment.
            return this.experienceCalculator();
        }

        public override object[] GetArgsFor(IPlayer player, float multiplier)
        {
            return new object[] { };
        }
    }
}
