using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Network.Messages
{
    /// <summary>
    /// Represents the rows that need to be added to a simulation because of receiving garbage from another player.
    /// </summary>
    public class RowRequest
    {
        /// <summary>
        /// Create a new instance of the RowRequest class.
        /// </summary>
        /// <param name="playerId">The id of the player whose board needs the added rows.</param>
        public RowRequest(PlayerId playerId)
        {
            // RowsToAdd starts at 0 and is filled in by the caller.
            PlayerId = playerId;
        }

        /// <summary>
        /// The id of the player whose board needs the added rows.
        /// </summary>
        public PlayerId PlayerId { get; private set; }

        /// <summary>
        /// The number of rows that need to be added.
        /// </summary>
        public uint RowsToAdd { get; set; }
    }
}
