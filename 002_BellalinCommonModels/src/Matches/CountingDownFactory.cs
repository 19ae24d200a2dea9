/*
 * Builds CountingDown states for a match. Each one gets the settings and sound player captured
 * when this factory was made, so callers supply only the match and whether a player is joining a
 * match already in progress.
 */
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Matches
{
    internal sealed class CountingDownFactory : ICountingDownFactory
    {
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;

        public CountingDownFactory(ISettings settings, ISoundPlayer soundPlayer)
        {
            this.settings = settings;
            this.soundPlayer = soundPlayer;
        }

        public CountingDown Create(IMatch match, bool isJoinInProgress)
        {
            return new CountingDown(match, isJoinInProgress, this.settings, this.soundPlayer);
        }
    }
}
