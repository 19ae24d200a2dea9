/*
 * Declares factory methods for the game's network messages: chat control, game start and stop
 * events, game and lobby state, input and state windows, session lifecycle, scoreboard queries,
 * presence, sync errors and voice. Every method returns the common NetworkMessage type, so callers
 * choose the kind of message by which method they call. Create is the reading side: it builds a
 * message from data read through a BinaryReader for a given sender, and it uses an
 * IPresenceFactory for presence content.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Stats;
using System.Collections.Generic;
using System.IO;

namespace Bellalin.Common.Models.Network.Messages
{
    public interface INetworkMessageFactory
    {
        /// <summary>
        /// The sender is supplied by the caller alongside the reader, and the presence factory is
        /// passed in on each call rather than held by the factory.
        /// </summary>
        NetworkMessage Create(PlayerId sender, BinaryReader reader, IPresenceFactory presenceFactory);

        NetworkMessage CreateChatStart(PlayerId[] players);

        NetworkMessage CreateChatAddPlayer(PlayerId player);

        /// <summary>
        /// One method covers both directions: the bool chooses muting or unmuting, and this
        /// interface has no separate unmute method.
        /// </summary>
        NetworkMessage CreateChatMutePlayer(PlayerId player, bool shouldMute);

        NetworkMessage CreateChatRemovePlayer(PlayerId player);

        NetworkMessage CreateChatVoiceStatus(PlayerId player, VoiceState voiceState);

        NetworkMessage CreateEventGameStart(ModeType modeType);

        NetworkMessage CreateEventGameStop(PlayerId lastWinner);

        /// <summary>
        /// Carries the whole match setup in one message: players, seeds, scores, mode and its three
        /// settings objects, and two round ids. activeAvatar is nullable, so a state can be built
        /// with no avatar.
        /// </summary>
        NetworkMessage CreateGameState(
            PlayerId sender,
            AvatarType? activeAvatar,
            PlayerId lastWinner,
            byte taunt,
            PlayerId[] playersInGame,
            int handicapFloor,
            List<int> seeds,
            int[] scores,
            ModeType modeType,
            MatchModeLimitSettings matchModeLimitSettings,
            PuzzleSettings puzzleSettings,
            RoundSettings roundSettings,
            int roundId,
            int gameStartRoundId);

        /// <summary>
        /// The largest message. Besides input acks, history windows and row requests, it carries a
        /// compressed payload and a game-state byte array for gameStatePlayer, along with a second
        /// set of state ack counters. compressedDataSize is passed apart from the array rather than
        /// taken from its length.
        /// </summary>
        NetworkMessage CreateInputWindow(
            PlayerId sender,
            PlayerId player,
            int roundId,
            uint ackAck,
            uint ackTick,
            uint historyTick,
            HistoryAck[] historyAcks,
            HistoryWindow[] historyWindows,
            RowRequest[] rowRequests,
            MessageQueue messageQueue,
            uint compressedDataSize,
            byte[] compressedData,
            PlayerId gameStatePlayer,
            byte[] gameState,
            int[] scores,
            uint stateAckAck,
            uint stateAckTick,
            uint stateHistoryTick);

        /// <summary>
        /// Describes one player: character, slot, readiness, round joined, platform, experience,
        /// handicap and an int for unlocked avatars, plus additionalData bytes.
        /// </summary>
        NetworkMessage CreateIntroduction(
            PlayerId sender,
            PlayerId player,
            int character,
            bool hasSlot,
            bool isReady,
            int roundJoined,
            PlatformServicesType platformServicesType,
            int slot,
            int experience,
            int handicap,
            int unlockedAvatars,
            byte[] additionalData);

        NetworkMessage CreateLobbyState(PlayerId sender, AvatarType? activeAvatar, PlayerId lastWinner, int[] scores, int roundId);

        /// <summary>
        /// Two plain ints, additionalInfo1 and additionalInfo2, travel with the action type, source
        /// and target players, and the target slot.
        /// </summary>
        NetworkMessage CreateMatchAction(PlayerId sender, PlayerId sourcePlayer, PlayerId targetPlayer, int targetSlot, uint tick, MatchActionType matchActionType, byte[] gameState, int[] scores, int roundId, int additionalInfo1, int additionalInfo2);

        /// <summary>
        /// Players and ranks are passed as two separate arrays, as they are for join and rank
        /// change.
        /// </summary>
        NetworkMessage CreateNetworkCreateSession(PlayerId[] players, int[] ranks, NetworkSessionSettings settings);

        NetworkMessage CreateNetworkJoinSession(SessionId sessionId, PlayerId[] players, int[] ranks);

        NetworkMessage CreateNetworkLeaveSession(SessionId sessionId, PlayerId[] players);

        NetworkMessage CreateNetworkPlayerConnected(PlayerId player, ulong machineId);

        NetworkMessage CreateNetworkPlayerDisconnected(PlayerId player, PlayerId host);

        /// <summary>
        /// Player ids and machine ids arrive as two separate arrays, together with the host and the
        /// player limit.
        /// </summary>
        NetworkMessage CreateNetworkSessionConnected(SessionId sessionId, PlayerId host, PlayerId[] players, ulong[] machineIds, int maxNetworkPlayers, NetworkSessionSettings settings);

        /// <summary>
        /// errorCode defaults to 0. Default values are bound at compile time, so calls made through
        /// this interface get 0 when they omit it, whatever an implementation declares.
        /// </summary>
        NetworkMessage CreateNetworkSessionDisconnected(SessionState error, int errorCode = 0);

        NetworkMessage CreateNetworkSessionDataChange(PlayerId host, int maxNetworkPlayers, NetworkSessionSettings settings);

        /// <summary>
        /// Takes the same width, height and RGBA inputs as IPictureFactory.CreatePicture, plus a
        /// display name.
        /// </summary>
        NetworkMessage CreateNetworkPlayerDataChange(PlayerId player, string name, uint width, uint height, byte[] rgba);

        NetworkMessage CreateNetworkQueryScores(PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize);

        /// <summary>
        /// Has exactly the same parameters as CreateNetworkQueryScores, so a cancel names the same
        /// player, board, type and page.
        /// </summary>
        NetworkMessage CreateNetworkQueryScoresCancel(PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize);

        NetworkMessage CreateNetworkQuerySessions(PlayerId[] players, int[] ranks, NetworkSessionSettings settings);

        /// <summary>
        /// Takes no arguments, unlike the scores cancel, which names the page it cancels.
        /// </summary>
        NetworkMessage CreateNetworkQuerySessionsCancel();

        NetworkMessage CreateNetworkScoreAdd(PlayerId player, int character, PlatformServicesType platformType, ScoreboardId scoreboardId, int rank, int score);

        /// <summary>
        /// Nests NetworkScoreNetworkMessage entries inside a single list message.
        /// </summary>
        NetworkMessage CreateNetworkScoreList(ScoreboardResultState scoreboardResultState, List<NetworkScoreNetworkMessage> scores, ScoreboardId scoreboardId, ScoreboardType scoreboardType);

        NetworkMessage CreateNetworkSessionList(ISessionList sessionsFound);

        NetworkMessage CreateNetworkSessionHostChange(PlayerId newHost);

        NetworkMessage CreateNetworkSessionMemberChange(int maxPlayers);

        NetworkMessage CreateNetworkSessionRankChange(PlayerId[] players, int[] ranks);

        NetworkMessage CreateNetworkPresenceChange(PlayerId player, PresenceData presence);

        /// <summary>
        /// Carries a tick, a round, a length flag, a byte position, and the local and network
        /// values at that position.
        /// </summary>
        NetworkMessage CreatePlayerOutOfSync(PlayerId sender, PlayerId player, uint tick, int roundId, bool isLengthProblem, byte position, byte localValue, byte networkValue);

        NetworkMessage CreateRemoveProfile(PlayerId sender, PlayerId player);

        NetworkMessage CreateSettingsChange(PlayerId sender, bool[] closedSlots, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings);

        /// <summary>
        /// Three separate arrays: player ids, characters and rounds joined.
        /// </summary>
        NetworkMessage CreateSlotChange(PlayerId sender, PlayerId[] playerIds, int[] characters, int[] roundJoined);

        /// <summary>
        /// Nests a list of other NetworkMessage objects, and also carries its own compressed
        /// payload with a separate size.
        /// </summary>
        NetworkMessage CreateStateWindow(
            PlayerId sender,
            uint stateAckAck,
            uint stateAckTick,
            uint stateHistoryTick,
            int roundId,
            List<NetworkMessage> stateMessages,
            MessageQueue messageQueue,
            uint compressedDataSize,
            byte[] compressedData);

        /// <summary>
        /// The size is passed apart from the compressed byte array.
        /// </summary>
        NetworkMessage CreateVoiceData(PlayerId sender, uint compressedDataSize, byte[] compressedData);
    }
}
