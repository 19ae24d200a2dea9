/*
 * Indexes every puzzle location by play format and modifier bucket, picks puzzles the player has
 * seen less often, and loads decoded puzzles through a small cache. The expected order is:
 * construct with a loader delegate and optional preloader, call AddPuzzleIndexMaps once per
 * format, then call InitializePlayedPuzzlesCache. That call sizes the played bits from the static
 * PuzzleIndexMap counter and sets IsReady. After that, GetNextPuzzleID chooses and marks an index,
 * and GetPuzzle or PreloadPuzzle read that index from PuzzleSettings.PuzzleId, with the same
 * modifier settings, to find its location. GetPuzzle runs the delegate only on a cache miss.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CSharpUtils;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.Modes.Puzzle
{
    public sealed class PuzzleModeFactory : IPuzzleModeFactory
    {
        /// <summary>
        /// Puzzle i of the story infinipuzzle data lands in set i / 200, at slot i % 200.
        /// </summary>
        public const int NumberOfPuzzlesInEachStoryInfinipuzzleSet = 200;
        private const int NumberOfStoryInfinipuzzleSets = 23;

        /// <summary>
        /// One bucket for each 11-bit array index read by PuzzleIndexMap under AnyCombination;
        /// enabled modifier flags are OR-ed into this index.
        /// </summary>
        private const int NumberOfConfigurationModifierCombinations = 2048;
        /// <summary>
        /// Bucket count for formats that read a 4-bit array index, chosen by the position of the
        /// single enabled modifier.
        /// </summary>
        private const int NumberOfConfigurationModifiersIncludingNone = 12;

        /// <summary>
        /// storyMainPuzzles has this fixed length, so AddStoryMainData can take at most this many
        /// puzzles.
        /// </summary>
        private const int NumberOfStoryPuzzles = 360;

        private readonly PuzzleIndexMap[] storyMainPuzzles;
        private readonly PuzzleIndexMap[][] storyInfinipuzzles;
        private readonly PuzzleIndexMap[][] difficultPracticePuzzles;
        private readonly PuzzleIndexMap[][] arcadeInfinipuzzles;
        private readonly PuzzleIndexMap[][] multiplayerPuzzles;
        private readonly PuzzleIndexMap[][] tugOfWarPuzzles;
        private PuzzleDataCache puzzleDataCache;
        /// <summary>
        /// Bit set of played puzzles indexed by UniqueID, 32 per int; it is null until
        /// InitializePlayedPuzzlesCache runs.
        /// </summary>
        private int[] playedPuzzles;

        private PuzzleModeFactory.PuzzleLoader puzzleLoaderDelegate;
        private IPuzzlePreLoader puzzlePreLoader;

        /// <summary>
        /// Decodes the puzzle at the given file and bit offset; GetPuzzle calls it only when
        /// PuzzleDataCache misses.
        /// </summary>
        public delegate void PuzzleLoader(IPuzzleModeFactory puzzleModeFactory, int fileIndex, int bitOffset, int? rubberBandingRemovals, out PuzzleData outData);

        public PuzzleModeFactory(PuzzleModeFactory.PuzzleLoader puzzleLoaderDelegate, IPuzzlePreLoader puzzlePreLoader)
        {
            // Jagged tables get only their outer arrays here. The Add methods fill their buckets,
            // and a bucket that never receives data stays null.
            this.storyMainPuzzles = new PuzzleIndexMap[NumberOfStoryPuzzles];
            this.storyInfinipuzzles = new PuzzleIndexMap[NumberOfStoryInfinipuzzleSets][];
            this.difficultPracticePuzzles = new PuzzleIndexMap[NumberOfConfigurationModifierCombinations][];
            this.arcadeInfinipuzzles = new PuzzleIndexMap[NumberOfConfigurationModifiersIncludingNone][];
            this.multiplayerPuzzles = new PuzzleIndexMap[NumberOfConfigurationModifierCombinations][];
            this.tugOfWarPuzzles = new PuzzleIndexMap[NumberOfConfigurationModifiersIncludingNone][];
            this.puzzleDataCache = new PuzzleDataCache();

            this.puzzleLoaderDelegate = puzzleLoaderDelegate;
            this.puzzlePreLoader = puzzlePreLoader;
        }

        /// <summary>
        /// Becomes true only in InitializePlayedPuzzlesCache, and nothing sets it back to false.
        /// </summary>
        public bool IsReady
        {
            get;
            private set;
        }

        public void AddPuzzleIndexMaps(PuzzleFormat puzzleFormat, byte[] rawData)
        {
            using (MemoryStream stream = new MemoryStream(rawData))
            {
                BitReader bitReader = new BitReader(stream);

                // Every blob starts with a 30-bit puzzle count, followed by that many
                // PuzzleIndexMap records in the format's layout.
                int numberOfPuzzlesToAdd = bitReader.ReadLSB(30);

                switch (puzzleFormat)
                {
                    case PuzzleFormat.StoryMain:
                        this.AddStoryMainData(bitReader, numberOfPuzzlesToAdd);
                        break;
                    case PuzzleFormat.DifficultPracticePuzzles:
                        this.AddDifficultPracticePuzzlesData(bitReader, numberOfPuzzlesToAdd);
                        break;
                    case PuzzleFormat.ArcadeInfinipuzzle:
                        this.AddArcadeInfinipuzzleData(bitReader, numberOfPuzzlesToAdd);
                        break;
                    case PuzzleFormat.Multiplayer:
                        this.AddMultiplayerData(bitReader, numberOfPuzzlesToAdd);
                        break;
                    case PuzzleFormat.TugOfWar:
                        this.AddTugOfWarData(bitReader, numberOfPuzzlesToAdd);
                        break;
                    case PuzzleFormat.StoryInfinipuzzle:
                        this.AddStoryInfinipuzzleData(bitReader, numberOfPuzzlesToAdd);
                        break;
                    default:
                        throw new NotImplementedException("PuzzleModeFormat " + puzzleFormat + " not implemented in PuzzleModeFactory.AddPuzzleData.");
                }
            }
        }

        public void InitializePlayedPuzzlesCache()
        {
            // Must follow every AddPuzzleIndexMaps call, because maps created later would get
            // UniqueIDs beyond this array. For example, 1000 maps give ceil(1000 / 32) = 32 ints.
            // The counter is static, so maps built by any factory in the process are counted.
            this.playedPuzzles = new int[(int)Math.Ceiling(PuzzleIndexMap.SharedUniqueID / 32f)];
            this.IsReady = true;
        }

        public PuzzleData GetPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings)
        {
            if (puzzleSettings.PuzzleId < 0)
            {
                throw new ArgumentOutOfRangeException("Must call GetNextPuzzleID to get the next puzzle id");
            }

            PuzzleIndexMap indexMap;
            // Only the multiplayer format decodes a removal solution; every other format passes a
            // null count.
            bool usesRubberBanding = false;
            switch (puzzleSettings.PuzzleFormat)
            {
                case PuzzleFormat.StoryMain:
                    indexMap = this.storyMainPuzzles[puzzleSettings.PuzzleId];
                    break;
                case PuzzleFormat.DifficultPracticePuzzles:
                    indexMap = this.difficultPracticePuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, false)][puzzleSettings.PuzzleId];
                    break;
                case PuzzleFormat.ArcadeInfinipuzzle:
                    indexMap = this.arcadeInfinipuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, true)][puzzleSettings.PuzzleId];
                    break;
                case PuzzleFormat.Multiplayer:
                    indexMap = this.multiplayerPuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, false)][puzzleSettings.PuzzleId];
                    usesRubberBanding = true;
                    break;
                case PuzzleFormat.TugOfWar:
                    indexMap = this.tugOfWarPuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, true)][puzzleSettings.PuzzleId];
                    break;
                case PuzzleFormat.StoryInfinipuzzle:
                    indexMap = this.storyInfinipuzzles[this.GetStoryInfinipuzzleArrayIndex(puzzleSettings)][puzzleSettings.PuzzleId];
                    break;
                default:
                    throw new NotImplementedException("PuzzleFormat " + puzzleSettings.PuzzleFormat + " not implemented in PuzzleModeFactory.GetPuzzle");
            }

            PuzzleData data;
            int? rubberBandingRemovals = PuzzleData.GetRubberBandingRemovals(usesRubberBanding, configurationModifierSettings);

            // The removal count is part of the cache key, so the same location decoded with and
            // without removals is stored as two entries.
            if (!this.puzzleDataCache.GetFromCache(indexMap.GetPuzzleDataFileIndex(), indexMap.GetPuzzleDataBitOffset(), rubberBandingRemovals, out data))
            {
                // On a miss the delegate fills data, and the result is stored under the same key
                // so the next request for this location skips decoding.
                this.puzzleLoaderDelegate(this, indexMap.GetPuzzleDataFileIndex(), indexMap.GetPuzzleDataBitOffset(), rubberBandingRemovals, out data);
                this.puzzleDataCache.AddToCache(indexMap.GetPuzzleDataFileIndex(), indexMap.GetPuzzleDataBitOffset(), rubberBandingRemovals, ref data);
            }

            return data;
        }

        /// <summary>
        /// Picks an unplayed index within the difficulty range, marks it played, and starts a
        /// preload of its file when a preloader exists.
        /// </summary>
        public int GetNextPuzzleID(IRandomHelper random, PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings)
        {
            PuzzleIndexMap[] puzzleIndexMaps;
            // Only StoryMain, ArcadeInfinipuzzle and Multiplayer narrow the range by difficulty;
            // the other formats draw from the whole bucket.
            bool usesMinimumAndMaximumPuzzleDifficulty = true;
            bool usesColorLockPreload = true;
            switch (puzzleSettings.PuzzleFormat)
            {
                case PuzzleFormat.StoryMain:
                    puzzleIndexMaps = this.storyMainPuzzles;
                    break;
                case PuzzleFormat.DifficultPracticePuzzles:
                    puzzleIndexMaps = this.difficultPracticePuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, false)];
                    usesMinimumAndMaximumPuzzleDifficulty = false;
                    break;
                case PuzzleFormat.ArcadeInfinipuzzle:
                    puzzleIndexMaps = this.arcadeInfinipuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, true)];
                    usesColorLockPreload = false;
                    break;
                case PuzzleFormat.Multiplayer:
                    puzzleIndexMaps = this.multiplayerPuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, false)];
                    break;
                case PuzzleFormat.TugOfWar:
                    puzzleIndexMaps = this.tugOfWarPuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, true)];
                    usesMinimumAndMaximumPuzzleDifficulty = false;
                    usesColorLockPreload = false;
                    break;
                case PuzzleFormat.StoryInfinipuzzle:
                    puzzleIndexMaps = this.storyInfinipuzzles[this.GetStoryInfinipuzzleArrayIndex(puzzleSettings)];
                    usesMinimumAndMaximumPuzzleDifficulty = false;
                    usesColorLockPreload = false;
                    break;
                default:
                    throw new NotImplementedException("PuzzleFormat " + puzzleSettings.PuzzleFormat + " not implemented in PuzzleModeFactory.GetNextPuzzleID");
            }

            int minimumIndex;
            int maximumIndex;

            if (usesMinimumAndMaximumPuzzleDifficulty)
            {
                // The difficulties scale the bucket length: with 360 puzzles, 0.25 and 0.5 give
                // indexes 90 to 180, which is 91 candidates. The upper end is capped at the last
                // index.
                minimumIndex = (int)(puzzleIndexMaps.Length * puzzleSettings.MinimumPuzzleDifficulty);
                maximumIndex = Math.Min(puzzleIndexMaps.Length - 1, (int)(puzzleIndexMaps.Length * puzzleSettings.MaximumPuzzleDifficulty));
            }
            else
            {
                minimumIndex = 0;
                maximumIndex = puzzleIndexMaps.Length - 1;
            }

            int numberOfValidLocations = maximumIndex - minimumIndex + 1;
            int randomStart = minimumIndex + random.Next(numberOfValidLocations);

            //Gets an index to a puzzle that the player has seen less frequently.
            int index = randomStart;
            int indexOffset = 0;
            // Walks forward from the random start and wraps past maximumIndex back to
            // minimumIndex. In the range 90 to 180, start 175 at offset 6 becomes 181 - 91 = 90.
            // The walk stops at the first unplayed puzzle, or after trying every candidate once.
            while (this.HasPlayedPuzzle(puzzleIndexMaps[index].UniqueID) && indexOffset < numberOfValidLocations)
            {
                indexOffset++;
                index = randomStart + indexOffset;

                if (index > maximumIndex)
                {
                    index -= numberOfValidLocations;
                }
            }

            //If this player has seen every puzzle in the range, mark them all as not played again.
            if (indexOffset == numberOfValidLocations)
            {
                for (int i = minimumIndex; i <= maximumIndex; i++)
                {
                    this.SetPuzzleAsNotPlayed(puzzleIndexMaps[i].UniqueID);
                }
            }

            this.SetPuzzleAsPlayed(puzzleIndexMaps[index].UniqueID);

            if (this.puzzlePreLoader != null)
            {
                // The preload is keyed by file only, together with the flag chosen for the format
                // above.
                this.puzzlePreLoader.PreLoad(puzzleIndexMaps[index].GetPuzzleDataFileIndex(), usesColorLockPreload);
            }

            return index;
        }

        /// <summary>
        /// Decodes one puzzle from a byte buffer by passing bitOffset to the BitReader. The
        /// PuzzleData reader constructor then consumes the puzzle's fields in order.
        /// </summary>
        public void LoadPuzzleFromBinaryData(int bitOffset, byte[] data, int? rubberBandingRemovals, out PuzzleData outData)
        {
            using (MemoryStream stream = new MemoryStream(data))
            {
                BitReader bitReader = new BitReader(stream, bitOffset);
                outData = new PuzzleData(bitReader, rubberBandingRemovals);
            }
        }

        /// <summary>
        /// Only asks the preloader to drop old preloads; the decoded-puzzle cache is left
        /// untouched, and nothing happens when there is no preloader.
        /// </summary>
        public void CleanCache()
        {
            if (this.puzzlePreLoader != null)
            {
                this.puzzlePreLoader.DiscardOldPreloads();
            }
        }

        /// <summary>
        /// Resolves the same index map as GetPuzzle but only sends its file index and preload flag
        /// to the preloader. With no preloader it returns at once, without validating PuzzleId.
        /// </summary>
        public void PreloadPuzzle(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings)
        {
            if (this.puzzlePreLoader != null)
            {
                if (puzzleSettings.PuzzleId < 0)
                {
                    throw new ArgumentOutOfRangeException("Must call GetNextPuzzleID to get the next puzzle id");
                }

                PuzzleIndexMap indexMap;
                bool usesColorLockPreLoad = true;
                switch (puzzleSettings.PuzzleFormat)
                {
                    case PuzzleFormat.StoryMain:
                        indexMap = this.storyMainPuzzles[puzzleSettings.PuzzleId];
                        break;
                    case PuzzleFormat.DifficultPracticePuzzles:
                        indexMap = this.difficultPracticePuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, false)][puzzleSettings.PuzzleId];
                        break;
                    case PuzzleFormat.ArcadeInfinipuzzle:
                        indexMap = this.arcadeInfinipuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, true)][puzzleSettings.PuzzleId];
                        usesColorLockPreLoad = false;
                        break;
                    case PuzzleFormat.Multiplayer:
                        indexMap = this.multiplayerPuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, false)][puzzleSettings.PuzzleId];
                        break;
                    case PuzzleFormat.TugOfWar:
                        indexMap = this.tugOfWarPuzzles[this.GetArrayIndexFromConfigurationModifierSettings(configurationModifierSettings, true)][puzzleSettings.PuzzleId];
                        usesColorLockPreLoad = false;
                        break;
                    case PuzzleFormat.StoryInfinipuzzle:
                        indexMap = this.storyInfinipuzzles[this.GetStoryInfinipuzzleArrayIndex(puzzleSettings)][puzzleSettings.PuzzleId];
                        usesColorLockPreLoad = false;
                        break;
                    default:
                        throw new NotImplementedException("PuzzleFormat " + puzzleSettings.PuzzleFormat + " not implemented in PuzzleModeFactory.GetPuzzle");
                }

                this.puzzlePreLoader.PreLoad(indexMap.GetPuzzleDataFileIndex(), usesColorLockPreLoad);
            }
        }

        private void SetPuzzleAsNotPlayed(int uniqueID)
        {
            // uniqueID / 32 picks the int and uniqueID % 32 the bit, so ID 70 is bit 6 of int 2.
            // Because % binds tighter than <<, this is 1 << (uniqueID % 32).
            int bitIndex = 1 << uniqueID % 32;
            this.playedPuzzles[uniqueID / 32] &= ~bitIndex;
        }

        private void SetPuzzleAsPlayed(int uniqueID)
        {
            int bitIndex = 1 << uniqueID % 32;
            this.playedPuzzles[uniqueID / 32] |= bitIndex;
        }
        
        private bool HasPlayedPuzzle(int uniqueID)
        {
            int bitIndex = 1 << uniqueID % 32;
            // Comparing with bitIndex rather than 0 also works for bit 31, where the mask is
            // negative.
            return (this.playedPuzzles[uniqueID / 32] & bitIndex) == bitIndex;
        }

        private void AddStoryMainData(BitReader bitReader, int numberOfPuzzlesToAdd)
        {
            int unsafeArrayIndex = 0; //No type of PuzzleFormat will use this

            for (int i = 0; i < numberOfPuzzlesToAdd; i++)
            {
                // Records go into slots 0 upward in read order. The ref index stays unchanged
                // because the None listing reads no bucket index.
                this.storyMainPuzzles[i] = new PuzzleIndexMap(bitReader, ConfigurationModifierListingType.None, ref unsafeArrayIndex);
            }
        }

        private void AddStoryInfinipuzzleData(BitReader bitReader, int numberOfPuzzlesToAdd)
        {
            int unsafeArrayIndex = 0; //No type of PuzzleFormat will use this

            for (int i = 0; i < numberOfPuzzlesToAdd; i++)
            {
                // Puzzle 450 lands in set 2 at slot 50; each set's array is created the first time
                // one of its puzzles appears.
                int arrayIndex = i / NumberOfPuzzlesInEachStoryInfinipuzzleSet;
                PuzzleIndexMap indexMap = new PuzzleIndexMap(bitReader, ConfigurationModifierListingType.None, ref unsafeArrayIndex);
                if (this.storyInfinipuzzles[arrayIndex] == null)
                {
                    this.storyInfinipuzzles[arrayIndex] = new PuzzleIndexMap[NumberOfPuzzlesInEachStoryInfinipuzzleSet];
                }

                this.storyInfinipuzzles[arrayIndex][i % NumberOfPuzzlesInEachStoryInfinipuzzleSet] = indexMap;
            }
        }

        /// <summary>
        /// Replaces only buckets that received puzzles. A bucket without new data keeps whatever
        /// array it already held, which is null on the first load.
        /// </summary>
        private void PopulatePuzzleArrayFromTempList(PuzzleIndexMap[][] array, List<PuzzleIndexMap>[] tempList)
        {
            for (int i = 0; i < array.Length; i++)
            {
                if (tempList[i] != null)
                {
                    array[i] = tempList[i].ToArray();
                }
            }
        }

        /// <summary>
        /// Groups records by the 11-bit bucket index each one carries, keeping file order within a
        /// bucket, then turns each group into a fixed array.
        /// </summary>
        private void AddDifficultPracticePuzzlesData(BitReader bitReader, int numberOfPuzzlesToAdd)
        {
            int arrayIndex = 0;
            List<PuzzleIndexMap>[] tmpLoadingList = new List<PuzzleIndexMap>[this.difficultPracticePuzzles.Length];

            for (int i = 0; i < numberOfPuzzlesToAdd; i++)
            {
                PuzzleIndexMap indexMap = new PuzzleIndexMap(bitReader, ConfigurationModifierListingType.AnyCombination, ref arrayIndex);
                if (tmpLoadingList[arrayIndex] == null)
                {
                    tmpLoadingList[arrayIndex] = new List<PuzzleIndexMap>();
                }

                tmpLoadingList[arrayIndex].Add(indexMap);
            }

            this.PopulatePuzzleArrayFromTempList(this.difficultPracticePuzzles, tmpLoadingList);
        }

        /// <summary>
        /// Same grouping, but each record carries a 4-bit bucket index into the 12-entry table.
        /// </summary>
        private void AddArcadeInfinipuzzleData(BitReader bitReader, int numberOfPuzzlesToAdd)
        {
            int arrayIndex = 0;
            List<PuzzleIndexMap>[] tmpLoadingList = new List<PuzzleIndexMap>[this.arcadeInfinipuzzles.Length];
            for (int i = 0; i < numberOfPuzzlesToAdd; i++)
            {
                PuzzleIndexMap indexMap = new PuzzleIndexMap(bitReader, ConfigurationModifierListingType.OnlyOneModifier, ref arrayIndex);
                if (tmpLoadingList[arrayIndex] == null)
                {
                    tmpLoadingList[arrayIndex] = new List<PuzzleIndexMap>();
                }

                tmpLoadingList[arrayIndex].Add(indexMap);
            }

            this.PopulatePuzzleArrayFromTempList(this.arcadeInfinipuzzles, tmpLoadingList);
        }

        /// <summary>
        /// Groups multiplayer records by their 11-bit bucket index, as the difficult practice
        /// loader does.
        /// </summary>
        private void AddMultiplayerData(BitReader bitReader, int numberOfPuzzlesToAdd)
        {
            int arrayIndex = 0;
            List<PuzzleIndexMap>[] tmpLoadingList = new List<PuzzleIndexMap>[this.multiplayerPuzzles.Length];

            for (int i = 0; i < numberOfPuzzlesToAdd; i++)
            {
                PuzzleIndexMap indexMap = new PuzzleIndexMap(bitReader, ConfigurationModifierListingType.AnyCombination, ref arrayIndex);
                if (tmpLoadingList[arrayIndex] == null)
                {
                    tmpLoadingList[arrayIndex] = new List<PuzzleIndexMap>();
                }

                tmpLoadingList[arrayIndex].Add(indexMap);
            }

            this.PopulatePuzzleArrayFromTempList(this.multiplayerPuzzles, tmpLoadingList);
        }

        /// <summary>
        /// Groups tug-of-war records by their 4-bit bucket index, as the arcade loader does.
        /// </summary>
        private void AddTugOfWarData(BitReader bitReader, int numberOfPuzzlesToAdd)
        {
            int arrayIndex = 0;
            List<PuzzleIndexMap>[] tmpLoadingList = new List<PuzzleIndexMap>[this.tugOfWarPuzzles.Length];

            for (int i = 0; i < numberOfPuzzlesToAdd; i++)
            {
                PuzzleIndexMap indexMap = new PuzzleIndexMap(bitReader, ConfigurationModifierListingType.OnlyOneModifier, ref arrayIndex);
                if (tmpLoadingList[arrayIndex] == null)
                {
                    tmpLoadingList[arrayIndex] = new List<PuzzleIndexMap>();
                }

                tmpLoadingList[arrayIndex].Add(indexMap);
            }

            this.PopulatePuzzleArrayFromTempList(this.tugOfWarPuzzles, tmpLoadingList);
        }

        /// <summary>
        /// Maps the selected world and level to one of the 23 infinipuzzle sets. For worlds with
        /// Index up to 10, trial worlds use set 0 on level 9 and set 2 otherwise, and other worlds
        /// use Index * 2 + level / 10, so world 4 level 15 gives set 9. Beyond world 10,
        /// DifficultyIncrementsSinceReset decides: 0 gives 1, 1 gives 22, and any n from 2 up gives
        /// (n - 1) * 2, so 3 gives 4.
        /// </summary>
        private int GetStoryInfinipuzzleArrayIndex(PuzzleSettings puzzleSettings)
        {
            if (puzzleSettings.SelectedWorld.Index <= 10)
            {
                if (puzzleSettings.SelectedWorld != null && puzzleSettings.SelectedWorld.IsTrialWorld)
                {
                    if (puzzleSettings.SelectedLevelIndex == 9)
                    {
                        return 0;
                    }
                    else
                    {
                        return 2;
                    }
                }
                else
                {
                    return puzzleSettings.SelectedWorld.Index * 2 + puzzleSettings.SelectedLevelIndex / 10;
                }
            }
            else
            {
                if (puzzleSettings.DifficultyIncrementsSinceReset == 0)
                {
                    return 1;
                }
                else if (puzzleSettings.DifficultyIncrementsSinceReset == 1)
                {
                    return 22;
                }
                else
                {
                    return (puzzleSettings.DifficultyIncrementsSinceReset - 1) * 2;
                }
            }
        }

        /// <summary>
        /// Builds a bucket index from the enabled modifiers, testing flag values 2048 down to 1
        /// while bitIndex counts 12 down to 1. With usesExactlyOneModifier, the first enabled flag
        /// from the top returns its position, so flag 4 returns 3. Otherwise every enabled flag is
        /// OR-ed in, so flags 4 and 1 give 5.
        /// </summary>
        private int GetArrayIndexFromConfigurationModifierSettings(ConfigurationModifierSettings configurationModifierSettings, bool usesExactlyOneModifier)
        {
            int index = 0;

            for (int arrayIndex = NumberOfConfigurationModifierCombinations, bitIndex = 13; arrayIndex >= 1; arrayIndex = arrayIndex >> 1)
            {
                bitIndex--;
                if (configurationModifierSettings.HasModifierEnabled((ConfigurationModifier)arrayIndex))
                {
                    if (usesExactlyOneModifier)
                    {
                        return bitIndex;
                    }
                    else
                    {
                        index |= arrayIndex;
                    }
                }
            }

            // Reached only when no single modifier position was returned. If either of these two
            // modifiers is enabled together with SecondShotPassThrough, value 2 is OR-ed into the
            // index as well.
            if (configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) ||
                configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                if (configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                {
                    index |= 2;
                }
            }

            return index;
        }
    }
}
