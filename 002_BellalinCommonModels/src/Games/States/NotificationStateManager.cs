using Bellalin.Common.Models.Games.Modes;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Decides which notification screen (completed quest, personal best, story unlocks) comes
    /// before the screen a state was leaving for. The leaving state parks that screen in
    /// PendingState, or a cutscene in PendingCutscene, and the notification screens continue there.
    /// Story unlocks return to the map, so they are offered only after the match results, not
    /// straight from a match being played.
    /// </summary>
    public static class NotificationStateManager
    {
        private static GameStateType leavingState;

        public static GameStateChangeRequest? PendingState { get; set; }

        public static CutscenePlayer PendingCutscene { get; set; }

        public static bool CanShowState(GameStateType currentState, IVersus versus, bool isStoryTrial, out GameStateType stateType)
        {
            if (currentState != GameStateType.ChallengeUnlockedMenu && currentState != GameStateType.PersonalBestMenu)
            {
                leavingState = currentState;
            }

            bool storyUnlocks = leavingState != GameStateType.Playing && versus.MatchSettings.ModeType.IsStoryMode();
            if (ChallengeUnlockedMenu.CanUnlockChallenge(versus))
            {
                stateType = GameStateType.ChallengeUnlockedMenu;
            }
            else if (PersonalBestMenu.CanUnlockPersonalBest(versus))
            {
                stateType = GameStateType.PersonalBestMenu;
            }
            else if (storyUnlocks && AvatarUnlockedMenu.CanUnlockAvatar(versus))
            {
                stateType = GameStateType.AvatarUnlockedMenu;
            }
            else if (storyUnlocks && ModifierUnlockedMenu.CanUnlockModifier(versus, isStoryTrial))
            {
                stateType = GameStateType.ModifierUnlockedMenu;
            }
            else if (storyUnlocks && SkipTokenUnlockedMenu.CanUnlockToken(versus))
            {
                stateType = GameStateType.SkipTokenUnlockedMenu;
            }
            else if (storyUnlocks && MaxModifiersUnlockedMenu.CanUnlockMaxModifiers(versus))
            {
                stateType = GameStateType.MaxModifiersUnlockedMenu;
            }
            else
            {
                stateType = GameStateType.None;
            }

            return stateType != GameStateType.None;
        }
    }
}
