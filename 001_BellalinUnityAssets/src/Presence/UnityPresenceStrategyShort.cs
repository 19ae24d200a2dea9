/*
 * Produces the presence text for the short strategy by overriding the base localization step, and
 * every presence type is rendered as the generic casual-play string.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Presence
{
    public class UnityPresenceStrategyShort : UnityPresenceStrategyBase
    {
        protected override void LocalizePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType, out string localizedString)
        {
            // The switch has only a default case, so the mode, score, level and slot arguments do
            // not change the text, and an empty presenceType throws here.
            switch (presenceType.Value)
            {
                default:
                    localizedString = Strings.Localize(StringId.PresenceGenericCasualPlay);
                    break;
            }
        }
    }
}
