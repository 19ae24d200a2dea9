using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Presence
{
    /// <summary>
    /// Narrows the short strategy: maps game states into a smaller set of presence types and
    /// overrides the text for one of them, with everything else handled by the base short strategy.
    /// </summary>
    public class UnityPresenceStrategyShortScoped : UnityPresenceStrategyShort
    {
        /// <summary>
        /// The branches are tested in order, and only the first one that matches passes a type to
        /// SetIfValueless.
        /// </summary>
        protected override void DeterminePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType)
        {
            // The outcome screen counts as gameplay below, unless its session is closed.
            var isOutcomeScreen = (GameStateType.OutcomeScreen == gameStateType);
            var isGameplay = (GameStateType.Gameplay == gameStateType
                              || GameStateType.OnboardingMinigame == gameStateType
                              || GameStateType.GameplayReplay == gameStateType
                              || GameStateType.GameplayCrackTheCode == gameStateType
                              || GameStateType.GameplayWordFigLeaderboard == gameStateType
                              || GameStateType.GameplayAITutorial == gameStateType
                              || GameStateType.GameplayFreeplayLeaderboard == gameStateType
                              || isOutcomeScreen);

            // This menu check must come before the gameplay branch. A closed-session outcome
            // screen is also in isGameplay, and only this earlier test sends it to Menus.
            if (gameStateType == GameStateType.MainMenu
                || gameStateType == GameStateType.Shop
                || gameStateType == GameStateType.MapView
                || gameStateType == GameStateType.ArmyView
                || gameStateType == GameStateType.TileSelect
                || gameStateType == GameStateType.Pets
                || gameStateType == GameStateType.PostGameMultiplayerResults
                || gameStateType == GameStateType.Customize
                || gameStateType == GameStateType.CustomizeAvatar
                || gameStateType == GameStateType.CustomizeFlag
                || gameStateType == GameStateType.CustomizeCursor
                || gameStateType == GameStateType.LeaderboardListView
                || gameStateType == GameStateType.ScoreboardView
                || gameStateType == GameStateType.Presentation
                || gameStateType == GameStateType.SplashScreen
                || gameStateType == GameStateType.LoadingScreen
                || gameStateType == GameStateType.HijackedByOs
                || (isOutcomeScreen && sessionState == SessionState.Closed))
            {
                SetIfValueless(ref presenceType, PresenceType.Menus);
            }
            else if (gameStateType == GameStateType.EndlessOutcome
                     || gameStateType == GameStateType.LocationOutcome
                     || gameStateType == GameStateType.BuildingOpeningOutcome)
            {
                SetIfValueless(ref presenceType, PresenceType.CascadeDailyStoryLoresmithsRetreat);
            }
            else if (gameStateType == GameStateType.TouchMundiGuide)
            {
                SetIfValueless(ref presenceType, PresenceType.CascadeDailyMulticolorWin);
            }
            else if (gameStateType == GameStateType.ChallengeView
                     || gameStateType == GameStateType.QuestWingsView
                     || gameStateType == GameStateType.QuestWingsCompletionView
                     || gameStateType == GameStateType.MatchingQuestContentView
                     || gameStateType == GameStateType.MatchingQuestContentOutcome
                     || gameStateType == GameStateType.BuildingOpeningQueueing
                     || gameStateType == GameStateType.GameplayReplayLike
                     || gameStateType == GameStateType.LobbyView
                     || gameStateType == GameStateType.MatchmakingView
                     || gameStateType == GameStateType.CharacterSelect
                     || (modeType.IsMultiplayer() && sessionPrivacy != SessionPrivacy.Public
                         || (gameStateType == GameStateType.PauseMenu || isGameplay)))
            {
                // Inside the active branch the mode decides the type. Locations is checked first,
                // then story, then arcade, and any other mode gets the replay-style type.
                if (modeType == ModeType.Locations)
                {
                    SetIfValueless(ref presenceType, PresenceType.CascadeDailyMulticolorWin);
                }
                else if (modeType.IsStoryMode())
                {
                    SetIfValueless(ref presenceType, PresenceType.CascadeDailyStoryLoresmithsRetreat);
                }
                else if (modeType.IsArcade())
                {
                    SetIfValueless(ref presenceType, PresenceType.EndlessScoreCascade);
                }
                else
                {
                    SetIfValueless(ref presenceType, PresenceType.CustomQuestRallyReplay);
                }
            }
            else
            {
                // Any state not listed above ends as Generic, so an unknown game state still gets
                // a presence.
                SetIfValueless(ref presenceType, PresenceType.Generic);
            }
        }

        protected override void LocalizePresenceType(ModeType modeType, int currentScore, SessionState sessionState, GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots, ref PresenceType? presenceType, out string localizedString)
        {
            // This type gets its own text: a building-opening string built from the world number
            // and then placed as the argument of the outer short string. All other types use the
            // short strategy's texts.
            if (presenceType.Value == PresenceType.CascadeDailyStoryLoresmithsRetreat)
            {
                localizedString = Strings.Localize(StringId.PresenceGameplayEndlessScoreCascadeShort, Strings.Localize(StringId.PresenceBuildingOpening, GetWorldNumber(levelId)));
            }
            else
            {
                // Arguments are passed through unchanged, so the base sees the same presenceType
                // and sets localizedString.
                base.LocalizePresenceType(modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots, ref presenceType, out localizedString);
            }
        }
    }
}
