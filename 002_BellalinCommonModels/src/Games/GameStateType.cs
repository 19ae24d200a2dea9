/*
 * Identifies every screen or menu state the game can be in. IVersus.CreateGameState builds a state
 * from a value, and each IGameState reports its own value. Values count from zero, with None at 0
 * and RateGameMenu at 41, so the trailing _NumberOfGameStateTypes equals 42, the number of members
 * before it.
 */
namespace Bellalin.Common.Models.Games
{
    public enum GameStateType
    {
        None,
        Attracting,
        Challenges,
        Configuring,
        ConnectToPendingSession,
        LobbyMenu,
        LobbySettings,
        OnlineSettingsMenu,
        Overworld,
        Pausing,
        PlayerListMenu,
        PlayerSettingsMenu,
        Playing,
        SelectMode,
        SelectMultiplayerMode,
        Title,
        WaitingOnSession,
        FatalError,
        AwayFromKeyboardMenu,
        ConfirmationMenu,
        ConfigureModifiersMenu,
        ChallengeUnlockedMenu,
        PracticePuzzleDifficultySelectionMenu,
        AvatarUnlockedMenu,
        ModifierUnlockedMenu,
        PersonalBestMenu,
        OptionsMenu,
        CutscenePlayer,
        Credits,
        SkipTokenUnlockedMenu,
        MaxModifiersUnlockedMenu,
        Engagement,
        Alert,
        SigningIn,
        SelectExtra,
        PairController,
        ArcadeTrialExpired,
        ArcadeLeaderboard,
        SelectModifierFlow,
        GiveSteamKeyTitleMenu,
        SelectHostMultiplayer,
        /// <summary>
        /// New states belong above the meta member so that its value keeps matching the count.
        /// </summary>
        RateGameMenu,

        // Meta
        _NumberOfGameStateTypes
    }
}
