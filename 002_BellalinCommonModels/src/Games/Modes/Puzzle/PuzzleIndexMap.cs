/*
 * Reads one puzzle's location from a bit stream: an optional modifier-bucket index handed back
 * through arrayIndex, then an 8-bit file index and a 20-bit bit offset, packed into one int. Each
 * construction also takes the next value of a static counter as its UniqueID, which
 * PuzzleModeFactory uses to size and address its played-puzzle bits.
 */
namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public struct PuzzleIndexMap
    {
        internal static int SharedUniqueID = 0;

        public PuzzleIndexMap(CSharpUtils.BitReader bitReader, ConfigurationModifierListingType configurationModifierListingType, ref int arrayIndex)
            : this()
        {
            this.UniqueID = PuzzleIndexMap.SharedUniqueID++;

            if (configurationModifierListingType == ConfigurationModifierListingType.AnyCombination)
            {
                arrayIndex = bitReader.ReadLSB(11);
            }
            else if (configurationModifierListingType == ConfigurationModifierListingType.OnlyOneModifier)
            {
                arrayIndex = bitReader.ReadLSB(4);
            }

            int fileIndex = bitReader.ReadLSB(8);
            int bitOffset = bitReader.ReadLSB(20);
            // Puts the file index above bit 24: file 3 with offset 1000 gives 3 << 24 | 1000 =
            // 50332648, and the two getters split it back into 3 and 1000.
            this.dataBlob = (fileIndex << 24) | bitOffset;
        }

        private int dataBlob;

        public int UniqueID
        {
            get;
            private set;
        }

        public int GetPuzzleDataFileIndex()
        {
            return this.dataBlob >> 24;
        }

        public int GetPuzzleDataBitOffset()
        {
            return this.dataBlob & 16777215;
        }
    }
}
