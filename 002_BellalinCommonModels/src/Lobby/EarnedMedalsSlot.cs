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
        private readonly ISoundPlayer soundPlayer;

        public EarnedMedalsSlot(IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, ISoundPlayer soundPlayer)
            : base(LobbySlotType.EarnedMedals, StringId.EarnedMedals, controller, profile, challengeMaker, slot)
        {
            this.soundPlayer = soundPlayer;
            this.Medals = MedalMaker.GetAllMedals();
        }

        public IMedal[] Medals { get; private set; }

        public IStatTracker Stats
        {
            get { return this.Profile.Stats; }
        }

        protected override int NumberOfEntries
        {
            get { return this.Medals.Length; }
        }

        public override bool OnInput(ActionType input)
        {
            bool scrolled = base.OnInput(input);
            if (scrolled)
            {
                this.soundPlayer.Play(input.Matches(ActionType.MenuUp) ? SoundEffect.MenuUp : SoundEffect.MenuDown);
            }

            return scrolled;
        }
    }
}
