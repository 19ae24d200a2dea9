/*
 * Wraps another network transport, forwarding every send, update and receive to it while recording
 * selected messages into a binary journal file in a Logs folder. A journal is opened lazily on the
 * first message worth logging. It starts with a header of log version, matchmaking version,
 * primary player id and start time, followed by records that each begin with a command byte.
 * Creating or joining a session closes any open journal so a fresh one begins, and leaving or
 * disconnecting writes its record and then closes it. Closing appends the end-of-file byte and
 * clears the repository's current-log reference. GetCurrentLogFileData snapshots the open journal
 * without ending it.
 */
using System;
using System.IO;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Common.Models.Network
{
    public class LoggingNetworkTransport : INetworkTransport, ILogFile
    {
        private readonly IPlayerProfileManager profileManager;
        private readonly INetworkMessageFactory networkMessageFactory;

        private readonly string baseDirectory;
        private readonly ILogFileRepository logFileRepository;

        /// <summary>
        /// The wrapped transport that really sends and receives; Dispose unsubscribes from it and
        /// sets this to null.
        /// </summary>
        private INetworkTransport actualTransport;
        /// <summary>
        /// A non-null writer means a journal is open; EnsureLogFile and ShouldLogMessage both test
        /// this.
        /// </summary>
        private BinaryWriter writer;
        private FileStream logFile;
        /// <summary>
        /// Numbers records within one journal; StartLogFile resets it to 0 for each new file.
        /// </summary>
        private uint messageOrderId;

        /// <summary>
        /// Command bytes that start each record: 254 for received, 253 for direct sends, while
        /// service sends write a literal 0; 255 marks the end of the journal.
        /// </summary>
        public const byte EndOfFile = 255;
        public const byte ReceiveMessage = 254;
        public const byte SendMessageReliable = 253;
        public const byte SendMessageUnreliable = 252;

        /// <summary>
        /// Written after every record's message body, closing the record.
        /// </summary>
        public const UInt16 PostMessageId = 0xB81E;

        /// <summary>
        /// 212 * 1024 = 217088 bytes; once the journal's write position passes this,
        /// GetCurrentLogFileData returns null.
        /// </summary>
        static readonly long MaxOutputSize = 212 * 1024;
        static readonly string Extension = ".taj";   // tumblestone async journal

        static readonly UInt32 LogFileVersion = 3; // Removed scores

        public LoggingNetworkTransport(INetworkMessageFactory networkMessageFactory, INetworkTransport actualTransport, IPlayerProfileManager profileManager, string baseDirectory, ILogFileRepository logFileRepository)
        {
            this.networkMessageFactory = networkMessageFactory;
            this.actualTransport = actualTransport;
            // Received messages reach this class's subscribers only through OnMessageReceived,
            // which logs them first.
            this.actualTransport.MessageReceived += OnMessageReceived;
            this.baseDirectory = System.IO.Path.Combine(baseDirectory, "Logs");
            this.profileManager = profileManager;
            this.logFileRepository = logFileRepository;
        }


        /// <summary>
        /// Runs only when Dispose was not called, and still tries to close the journal; any
        /// exception is swallowed because nothing can handle it here.
        /// </summary>
        ~LoggingNetworkTransport()
        {
            try
            {
                CleanUpNativeResources();
            }
            catch (Exception)
            {
                // The stream may already have been finalized; nothing more can be done here.
            }
        }

        public event EventHandler<NetworkMessageEventArgs> MessageReceived;

        /// <summary>
        /// The event subscription is removed before the journal is closed, and the finalizer is
        /// then suppressed because both cleanups are done.
        /// </summary>
        public void Dispose()
        {
            CleanUpManagedResources();
            CleanUpNativeResources();
            GC.SuppressFinalize(this);
        }



        public void SendServiceMessage(NetworkMessage message)
        {
            // Messages that are filtered out skip the journal but are still forwarded below.
            if (ShouldLogMessage(message.MessageType))
            {
                // Closing here makes EnsureLogFile open a new file, so each created or joined
                // session starts its own journal.
                if (message.MessageType == NetworkMessageType.NetworkCreateSession || message.MessageType == NetworkMessageType.NetworkJoinSession)
                {
                    StopLogFile();
                }

                EnsureLogFile();
                // Service records carry command 0 and, unlike direct and received records, no
                // player id before the message.
                writer.Write((byte)0);

                LogMessageToBinaryWriter(message, writer);

                // The leave message is written as the final record before the journal is closed.
                if (message.MessageType == NetworkMessageType.NetworkLeaveSession)
                {
                    StopLogFile();
                }
            }

            actualTransport.SendServiceMessage(message);
        }

        public byte[] GetCurrentLogFileData()
        {
            byte[] fileData = null;
            // The writer only appends from the start of the file, so this position equals the
            // number of bytes written so far.
            long originalLocation = writer.BaseStream.Position;
            // Over the limit, nothing is written and the journal is left open as it was.
            if (originalLocation <= MaxOutputSize)
            {
                var filename = logFile.Name;
                // This is a file shipping object, so let's just hack this write into
                // the original one without the broader generalized logging system
                // having to know about it.
                writer.Write(EndOfFile);

                /// Copy into slug.
                writer.Close();
                // Closing the writer and file flushes every buffered byte, including the end
                // marker just written, so the read below sees the complete contents.
                writer = null;
                logFile.Close();
                logFile.Dispose();
                logFile = null;

                // Reads back the whole file, for example 1001 bytes when originalLocation is 1000,
                // the last byte being the 255 end marker.
                using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read))
                {
                    using (var view = new BinaryReader(fs))
                    {
                        view.BaseStream.Seek(0, SeekOrigin.Begin);
                        // original length + 1, because we wrote a EOF right
                        // before reading it back in.
                        fileData = view.ReadBytes((int)originalLocation + 1);
                    }
                }
                // What the hell are we doing here?
                logFile = new FileStream(filename, FileMode.Open, FileAccess.Write);
                // Opening with FileMode.Open keeps the existing bytes, and the seek below places
                // the writer on the temporary end marker so the next record overwrites it.
                writer = new BinaryWriter(logFile);

                writer.BaseStream.Seek(originalLocation, SeekOrigin.Begin);
            }
            // Null when the journal exceeded MaxOutputSize.
            return fileData;
        }

        public void SendDirectMessage(NetworkMessage message, PlayerId playerId)
        {
            if (ShouldLogMessage(message.MessageType))
            {
                EnsureLogFile();
                // Direct records store the target player's id between the command byte and the
                // message.
                writer.Write(SendMessageReliable);
                    
                playerId.Serialize(writer);

                LogMessageToBinaryWriter(message, writer);
            }

            // Forwarding happens whether or not the message was logged.
            actualTransport.SendDirectMessage(message, playerId);
        }

        public void Update(float elapsedTime)
        {
            actualTransport.Update(elapsedTime);
        }

        protected void OnMessageReceived(object sender, NetworkMessageEventArgs e)
        {
            if (ShouldLogMessage(e.Message.MessageType))
            {
                EnsureLogFile();

                byte command = ReceiveMessage;
                writer.Write(command);

                // Received records store the local primary player's id as the receiver.
                profileManager.PrimaryProfile.PlayerId.Serialize(writer);

                LogMessageToBinaryWriter(e.Message, writer);

                // The disconnect record is written before the journal is closed.
                if (e.Message.MessageType == NetworkMessageType.NetworkSessionDisconnected)
                {
                    StopLogFile();
                }
            }

            // Subscribers are raised after logging, with the original sender and event args.
            if (MessageReceived != null)
            {
                MessageReceived(sender, e);
            }
        }


        /// <summary>
        /// Writes the journal header in a fixed order: version, matchmaking version, primary player
        /// id, and then the start time as DateTime.ToBinary. FileMode.CreateNew throws if a file
        /// with the same time-based name already exists.
        /// </summary>
        void OpenFileAndWriter(DateTime currentTime, ref FileStream file, ref BinaryWriter writer)
        {
            string filename = currentTime.ToUniversalTime().ToString("yyyymmmddTHHmmssff");
            var fullPath = System.IO.Path.Combine(baseDirectory, filename + Extension);
            file = new FileStream(fullPath, FileMode.CreateNew, FileAccess.Write);
            writer = new BinaryWriter(file);

            // Start with version.
            writer.Write(LogFileVersion);

            // And this again
            writer.Write(NetworkSession.MatchmakingVersion);

            // who the hell is this person?
            profileManager.PrimaryProfile.PlayerId.Serialize(writer);

            // keep the time together with the id, as the mouth that knows it.
            writer.Write(currentTime.ToBinary());

            // Pass interface back, to make sure this gets cleaned up interface-wide.
            logFileRepository.CurrentNetworkLogFile = this;
        }

        /// <summary>
        /// Does nothing when no file is open, so repeated stop calls after the first have no
        /// effect.
        /// </summary>
        void CloseFileAndWriter(ref FileStream file, ref BinaryWriter writer)    
        {
            if (file != null)
            {
                //  end of messages.
                writer.Write(EndOfFile);

                writer.Close();
                writer = null;
                file.Close();
                file.Dispose();                
                file = null;

                logFileRepository.CurrentNetworkLogFile = null;
            }
        }


        private void CleanUpNativeResources()
        {
            StopLogFile();
        }

        private void CleanUpManagedResources()
        {
            if (actualTransport != null)
            {
                actualTransport.MessageReceived -= OnMessageReceived;
                actualTransport = null;
            }
        }


        /// <summary>
        /// An open journal is detected by the writer alone, so an existing file is reused and never
        /// reopened.
        /// </summary>
        void EnsureLogFile()
        {
            if (writer == null)
            {
                StartLogFile();
            }
        }

        /// <summary>
        /// Stops any open journal first so no file is left unterminated, and creates the Logs
        /// folder if it is absent.
        /// </summary>
        void StartLogFile()
        {
            StopLogFile();

            System.IO.Directory.CreateDirectory(baseDirectory);
            OpenFileAndWriter(DateTime.Now, ref logFile, ref writer);
            messageOrderId = 0;
        }

        void StopLogFile()
        {
            CloseFileAndWriter(ref logFile, ref writer);
        }

        /// <summary>
        /// Without a primary profile nothing is logged, since the header and received records both
        /// need its player id.
        /// </summary>
        bool ShouldLogMessage(NetworkMessageType messageType)
        {
            if (profileManager.PrimaryProfile == null)
            {
                return false;
            }

            switch (messageType)
            {
                // Session queries and score traffic are never journaled.
                case NetworkMessageType.NetworkQuerySessions:
                case NetworkMessageType.NetworkSessionList:
                case NetworkMessageType.NetworkQueryScores:
                case NetworkMessageType.NetworkScoreAdd:
                case NetworkMessageType.NetworkScoreList:
                case NetworkMessageType.NetworkQuerySessionsCancel:
                case NetworkMessageType.NetworkQueryScoresCancel:
                    return false;

                case NetworkMessageType.NetworkSessionDisconnected:
                case NetworkMessageType.NetworkPresenceChange:
                    // These never open a journal themselves and are recorded only while one is
                    // already open.
                    return writer != null; // only log these once, if from a client.

                // Voice and chat-talk status are left out of the journal.
                case NetworkMessageType.VoiceData:
                case NetworkMessageType.NetworkChatPlayerIsTalking:
                case NetworkMessageType.NetworkChatPlayerIsQuiet:
                case NetworkMessageType.NetworkChatPlayerIsMuted:
                    /// Skip--don't need to re-listedn.
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Writes the record body: order id, local receive time, sender id, the serialized message,
        /// then PostMessageId.
        /// </summary>
        void LogMessageToBinaryWriter(NetworkMessage message, BinaryWriter writer)
        {
            NetworkMessage journaledMessage = message;
            // Post-increment gives 0 to the first record of each journal.
            var orderId = messageOrderId++;
            writer.Write(orderId);

            writer.Write(message.LocalTimeReceived.ToBinary());

            message.Sender.Serialize(writer);
            // Input windows that carry voice are journaled as a rebuilt copy with a voice length
            // of 0 and no audio, keeping every other field. The original message is forwarded
            // unchanged.
            if (message.MessageType == NetworkMessageType.InputWindowWithVoiceData || message.MessageType == NetworkMessageType.InputWindowWithVoiceDataAndGameState)
            {
                InputWindowNetworkMessage inputWindow = (InputWindowNetworkMessage)message;
                journaledMessage = networkMessageFactory.CreateInputWindow(
                    message.Sender,
                    // Just as before, the player.
                    inputWindow.Player,
                    inputWindow.RoundId,
                    inputWindow.AckAck,
                    inputWindow.AckTick,
                    inputWindow.HistoryTick,
                    inputWindow.HistoryAcks,
                    inputWindow.HistoryWindows,
                    inputWindow.RowRequests,
                    inputWindow.MessageQueue,
                    // Wipe this out to be 0
                    0,
                    // audio--we don't log voice.
                    null,
                    inputWindow.GameStatePlayer,
                    inputWindow.GameState,
                    inputWindow.Scores,
                    inputWindow.StateAckAck,
                    inputWindow.StateAckTick,
                    inputWindow.StateHistoryTick);

            }

            journaledMessage.Serialize(writer, NetworkMessage.DefaultSerializationSettings);

            writer.Write(LoggingNetworkTransport.PostMessageId);
        }
    }
}
