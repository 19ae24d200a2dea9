/*
 * Encodes session lifecycle messages, where the message type alone decides which fields are on the
 * wire. NetworkSessionSettings is a nested block that starts with a version string; when that
 * string differs from NetworkSession.MatchmakingVersion, the rest of the block is not read and the
 * session message marks itself ErrorWrongVersion. The session message reads and writes a fixed
 * order of optional sections (session id, error, player limit, host, settings, player list,
 * ranks). Each section is guarded by the same type checks in the reading constructor and in
 * Serialize, so both must change together.
 */
using System;
using System.IO;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network.Messages {

    /// <summary>
    /// Session rules sent inside connected, create, data-change and query messages.
    /// </summary>
    public class NetworkSessionSettings {

        public readonly int MaxTotalPlayers;
        public readonly ModeType ModeType;
        public readonly SessionPrivacy SessionPrivacy;
        public readonly bool TreatBotSlotsAsClosed;
        public readonly string Version;
        public readonly bool VersionMismatch;

        public NetworkSessionSettings(BinaryReader reader) {
            this.Version = reader.ReadString();
            // The version string is read first and compared with
            // NetworkSession.MatchmakingVersion, and only a match lets the four fields below be
            // read.
            this.VersionMismatch = this.Version != NetworkSession.MatchmakingVersion;
            if (!this.VersionMismatch) {
                this.MaxTotalPlayers = reader.ReadByte();
                this.ModeType = (ModeType) reader.ReadByte();
                this.SessionPrivacy = (SessionPrivacy) reader.ReadByte();
                this.TreatBotSlotsAsClosed = reader.ReadBoolean();
            } else {
                // On a mismatch the remaining fields are left unread and get fixed defaults: a
                // player limit of zero, Freeplay, Private, and bot slots not treated as closed.
                this.MaxTotalPlayers = 0;
                this.ModeType = ModeType.Freeplay;
                this.SessionPrivacy = SessionPrivacy.Private;
                this.TreatBotSlotsAsClosed = false;
            }
        }

        public NetworkSessionSettings(int maxTotalPlayers, ModeType modeType, SessionPrivacy sessionPrivacy, bool treatBotSlotsAsClosed, string version, bool versionMismatch) {
            this.MaxTotalPlayers = maxTotalPlayers;
            this.ModeType = modeType;
            this.SessionPrivacy = sessionPrivacy;
            this.TreatBotSlotsAsClosed = treatBotSlotsAsClosed;
            this.Version = version;
            this.VersionMismatch = versionMismatch;
        }

        /// <summary>
        /// Always writes all five values whatever VersionMismatch says. The player limit is one
        /// byte, so it must be 0 to 255.
        /// </summary>
        public void Serialize(BinaryWriter writer) {
            writer.Write(this.Version);
            writer.Write((byte) this.MaxTotalPlayers);
            writer.Write((byte) this.ModeType);
            writer.Write((byte) this.SessionPrivacy);
            writer.Write(this.TreatBotSlotsAsClosed);
        }

        /// <summary>
        /// A mismatched instance prints only its version, because its other fields hold defaults
        /// rather than sent values; privacy is printed as its number.
        /// </summary>
        public override string ToString() {
            if (this.VersionMismatch) {
                return this.Version + ": Mismatch";
            }
            return this.Version + ": " + this.ModeType + ": " + this.MaxTotalPlayers + ": " + (int)this.SessionPrivacy + ": " + this.TreatBotSlotsAsClosed;
        }
    }

    public class NetworkSessionNetworkMessage : NetworkMessage {
        
        public readonly SessionId SessionId;
        public readonly SessionState Error;
        public readonly int ErrorCode;
        public readonly PlayerId Host;
        public readonly int MaxNetworkPlayers;
        public readonly PlayerId[] Players;
        public readonly ulong[] MachineIds;
        public readonly int[] Ranks;
        public readonly NetworkSessionSettings Settings;

        public NetworkSessionNetworkMessage(NetworkMessageType messageType, BinaryReader reader) : base(messageType, PlayerId.Empty) {
            // Error starts at Connecting and changes only through a disconnect's sent state or a
            // version mismatch, and it later decides whether machine ids are read.
            this.Error = SessionState.Connecting;
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType ||
                NetworkMessageType.NetworkJoinSession == this.MessageType ||
                NetworkMessageType.NetworkLeaveSession == this.MessageType) {
                this.SessionId = new SessionId(reader.ReadUInt64());
            }
            if (NetworkMessageType.NetworkSessionDisconnected == messageType) {
                // The session state travels as an unsigned 16-bit value, followed by a 32-bit
                // error code.
                this.Error = (SessionState)reader.ReadUInt16();
                this.ErrorCode = reader.ReadInt32();
            }
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType ||
                NetworkMessageType.NetworkSessionMemberChange == this.MessageType ||
                NetworkMessageType.NetworkSessionDataChange == this.MessageType ) {
                this.MaxNetworkPlayers = reader.ReadByte();
            }
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType || NetworkMessageType.NetworkSessionDataChange == this.MessageType ) {
                this.Host = new PlayerId(reader);
            }
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType ||
                NetworkMessageType.NetworkCreateSession == this.MessageType ||
                NetworkMessageType.NetworkSessionDataChange == this.MessageType ||
                NetworkMessageType.NetworkQuerySessions == this.MessageType) {
                // Settings must be read before includeMachineIds is computed, because a mismatch
                // here sets ErrorWrongVersion and so drops the player list of a connected message.
                this.Settings = new NetworkSessionSettings(reader);
                if (this.Settings.VersionMismatch) {
                    this.Error = SessionState.ErrorWrongVersion;
                }
            }
            // Machine ids are interleaved only for a connected message that is still Connecting.
            // For a connected message this flag also decides whether a player list is read at all.
            bool includeMachineIds = this.Error == SessionState.Connecting && NetworkMessageType.NetworkSessionConnected == this.MessageType;
            if (includeMachineIds ||
                NetworkMessageType.NetworkCreateSession == this.MessageType ||
                NetworkMessageType.NetworkJoinSession == this.MessageType ||
                NetworkMessageType.NetworkQuerySessions == this.MessageType ||
                NetworkMessageType.NetworkLeaveSession == this.MessageType ||
                NetworkMessageType.NetworkSessionRankChange == this.MessageType ) {
                // The count is one byte, so there are up to 255 members. Example: a Connecting
                // connected message with two members reads 2, then player 0 and its 64-bit machine
                // id, then player 1 and its machine id.
                byte totalSessionMembers = reader.ReadByte();
                this.Players = new PlayerId[totalSessionMembers];
                if (includeMachineIds) {
                    this.MachineIds = new ulong[totalSessionMembers];
                }
                for (int i = 0; i < totalSessionMembers; ++i) {
                    this.Players[i] = new PlayerId(reader);
                    if (includeMachineIds) {
                        this.MachineIds[i] = reader.ReadUInt64();
                    }
                }
            }
            if (NetworkMessageType.NetworkCreateSession == this.MessageType ||
                NetworkMessageType.NetworkJoinSession == this.MessageType ||
                NetworkMessageType.NetworkQuerySessions == this.MessageType ||
                NetworkMessageType.NetworkSessionRankChange == this.MessageType ) {
                // Ranks carry no count of their own: one 32-bit rank is read for each player
                // already read. These types must therefore also be in the player-list set above,
                // or Players would be null here.
                this.Ranks = new int[this.Players.Length];
                for (int i = 0; i < this.Ranks.Length; ++i) {
                    this.Ranks[i] = reader.ReadInt32();
                }
            }
            VerifyTrailingGuard(reader);
        }

        /// <summary>
        /// Stores the arrays as given. Serialize assumes MachineIds has an entry for each player in
        /// a Connecting connected message, and that Ranks is as long as Players for the ranked
        /// types.
        /// </summary>
        public NetworkSessionNetworkMessage(NetworkMessageType messageType, SessionId sessionId, SessionState error, int errorCode, PlayerId host, int maxPlayers, PlayerId[] players, ulong[] machineIds, int[] ranks, NetworkSessionSettings settings) : base(messageType, PlayerId.Empty) {
            this.SessionId = sessionId;
            this.Error = error;
            this.ErrorCode = errorCode;
            this.Host = host;
            this.MachineIds = machineIds;
            this.MaxNetworkPlayers = maxPlayers;
            this.Players = players;
            this.Ranks = ranks;
            this.Settings = settings;
        }

        public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings) {
            writer.Write((byte)this.MessageType);
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType ||
                NetworkMessageType.NetworkJoinSession == this.MessageType ||
                NetworkMessageType.NetworkLeaveSession == this.MessageType) {
                // SessionId is sent as its NetworkId and rebuilt from that 64-bit value on read.
                writer.Write(this.SessionId.NetworkId);
            }
            if (NetworkMessageType.NetworkSessionDisconnected == this.MessageType) {
                writer.Write((UInt16)this.Error);
                writer.Write(this.ErrorCode);
            }
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType ||
                NetworkMessageType.NetworkSessionMemberChange == this.MessageType ||
                NetworkMessageType.NetworkSessionDataChange == this.MessageType ) {
                writer.Write((byte) this.MaxNetworkPlayers);
            }
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType || NetworkMessageType.NetworkSessionDataChange == this.MessageType ) {
                this.Host.Serialize(writer);
            }
            if (NetworkMessageType.NetworkSessionConnected == this.MessageType ||
                NetworkMessageType.NetworkCreateSession == this.MessageType ||
                NetworkMessageType.NetworkSessionDataChange == this.MessageType ||
                NetworkMessageType.NetworkQuerySessions == this.MessageType) {
                this.Settings.Serialize(writer);
            }
            // Computed from the Error passed to the constructor, so a connected message built with
            // any other state is sent without a player list, which matches what the reader does.
            bool includeMachineIds = this.Error == SessionState.Connecting && NetworkMessageType.NetworkSessionConnected == this.MessageType;
            if (includeMachineIds ||
                NetworkMessageType.NetworkCreateSession == this.MessageType ||
                NetworkMessageType.NetworkJoinSession == this.MessageType ||
                NetworkMessageType.NetworkQuerySessions == this.MessageType ||
                NetworkMessageType.NetworkLeaveSession == this.MessageType ||
                NetworkMessageType.NetworkSessionRankChange == this.MessageType ) {
                // Example: a join message with three players writes the session id, the count 3,
                // the three players without machine ids, then three ranks.
                writer.Write((byte)this.Players.Length);
                for (int i = 0; i < this.Players.Length; ++i) {
                    this.Players[i].Serialize(writer);
                    if (includeMachineIds) {
                        writer.Write(this.MachineIds[i]);
                    }
                }
            }
            if (NetworkMessageType.NetworkCreateSession == this.MessageType ||
                NetworkMessageType.NetworkJoinSession == this.MessageType ||
                NetworkMessageType.NetworkQuerySessions == this.MessageType ||
                NetworkMessageType.NetworkSessionRankChange == this.MessageType ) {
                // Writes Ranks.Length values with no count, so the reader gets them right only
                // when this equals Players.Length.
                for (int i = 0; i < this.Ranks.Length; ++i) {
                    writer.Write(this.Ranks[i]);
                }
            }
            AddTrailingGuard(writer);
        }
    }
}
