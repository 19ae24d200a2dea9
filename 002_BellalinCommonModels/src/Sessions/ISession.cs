/*
 * Describes one play session, local or networked: its lobby and game state, its players, and the
 * calls a game makes as rounds run. Round changes and match actions are published through the two
 * events. Callers feed the session through the tick, match-action, Local round and On player
 * calls. Being IDisposable, a session is released through Dispose when it is no longer needed.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Matches.Targeters;
using Bellalin.Common.Models.Players;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Sessions
{
    public enum RoundChangeType
    {
        RoundOver,
        GameOver,
        GameStart,
    }

    /// <summary>
    /// Internal, so it is visible only inside this assembly, unlike the public RoundChangeType
    /// above.
    /// </summary>
    internal enum RoundChangeReason
    {
        GameStart,
        GameInProgress,
        RoundChange,
        SettingsChange,
        GameStop,
    }

    public interface ISession : IDisposable
    {
        event EventHandler<MatchActionEventArgs> MatchAction;
        event EventHandler<RoundChangeEventArgs> RoundChange;

        /// <summary>
        /// Nullable, so callers must check HasValue before reading the avatar.
        /// </summary>
        AvatarType? ActiveAvatar { get; }
        int CurrentRound { get; }
        int HandicapFloor { get; }
        bool HasGameStarted { get; }
        IPlayer Host { get; set; }
        IPlayer LastWinner { get; }
        bool InLobby { get; }
        bool InMenu { get; set; }
        bool IsLocal { get; }
        bool IsLocalPlayerHost { get; }
        bool IsSessionConnected { get; }
        SessionPrivacy SessionPrivacy { get; set; }
        SessionState SessionState { get; }
        int ErrorCode { get; }
        bool FinishedEarly { get; }
        bool ShouldPromptBeforeLeaving { get; }
        bool ShowStatsPostGame { get; }
        bool TreatBotSlotsAsClosed { get; set; }

        /// <summary>
        /// The maximum number of players allowed in the lobby
        /// </summary>
        int MaxPlayers { get; }

        /// <summary>
        /// The number of empty slots available in the lobby for new players to join
        /// </summary>
        int NumberOfOpenSlots { get; }

        List<IPlayer> Players { get; }
        SessionId SessionId { get; }
        ISimulationTargeter SimulationTargeter { get; }

        /// <summary>
        /// Returns a bool, so callers should check the result rather than assume the controller
        /// joined.
        /// </summary>
        bool AddLocalPlayer(IController controller);
        /// <summary>
        /// The tick is a uint, so its range is 0 to 4294967295.
        /// </summary>
        void AdvanceTick(uint tick, PlayerId player);
        void EnqueueMatchAction(MatchAction action);
        void LocalRoundSetup();
        void LocalRoundStarted();
        /// <summary>
        /// The taunt is a single byte, 0 to 255.
        /// </summary>
        void LocalRoundEnded(IPlayer winner, byte taunt, bool gameTimeEnded);
        void LocalGameEnded(IPlayer winner);
        void MoveSimulation(IPlayer player, bool moveRight);
        void OnActionStarted(IPlayer player);
        void OnActionEnded(IPlayer player, int oldPosition, int newPosition, ActionType actionsHandled);
        /// <summary>
        /// Same flag-and-two-bytes shape as ISimulation.StartWithCheckpoint, so checkpoint data can
        /// pass between the two unchanged.
        /// </summary>
        void OnPlayerCheckpoint(IPlayer player, bool isPatternVirtual, byte firstPatternSlot, byte secondPatternSlot);
        void OnPlayerSpawning(IPlayer player, bool spawningStarted);
        /// <summary>
        /// Position and both compared values are bytes, so each lies in 0 to 255.
        /// </summary>
        void PlayerOutOfSync(IPlayer player, uint tick, bool isLengthProblem, byte position, byte localValue, byte networkValue);
        void RemoveNetworkPlayer(IPlayer player);
        void ReturnToLobby();
        void StartGame();
        void Update(float elapsedTime);
    }
}
