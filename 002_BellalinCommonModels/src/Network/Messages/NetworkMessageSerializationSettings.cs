namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Limits that the Serialize methods are given when writing messages.
    /// </summary>
    public class NetworkMessageSerializationSettings
    {
        public NetworkMessageSerializationSettings( int maxMessageLength )
        {
            MaxMessageLength = maxMessageLength;
        }

        /// <summary>
        /// The maximum serialized size of a single message.
        /// </summary>
        public int MaxMessageLength { get; private set; }
    }
}
