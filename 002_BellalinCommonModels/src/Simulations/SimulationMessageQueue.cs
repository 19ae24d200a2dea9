using System;
using System.Collections.Generic;

using Bellalin.Common.Models.Boards;

namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// Queue of simulation messages. Adds new messages from bottom and moves them up with some rules, such as:
    /// - up to 4 messages are shown on display
    /// 
    /// Queue accepts new simulation messages in show() method. 
    /// It puts messages on display if possible. 
    /// </summary>
    public class SimulationMessageQueue
    {
        private const int MaxNumberOfMessages = 4;

        /// <summary>
        /// Messages at or beyond this row are removed in Update, and no new message is shown once
        /// blockers reach it.
        /// </summary>
        private float LowestRowToAddBlocks
        {
            get 
            { 
                //to get exact position of text lower edge
                return 12f;
            }
        }

        private float lowestRow;

        private List<ISimulationMessage> messages = new List<ISimulationMessage>();
        
        private List<ISimulationMessage> queuedMessages = new List<ISimulationMessage>();

        private const float MinOpacity = 0f;
        
        public List<ISimulationMessage> Messages
        {
            get { return messages; }
        }

        private string simulationId;

        private IBoard board;

        public SimulationMessageQueue(int characterIndex, IBoard board)
        {
            this.simulationId = characterIndex.ToString();
            this.board = board;
        }

        /// <summary>
        /// Is any added block will 'touch' goalTexts if blocks are added now
        /// </summary>
        public bool IsLastRowOccupied
        {
            get 
			{
                for (int i = 0; i < messages.Count; i++)
                {
                    if (messages[i].Y >= LowestRowToAddBlocks)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Mark message as finished so it will not be shown and animated anymore
        /// </summary>
        /// <param name="messageType"></param>
        public void MarkAsFinished(SimulationMessageType messageType)
        {
            for (int i = 0; i < this.messages.Count; i++)
            {
                if (this.messages[i] != null && this.messages[i].Name == messageType)
                {
                    this.messages[i].IsFinished = true;
                    return;
                }
            }
        }

        public bool Contains(SimulationMessageType messageType)
        {
            for (int i = 0; i < this.messages.Count; i++)
            {
                if (this.messages[i] != null && this.messages[i].Name == messageType)
                {
                    return true;
                }
            }

            for (int i = 0; i < this.queuedMessages.Count; i++)
            {
                if (this.queuedMessages[i].Name == messageType)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Shows specified text
        /// </summary>
        /// <param name="message"></param>
        /// <returns>Returns true if message have been send to an application, false otherwise</returns>
        public bool Show(ISimulationMessage message)
        {
            // In this case the message is neither shown nor queued.
            if (lowestRow >= LowestRowToAddBlocks)
            {
                return false;
            }

            if (this.messages.Count == MaxNumberOfMessages)
            {
                this.queuedMessages.Add(message);
                return false;
            }

            // Rows taken by blocks and rows taken by displayed messages both count as occupied.
            bool[] occupiedRow = GetOccupiedRows();

            bool success = false;
            // The message takes the lowest free row index.
            for (int i = 0; i < occupiedRow.Length; i++)
            {
                if (!occupiedRow[i])
                {
                    messages.Add(message);
                    this.StartMessage(message, i);
                    success = true;
                    break;
                }
            }

            if (!success)
            {
                this.queuedMessages.Add(message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Updates message queue.
        /// </summary>
        /// <param name="elapsedTime"></param>
        public void Update(float elapsedTime)
        {
            // Messages at or below this row get pushed up. The shift is the largest gap, applied
            // to every message so their spacing stays the same. With lowestRow 5 and messages at
            // 3, 4 and 7, all move by 2 to 5, 6 and 9.
            lowestRow = board.LowestRowWithBlockers + 1;

            //<comment by="?"> shift all messages if lowest bocker under last row. 
            //movement happens all at once to keep same distance between messages and avoid overlapping
            //</comment>
            bool move = false;
            float minRow = 0f;
            for (int i = 0; i < messages.Count; i++)
            {
                if (messages[i].Y <= lowestRow)
                {
                    move = true;
                    minRow = Math.Max(lowestRow - messages[i].Y, minRow);
                }
            }

            for (int i = 0; i < messages.Count && move; i++)
            {
                messages[i].Y += minRow;
            }

            //<comment by="?"> remove finished messages that are fading in and messages lower than last row.
            //</comment>
            for (int i = 0; i < messages.Count; i++)
            {
                // Stepping i back after RemoveAt keeps the element that slid into slot i from
                // being skipped.
                if (messages[i].Y >= LowestRowToAddBlocks && !messages[i].IsFinished)
                {
                    messages[i].IsFinished = true;
                    messages.RemoveAt(i);
                    i--;
                }
                else if (messages[i].IsFinished)
                {
                    messages.RemoveAt(i);
                    i--;
                }
            }

            //<comment by="?"> Get next message from queue if there is room for it
            //</comment>
            while (messages.Count < MaxNumberOfMessages && queuedMessages.Count > 0)
            {
                ISimulationMessage nextMessage = this.queuedMessages[0];
                queuedMessages.RemoveAt(0);
                bool result = Show(nextMessage);
                if (!result)
                {
                    break;
                }
            }

            //<comment by="?"> Message animations: fading in, fading out, moving up
            //</comment>
            for (int i = 0; i < messages.Count; i++)
            {
                ISimulationMessage message = messages[i];
                // From row 11 upward the target opacity drops to 0, so the message fades out.
                if (message.Y >= LowestRowToAddBlocks - 1)
                {
                    message.StartOpacity = message.TargetOpacity;
                    message.TargetOpacity = MinOpacity;
                }

                if (message.Opacity < message.TargetOpacity)
                {
                    // The fade-in rate is the start-to-target span per unit of elapsed time; from
                    // 0 to 1 it takes 1 time unit.
                    float difference = message.TargetOpacity - message.StartOpacity;
                    float opacity = message.Opacity + elapsedTime * difference;
                    if (difference > 0)
                    {
                        opacity = Math.Min(opacity, message.TargetOpacity);
                    }
                    else
                    {
                        opacity = Math.Max(opacity, message.TargetOpacity);
                    }

                    message.Opacity = opacity;
                }
                else
                {
                     // After fade-in, opacity follows the distance to row 12; at Y 11.25 it is
                     // 0.75.
                     float opacity = LowestRowToAddBlocks - message.Y;
                     message.Opacity = opacity;
                }
            }
        }

        /// <summary>
        /// Removes messages from display
        /// </summary>
        public void Reset()
        {
            // Only displayed messages are cleared; queued messages stay and are shown by later
            // Updates.
            while (messages.Count > 0)
            {
                messages[0].IsFinished = true;
                messages.RemoveAt(0);
            }
        }

        private void StartMessage(ISimulationMessage message, float row)
        {
            message.Y = row;
            
            message.Opacity = message.StartOpacity;
            message.IsFinished = false;

            message.Start();
        }

        private bool[] GetOccupiedRows()
        {
            bool[] rows = board.GetOccupiedRows();

            for ( int i = 0; i < this.messages.Count; i++)
            {
                var message = this.messages[i];

                // Y is truncated to pick the row, so a message at 2.7 marks row 2.
                rows[(int)message.Y] = true;
            }

            return rows;
        }
    }
}
