/*
 * Produces the presence text for the long strategy by overriding the base localization step, and
 * every presence type maps to the generic casual-play string from Strings.Localize.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Presence
{
    public class UnityPresenceStrategyLong : UnityPresenceStrategyBase
    {
        protected override void LocalizePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType, out string localizedString)
        {
            // presenceType must hold a value, because reading Value on an empty nullable throws
            // InvalidOperationException before the switch runs.
            switch (presenceType.Value)
            {
                default:
                    localizedString = Strings.Localize(StringId.PresenceGenericCasualPlay);
                    break;
            }
        }
    }
}
