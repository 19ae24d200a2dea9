/*
 * Carries a fixed set of boolean switches, all passed positionally into one constructor, and
 * publishes the most recently constructed instance through the static Instance property. The class
 * holds no logic of its own: every flag is a plain public get/set property. Any code holding the
 * object, including through Instance, may flip a flag after construction, and every other reader
 * of that same object sees the change. Nothing here checks combinations of flags.
 */
using Bellalin.Common.Models.Network;

namespace Bellalin.Common.Models.Settings
{
    public sealed class ExpoSettings
    {
        /// <summary>
        /// Null until the first constructor call completes. Each later construction replaces it, so
        /// the last instance built wins; earlier instances keep their values but are no longer
        /// reachable through here.
        /// </summary>
        public static ExpoSettings Instance { get; private set; }

        public bool AllowJumpToTitleWithCheatCode { get; set; }

        public bool StartPuzzleRaceGameModeFromTitleScreenWithAllBots { get; set; }

        public bool AlwaysUnlockAllLevels { get; set; }

        public bool SkipBossBattleInOverworld { get; set; }

        public bool AllowMultiplayerPausing { get; set; }

        public bool CheckForHumanPlayerChanges { get; set; }

        public bool ShowMenuButtonWhenUsingTouch { get; set; }

        public bool QuitPlayingWhenHostDropsOut { get; set; }

        public bool MakePlayerRobotWhenDroppingOut { get; set; }

        public bool MakePlayerRobotWhenIdleTooLong { get; set; }

        public bool NeverShowExitOption { get; set; }

        public bool AllowChangingHandicap { get; set; }

        public bool AllowExitMultiplayerConfiguring { get; set; }

        public bool AlwaysAddBots { get; set; }

        public bool ShowSimulationPickUpAndPlayMessage { get; set; }

        public bool AlwaysHideCursor { get; set; }

        public bool AllowMouseEnterAndExitEvents { get; set; }

        public bool NeverShowBackButton { get; set; }

        public bool AllowTouchMenuButton { get; set; }

        public bool CalculateMouseOpacity { get; set; }

        public bool ShowMiniTitleInBackgroundManager { get; set; }

        public bool AllowChallenges { get; set; }

        public bool ResetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame { get; set; }

        public bool NeverAllowEndlessRounds { get; set; }

        public bool ClearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying { get; set; }

        public bool AlwaysPlayCutScenes { get; set; }

        public bool EnableFakeProfile { get; set; }

        /// <summary>
        /// Parameters map one-to-one, in order, onto the 27 properties of the same name. Because
        /// every parameter is bool, swapping two arguments compiles without error and silently
        /// swaps the two settings, so callers must keep the declared order.
        /// </summary>
        public ExpoSettings(bool allowJumpToTitleWithCheatCode, bool startPuzzleRaceGameModeFromTitleScreenWithAllBots, bool alwaysUnlockAllLevels,
            bool skipBossBattleInOverworld, bool allowMultiplayerPausing, bool checkForHumanPlayerChanges, bool showMenuButtonWhenUsingTouch,
            bool quitPlayingWhenHostDropsOut, bool makePlayerRobotWhenDroppingOut, bool makePlayerRobotWhenIdleTooLong, bool neverShowExitOption, bool allowChangingHandicap,
            bool allowExitMultiplayerConfiguring, bool alwaysAddBots, bool showSimulationPickUpAndPlayMessage, bool alwaysHideCursor,
            bool allowMouseEnterAndExitEvents, bool neverShowBackButton, bool allowTouchMenuButton, bool calculateMouseOpacity, bool showMiniTitleInBackgroundManager,
            bool allowChallenges, bool resetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame, bool neverAllowEndlessRounds,
            bool clearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying, bool alwaysPlayCutScenes, bool enableFakeProfile)
        {
            // Plain copies; no flag depends on another at construction time, so the order of these
            // assignments matters only in that Instance is set last.
            this.AllowJumpToTitleWithCheatCode = allowJumpToTitleWithCheatCode;
            this.StartPuzzleRaceGameModeFromTitleScreenWithAllBots = startPuzzleRaceGameModeFromTitleScreenWithAllBots;
            this.AlwaysUnlockAllLevels = alwaysUnlockAllLevels;
            this.SkipBossBattleInOverworld = skipBossBattleInOverworld;
            this.AllowMultiplayerPausing = allowMultiplayerPausing;
            this.CheckForHumanPlayerChanges = checkForHumanPlayerChanges;
            this.ShowMenuButtonWhenUsingTouch = showMenuButtonWhenUsingTouch;
            this.QuitPlayingWhenHostDropsOut = quitPlayingWhenHostDropsOut;
            this.MakePlayerRobotWhenDroppingOut = makePlayerRobotWhenDroppingOut;
            this.MakePlayerRobotWhenIdleTooLong = makePlayerRobotWhenIdleTooLong;
            this.NeverShowExitOption = neverShowExitOption;
            this.AllowChangingHandicap = allowChangingHandicap;
            this.AllowExitMultiplayerConfiguring = allowExitMultiplayerConfiguring;
            this.AlwaysAddBots = alwaysAddBots;
            this.ShowSimulationPickUpAndPlayMessage = showSimulationPickUpAndPlayMessage;
            this.AlwaysHideCursor = alwaysHideCursor;
            this.AllowMouseEnterAndExitEvents = allowMouseEnterAndExitEvents;
            this.NeverShowBackButton = neverShowBackButton;
            this.AllowTouchMenuButton = allowTouchMenuButton;
            this.CalculateMouseOpacity = calculateMouseOpacity;
            this.ShowMiniTitleInBackgroundManager = showMiniTitleInBackgroundManager;
            this.AllowChallenges = allowChallenges;
            this.ResetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame = resetAllSettingsAndRecreateExpoSettingsAfterMultiplayerGame;
            this.NeverAllowEndlessRounds = neverAllowEndlessRounds;
            this.ClearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying = clearAllBotStatsAndBoardsIfOnePlayerJoinsOverAllBotsPlaying;
            this.AlwaysPlayCutScenes = alwaysPlayCutScenes;
            this.EnableFakeProfile = enableFakeProfile;
            // Assigned only after every property has been set, so Instance never exposes a partly
            // filled object. This runs on every construction, so creating even a temporary
            // ExpoSettings also replaces the global instance.
            Instance = this;
        }
    }
}
