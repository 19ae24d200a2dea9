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
        /// <summary>
        /// Called with a presence type already chosen; presenceType must hold a value, since
        /// reading .Value on an empty nullable throws InvalidOperationException. Types that take
        /// arguments pass the world number, level identifier, star rating, localized mode name or
        /// current score to Strings.Localize as format values.
        /// </summary>
        protected override void LocalizePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType, out string localizedString)
        {
            // Each case assigns localizedString exactly once before break, which the out parameter
            // requires on every path, the default included.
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
                    // The long form shows both the world number and the star rating; the short
                    // strategy drops the rating.
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeStarsTournamentArcade, GetWorldNumber(levelId), starRating);
                    break;
                case PresenceType.CascadeStoryLoresmithsRetreat:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeStoryLoresmithsRetreat, GetWorldAndLevelIdentifier(levelId));
                    break;
                case PresenceType.EndlessScoreArcade:
                    // Score texts include currentScore as given, so a score of 0 is still shown as
                    // 0.
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessScoreArcade, GetLocalizedGameModeName(modeType), currentScore);
                    break;
                case PresenceType.EndlessTourStarsArcade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessTourStarsArcade, GetLocalizedGameModeName(modeType));
                    break;
                case PresenceType.MulticolorWinTournamentCascade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayMulticolorWinTournamentCascade, GetWorldNumber(levelId), starRating);
                    break;
                case PresenceType.EndlessCascadeStoryLoresmithsRetreat:
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessCascadeStoryLoresmithsRetreat, GetWorldAndLevelIdentifier(levelId));
                    break;
                case PresenceType.ArcadeUnlimitedScore:
                    localizedString = Strings.Localize(StringId.PresenceMultiplayerArcadeUnlimitedScore, GetLocalizedGameModeName(modeType), currentScore);
                    break;
                case PresenceType.CustomQuestRallyArcade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCustomQuestRallyArcade, GetLocalizedGameModeName(modeType));
                    break;
                // Queueing and replay texts pick one of three strings by open-slot count: 0 has no
                // number, 1 uses a singular string, and any other value passes the count. For
                // example, 3 slots gives the "multiple" string with 3 as its value.
                case PresenceType.PvpQueueing:
                    // Only 0 and 1 are special-cased, so a negative count also falls into the
                    // "multiple" branch and is shown as the number.
                    if (numberOfOpenSlots == 0)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMulitplayerPvpQueueingGenericNoOpenSlots, GetLocalizedGameModeName(modeType));
                    }
                    else if (numberOfOpenSlots == 1)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMulitplayerPvpQueueingGenericOneOpenSlot, GetLocalizedGameModeName(modeType));
                    }
                    else
                    {
                        localizedString = Strings.Localize(StringId.PresenceMulitplayerPvpQueueingGenericMultipleOpenSlots, GetLocalizedGameModeName(modeType), numberOfOpenSlots);
                    }

                    break;
                // Same three-way slot split as PvP queueing, with the co-op string ids.
                case PresenceType.CoopQueueing:
                    if (numberOfOpenSlots == 0)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerCoopQueueingGenericNoOpenSlots, GetLocalizedGameModeName(modeType));
                    }
                    else if (numberOfOpenSlots == 1)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerCoopQueueingGenericOneOpenSlot, GetLocalizedGameModeName(modeType));
                    }
                    else
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerCoopQueueingGenericMultipleOpenSlots, GetLocalizedGameModeName(modeType), numberOfOpenSlots);
                    }

                    break;
                case PresenceType.CascadeDailyMulticolorWin:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeDailyMulticolorWin, GetWorldNumber(levelId), starRating);
                    break;
                case PresenceType.CascadeDailyStoryLoresmithsRetreat:
                    localizedString = Strings.Localize(StringId.PresenceGameplayCascadeDailyLoresmithsRetreat, GetWorldAndLevelIdentifier(levelId));
                    break;
                case PresenceType.EndlessScoreCascade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessScoreCascade, GetLocalizedGameModeName(modeType), currentScore);
                    break;
                case PresenceType.EndlessTourStarsCascade:
                    localizedString = Strings.Localize(StringId.PresenceGameplayEndlessTourStarsCascade, GetLocalizedGameModeName(modeType));
                    break;
                // Replay types use the same 0 / 1 / many slot split as the queueing types.
                case PresenceType.ArcadeReplay:
                    if (numberOfOpenSlots == 0)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerArcadeReplayNoOpenSlots, GetLocalizedGameModeName(modeType));
                    }
                    else if (numberOfOpenSlots == 1)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerArcadeReplayOneOpenSlot, GetLocalizedGameModeName(modeType));
                    }
                    else
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerArcadeReplayMultipleOpenSlots, GetLocalizedGameModeName(modeType), numberOfOpenSlots);
                    }

                    break;
                case PresenceType.CustomQuestRallyReplay:
                    if (numberOfOpenSlots == 0)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerCustomQuestRallyReplayNoOpenSlots, GetLocalizedGameModeName(modeType));
                    }
                    else if (numberOfOpenSlots == 1)
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerCustomQuestRallyReplayOneOpenSlot, GetLocalizedGameModeName(modeType));
                    }
                    else
                    {
                        localizedString = Strings.Localize(StringId.PresenceMultiplayerCustomQuestRallyReplayMultipleOpenSlots, GetLocalizedGameModeName(modeType), numberOfOpenSlots);
                    }

                    break;
                // Generic and any unlisted presence type both produce the casual-play text, so new
                // enum values still get a string.
                case PresenceType.Generic:
                    localizedString = Strings.Localize(StringId.PresenceGenericCasualPlay);
                    break;
                default:
                    localizedString = Strings.Localize(StringId.PresenceGenericCasualPlay);
                    break;
            }
        }
    }
}
