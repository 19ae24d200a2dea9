/*
 * Keeps the six most recently added decoded puzzles in a fixed ring, keyed by file index, bit
 * offset and rubber-banding removal count, so repeat requests skip decoding. Callers look up with
 * GetFromCache and, on a miss, decode the puzzle and pass it to AddToCache. Lookups do not reorder
 * entries, so the oldest insertion is always the one overwritten.
 */
using System;
using System.Linq;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public sealed class PuzzleDataCache
    {
        /// <summary>
        /// Ring of six slots written in place; slots beyond maxCachedPosition hold default values
        /// and are never matched.
        /// </summary>
        private CachedPuzzleData[] cachedPuzzles;
        /// <summary>
        /// Slot the next insertion overwrites; it wraps to 0 after the last slot, so the seventh
        /// add replaces slot 0.
        /// </summary>
        private int nextCachedPosition;
        /// <summary>
        /// Count of slots ever filled, capped at six. GetIndexOf scans only these; otherwise an
        /// unused default slot could match a lookup for file 0, offset 0 and no removals.
        /// </summary>
        private int maxCachedPosition;

        public PuzzleDataCache()
        {
            this.cachedPuzzles = new CachedPuzzleData[6];
        }

        /// <summary>
        /// On a hit, returns true and the stored puzzle; on a miss, returns false with a default
        /// PuzzleData whose arrays are all null.
        /// </summary>
        public bool GetFromCache(int fileIndex, int bitOffset, int? rubberBandingRemovals, out PuzzleData outData)
        {
            int index = -1;
            if (this.GetIndexOf(fileIndex, bitOffset, rubberBandingRemovals, out index))
            {
                outData = this.cachedPuzzles[index].PuzzleData;
            }
            else
            {
                outData = new PuzzleData();
            }

            return index != -1;
        }

        /// <summary>
        /// Does nothing when the key is already present, so a duplicate never takes two slots.
        /// </summary>
        public void AddToCache(int fileIndex, int bitOffset, int? rubberBandingRemovals, ref PuzzleData inData)
        {
            int tmp;
            if (!this.GetIndexOf(fileIndex, bitOffset, rubberBandingRemovals, out tmp))
            {
                this.cachedPuzzles[this.nextCachedPosition].FileIndex = fileIndex;
                this.cachedPuzzles[this.nextCachedPosition].BitOffset = bitOffset;
                this.cachedPuzzles[this.nextCachedPosition].RubberBandingRemovals = rubberBandingRemovals;
                this.cachedPuzzles[this.nextCachedPosition].PuzzleData = inData;
                this.maxCachedPosition = Math.Max(this.nextCachedPosition + 1, this.maxCachedPosition);
                this.nextCachedPosition = (this.nextCachedPosition + 1) % this.cachedPuzzles.Length;
            }
        }

        private bool GetIndexOf(int fileIndex, int bitOffset, int? rubberBandingRemovals, out int index)
        {
            index = -1;
            // Keys must match exactly: a null removal count matches only null, not 0.
            for (int i = 0; i < this.maxCachedPosition; i++)
            {
                if (this.cachedPuzzles[i].FileIndex == fileIndex &&
                    this.cachedPuzzles[i].BitOffset == bitOffset &&
                    this.cachedPuzzles[i].RubberBandingRemovals == rubberBandingRemovals)
                {
                    index = i;
                    break;
                }
            }

            return index != -1;
        }
    }
}
