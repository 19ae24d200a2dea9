using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// A stats page: one row per stat definition, or, when HiddenString is set, that notice (for a
    /// mode not yet played) with HiddenStringArg as its argument.
    /// </summary>
    public sealed class StatsSlot : LobbySlotBase
    {
        public StatsSlot(StringId title, IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, StatValuePair[] statDefinitions)
            : base(LobbySlotType.Stats, title, controller, profile, challengeMaker, slot)
        {
            this.StatDefinitions = statDefinitions;
        }

        public StatValuePair[] StatDefinitions { get; private set; }

        public IStatTracker Stats
        {
            get { return this.Profile.Stats; }
        }

        public StringId HiddenString { get; set; }

        public object HiddenStringArg { get; set; }
    }
}
