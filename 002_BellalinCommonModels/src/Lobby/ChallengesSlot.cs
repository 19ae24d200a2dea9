using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// The quests page: the player's active quests, then the completed ones, which scroll.
    /// </summary>
    public sealed class ChallengesSlot : ScrollingLobbySlotBase
    {
        public ChallengesSlot(IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, ISoundPlayer soundPlayer)
            : base(LobbySlotType.Challenges, StringId.ViewQuests, controller, profile, challengeMaker, slot, soundPlayer)
        {
        }

        public Challenge[] ActiveChallenges
        {
            // The active quests are always shown in full; only the completed ones scroll.
            get { return this.ChallengeMaker.ActiveChallenges; }
        }

        public IEnumerable<Challenge> CompletedChallenges
        {
            get { return this.ChallengeMaker.CompletedChallenges; }
        }

        public int NumberOfCompletedChallenges
        {
            get { return this.ChallengeMaker.NumberOfCompletedChallenges; }
        }

        protected override int NumberOfEntries
        {
            // Only the completed quests count for scrolling.
            get { return this.NumberOfCompletedChallenges; }
        }
    }
}
