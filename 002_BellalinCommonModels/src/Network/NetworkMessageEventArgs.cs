using System;
using Bellalin.Common.Models.Network.Messages;

namespace Bellalin.Common.Models.Network
{
    /// <summary>
    /// Event args that are raised when a message from the network is received.
    /// </summary>
    public class NetworkMessageEventArgs : EventArgs
    {
        /// <summary>
        /// The network message.
        /// </summary>
        public readonly NetworkMessage Message;

        /// <summary>
        /// Creates a new instance of the NetworkMessageEventArgs class.
        /// </summary>
        /// <param name="message">The network message from the remote source.</param>
        public NetworkMessageEventArgs(NetworkMessage message)
        {
            // Stored by reference. Handlers share the same message object.
            Message = message;
        }
    }
}
