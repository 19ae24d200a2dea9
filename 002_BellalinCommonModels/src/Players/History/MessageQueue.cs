/*
 * Holds an ordered list of queued messages, filled either from a count-prefixed binary stream or
 * by AddMessage. Serialize writes it back in the same form: a one-byte count followed by the
 * messages. ApplyMessages yields the messages newer than a given tick, and the Clear methods prune
 * the list. Within this class only AddMessage sets IsDirty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Bellalin.Common.Models.Network.Messages;
using Bellalin.Common.Models.Network.Presence;

namespace Bellalin.Common.Models.Players.History
{
    public class MessageQueue
    {
        /// <summary>
        /// Reads messageCount messages one after another from reader; chaining to the parameterless
        /// constructor creates the list first.
        /// </summary>
        public MessageQueue(byte messageCount, PlayerId sender, BinaryReader reader, INetworkMessageFactory messageFactory, IPresenceFactory presenceFactory)
            : this()
        {
            for (int i = 0; i < messageCount; ++i)
                messages.Add(new QueuedMessage(sender, reader, messageFactory, presenceFactory));
        }

        public MessageQueue()
        {
            messages = new List<QueuedMessage>();
        }

        public bool IsDirty { get; set; }

        public bool IsEmpty { get { return messages.Count == 0; } }

        public IEnumerable<QueuedMessage> Messages { get { return messages; } }

        public void AddMessage(QueuedMessage message)
        {
            messages.Add(message);
            IsDirty = true;
        }

        /// <summary>
        /// Lazy and non-destructive: with ticks 3, 5 and 7 and previousHistoryTick 5, only the
        /// tick-7 message is yielded, and nothing is removed.
        /// </summary>
        public IEnumerable<NetworkMessage> ApplyMessages(uint previousHistoryTick)
        {
            for (int i = 0; i < messages.Count; ++i)
            {
                if (messages[i].Tick <= previousHistoryTick)
                    continue;
                yield return messages[i].Message;
            }
        }

        public void ClearAllMessages()
        {
            messages.Clear();
        }

        public void ClearInGameMessages()
        {
            int i = 0;
            // The index advances only when nothing was removed, because RemoveAt shifts the next
            // message into slot i.
            while (i < messages.Count)
            {
                if (messages[i].IsInGameMessage)
                {
                    messages.RemoveAt(i);
                    continue;
                }
                ++i;
            }
        }

        /// <summary>
        /// Stops at the first message newer than tick, so it relies on ticks being in ascending
        /// order: with ticks 2, 4, 3 and tick 3, only the tick-2 message is removed.
        /// </summary>
        public void ClearMessagesEqualToOrOlderThan(uint tick)
        {
            int i = 0;
            while (i < messages.Count)
            {
                if (messages[i].Tick > tick)
                    break;
                messages.RemoveAt(i);
            }
        }

        public void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
        {
            writer.Write((byte)messages.Count);
            foreach (var message in messages)
                message.Serialize(writer, serializationSettings);
        }

        private List<QueuedMessage> messages;
    }
}
