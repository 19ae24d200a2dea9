using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    ///     We're numbering columns by the following, as rows belong roughly as segments
    /// 
    ///         i = (j * "number of columns") + k
    /// 
    /// j = row index
    /// k = column index
    /// </summary>
    internal class MemoryGraph
    {
        /// <summary>
        /// A memorized node structure that stemms from the initial board state.
        /// </summary>
        private WeightedNode root;

        /// <summary>
        /// Whereas the root node is the root of a graph built from the initial board state, the currentNode is the node 
        /// reached after choosing the last full triplet.
        /// </summary>
        private WeightedNode currentNode;

        /// <summary>
        /// In cases where a triplet fully breaks a trio of blocks multiple times on the same turn over,
        /// we use the third shot as the "new root to write from", which allows building a graph in a very
        /// efficient manner.  To update properly though with respect to failures, if we find a failure, we
        /// update from the failure node that's in that graph to the previous root node.
        /// </summary>
        private WeightedNode nodeAtRootOfPreviousTriplet;
        /// <summary>
        /// Column of the first shot in the triplet being built, or -1 when no triplet is open;
        /// Clear and BuildGraphUponEndingTriplet both reset it to -1.
        /// </summary>
        private int firstShotInTripletColumnIndex;
        private int secondShotInTripletColumnIndex;     
        /// <summary>
        /// Nodes keyed by MergeHash, so two shot orderings that hash the same from the same base
        /// board share one node instead of growing separate branches.
        /// </summary>
        private Dictionary<int, WeightedNode> allNodes;
        /// <summary>
        /// Board hash taken when no shot of the current triplet has been made yet; every node hash
        /// in the triplet is merged onto it.
        /// </summary>
        private int lastTripletCompleteBaseHash;
        /// <summary>
        /// Six slots, one for each ordering of three shots; slot 0 holds the order actually played,
        /// and a -1 in the first column marks the end of the filled slots.
        /// </summary>
        private int[][] tempPermutationArray;
        /// <summary>
        /// Ids of nodes already entered on this chain; a node listed here is not linked again as a
        /// merged parent and does not trigger triplet expansion twice.
        /// </summary>
        private List<ushort> idValuesInCurrentChainSinceLastReset;
        /// <summary>
        /// Incremented on every weight query so that each recursive walk gets a fresh marker and
        /// visits a shared node only once per query.
        /// </summary>
        private short rollingRecursiveTerminator;
        /// <summary>
        /// Starts at 100 so that, before any shot blocker has changed, the "blocker removed within
        /// three shots" test stays false.
        /// </summary>
        private int blocksRemovedSinceLastShotBlocker;
        private int lastShotBlockerCount;

        /// <summary>
        /// Builds six rows of three entries each once, so the permutation work reuses the same
        /// arrays and allocates nothing per triplet.
        /// </summary>
        public MemoryGraph()
        {
            tempPermutationArray = new int[6][];
            for(int i = 0; i < tempPermutationArray.Length; ++i)
            {
                tempPermutationArray[i] = new int[3]; // we're only permuting positions 0, 1, and 2.
            }

            allNodes = new Dictionary<int, WeightedNode>();
            idValuesInCurrentChainSinceLastReset = new List<ushort>();
        }

        /// <summary>
        /// Detaches the whole graph and returns nodes to an unused state; the node-level guard
        /// stops shared children from being flushed twice through another parent.
        /// </summary>
        public void GCFlush()
        {
            if(root != null)
            {
                root.GCFlush();
                root = null;
            }

            if(currentNode != null)
            {
                currentNode.GCFlush();
                currentNode = null;
            }

            if(nodeAtRootOfPreviousTriplet != null)
            {
                nodeAtRootOfPreviousTriplet.GCFlush();
                nodeAtRootOfPreviousTriplet = null;
            }

            allNodes.Clear();
            idValuesInCurrentChainSinceLastReset.Clear();
        }

        /// <summary>
        /// A respawn keeps the graph and only rewinds to the root, so knowledge gathered on the
        /// same triplet survives many respawns; a full clear also restarts the shared id counter.
        /// </summary>
        public void Clear(ISimulation simulation, bool clearForRespawn)
        {
            firstShotInTripletColumnIndex = -1;
            secondShotInTripletColumnIndex = -1;
            // A large value means no recent shot blocker change, which keeps the three-shot
            // blocker lock off at the start.
            blocksRemovedSinceLastShotBlocker = 100;

            if(!clearForRespawn)
            {
                rollingRecursiveTerminator = 0;
                WeightedNode.SharedUniqueId = 0;
                GCFlush(); 
                root = PoolManager.GetNewWeightedNode();
            }

            // when this has cleared in the root node method, it's after a respawn, which means we
            // do not collect it.  This collection won't have changed since the root node, yet remains
            // valid as we can respawn a huge number of times on the same triplet.
            idValuesInCurrentChainSinceLastReset.Clear();

            currentNode = root;  
            nodeAtRootOfPreviousTriplet = root;

            if(simulation != null)
            {
                // Both baselines are skipped when there is no simulation, so the next triplet uses
                // whatever hash and blocker count were left before.
                lastTripletCompleteBaseHash = HashColumns(simulation.Board.Columns);
                lastShotBlockerCount = this.GetShotBlockerCount(simulation);
            }
        }

        /// <summary>
        /// Pre-increment gives each call a new terminator, so the visited markers left on nodes by
        /// the previous query no longer match.
        /// </summary>
        public float GetWeightMultiplier(int potentialNextColumnIndex)
        {
            return currentNode.GetWeightMultiplier(potentialNextColumnIndex, ++rollingRecursiveTerminator);
        }

        /// <summary>
        /// Called when no first shot is possible: this node is marked as a failure and the forced
        /// value is spread to every parent.
        /// </summary>
        public void OnNoWayToStartATriplet(ISimulation simulation)
        {
            currentNode.SetStepsFromFailureRecursive(0, true, 0);
            idValuesInCurrentChainSinceLastReset.Clear(); // in the event where within a single move with an open path of respawns, we can reuse this chain.
        }

        /// <summary>
        /// Records one shot. A column that is not allowed is ignored, so it never becomes a child.
        /// </summary>
        public void OnRemoveAtColumn(ISimulation simulation, int columnIndex, bool[] columnPossibilities, bool isSecondShotOfDoubleShot)
        {
            if(!columnPossibilities[columnIndex])
                return;

            // Update possible children count just in case.
            if(isSecondShotOfDoubleShot)
            {
                // The result is discarded; after a double shot the node has exactly one reachable
                // child.
                currentNode.GetActiveChildCount();
                currentNode.PossibleChildrenCount = 1; // we only travel down one path on a double shot.
            }
            else
            {
                sbyte allowedColumns = 0;
                for(int i = 0; i < simulation.Board.Columns.Length; ++i)
                {
                    if(columnPossibilities[i])
                    {
                        allowedColumns++;
                    }
                }
                // Max keeps the largest count seen, because a merged node can be reached from
                // boards that allow different numbers of columns.
                currentNode.PossibleChildrenCount = Math.Max(currentNode.PossibleChildrenCount, allowedColumns);
            }

            // A pattern count of 0 means this is the first shot of a triplet, so the board before
            // it becomes the base for merging.
            if(simulation.Pattern.Pattern.Count == 0)
            {
                lastTripletCompleteBaseHash = HashColumns(simulation.Board.Columns);
            }

            // If the blocker count is unchanged the counter grows; if it changed, the counter
            // restarts at 0 so the next three shots are treated as possibly opened up by that
            // blocker.
            int shotBlockerCount = this.GetShotBlockerCount(simulation);
            if(shotBlockerCount == lastShotBlockerCount)
            {
                blocksRemovedSinceLastShotBlocker++;
            }
            else
            {
                blocksRemovedSinceLastShotBlocker = 0;
                lastShotBlockerCount = shotBlockerCount;
            }

            int thirdShotInTriplet = -1;
            // Pattern count 0, 1 or 2 is the position of this shot in its triplet; the unused
            // positions keep their -1.
            switch(simulation.Pattern.Pattern.Count)
            {
                case 0:
                    firstShotInTripletColumnIndex = columnIndex;
                    break;
                case 1:
                    secondShotInTripletColumnIndex = columnIndex;
                    break;
                case 2:
                    thirdShotInTriplet = columnIndex;
                    break;
            }

            currentNode = this.AddChildNode(currentNode, simulation, columnIndex, firstShotInTripletColumnIndex, secondShotInTripletColumnIndex, thirdShotInTriplet);

            // Expansion runs only the first time a node enters the chain, so a merged node met
            // again does not add its permutations once more.
            if(!idValuesInCurrentChainSinceLastReset.Contains(currentNode.UniqueId))
            {
                idValuesInCurrentChainSinceLastReset.Add(currentNode.UniqueId);

                if(simulation.Pattern.Pattern.Count == 2)
                {
                    // Do a postcalc with the other tiles.
                    this.BuildGraphUponEndingTriplet(simulation, columnIndex);
                }
            }
        }

        private WeightedNode AddChildNode(WeightedNode parentNode, ISimulation simulation, int columnIndex, int firstShotInTriplet, int secondShotInTriplet, int thirdShotInTriplet)
        {
            // An existing child at this column is reused; otherwise the node is looked up by hash,
            // so different orderings can resolve to one node.
            WeightedNode newNode = parentNode.GetChild(columnIndex, simulation);
            if(newNode == null)
            {
                // We want to merge a node if its starting triplet would converge equally, so we take our baseHash (already gone through QuickSort at minimum), and do a merge here.
                int mergedHash = this.MergeHash(lastTripletCompleteBaseHash, this.HashFirstThreeColumns(simulation, firstShotInTriplet, secondShotInTriplet, thirdShotInTriplet));

                if(allNodes.ContainsKey(mergedHash))
                {
                    newNode = allNodes[mergedHash];
                    // A node already on this chain is not linked as a child, which keeps the walk
                    // from closing a loop back onto itself.
                    if(!idValuesInCurrentChainSinceLastReset.Contains(newNode.UniqueId))
                    {
                        // We've hit a permuted equivalent node, in which case we want to hook this node up as a child to the other node.
                        newNode.AddParentAndLinkChildIfIsNotAlreadyParent(parentNode, columnIndex);
                    }
                }
                else
                {
                    // We found a new node that doesn't quite match a node we've already seen.  Record it, and treat it as a node.
                    newNode = parentNode.AddNode(columnIndex);
                    allNodes.Add(mergedHash, newNode);
                }
            }

            return newNode;
        }

        /// <summary>
        /// After the third shot, the equivalent orderings are added as paths from the root of the
        /// triplet, so later choices see the merged node by any order.
        /// </summary>
        private void BuildGraphUponEndingTriplet(ISimulation simulation, int thirdColumnIndex)
        {
            this.GetPermutationsExcludingCreationTriplet(simulation, thirdColumnIndex);

            // Permuations handle out of bounds, note you don't need to note the 0 index permutation; it's already there, and it can always
            // be chosen.
            for (int i = 1; i < tempPermutationArray.Length; ++i)
            {
                if (tempPermutationArray[i][0] == -1)
                {
                    break;
                }

                // Each step passes only the shots made so far, with -1 for the rest, so every
                // middle node gets the same hash the real shot sequence would have produced.
                WeightedNode firstShotNode = this.AddChildNode(nodeAtRootOfPreviousTriplet, simulation, tempPermutationArray[i][0], tempPermutationArray[i][0], -1, -1);
                WeightedNode secondShotNode = this.AddChildNode(firstShotNode, simulation, tempPermutationArray[i][1], tempPermutationArray[i][0], tempPermutationArray[i][1], -1);
                WeightedNode thirdShotNode = this.AddChildNode(secondShotNode, simulation, tempPermutationArray[i][2], tempPermutationArray[i][0], tempPermutationArray[i][1], tempPermutationArray[i][2]);
            }

            // The node just reached becomes the root for the next triplet, and the partial shot
            // columns are cleared.
            nodeAtRootOfPreviousTriplet = currentNode;
            firstShotInTripletColumnIndex = -1;
            secondShotInTripletColumnIndex = -1;
        }

        private int GetShotBlockerCount(ISimulation simulation)
        {
            int shotBlockerCount = 0;
            for (int column = 0; column < simulation.Board.Columns.Length; ++column)
            {
                // Only the area above the highest segment divider is counted; everything below it
                // belongs to earlier segments.
                for (int row = simulation.Board.Columns[column].Count - 1; row >= 0; row--)
                {
                    // Scan backwards until end of column, in that any mstandard blocks will be past this point.
                    IBlock block = simulation.Board.Columns[column][row];
                    if (block.IsPuzzleSegmentDivider)
                    {
                        break;
                    }

                    if (block.BlockType == BlockType.ShotBlocker)
                    {
                        ++shotBlockerCount;
                    }
                }
            }

            return shotBlockerCount;
        }

        /// <summary>
        /// True when a shot blocker changed within the last 3 - shotNumber shots, or when three or
        /// fewer smashable blocks sit at or above the highest blocker; then shot order may matter.
        /// </summary>
        private bool HasShotBlockerThatMightBeRemovedWithinThreeShotsOrPreviouslyRemovedShotBlocker(ISimulation simulation, int shotNumber)
        {
            // This is relying on the overlying code only trying to remove tiles in the game that have valid moves, not attempting to remove things that are unhooked.
            // This is about a "blocker of removal", not a "shot blocker", so other tiles like gems aren't selectable until broken apart above these ones.  We need to know that
            // when shooting the 3rd tile, we know we've broken 2 tiles since our last block break, and if that uncovered a blocker, then at the time of shooting the 3rd tile,
            // it would have broken the chain with 1 block missing, and if it still is making a full chain (while lagging 1 block behind), it has to be connected BY that block.
            if (blocksRemovedSinceLastShotBlocker <= 3 - shotNumber)
            {
                return true;
            }

            int maxShotBlockerHeight = -1;
            for (int column = 0; column < simulation.Board.Columns.Length; ++column)
            {
                for (int row = simulation.Board.Columns[column].Count - 1; row >= 0; row--)
                {
                    // Scan backwards until end of column, in that any mdrd blocks will be past this point.
                    IBlock block = simulation.Board.Columns[column][row];
                    if (block.IsPuzzleSegmentDivider)
                    {
                        break;
                    }

                    if (block.BlockType == BlockType.ShotBlocker && block.Row > maxShotBlockerHeight)
                    {
                        maxShotBlockerHeight = block.Row;
                        // Only the topmost blocker in each column counts; the break stops the scan
                        // of that column once one is found.
                        break;
                    }
                }
            }

            // No blocker above a divider means no blocker could be joining the chain, so there is
            // no lock.
            if (maxShotBlockerHeight == -1)
            {
                return false;
            }

            // We're going to scan rows downwards, and see if the total number of tiles between the last
            // shot blocker and now would break at the same time-- if so, there's a chance the path was specifically
            // connected by removing that shassis blocker.
            int seenColorBlocks = 0;
            for (int column = 0; column < simulation.Board.Columns.Length; ++column)
            {
                for (int row = simulation.Board.Columns[column].Count - 1; row >= 0; row--)
                {
                    // Scan backwards until end of column, in that any mdrd blocks will be past this point.
                    IBlock block = simulation.Board.Columns[column][row];
                    // The scan stops below the blocker row, so only blocks at or above it are
                    // counted.
                    if (block.IsPuzzleSegmentDivider || block.Row < maxShotBlockerHeight)
                    {
                        break;
                    }

                    if (block.BlockType.IsSmashable())
                    {
                        seenColorBlocks++;
                    }
                }
            }

            return seenColorBlocks <= 3;
        }

        /// <summary>
        /// A locked shot must stay in its position; the modifiers and blocker states listed here
        /// make that position depend on order.
        /// </summary>
        private bool ShouldPermutationLockColumn(ISimulation simulation, int columnIndex, int shotNumber)
        {
            if (simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) ||
                simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) ||
                simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift) ||
                HasShotBlockerThatMightBeRemovedWithinThreeShotsOrPreviouslyRemovedShotBlocker(simulation, shotNumber))
            {
                return true;
            }

            if (shotNumber == 0 && simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
            {
                // What this is about, is technically Sprouts should treat the first shot as locking in place, in that any column to the left or right shifts it, which makes it
                // not permutable in a situation where it would create two possible triplets (which it would not be permutable to any of its children in that instance).
                return true;
            }

            if (shotNumber == 1)
            {
                if (simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough) ||
                    simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                {
                    return true;
                }
            }

            if (shotNumber == 2 && simulation.ConfigurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip))
            {
                return true;
            }

            // A negative column, the -1 placeholder, skips the floating blocker check.
            if (columnIndex >= 0 && simulation.Board.FloatingBlockers[columnIndex] != null)
            {
                return true; // <- A falling block prevents permutation to it.
            }

            return false;
        }

        /// <summary>
        /// Fills slot 0 with the order played, then adds only the reorderings that keep every
        /// locked shot in its position.
        /// </summary>
        private void GetPermutationsExcludingCreationTriplet(ISimulation simulation, int thirdColumnIndex)
        {
            // Permuations handle out of bounds, note you don't need to note the 0 index permutation; it's already there, and it can always
            // be chosen.
            for (int i = 0; i < tempPermutationArray.Length; ++i)
            {
                for (int j = 0; j < tempPermutationArray[i].Length; ++j)
                {
                    tempPermutationArray[i][j] = -1;
                }
            }

            tempPermutationArray[0][0] = firstShotInTripletColumnIndex;
            tempPermutationArray[0][1] = secondShotInTripletColumnIndex;
            tempPermutationArray[0][2] = thirdColumnIndex;

            // Get the three potential locking spots.
            if (this.ShouldPermutationLockColumn(simulation, firstShotInTripletColumnIndex, 0))
            {
                // The first shot is obligated to be row 0, so the 2 and 3 can permute.
                if (!this.ShouldPermutationLockColumn(simulation, secondShotInTripletColumnIndex, 1) && !this.ShouldPermutationLockColumn(simulation, thirdColumnIndex, 2))
                {
                    // The first shot is fixed, so the only reordering is swapping the second and
                    // third shots.
                    this.AddPermutation(firstShotInTripletColumnIndex, thirdColumnIndex, secondShotInTripletColumnIndex);
                }
            }
            else if (this.ShouldPermutationLockColumn(simulation, secondShotInTripletColumnIndex, 1))
            {
                // The second shot cannot permute, but the third can permute, and the first can permute to it.
                if (!this.ShouldPermutationLockColumn(simulation, thirdColumnIndex, 2) && firstShotInTripletColumnIndex != secondShotInTripletColumnIndex && thirdColumnIndex != secondShotInTripletColumnIndex)
                {
                    this.AddPermutation(thirdColumnIndex, secondShotInTripletColumnIndex, firstShotInTripletColumnIndex);
                }
            }
            else
            {
                if (this.ShouldPermutationLockColumn(simulation, thirdColumnIndex, 2))
                {
                    this.AddPermutation(secondShotInTripletColumnIndex, firstShotInTripletColumnIndex, thirdColumnIndex);
                }
                else
                {
                    // No shot is obligated to being a locked position, so we can make 3 * 2 other permutations.
                    this.AddPermutation(firstShotInTripletColumnIndex, thirdColumnIndex, secondShotInTripletColumnIndex);
                    this.AddPermutation(secondShotInTripletColumnIndex, firstShotInTripletColumnIndex, thirdColumnIndex);
                    this.AddPermutation(secondShotInTripletColumnIndex, thirdColumnIndex, firstShotInTripletColumnIndex);
                    this.AddPermutation(thirdColumnIndex, firstShotInTripletColumnIndex, secondShotInTripletColumnIndex);
                    this.AddPermutation(thirdColumnIndex, secondShotInTripletColumnIndex, firstShotInTripletColumnIndex);
                }
            }
        }

        /// <summary>
        /// Writes into the first free slot; a duplicate already present is dropped, and when all
        /// six slots are full the new entry is lost.
        /// </summary>
        private void AddPermutation(int column0, int column1, int column2)
        {
            // Empty entry already exists, do not add.  
            for (int i = 0; i < tempPermutationArray.Length; ++i)
            {
                if (tempPermutationArray[i][0] == column0 && tempPermutationArray[i][1] == column1 && tempPermutationArray[i][2] == column2)
                {
                    return;
                }

                if (tempPermutationArray[i][0] == -1)
                {
                    tempPermutationArray[i][0] = column0;
                    tempPermutationArray[i][1] = column1;
                    tempPermutationArray[i][2] = column2;
                    return;
                }
            }
        }

        /// <summary>
        /// Three compare-and-swaps always sort three values ascending, for example (3,0,2) becomes
        /// (0,2,3).
        /// </summary>
        private void QuickSort(ref int a, ref int b, ref int c)
        {
            this.QuickSort(ref a, ref c);
            this.QuickSort(ref a, ref b);
            this.QuickSort(ref b, ref c);
        }

        private void QuickSort(ref int a, ref int b)
        {
            if(a > b)
            {
                int temp = b;
                b = a;
                a = temp;
            }
        }

        /// <summary>
        /// Puts the unlocked shots in sorted order, so equivalent orderings give the same number; a
        /// shot missing as -1 adds 0.
        /// </summary>
        private int HashFirstThreeColumns(ISimulation simulation, int firstShotInTriplet, int secondShotInTriplet, int thirdShotInTriplet)
        {
            // this idea doesn't count with locked movement bugs, but a lot of that path is heavily modified (in that the path finding has a bug where it only marks one tile down instead of two).
            if (secondShotInTriplet != -1)
            {
                if (thirdShotInTriplet == -1)
                {
                    if (!this.ShouldPermutationLockColumn(simulation, firstShotInTriplet, 0) && !this.ShouldPermutationLockColumn(simulation, secondShotInTriplet, 1))
                    {
                        this.QuickSort(ref firstShotInTriplet, ref secondShotInTriplet);
                    }
                }
                else if (this.ShouldPermutationLockColumn(simulation, firstShotInTriplet, 0))
                {
                    // once we are in this path, we can predict a lock to the second column (which is not reordering), we can permute
                    // the third shot to the second column only.
                    // NOTE: it is not a scalable hash to the first, but is to the second and any others that follow.  This is presuming
                    // rows are always going to move sequentially down, which is the only way new combos are going to appear.
                    if (!this.ShouldPermutationLockColumn(simulation, secondShotInTriplet, 1) && !this.ShouldPermutationLockColumn(simulation, thirdShotInTriplet, 2))
                    {
                        this.QuickSort(ref secondShotInTriplet, ref thirdShotInTriplet);
                    }
                }
                else if (this.ShouldPermutationLockColumn(simulation, secondShotInTriplet, 1))
                {
                    if (!this.ShouldPermutationLockColumn(simulation, thirdShotInTriplet, 2) && firstShotInTriplet != secondShotInTriplet && thirdShotInTriplet != secondShotInTriplet)
                    {
                        this.QuickSort(ref firstShotInTriplet, ref thirdShotInTriplet);
                    }
                }
                else if (this.ShouldPermutationLockColumn(simulation, thirdShotInTriplet, 2))
                {
                    this.QuickSort(ref firstShotInTriplet, ref secondShotInTriplet);
                }
                else
                {
                    this.QuickSort(ref firstShotInTriplet, ref secondShotInTriplet, ref thirdShotInTriplet);
                }
            }

            // Base-5 digits of column + 1, for example shots 2,0,4 give 3 + 5*1 + 25*5 = 133; this
            // assumes columns -1 to 3, and larger indices can collide.
            return firstShotInTriplet + 1 + (5 * (secondShotInTriplet + 1)) + (5 * 5 * (thirdShotInTriplet + 1));
        }

        private int HashColumns(List<IBlock>[] columns)
        { 
            // Quick sort template sorting network to remove state duplicates from permutations
            int hash = 0;
            int columnIndexHash = 0;
            int columnMultiplier = 1;

            int startingRowIndex = 0;
            // Only column 0 is checked for a divider, and its position is then used as the
            // starting row for every column.
            for (int row = columns[0].Count - 1; row >= 0; row--)
            {
                // Scan backwards until end of column, in that any mdrd blocks will be past this point.
                IBlock block = columns[0][row];
                if (block.IsPuzzleSegmentDivider)
                {
                    startingRowIndex = row + 1;
                    break;
                }
            }

            for (int column = 0; column < columns.Length; ++column)
            {
                int blockCount = 0;
                for (int row = startingRowIndex; row < columns[column].Count; ++row)
                {
                    IBlock block = columns[column][row];
                    // Floating blockers add to the value part but not to the column height digit.
                    if (!block.BlockType.IsFloatingBlocker())
                    {
                        blockCount++;
                    }

                    int blockValue = 0;
                    switch (block.BlockType)
                    {
                        case BlockType.Blue:
                            blockValue = 1299709;
                            break;
                        case BlockType.Red:
                            blockValue = 1299721;
                            break;
                        case BlockType.Yellow:
                            blockValue = 1299743;
                            break;
                        case BlockType.Green:
                            blockValue = 1299763;
                            break;
                        case BlockType.Purple:
                            blockValue = 1299791;
                            break;
                        case BlockType.Wildcard:
                            blockValue = 1299811;
                            break;
                        case BlockType.ShotBlocker:
                            blockValue = 1299817;
                            break;
                        case BlockType.FloatingBlockerCountdown:
                            switch (block.CountdownBlockerNumber)
                            {
                                case 2:
                                    blockValue = 1299827;
                                    break;
                                case 3:
                                    blockValue = 1299821;
                                    break;
                                default:
                                    blockValue = 1299833;
                                    break;
                            }
                            break;
                    }

                    // The position and block type products are summed without a check; any
                    // overflow wraps, and the % 64 below keeps the result in the -63 to 63 range.
                    columnIndexHash += (5 + block.Column + (columns.Length * block.Row)) * blockValue;
                }

                // Always append the column count, so the same ordering of columns / rows with different splits will always hash differently.
                hash += columnMultiplier * blockCount;

                // Supposing none of the permutations produce more than 12 blocks in a single column.
                columnMultiplier *= 13;
            }

            // The value part is placed from bit 19; a negative remainder sets the high bits
            // through sign extension.
            return (hash | ((columnIndexHash % 64) << 19));
        }

        /// <summary>
        /// Multiplies the low 19 bits of the base by the triplet hash and puts the base's upper
        /// bits at bit 26; the product can spill past bit 26 and overlap them.
        /// </summary>
        private int MergeHash(int baseHash, int tripletHash)
        {
            // The first ~19 bits are the baseHash (absolute), the next six bits are the remainder against a semiprime (bits 20-25), so the resulting hash bits are (26-31)
            int baseHashBits = baseHash & 0x0007FFFF;
            int baseHashRemainder = baseHash >> 19;

            return ((baseHashBits * tripletHash) | (baseHashRemainder << 26));
        }
    }
}
