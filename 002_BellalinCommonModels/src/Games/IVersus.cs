/*
 * Declares the top-level game object. It owns the current match, the session manager, input,
 * puzzle and presence factories, and the match and service settings. It also holds the shared
 * visual layer: avatar, background, foreground, horizontal offset, dancing avatars and fireworks.
 * CreateMatch, ClearMatch and DestroyCurrentMatch manage the match. CreateGameState turns a
 * GameStateType into a state object.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Games
{
    public interface IVersus
    {
        IMatch Match { get; }

        ISessionManager SessionManager { get; }

        AvatarType CurrentAvatar { get; }
        /// <summary>
        /// Nullable, matching IGameState.BackgroundType, so a state may leave the background unset.
        /// </summary>
        BackgroundType? CurrentBackground { get; }
        int CurrentBackgroundSpeed { get; }
        ForegroundType CurrentForeground { get; }

        bool AutomaticallyStartNextMatch { get; set; }

        // This is only intended for use by the cutscene player, which needs to be able to jump directly to the next puzzle, with no states in between.
        bool AutomaticallyMoveToNextPuzzle { get; set; }
        bool LevelJustCleared { get; set; }

        bool AutomaticallyLaunchDifficultySelectionMenu { get; set; }

        IPuzzleModeFactory PuzzleFactory { get; }
        IPresenceFactory PresenceFactory { get; }
        MatchModeSettings MatchSettings { get; }
        GameServiceSettings GameServiceSettings { get; }

        /// <summary>
        /// Current and target horizontal offsets, both settable, kept as two separate values.
        /// </summary>
        float XOffset { get; set; }
        float TargetXOffset { get; set; }

        IInputManager InputManager { get; }

        /// <summary>
        /// Builds the alert state for a session state, tied to the host's controller.
        /// </summary>
        IGameState CreateAlertMenuForSessionState(SessionState sessionState, IController hostController);
        void ClearMatch();
        void CreateMatch();
        void DestroyCurrentMatch();
        /// <summary>
        /// Returns placements as an int array and reports through the out flag when the game has no
        /// winner.
        /// </summary>
        int[] CalculatePlacements(out bool gameHasNoWinner);

        /// <summary>
        /// The controller defaults to null, so callers may build a state without one.
        /// </summary>
        IGameState CreateGameState(GameStateType gameStateType, IController controller = null);
        void SetPartyMode(bool enabled);

        /// <summary>
        /// The avatars, fireworks and playing flag shared by every match.
        /// </summary>
        List<DancingAvatar> DancingAvatars { get; }
        /// <summary>
        /// Fireworks are gated by CanShowFireworks and counted by FireworksToLaunch.
        /// </summary>
        bool CanShowFireworks { get; set; }
        int FireworksToLaunch { get; set; }
        bool IsPlaying { get; set; }
        void HideAvatars();
    }
}
