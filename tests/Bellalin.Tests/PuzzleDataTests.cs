using System.Collections.Generic;
using System.Text;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;
using Xunit;

// The model's pools and the stand-ins keep static state: test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bellalin.Tests
{
    public class PuzzleDataTests
    {
        [Fact]
        public void StoryPuzzleIsReadFromItsFileAtTheIndexedBitOffset()
        {
            // Index: a 30-bit count, then per puzzle an 8-bit file index and a 20-bit bit offset.
            byte[] index = Pack(Bits(1, 30) + Bits(2, 8) + Bits(5, 20));

            // Each column: a flag bit, then a 6-bit count (flag set) or a 3-bit count less three,
            // then a 3-bit code per block (0 red, 1 blue, 2 yellow, 3 green, 4 purple, 5 wildcard,
            // 6 shot blocker, 7 empty). Then five even and five odd floating blocker bits.
            string puzzle =
                "0" + Bits(0, 3) + Bits(0, 3) + Bits(1, 3) + Bits(2, 3)
                + "1" + Bits(1, 6) + Bits(5, 3)
                + "0" + Bits(1, 3) + Bits(3, 3) + Bits(4, 3) + Bits(6, 3) + Bits(7, 3)
                + "1" + Bits(0, 6)
                + "0" + Bits(0, 3) + Bits(0, 3) + Bits(0, 3) + Bits(0, 3)
                + "10000" + "00001";
            var files = new Dictionary<int, byte[]> { { 2, Pack("11111" + puzzle) } };

            var factory = new PuzzleModeFactory(
                (IPuzzleModeFactory f, int file, int bitOffset, int? removals, out PuzzleData data) => f.LoadPuzzleFromBinaryData(bitOffset, files[file], removals, out data),
                null);
            factory.AddPuzzleIndexMaps(PuzzleFormat.StoryMain, index);
            factory.InitializePlayedPuzzlesCache();

            PuzzleData puzzleData = factory.GetPuzzle(new PuzzleSettings { PuzzleFormat = PuzzleFormat.StoryMain, PuzzleId = 0 }, null);

            Assert.Equal(new BlockType?[] { BlockType.Red, BlockType.Blue, BlockType.Yellow }, puzzleData.StartingConfiguration[0]);
            Assert.Equal(new BlockType?[] { BlockType.Wildcard }, puzzleData.StartingConfiguration[1]);
            Assert.Equal(new BlockType?[] { BlockType.Green, BlockType.Purple, BlockType.ShotBlocker, null }, puzzleData.StartingConfiguration[2]);
            Assert.Empty(puzzleData.StartingConfiguration[3]);
            Assert.Equal(3, puzzleData.StartingConfiguration[4].Count);
            Assert.Equal(new[] { true, false, false, false, false }, puzzleData.FloatingBlockersEven);
            Assert.Equal(new[] { false, false, false, false, true }, puzzleData.FloatingBlockersOdd);
            Assert.Null(puzzleData.Solution);
        }

        /// <summary>
        /// The value's bits in stream order, least significant first.
        /// </summary>
        internal static string Bits(int value, int count)
        {
            var bits = new StringBuilder();
            for (int i = 0; i < count; i++)
            {
                bits.Append((value >> i & 1) == 1 ? '1' : '0');
            }

            return bits.ToString();
        }

        /// <summary>
        /// Bit k of the stream is bit k % 8 of byte k / 8.
        /// </summary>
        internal static byte[] Pack(string bits)
        {
            var bytes = new byte[(bits.Length + 7) / 8];
            for (int k = 0; k < bits.Length; k++)
            {
                if (bits[k] == '1')
                {
                    bytes[k / 8] |= (byte)(1 << k % 8);
                }
            }

            return bytes;
        }
    }
}
