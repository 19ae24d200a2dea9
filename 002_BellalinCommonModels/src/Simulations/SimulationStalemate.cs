namespace Bellalin.Common.Models.Simulations
{
    using Bellalin.Common.Models.BoardPieces;
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.Settings;

    #region SimulationStalemate Class
    /// <summary>
    /// Object that determines whether the game state has reached a stalemate condition.
    /// </summary>
    public sealed class SimulationStalemate
    {
        #region Private Fields
        private readonly IBoard board;
        private readonly ISettings settings;

        /// <summary>
        /// Null means no type is recorded; it is passed through unchanged to
        /// CanRemoveAnySingleBlock.
        /// </summary>
        private BlockType? mostRecentlyDestroyedBlockType;
        /// <summary>
        /// Seconds left before the board is checked; zero means no check is pending.
        /// </summary>
        private float timeUntilStalemateConditionCheck;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SimulationStalemate"/> class.
        /// </summary>
        /// <param name="board">The current game state.</param>
        /// <param name="settings">The current game settings.</param>
        public SimulationStalemate(IBoard board, ISettings settings)
        {
            this.board = board;
            this.settings = settings;
            // Starts with no pending check and IsUnableToMove false, so nothing is reported until
            // a check is queued.
            Clear();
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets whether we've hit a short-term Stalemate condition
        /// </summary>
        public bool IsUnableToMove { get; private set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Clears this instance of its state.
        /// </summary>
        public void Clear()
        {
            IsUnableToMove = false;
            mostRecentlyDestroyedBlockType = null;
            timeUntilStalemateConditionCheck = 0;
        }

        /// <summary>
        /// Sets block type to be removed.
        /// </summary>
        /// <param name="blockType">The type piece to be removed.</param>
        public void SetActiveBlock(BlockType? blockType)
        {
            mostRecentlyDestroyedBlockType = blockType;
            // Recording a removal always restarts the wait, so the check runs only once play has
            // stayed quiet for the full wait time.
            QueueStalemateCheck();
        }
        
        /// <summary>
        /// Queues a Stalemate condition check.
        /// </summary>
        public void QueueStalemateCheck()
        {
            // Calling again before the timer runs out restarts the full wait rather than adding to
            // it.
            timeUntilStalemateConditionCheck = settings.MatchSettings.StalemateDetectionWaitTime;
        }

        /// <summary>
        /// Updates this instance with the specified elapsed time.
        /// </summary>
        /// <param name="elapsedTime">The elapsed time.</param>
        public void Update(float elapsedTime)
        {
            // Skipped while no check is pending, so IsUnableToMove keeps its last result between
            // checks.
            if (timeUntilStalemateConditionCheck > 0)
            {
                timeUntilStalemateConditionCheck -= elapsedTime;
                if (timeUntilStalemateConditionCheck <= 0)
                {
                    // Reset to exactly zero so an overshoot, such as -0.02, does not leave a
                    // negative value; the check then runs once per queue.
                    timeUntilStalemateConditionCheck = 0;
                    // See if there are any remaining blocks that can be removed.
                    IsUnableToMove = !board.CanRemoveAnySingleBlock(mostRecentlyDestroyedBlockType);
                }
            }
        }
        #endregion
    }
    #endregion
}
