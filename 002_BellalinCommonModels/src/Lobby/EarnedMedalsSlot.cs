using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Medals;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// The medals page: every medal, earned ones (its stat above zero) listed first by the view.
    /// </summary>
    public sealed class EarnedMedalsSlot : ScrollingLobbySlotBase
    {
        public EarnedMedalsSlot(IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, ISoundPlayer soundPlayer)
            : base(LobbySlotType.EarnedMedals, StringId.EarnedMedals, controller, profile, challengeMaker, slot, soundPlayer)
        {
            // The medals are fetched once, when the page is built.
            this.Medals = MedalMaker.GetAllMedals();
        }

        public IMedal[] Medals { get; private set; }

        public IStatTracker Stats
        {
            get { return this.Profile.Stats; }
        }

        protected override int NumberOfEntries
        {
            // Every medal counts for scrolling, earned or not.
            get { return this.Medals.Length; }
        }
    }
}
