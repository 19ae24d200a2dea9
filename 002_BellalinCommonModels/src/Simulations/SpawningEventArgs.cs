namespace Bellalin.Common.Models.Simulations
{
    using System;

    #region SpawningEventArgs Class
    /// <summary>
    /// Parameter that is passed during a spawning event.
    /// </summary>
    public sealed class SpawningEventArgs : EventArgs
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SpawningEventArgs"/> class.
        /// </summary>
        /// <param name="start">Whether the spawning event is initiating.</param>
        public SpawningEventArgs(bool start)
        {
            // Immutable after construction, so the shared static instances below can be reused by
            // every event raise.
            Start = start;
        }
        #endregion

        #region Public Fields
        /// <summary>
        /// Represents an event argument for starting a respawn
        /// </summary>
        public static readonly SpawningEventArgs StartingRespawn = new SpawningEventArgs(true);

        /// <summary>
        /// Represents an event argument for a completed spawn
        /// </summary>
        public static readonly SpawningEventArgs Spawned = new SpawningEventArgs(false);

        /// <summary>
        /// The starting state of this SpawningState.
        /// </summary>
        public readonly bool Start;
        #endregion
    }
    #endregion
}
