/*
 * Carries game network messages between players as Steam peer-to-peer packets. Sending serializes
 * a message into buffer 0 of four preallocated buffers and sends it unreliably without delay;
 * service messages are refused. Update reads up to 20 waiting packets per call into the buffers
 * and holds back at most one packet per sender. It dispatches a held packet when that sender's
 * next packet arrives, so each sender's packets reach MessageReceived in arrival order, and it
 * dispatches whatever is still held at the end of the call. HandlePacket rebuilds a message
 * through the injected factory and raises MessageReceived.
 */
using System;
using System.IO;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Tracing;
using Steamworks;
using Tumblestone.PlatformSpecific.Players;

namespace Tumblestone.PlatformSpecific.Network
{
    internal class SteamNetworkTransport : INetworkTransport
    {
        private static readonly int MaxReadsPerFrame = 20;
        private static readonly int BufferCount = 4;
        private readonly INetworkMessageFactory networkMessageFactory;
        private readonly byte[][] buffer;
        private readonly MemoryStream[] bufferStream;
        private readonly BinaryReader[] bufferReader;
        /// <summary>
        /// For each buffer index, this holds the sender whose packet waits there for dispatch, or
        /// CSteamID.Nil when the buffer is free; reusableMessageSizes holds that packet's byte
        /// count.
        /// </summary>
        private readonly CSteamID[] reusableSenders;
        private readonly uint[] reusableMessageSizes;
        private readonly BinaryWriter bufferWriter;
        private readonly IPresenceFactory presenceFactory;
        public SteamNetworkTransport(INetworkMessageFactory networkMessageFactory, IPresenceFactory presenceFactory)
        {
            this.bufferStream = new MemoryStream[BufferCount];
            this.buffer = new byte[BufferCount][];
            this.bufferReader = new BinaryReader[BufferCount];
            this.reusableSenders = new CSteamID[BufferCount];
            this.reusableMessageSizes = new uint[BufferCount];

            for (int i = 0; i < BufferCount; i++)
            {
                this.bufferStream[i] = new MemoryStream(NetworkMessage.MaxMessageLength);
                // Setting the length lets each reader read up to MaxMessageLength bytes, and
                // GetBuffer exposes the backing array that Steam reads write into.
                this.bufferStream[i].SetLength(NetworkMessage.MaxMessageLength);
                this.buffer[i] = this.bufferStream[i].GetBuffer();
                this.bufferReader[i] = new BinaryReader(this.bufferStream[i]);

                this.reusableSenders[i] = CSteamID.Nil;
            }

            this.bufferWriter = new BinaryWriter(this.bufferStream[0]);

            this.networkMessageFactory = networkMessageFactory;
            this.presenceFactory = presenceFactory;
        }

        public event EventHandler<NetworkMessageEventArgs> MessageReceived;

        public void SendServiceMessage(Bellalin.Common.Models.Network.Messages.NetworkMessage message)
        {
            throw new NotSupportedException("Cannot send service messages P2P");
        }

        public void SendDirectMessage(Bellalin.Common.Models.Network.Messages.NetworkMessage message, PlayerId playerId)
        {
            this.bufferWriter.Seek(0, SeekOrigin.Begin);
            message.Serialize(this.bufferWriter, NetworkMessage.DefaultSerializationSettings);

            // After the seek to 0, the position equals the bytes the message wrote, so only those
            // bytes of buffer 0 are sent.
            uint bufferSize = (uint)this.bufferStream[0].Position;

            bool packetSuccess = SteamNetworking.SendP2PPacket(playerId.ToSteamId(), this.buffer[0], bufferSize,
                EP2PSend.k_EP2PSendUnreliableNoDelay);
        }

        public void Update(float elapsedTime)
        {
            uint packetSize;

            int loops = MaxReadsPerFrame;
            int bufferToUse = 0;
            // Every buffer is free at the start of a call because the final loop of the previous
            // call cleared them all.
            while (loops-- > 0 && SteamNetworking.IsP2PPacketAvailable(out packetSize))
            {
                bool useBackupBuffer = false;
                byte[] bufferToRead = this.buffer[bufferToUse];
                // A packet too large for the buffer is read into an array of its exact size so the
                // Steam read succeeds, then logged and dropped below.
                if (packetSize > this.buffer[bufferToUse].Length)
                {
                    bufferToRead = new byte[(int)packetSize];
                    useBackupBuffer = true;
                }
                
                uint messageSize;
                CSteamID sender;
                // A failed read stops reading for this call, but the final loop still dispatches
                // held packets.
                if (!SteamNetworking.ReadP2PPacket(bufferToRead, (uint)bufferToRead.Length, out messageSize, out sender))
                {
                    Trace.Log(TraceLevel.Error, TraceComponent.Network, "Did not have a network packet when expected {0}", packetSize);
                    break;
                }

                if (messageSize == 0)
                {
                    continue;
                }

                // With no subscriber, the packet is discarded and never held.
                if (this.MessageReceived == null)
                {
                    continue;
                }

                if (useBackupBuffer)
                {
                    PlayerId eventSource = sender.ToPlayerId();
                    string b64Stream = Convert.ToBase64String(bufferToRead, 0, (int)messageSize, Base64FormattingOptions.None);
                    Trace.Log(TraceLevel.Error, TraceComponent.Network, "Received unexpected sized packet [user={0} message={1} size={2}/{3}] {4}", eventSource.ToString(), bufferToRead[0], packetSize, messageSize, b64Stream);
                    continue;
                }

                // Looks for a held packet from the same sender, otherwise for a free buffer other
                // than the one just read into. A same-sender match wins and ends the search.
                // Example, starting in buffer 0 with packets A1, B1, A2: A1 is held in 0 and
                // reading moves to 3, the last free index. B1 is held in 3 and reading moves to 2.
                // A2 finds A1 in 0 and dispatches it, then A2 is held in 2 and reading moves to 0.
                int nextBuffer = -1;
                for (int reusableBufferIndex = 0; reusableBufferIndex < BufferCount; reusableBufferIndex++)
                {
                    if (this.reusableSenders[reusableBufferIndex] == sender)
                    {
                        this.HandlePacket(reusableBufferIndex, this.reusableMessageSizes[reusableBufferIndex], sender);
                        nextBuffer = reusableBufferIndex;
                        this.reusableSenders[reusableBufferIndex] = CSteamID.Nil;
                        break;
                    }

                    if (reusableBufferIndex != bufferToUse && this.reusableSenders[reusableBufferIndex] == CSteamID.Nil)
                    {
                        nextBuffer = reusableBufferIndex;
                    }
                }

                // With no held packet from this sender and no other free buffer, this packet is
                // dispatched at once.
                if (nextBuffer == -1)
                {
                    this.HandlePacket(bufferToUse, messageSize, sender);
                }
                else
                {
                    // Hold the current packet in its buffer and move reading to the chosen buffer.
                    // When the chosen buffer held this sender's earlier packet, that earlier
                    // packet has already been dispatched above.
                    this.reusableMessageSizes[bufferToUse] = messageSize;
                    this.reusableSenders[bufferToUse] = sender;
                    bufferToUse = nextBuffer;
                }
            }

            // Held packets go out in buffer index order, so across senders the order can differ
            // from arrival, as B1 after A2 above.
            for (int i = 0; i < BufferCount; i++)
            {
                if (this.reusableSenders[i] != CSteamID.Nil)
                {
                    this.HandlePacket(i, this.reusableMessageSizes[i], this.reusableSenders[i]);
                    this.reusableSenders[i] = CSteamID.Nil;
                }
            }
        }

        public void Dispose()
        {
        }

        private void HandlePacket(int bufferToUse, uint messageSize, CSteamID sender)
        {
            PlayerId eventSource = sender.ToPlayerId();
            // Rewinds so the factory reads from the buffer's first byte.
            this.bufferStream[bufferToUse].Seek(0, SeekOrigin.Begin);
            NetworkMessage message = null;
            try
            {
                message = this.networkMessageFactory.Create(eventSource, this.bufferReader[bufferToUse], this.presenceFactory);
            }
            catch (Exception ex)
            {
                string b64Stream = Convert.ToBase64String(this.buffer[bufferToUse], 0, (int)messageSize, Base64FormattingOptions.None);
                Trace.Log(TraceLevel.Error, TraceComponent.Network, "Received bad NetworkMessage [user={0} message={1} exception={2}] {3}", eventSource.ToString(), this.buffer[bufferToUse][0], ex.ToString(), b64Stream);
            }

            if (message != null)
            {
                this.MessageReceived.Invoke(this, new NetworkMessageEventArgs(message));
            }
        }
    }
}
