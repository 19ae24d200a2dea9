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
        /// <summary>
        /// Short variant for tight display space. Most types drop trailing values such as score and
        /// star rating, and several types share a single queueing or replay text. presenceType must
        /// hold a value before .Value is read.
        /// </summary>
        protected override void LocalizePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType, out string localizedString)
        {
            switch (presenceType.Value)
            {
                case PresenceType.Menus:
                    localizedString = Strings.Localize(StringId.PresenceGameplayMulticolorWinTournamentArcade);
                    break;
                case PresenceType.CascadeTournamentArcade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeTournamentArcade);
                    break;
                case PresenceType.CascadeScoreTournamentArcade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeScoreTournamentArcade);
                    break;
                case PresenceType.CascadeStarsTournamentArcade:
                    // Only the world number is passed; the star rating is left out of the short
                    // form.
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeStarsTournamentArcadeShort, GetWorldNumber(levelId));
                    break;
                case PresenceType.CascadeStoryLoresmithsRetreat:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeStoryLoresmithsRetreat, GetWorldAndLevelIdentifier(levelId));
                    break;
                case PresenceType.EndlessScoreArcade:
                    // No score argument here, so the short text stays the same length whatever the
                    // score.
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessScoreArcadeShort, GetLocalizedGameModeName(modeType));
                    break;
                case PresenceType.EndlessTourStarsArcade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessTourStarsArcadeShort, GetLocalizedGameModeName(modeType));
                    break;
                case PresenceType.MulticolorWinTournamentCascade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayMulticolorWinTournamentCascadeShort, GetWorldNumber(levelId));
                    break;
                case PresenceType.EndlessCascadeStoryLoresmithsRetreat:
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessCascadeStoryLoresmithsRetreat, GetWorldAndLevelIdentifier(levelId));
                    break;
                case PresenceType.ArcadeUnlimitedScore:
                    localizedString = Strings.Localize(StringId.PresenceMultiplayerArcadeUnlimitedScoreShort, GetLocalizedGameModeName(modeType));
                    break;
                // These three cases fall through to one shared queueing text; the open-slot count
                // is not used in the short form.
                case PresenceType.CustomQuestRallyArcade:
                case PresenceType.PvpQueueing:
                case PresenceType.CoopQueueing:
                    localizedString = Strings.Localize(StringId.PresenceMultiplayerQueueing, GetLocalizedGameModeName(modeType));
                    break;
                case PresenceType.CascadeDailyMulticolorWin:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeDailyMulticolorWinShort, GetWorldNumber(levelId));
                    break;
                case PresenceType.CascadeDailyStoryLoresmithsRetreat:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeDailyLoresmithsRetreat, GetWorldAndLevelIdentifier(levelId));
                    break;
                case PresenceType.EndlessScoreCascade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessScoreCascadeShort, GetLocalizedGameModeName(modeType));
                    break;
                // These three cases fall through to one shared replay text.
                case PresenceType.EndlessTourStarsCascade:
                case PresenceType.ArcadeReplay:
                case PresenceType.CustomQuestRallyReplay:
                    localizedString = Strings.Localize(StringId.PresenceMultiplayerReplay, GetLocalizedGameModeName(modeType));
                    break;
                case PresenceType.Generic:
                    localizedString = Strings.Localize(StringId.PresenceGenericCasualPlay);
                    break;
                // Unlisted presence types fall back to the casual-play text, the same as Generic.
                default:
                    localizedString = Strings.Localize(StringId.PresenceGenericCasualPlay);
                    break;
            }
        }
    }
}
