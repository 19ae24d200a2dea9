namespace Bellalin.Common.Models.Simulations
{
    #region StartingInfo Struct
    /// <summary>
    /// Starting information for a block that disappeared.
    /// </summary>
    internal struct StartingInfo
    {
        #region Public Fields
        /// <summary>
        /// Whether the block that disappeared should be replaced by a "falling block"
        /// </summary>
        public readonly bool IsVirtualBlock;

        /// <summary>
        /// The ColorMask for the first pattern matched block
        /// </summary>
        public readonly byte FirstPatternBlock;

        /// <summary>
        /// The ColorMask for the second pattern matched block
        /// </summary>
        public readonly byte SecondPatternBlock;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="StartingInfo"/> struct.
        /// </summary>
        /// <param name="isVirtualBlock">Is virtual block.</param>
        /// <param name="firstPatternBlock">The first pattern block.</param>
        /// <param name="secondPatternBlock">The second pattern block.</param>
        public StartingInfo(bool isVirtualBlock, byte firstPatternBlock, byte secondPatternBlock)
        {
            // All three fields must be set here because readonly struct fields cannot be assigned
            // anywhere else.
            IsVirtualBlock = isVirtualBlock;
            FirstPatternBlock = firstPatternBlock;
            SecondPatternBlock = secondPatternBlock;
        }
        #endregion
    }
    #endregion
}
