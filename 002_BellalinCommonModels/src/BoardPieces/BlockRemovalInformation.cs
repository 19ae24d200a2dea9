namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// How a block left the board, with the pattern colour mask and the sequence counts read at
    /// that moment.
    /// </summary>
    public class BlockRemovalInformation
    {
        /// <summary>
        /// A snapshot taken when the block leaves the board. The setters are private, so later stat
        /// changes do not reach it.
        /// </summary>
        public BlockRemovalInformation(BlockRemovalType removalType, byte patternColorMaskWhenRemoved, int numberOfBlocksShotInSequenceWhenRemoved, int numberOfConsecutiveMatchesInRoundWhenRemoved, bool containsBonusBlock)
        {
            this.RemovalType = removalType;
            this.PatternColorMaskWhenRemoved = patternColorMaskWhenRemoved;
            this.NumberOfBlocksShotInSequenceWhenRemoved = numberOfBlocksShotInSequenceWhenRemoved;
            this.NumberOfConsecutiveMatchesInRoundWhenRemoved = numberOfConsecutiveMatchesInRoundWhenRemoved;
            this.ContainsBonusBlock = containsBonusBlock;
        }

        public BlockRemovalType RemovalType { get; private set; }

        /// <summary>
        /// In this code it comes from the pattern's representative collision mask.
        /// </summary>
        public byte PatternColorMaskWhenRemoved { get; private set; }

        public int NumberOfBlocksShotInSequenceWhenRemoved { get; private set; }

        public int NumberOfConsecutiveMatchesInRoundWhenRemoved { get; private set; }

        public bool ContainsBonusBlock { get; private set; }
    }
}
