/*
 * Builds NetworkMessage subclasses in two directions. Create decodes an incoming stream by reading
 * its leading type byte and handing the reader to the matching subclass's reading constructor. The
 * Create* helpers build outgoing messages from plain values. Many subclasses are shared by several
 * types, so the type chosen decides which fields a message carries, and the helpers fill unused
 * fields with null, zero, empty ids or a fixed filler. The presence factory passed to Create is
 * kept in a field and replaced on each call.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Sessions;
using System.IO;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Network.Messages 
{
    public class NetworkMessageFactory : INetworkMessageFactory
    {
        /// <summary>
        /// Set on every Create call and read when building player messages, so it holds whatever
        /// factory the latest call supplied.
        /// </summary>
        private IPresenceFactory presenceFactory;

        #region INetworkMessageFactory

        /// <summary>
        /// Expects the reader to be positioned at a message's type byte, which
        /// RemoveProfileNetworkMessage.Serialize writes first; the subclass constructor then reads
        /// the rest, including the trailing guard where that constructor checks it. A type byte
        /// that matches no case leaves message null, so the caller gets null back rather than an
        /// exception.
        /// </summary>
        public NetworkMessage Create(PlayerId sender, BinaryReader reader, IPresenceFactory presenceFactory)
        {
            this.presenceFactory = presenceFactory;

            // Consumes exactly one byte, so every subclass reading constructor below starts at the
            // message body.
            NetworkMessageType type = (NetworkMessageType) reader.ReadByte();

            NetworkMessage message = null;

            switch (type)
            {
                // Five round-level types share one class; the type is passed through so the
                // message records which variant it is.
                case NetworkMessageType.SettingsChange:
                case NetworkMessageType.LobbyState:
                case NetworkMessageType.NetworkEventGameStart:
                case NetworkMessageType.NetworkEventGameStop:
                case NetworkMessageType.GameState:
                    message = new RoundStateNetworkMessage(type, sender, reader);
                    break;

                case NetworkMessageType.SlotChange:
                    message = new SlotChangeNetworkMessage(sender, reader);
                    break;

                // All five input-window variants share one class, which also receives this factory
                // and the presence factory.
                case NetworkMessageType.InputWindowWithVoiceDataAndGameState:
                case NetworkMessageType.InputWindow:
                case NetworkMessageType.InputWindowWithVoiceData:
                case NetworkMessageType.InputWindowWithGameState:
                case NetworkMessageType.InputWindowWithStats:
                    message = new InputWindowNetworkMessage(type, sender, reader, this, presenceFactory);
                    break;

                case NetworkMessageType.Introduction:
                case NetworkMessageType.IntroductionWithData:
                    message = new IntroductionNetworkMessage(type, sender, reader);
                    break;
                
                case NetworkMessageType.NetworkChatStart:
                case NetworkMessageType.NetworkChatAddPlayer:
                case NetworkMessageType.NetworkChatRemovePlayer:
                case NetworkMessageType.NetworkChatMutePlayer:
                case NetworkMessageType.NetworkChatUnmutePlayer:
                case NetworkMessageType.NetworkChatPlayerIsTalking:
                case NetworkMessageType.NetworkChatPlayerIsQuiet:
                case NetworkMessageType.NetworkChatPlayerIsMuted:
                    message = new ChatNetworkMessage(type, sender, reader);
                    break;

                case NetworkMessageType.MatchAction:
                    message = new MatchActionNetworkMessage(sender, reader);
                    break;

                // Session messages are built without the sender argument, unlike most other cases.
                case NetworkMessageType.NetworkCreateSession:
                case NetworkMessageType.NetworkJoinSession:
                case NetworkMessageType.NetworkLeaveSession:
                case NetworkMessageType.NetworkSessionConnected:
                case NetworkMessageType.NetworkSessionDisconnected:
                case NetworkMessageType.NetworkSessionDataChange:
                case NetworkMessageType.NetworkQuerySessions:
                case NetworkMessageType.NetworkSessionMemberChange:
                case NetworkMessageType.NetworkQuerySessionsCancel:
                case NetworkMessageType.NetworkSessionRankChange:
                    message = new NetworkSessionNetworkMessage(type, reader);
                    break;

                // Player-level messages get the presence factory from the field, which holds the
                // same object as the parameter at this point.
                case NetworkMessageType.NetworkPlayerConnected:
                case NetworkMessageType.NetworkPlayerDisconnected:
                case NetworkMessageType.NetworkPlayerDataChange:
                case NetworkMessageType.NetworkSessionHostChange:
                case NetworkMessageType.NetworkPresenceChange:
                    message = new NetworkPlayerNetworkMessage(type, sender, reader, this.presenceFactory);
                    break;

                // Score lists, session lists and single scores are also read without a sender.
                case NetworkMessageType.NetworkScoreList:
                    message = new NetworkScoreListNetworkMessage(reader);
                    break;

                case NetworkMessageType.NetworkSessionList:
                    message = new NetworkSessionListNetworkMessage(reader);
                    break;

		        case NetworkMessageType.PlayerOutOfSync:
			        message = new PlayerOutOfSyncNetworkMessage(sender, reader);
			        break;

                case NetworkMessageType.RemoveProfile:
                    message = new RemoveProfileNetworkMessage(sender, reader);
                    break;

                // Like input windows, state windows receive this factory along with the presence
                // factory.
                case NetworkMessageType.StateWindow:
                case NetworkMessageType.StateWindowWithVoiceData:
                    message = new StateWindowNetworkMessage(type, sender, reader, this, presenceFactory);
                    break;

                case NetworkMessageType.NetworkQueryScores:
                case NetworkMessageType.NetworkQueryScoresCancel:
                    message = new QueryScoresNetworkMessage(type, reader);
                    break;

                case NetworkMessageType.NetworkScoreAdd:
                    message = new NetworkScoreNetworkMessage(reader);
                    break;

                case NetworkMessageType.VoiceData:
                    message = new VoiceDataNetworkMessage(sender, reader);
                    break;
            }

            // Null for an unrecognised type byte; in that case the reader has advanced by one byte
            // only.
            return message;
        }

        public NetworkMessage CreateChatStart( PlayerId[] players )
        {
            return new ChatNetworkMessage(players);
        }

        public NetworkMessage CreateChatAddPlayer( PlayerId player )
        {
            return new ChatNetworkMessage(NetworkMessageType.NetworkChatAddPlayer, player);
        }

        /// <summary>
        /// A shouldMute of true gives NetworkChatMutePlayer and false gives
        /// NetworkChatUnmutePlayer; both carry only the player.
        /// </summary>
        public NetworkMessage CreateChatMutePlayer( PlayerId player, bool shouldMute )
        {
            return new ChatNetworkMessage(shouldMute ? NetworkMessageType.NetworkChatMutePlayer : NetworkMessageType.NetworkChatUnmutePlayer, player);
        }

        public NetworkMessage CreateChatRemovePlayer( PlayerId player )
        {
            return new ChatNetworkMessage(NetworkMessageType.NetworkChatRemovePlayer, player);
        }

        /// <summary>
        /// Maps each of the three VoiceState values to its chat type. Any other value, such as an
        /// out-of-range integer cast to VoiceState, throws ArgumentException before a message is
        /// made.
        /// </summary>
        public NetworkMessage CreateChatVoiceStatus( PlayerId player, VoiceState voiceState )
        {
            NetworkMessageType type;

            switch (voiceState)
            {
                case VoiceState.Muted:
                    type = NetworkMessageType.NetworkChatPlayerIsMuted;
                    break;

                case VoiceState.Quiet:
                    type = NetworkMessageType.NetworkChatPlayerIsQuiet;
                    break;

                case VoiceState.Talking:
                    type = NetworkMessageType.NetworkChatPlayerIsTalking;
                    break;

                default:
                    throw new ArgumentException("Bad VoiceState value");
            }

            return new ChatNetworkMessage(type, player);
        }

        /// <summary>
        /// RoundStateNetworkMessage arguments run type, sender, activeAvatar, lastWinner, taunt, a
        /// bool[] slot filled only by CreateSettingsChange, playersInGame, handicapFloor, seeds,
        /// scores, modeType, matchModeLimitSettings, puzzleSettings, roundSettings, roundId,
        /// gameStartRoundId, as CreateGameState's parameter names show. A start event sets only the
        /// mode; everything else, the sender included, is empty, null or zero.
        /// </summary>
        public NetworkMessage CreateEventGameStart( ModeType modeType )
        {
            return new RoundStateNetworkMessage(NetworkMessageType.NetworkEventGameStart, PlayerId.Empty, null, PlayerId.Empty, 0, null, null, 0, null, null, modeType, null, null, null, 0, 0);
        }

        /// <summary>
        /// A stop event carries only the last winner, and the mode slot gets Freeplay.
        /// </summary>
        public NetworkMessage CreateEventGameStop( PlayerId lastWinner )
        {
            return new RoundStateNetworkMessage(NetworkMessageType.NetworkEventGameStop, PlayerId.Empty, null, lastWinner, 0, null, null, 0, null, null, ModeType.Freeplay, null, null, null, 0, 0);
        }

        /// <summary>
        /// Fills every round field except the closed-slot array, which stays null.
        /// </summary>
        public NetworkMessage CreateGameState( PlayerId sender, AvatarType? activeAvatar, PlayerId lastWinner, byte taunt, PlayerId[] playersInGame, int handicapFloor, List<int> seeds, int[] scores, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings, PuzzleSettings puzzleSettings, RoundSettings roundSettings, int roundId, int gameStartRoundId )
        {
            return new RoundStateNetworkMessage(NetworkMessageType.GameState, sender, activeAvatar, lastWinner, taunt, null, playersInGame, handicapFloor, seeds, scores, modeType, matchModeLimitSettings, puzzleSettings, roundSettings, roundId, gameStartRoundId);
        }

        /// <summary>
        /// This constructor takes no type argument, so which of the five input-window variants
        /// results is decided inside it, not here.
        /// </summary>
        public NetworkMessage CreateInputWindow( PlayerId sender, PlayerId player, int roundId, uint ackAck, uint ackTick, uint historyTick, HistoryAck[] historyAcks, HistoryWindow[] historyWindows, RowRequest[] rowRequests, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData, PlayerId gameStatePlayer, byte[] gameState, int[] scores, uint stateAckAck, uint stateAckTick, uint stateHistoryTick )
        {
            return new InputWindowNetworkMessage(sender, player, roundId, ackAck, ackTick, historyTick, historyAcks, historyWindows, rowRequests, messageQueue, compressedDataSize, compressedData, gameStatePlayer, gameState, scores, stateAckAck, stateAckTick, stateHistoryTick);
        }

        public NetworkMessage CreateIntroduction( PlayerId sender, PlayerId player, int character, bool hasSlot, bool isReady, int roundJoined, PlatformServicesType platformServicesType, int slot, int experience, int handicap, int unlockedAvatars, byte[] additionalData )
        {
            return new IntroductionNetworkMessage(sender, player, character, hasSlot, isReady, roundJoined, platformServicesType, slot, experience, handicap, unlockedAvatars, additionalData);
        }

        /// <summary>
        /// A lobby state carries the sender, active avatar, last winner, scores and round id.
        /// Taunt, handicap floor and gameStartRoundId are zero, and the mode is Freeplay.
        /// </summary>
        public NetworkMessage CreateLobbyState( PlayerId sender, AvatarType? activeAvatar, PlayerId lastWinner, int[] scores, int roundId )
        {
            return new RoundStateNetworkMessage(NetworkMessageType.LobbyState, sender, activeAvatar, lastWinner, 0, null, null, 0, null, scores, ModeType.Freeplay, null, null, null, roundId, 0);
        }

        public NetworkMessage CreateMatchAction( PlayerId sender, PlayerId sourcePlayer, PlayerId targetPlayer, int targetSlot, uint tick, MatchActionType matchActionType, byte[] gameState, int[] scores, int roundId, int additionalInfo1, int additionalInfo2 )
        {
            return new MatchActionNetworkMessage(sender, sourcePlayer, targetPlayer, targetSlot, tick, matchActionType, gameState, scores, roundId, additionalInfo1, additionalInfo2);
        }

        /// <summary>
        /// NetworkSessionNetworkMessage arguments run type, session id, state, error code, host,
        /// max players, players, machine ids, ranks, settings, as the named helpers below show.
        /// Every helper except CreateNetworkSessionDisconnected puts SessionState.Connecting and
        /// error code 0 in the state slots. Creating a session passes SessionId.Empty.
        /// </summary>
        public NetworkMessage CreateNetworkCreateSession( PlayerId[] players, int[] ranks, NetworkSessionSettings settings )
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkCreateSession, SessionId.Empty, SessionState.Connecting, 0, PlayerId.Empty, 0, players, null, ranks, settings);
        }

        public NetworkMessage CreateNetworkJoinSession( SessionId sessionId, PlayerId[] players, int[] ranks )
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkJoinSession, sessionId, SessionState.Connecting, 0, PlayerId.Empty, 0, players, null, ranks, null);
        }

        /// <summary>
        /// Leaving passes only the session id and players, with no ranks or settings.
        /// </summary>
        public NetworkMessage CreateNetworkLeaveSession( SessionId sessionId, PlayerId[] players)
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkLeaveSession, sessionId, SessionState.Connecting, 0, PlayerId.Empty, 0, players, null, null, null);
        }

        /// <summary>
        /// NetworkPlayerNetworkMessage arguments run type, player, host, machine id, name,
        /// presence, width, height, rgba. Unused ones are empty, zero or null, with
        /// PresenceData.Empty for presence.
        /// </summary>
        public NetworkMessage CreateNetworkPlayerConnected( PlayerId player, ulong machineId )
        {
            return new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkPlayerConnected, player, PlayerId.Empty, machineId, null, PresenceData.Empty, 0, 0, null);
        }

        public NetworkMessage CreateNetworkPlayerDisconnected( PlayerId player, PlayerId host )
        {
            return new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkPlayerDisconnected, player, host, 0UL, null, PresenceData.Empty, 0, 0, null);
        }

        /// <summary>
        /// The only session helper that fills the machine-id slot.
        /// </summary>
        public NetworkMessage CreateNetworkSessionConnected( SessionId sessionId, PlayerId host, PlayerId[] players, ulong[] machineIds, int maxNetworkPlayers, NetworkSessionSettings settings )
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkSessionConnected, sessionId, SessionState.Connecting, 0, host, maxNetworkPlayers, players, machineIds, null, settings);
        }

        /// <summary>
        /// The SessionState argument goes into the state slot, so that field carries either the
        /// Connecting filler or a disconnect state, depending on the type.
        /// </summary>
        public NetworkMessage CreateNetworkSessionDisconnected( SessionState error, int errorCode )
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkSessionDisconnected, SessionId.Empty, error, errorCode, PlayerId.Empty, 0, null, null, null, null);
        }

        public NetworkMessage CreateNetworkSessionDataChange( PlayerId host, int maxNetworkPlayers, NetworkSessionSettings settings )
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkSessionDataChange, SessionId.Empty, SessionState.Connecting, 0, host, maxNetworkPlayers, null, null, null, settings);
        }

        /// <summary>
        /// Carries a display name plus an image described by width, height and the rgba bytes.
        /// </summary>
        public NetworkMessage CreateNetworkPlayerDataChange( PlayerId player, string name, uint width, uint height, byte[] rgba )
        {
            return new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkPlayerDataChange, player, PlayerId.Empty, 0, name, PresenceData.Empty, width, height, rgba);
        }

        public NetworkMessage CreateNetworkQueryScores( PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize )
        {
            return new QueryScoresNetworkMessage(NetworkMessageType.NetworkQueryScores, player, scoreboardId, scoreboardType, pageOffset, pageSize);
        }

        /// <summary>
        /// Same fields as CreateNetworkQueryScores; only the type differs.
        /// </summary>
        public NetworkMessage CreateNetworkQueryScoresCancel(PlayerId player, ScoreboardId scoreboardId, ScoreboardType scoreboardType, int pageOffset, int pageSize)
        {
            return new QueryScoresNetworkMessage(NetworkMessageType.NetworkQueryScoresCancel, player, scoreboardId, scoreboardType, pageOffset, pageSize);
        }

        public NetworkMessage CreateNetworkQuerySessions( PlayerId[] players, int[] ranks, NetworkSessionSettings settings )
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkQuerySessions, SessionId.Empty, SessionState.Connecting, 0, PlayerId.Empty, 0, players, null, ranks, settings);
        }

        /// <summary>
        /// Every field is empty or zero, so only the type carries meaning.
        /// </summary>
        public NetworkMessage CreateNetworkQuerySessionsCancel()
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkQuerySessionsCancel, SessionId.Empty, SessionState.Connecting, 0, PlayerId.Empty, 0, null, null, null, null);
        }

        public NetworkMessage CreateNetworkScoreAdd(PlayerId player, int character, PlatformServicesType platformType, ScoreboardId scoreboardId, int rank, int score)
        {
            return new NetworkScoreNetworkMessage(player, character, platformType, scoreboardId, rank, score);
        }

        /// <summary>
        /// The scores list holds NetworkScoreNetworkMessage items, the same class
        /// CreateNetworkScoreAdd returns.
        /// </summary>
        public NetworkMessage CreateNetworkScoreList(ScoreboardResultState scoreboardResultState, List<NetworkScoreNetworkMessage> scores, ScoreboardId scoreboardId, ScoreboardType scoreboardType)
        {
            return new NetworkScoreListNetworkMessage(scoreboardResultState, scores, scoreboardId, scoreboardType);
        }

	    public NetworkMessage CreateNetworkSessionList(ISessionList sessionsFound)
        {
            return new NetworkSessionListNetworkMessage(sessionsFound);
        }

        /// <summary>
        /// newHost fills both the player slot and the host slot.
        /// </summary>
        public NetworkMessage CreateNetworkSessionHostChange( PlayerId newHost )
        {
            return new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkSessionHostChange, newHost, newHost, 0UL, null, PresenceData.Empty, 0, 0, null);
        }

        /// <summary>
        /// Only the max players slot is set.
        /// </summary>
        public NetworkMessage CreateNetworkSessionMemberChange( int maxPlayers )
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkSessionMemberChange, SessionId.Empty, SessionState.Connecting, 0, PlayerId.Empty, maxPlayers, null, null, null, null);
        }

        /// <summary>
        /// Only the players and ranks slots are set.
        /// </summary>
        public NetworkMessage CreateNetworkSessionRankChange(PlayerId[] players, int[] ranks)
        {
            return new NetworkSessionNetworkMessage(NetworkMessageType.NetworkSessionRankChange, SessionId.Empty, SessionState.Connecting, 0, PlayerId.Empty, 0, players, null, ranks, null);
        }

        /// <summary>
        /// The only player helper that passes a PresenceData other than PresenceData.Empty.
        /// </summary>
        public NetworkMessage CreateNetworkPresenceChange(PlayerId player, PresenceData presence)
        {
            return new NetworkPlayerNetworkMessage(NetworkMessageType.NetworkPresenceChange, player, PlayerId.Empty, 0, null, presence, 0, 0, null);
        }

        public NetworkMessage CreatePlayerOutOfSync( PlayerId sender, PlayerId player, uint tick, int roundId, bool isLengthProblem, byte position, byte localValue, byte networkValue )
        {
            return new PlayerOutOfSyncNetworkMessage(sender, player, tick, roundId, isLengthProblem, position, localValue, networkValue);
        }

        public NetworkMessage CreateRemoveProfile( PlayerId sender, PlayerId player )
        {
            return new RemoveProfileNetworkMessage(sender, player);
        }

        /// <summary>
        /// A settings change fills the closed-slot array, mode and match limits; the avatar is null
        /// and the ids are empty.
        /// </summary>
        public NetworkMessage CreateSettingsChange( PlayerId sender, bool[] closedSlots, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings)
        {
            return new RoundStateNetworkMessage(NetworkMessageType.SettingsChange, sender, null, PlayerId.Empty, 0, closedSlots, null, 0, null, null, modeType, matchModeLimitSettings, null, null, 0, 0);
        }

        public NetworkMessage CreateSlotChange( PlayerId sender, PlayerId[] playerIds, int[] characters, int[] roundJoined )
        {
            return new SlotChangeNetworkMessage(sender, playerIds, characters, roundJoined);
        }

        /// <summary>
        /// stateMessages is a list of already built messages carried inside this one.
        /// </summary>
        public NetworkMessage CreateStateWindow(PlayerId sender, uint stateAckAck, uint stateAckTick, uint stateHistoryTick, int roundId, List<NetworkMessage> stateMessages, MessageQueue messageQueue, uint compressedDataSize, byte[] compressedData)
        {
            return new StateWindowNetworkMessage(sender, stateAckAck, stateAckTick, stateHistoryTick, roundId, stateMessages, messageQueue, compressedDataSize, compressedData);
        }

        /// <summary>
        /// The compressed size is passed separately from the byte array.
        /// </summary>
        public NetworkMessage CreateVoiceData(PlayerId sender, uint compressedDataSize, byte[] compressedData)
        {
            return new VoiceDataNetworkMessage(sender, compressedDataSize, compressedData);
        }

        #endregion
    }
}
