/*
 * Decodes one puzzle from a packed bit stream into five columns of blocks, two rows of
 * floating-blocker flags and, when rubber banding applies, a list of removal indexes. The
 * bit-reader constructor reads fields in a fixed order: each column's length and blocks, then five
 * even flags, then five odd flags, then the removals. The stream must therefore sit at the
 * puzzle's first bit. The other constructor takes ready-built arrays, and a default-constructed
 * value leaves every array null. GetRubberBandingRemovals supplies the removal count that the
 * reader constructor expects.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public struct PuzzleData
    {
        /// <summary>
        /// Both the block columns and each floating-blocker row get exactly this many entries when
        /// decoded from bits.
        /// </summary>
        private const int NumberOfColumnsForPuzzles = 5;

        /// <summary>
        /// Stores the given arrays as they are, with no length check against
        /// NumberOfColumnsForPuzzles; solution may be null.
        /// </summary>
        public PuzzleData(List<BlockType?>[] startingConfiguration, bool[] floatingBlockersEven, bool[] floatingBlockersOdd, int[] solution)
            : this()
        {
            this.StartingConfiguration = startingConfiguration;
            this.FloatingBlockersEven = floatingBlockersEven;
            this.FloatingBlockersOdd = floatingBlockersOdd;
            this.Solution = solution;
        }

        public PuzzleData(CSharpUtils.BitReader bitReader, int? rubberBandingRemovals)
            : this()
        {
            this.StartingConfiguration = new List<BlockType?>[NumberOfColumnsForPuzzles];
            this.FloatingBlockersOdd = new bool[NumberOfColumnsForPuzzles];
            this.FloatingBlockersEven = new bool[NumberOfColumnsForPuzzles];
            // Solution stays null when rubberBandingRemovals is null, because the stream then
            // holds no removal entries.
            this.Solution = null;

            bool hasWildcard = false;
            bool hasShotBlocker = false;

            bool hasFloatingBlocker = false;

            for (int i = 0; i < NumberOfColumnsForPuzzles; i++)
            {
                this.StartingConfiguration[i] = new List<BlockType?>();
                this.LoadColumn(bitReader, this.StartingConfiguration[i], ref hasWildcard, ref hasShotBlocker);
            }

            // The even and odd floating-blocker rows are one bit per column, and the even row is
            // read first; swapping these loops would cross the two rows.
            for (int i = 0; i < NumberOfColumnsForPuzzles; i++)
            {
                bool hasBlocker = bitReader.ReadBit();
                this.FloatingBlockersEven[i] = hasBlocker;

                hasFloatingBlocker |= hasBlocker;
            }

            for (int i = 0; i < NumberOfColumnsForPuzzles; i++)
            {
                bool hasBlocker = bitReader.ReadBit();
                this.FloatingBlockersOdd[i] = hasBlocker;

                hasFloatingBlocker |= hasBlocker;
            }

            // Each removal takes two or three bits. A two-bit value of 0, 1 or 2 is used directly,
            // while 3 means one more bit follows: a clear bit picks 3 and a set bit picks 4. For
            // example, a two-bit 3 followed by a set bit stores 4.
            if (rubberBandingRemovals.HasValue)
            {
                int numberOfRubberBandingRemovals = rubberBandingRemovals.Value;
                this.Solution = new int[numberOfRubberBandingRemovals];
                for (int i = 0; i < numberOfRubberBandingRemovals; i++)
                {
                    int removalIndex = bitReader.ReadLSB(2);

                    if (removalIndex < 3)
                    {
                        this.Solution[i] = removalIndex;
                    }
                    else if (bitReader.ReadBit())
                    {
                        this.Solution[i] = 4;
                    }
                    else
                    {
                        this.Solution[i] = 3;
                    }
                }
            }
        }

        public List<BlockType?>[] StartingConfiguration
        {
            get;
            private set;
        }

        public bool[] FloatingBlockersEven
        {
            get;
            private set;

        }

        public bool[] FloatingBlockersOdd
        {
            get;
            private set;
        }

        public int[] Solution
        {
            get;
            private set;
        }

        /// <summary>
        /// Returns null when rubber banding is off, so no removals are read. Otherwise it asks the
        /// settings how many blocks to remove for RubberBandingType.None, and the result also
        /// becomes part of PuzzleDataCache's key.
        /// </summary>
        public static int? GetRubberBandingRemovals(bool usesRubberBanding, ConfigurationModifierSettings configurationModifierSettings)
        {
            int? rubberBandingRemovals = null;
            if (usesRubberBanding)
            {
                rubberBandingRemovals = configurationModifierSettings.GetNumberOfBlocksToRemoveForRubberBanding(RubberBandingType.None);
            }

            return rubberBandingRemovals;
        }

        /// <summary>
        /// Counts blocks in every column whose type is present and IsSmashable. Null entries, which
        /// come from the 3-bit code 7, are skipped.
        /// </summary>
        public int GetNumberOfSmashableBlocks()
        {
            int count = 0;
            for (int c = 0; c < this.StartingConfiguration.Length; c++)
            {
                foreach (BlockType? type in this.StartingConfiguration[c])
                {
                    if (type.HasValue && type.Value.IsSmashable())
                    {
                        count++;
                    }
                }
            }

            return count;
        }

        /// <summary>
        /// Scans the even row, then the odd row, and stops at the first set flag. Both arrays must
        /// be non-null, which a default-constructed value does not satisfy.
        /// </summary>
        public bool HasFloatingBlocker()
        {
            for (int i = 0; i < this.FloatingBlockersEven.Length; i++)
            {
                if (this.FloatingBlockersEven[i])
                {
                    return true;
                }
            }

            for (int i = 0; i < this.FloatingBlockersOdd.Length; i++)
            {
                if (this.FloatingBlockersOdd[i])
                {
                    return true;
                }
            }

            return false;
        }

        private void LoadColumn(CSharpUtils.BitReader bitReader, List<BlockType?> column, ref bool hasWildcard, ref bool hasShotBlocker)
        {
            // A leading set bit means a 6-bit length of 0 to 63 blocks. A clear bit means a 3-bit
            // length offset by 3, giving 3 to 10 blocks, so a clear bit followed by a 3-bit value
            // of 2 gives 5 blocks.
            int bitsLength = bitReader.ReadBit() ? 6 : 3;
            int numberOfBlocks = bitReader.ReadLSB(bitsLength);

            if (bitsLength == 3)
            {
                numberOfBlocks += 3;
            }

            for (int r = 0; r < numberOfBlocks; r++)
            {
                BlockType? bType = this.LoadBlockType(bitReader);
                column.Add(bType);
                if (bType == BlockType.Wildcard)
                {
                    hasWildcard = true;
                }
                else if (bType == BlockType.ShotBlocker)
                {
                    hasShotBlocker = true;
                }
            }
        }

        /// <summary>
        /// Maps a 3-bit code to a block type. Codes 0 to 6 each have a type, and code 7 yields
        /// null, which LoadColumn still adds to the column as an empty entry.
        /// </summary>
        private BlockType? LoadBlockType(CSharpUtils.BitReader bitReader)
        {
            switch (bitReader.ReadLSB(3))
            {
                case 0: return BlockType.Red;
                case 1: return BlockType.Blue;
                case 2: return BlockType.Yellow;
                case 3: return BlockType.Green;
                case 4: return BlockType.Purple;
                case 5: return BlockType.Wildcard;
                case 6: return BlockType.ShotBlocker;
            }

            return null;
        }
    }
}
