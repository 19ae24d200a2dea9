using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    /// Computer opponent for non-puzzle modes: each time its queue empties it picks a block colour,
    /// plans up to three shots, and queues them with human-like thinking time.
    /// </summary>
    public sealed class AIPathingBrain : BasePlayerBrain
    {
        private readonly AISettings settings;
        private bool roundStarted;
        private bool lastMatchWasGood;
        private int shipColumn;
        private int numberOfColumns;
        private float wrapDistance;

        private bool lastMatchUnfinished;
        private BlockType lastMatchBlockType;
        private Random random;
        /// <summary>
        /// Each brain gets its own seeded Random, so several computer players do not move in step.
        /// </summary>
        public AIPathingBrain(AISettings settings, IRandomHelperFactory randomHelperFactory, IPlayer player)
            : base(player)
        {
            this.settings = settings;
            lastMatchUnfinished = false;
            lastMatchBlockType = BlockType.Wildcard;            
            random = RandomHelper.GetRandomFromSeed(randomHelperFactory.GetNewRandomSeed());
        }

        public override void SetSimulation(ISimulation simulation, int? position)
        {
            Simulation = simulation;
            // A ship is only added when none is active, so calling this again keeps the existing
            // ship.
            if (Simulation.Ship == null || !Simulation.Ship.IsActive)
            {
                Simulation.AddShip(position.HasValue ? position.Value : -1);
            }
        }
        public override void Think(float elapsedTime)
        {
            // No planning before play starts or while the opening rows are still being added.
            if (Simulation.SimulationState != SimulationState.Playing || Simulation.Board.HasPendingRowToAddForInitialConfiguration)
            {
                return;
            }

            StateManager.Update(elapsedTime);

            // A new plan is made only once every queued state has finished.
            if (StateManager.Count == 0)
            {
                numberOfColumns = Simulation.Board.NumberOfColumns;
                // Half the column count is the distance beyond which going around the wrapped
                // board is shorter; for 7 columns it is 3.5.
                wrapDistance = Simulation.Board.NumberOfColumns / 2.0f;
                PlanNextThreeMoves(Simulation);
            }
        }

        public override void Clear(PlayerClearReason clearReason)
        { 
            base.Clear(clearReason);
            lastMatchUnfinished = false;
            lastMatchBlockType = BlockType.Wildcard;  
            roundStarted = false;
            lastMatchWasGood = false;    
        }

        /// <summary>
        /// Base pause after the action plus, with DelayChance, a random extra in [MinDelayTime,
        /// MaxDelayTime), all scaled by 1.15. For example 0.2 + 0.1 extra gives 0.345.
        /// </summary>
        public override float GetDelayTime(ActionType actionType)
        {
            float delay = (actionType == ActionType.Fire) ?
                            settings.PostFireTime :
                            settings.PostMoveTime;

            if (random.NextDouble() < settings.DelayChance)
            {
                float min = settings.MinDelayTime,
                      max = settings.MaxDelayTime;
                delay += (float)(min + (random.NextDouble() * (max - min)));
            }

            return delay * 1.15f;  // This is a hack,  the brains need to be re-done.  Quite simply they take their actions way too soon.
        }

        /// <summary>
        /// Scores a colour from 0.05 to 1.0; higher bands are used the nearer the stack reaches the
        /// top rows, and in each band a direct match beats one that needs wildcards.
        /// </summary>
        private float GetDesiredWeight(int overallClosest, int rowClosest, bool canMatch, bool canMatchWithWildcards)
        {
            var overallGoodnessThreshold = 0.50f;  //rowClosest could be below this, and overall is just a judgement of all blocks in the board not your own!
            var goodRowGoodnessThreshold = 0.80f;
            var goodOverallGoodnessThreshold = 0.90f;

            // Both values are row fractions; with 10 rows, row 9 gives 0.9 and falls in the top
            // band.
            var overallRowGoodness = (float)overallClosest / Simulation.Board.NumberOfRows;  // Lower this is, the better.  A match at 0 overall would be awesome. could be 0 or 1 rows awaaay.
            var yourRowGoodness = (float)rowClosest / Simulation.Board.NumberOfRows;     //Lower this is, the better.  You per column match might be above the overall row, and would not take to the finish if used.  Hence two judgements.

            var badMove = 0.05f;
            
            if (yourRowGoodness >= goodOverallGoodnessThreshold)     //you are at row 9 or above = top of the board, huge danger of rising?
            {
                if (canMatch)                                   // and you can match?? go go go get rid of that nastiness
                    return 1.0f;                                //nice perfect.  there should be one annoying block in the way up there, get it.  Dangerously far up the board right now.                           

                if (canMatchWithWildcards)
                    return 0.95f;
                else
                    return 0.15f;
                // bad???? might be doable with a combo, but it might be that no good blocks are up with you.  Still seems mostly a gamble.
            }

            else if (yourRowGoodness >= goodRowGoodnessThreshold)   //You are at row 8, but not 9 (at least 9th row not occupied  or hopefully just has wildcards)
            {
                if (canMatch)
                    return 0.85f;
                else if (canMatchWithWildcards)
                    return 0.8f;

                else if (overallRowGoodness < goodOverallGoodnessThreshold) //really just check over 9 remains.  E.g. this is 8 and below is leaky - you want to consider this a little. 
                    return 0.4f;
            }
            else if (yourRowGoodness >= overallGoodnessThreshold)           //Your not really up there high.  
            {
                if (canMatch)
                    return 0.6f;
                else if (canMatchWithWildcards)
                    return 0.55f;
                else if (overallRowGoodness < goodOverallGoodnessThreshold)
                    return 0.35f;
            }
            else                                                           //Your at row 0 to 4
            {
                if (canMatch)                                           //even though we're not even worried its already awesome, match it.
                    return 0.3f;
                else if (canMatchWithWildcards)
                    return 0.25f;
                else if (overallRowGoodness < goodOverallGoodnessThreshold) //There's a hole.
                    return 0.15f;
            }

            return badMove; //1 means it's right there, lowering means match is less likely/it's lower. 1 is good, 0 is bad.
        }
        /// <summary>
        /// The first plan of a round waits RoundStartTime; later ones wait according to whether the
        /// previous plan hit three blocks.
        /// </summary>
        private void EnqueueThinkAction()
        {
            if (!roundStarted)
            {
                roundStarted = true;
                StateManager.Enqueue(PoolManager.GetNewThinking(settings.RoundStartTime));
            }
            else
            {
                StateManager.Enqueue(PoolManager.GetNewThinking(lastMatchWasGood ? settings.PostGoodMatchTime : settings.PostBadMatchTime));
            }

            EnqueueNewRandomColumnMovement(
                                                random,
                                                Simulation.Ship.Column,
                                                settings.FirstRandomMovementProbability,
                                                settings.SecondaryRandomMovementProbability,
                                                settings.KnowsHowToSnap,
                                                0);
        }

        /// <summary>
        /// The plan's outcome is stored here and used by the next EnqueueThinkAction; nothing more
        /// is planned until missiles have landed.
        /// </summary>
        private void EnqueueWaitForThinkResult(bool goodMatch)
        {
            lastMatchWasGood = goodMatch;
            StateManager.Enqueue(PoolManager.GetNewWaitingForMissiles(Simulation));
        }


        /// <summary>
        /// Run of same-coloured blocks, with wildcards, at the open end of one column, listed from
        /// the open end.
        /// </summary>
        public class BlockStack
        {
            public BlockStack(int column)
            {
                Blocks = new List<IBlock>();
                this.Column = column;
                BlockType = BlockType.Wildcard;
                Depth = 0;
                WildCards = 0;
                LowestRow = 0;
            }

            public List<IBlock> Blocks { get; set; }

            public int Column { get; set; }

            public int Depth { get; set; }

            public int LowestRow { get; set; }

            public int WildCards { get; set; }

            public BlockType BlockType { get; set; }

            public void ApplyDepthWeight(int overallLowest, int overallHighest)
            {
            }
        }

        /// <summary>
        /// Builds stacks per column, chooses one colour, collects up to three blocks of it nearest
        /// the ship, and queues a shot for each.
        /// </summary>
        private void PlanNextThreeMoves(ISimulation simulation)
        {
            // An empty board exits early with just thinking time and a decoy move, since the row
            // bounds would stay at their start values.
            var emptyBoard = true;
            for (var i = 0; i < simulation.Board.Pieces.Count; i++)   //Empty board produces negative lowest highest and doubles predictor output...
            {
                var piece = simulation.Board.Pieces[i];
                if (piece.IsActive && piece.PieceType == PieceType.Block)
                {
                    emptyBoard = false;
                    break;
                }
            }
            if (emptyBoard)
            {
                EnqueueThinkAction();
                return;
            }

            var highestRow = 0;
            var lowestRow = int.MaxValue;

            var stacks = new List<BlockStack>(simulation.Board.Columns.Length);
            var colorCounts = new int[7] { 0, 0, 0, 0, 0, 0, 0 };    // [0] red  [1] orange [2] yellow [3] green [4] blue [5] purple [6] wild  //Counts per column
            int[] lowestColumnSearch = new int[7] { 0, 0, 0, 0, 0, 0, 0 };               //Lowest fragment of a stack.  
            float[] weightPerColor = new float[7] { 0, 0, 0, 0, 0, 0, 0 };               //Heavier weight is more important match near ship? again there's no clear with those "per column" dealios
            BlockType typeAtShip = BlockType.Wildcard;
            var rawWildcardCount = 0;

            var wildcardCounts = new int[7] { 0, 0, 0, 0, 0, 0, 0 };  //Counts per color accounting for growing wildcards available in the mix
            // Stack columns count down while the loop counts up, so stack column = columns - 1 -
            // board column.
            var currentColumn = simulation.Board.Columns.Length - 1;                       //Columns are going to be checked in reverse order

            for (var column = 0; column < simulation.Board.Columns.Length; column++)    //Only add blocks from the bottom - this is scannign down the stack the reverse of equals whatever
            {
                var blocks = simulation.Board.Columns[column];
                var endOfValidStack = true;

                var stack = new BlockStack(currentColumn);                           //this is the stack in an individual column from the player's perspective of things
                currentColumn -= 1;                                                  //In a 7 wide board, there are zero wcs in a stack, and solid red in the stack wants to go 7 deep.
                // A new stack's type is Wildcard, so this check stops only empty columns.
                if (blocks.Count == 0 || !stack.BlockType.IsSmashable())
                {
                    continue;
                }

                //This for loop takes the row and column of top piece and lets you know how high the stack is at a given time (highest and lowest are globals?)
                //Basically it wants to go at least 3 deep or 8 wildcards.

                for (var blockRow = blocks.Count - 1; blockRow >= 0; blockRow--)                   //Weird but hitting the row layout.  Like don't scan into the board towards yourself - there can be weird types that are skywards.
                {
                    var block = blocks[blockRow];
                    // The scan stops at the first unsmashable block or at a second colour;
                    // wildcards join any stack.
                    if (!block.BlockType.IsSmashable() || (block.BlockType != stack.BlockType &&
                            stack.BlockType != BlockType.Wildcard && block.BlockType != BlockType.Wildcard))
                    {
                        break;                                                         //Wildcard patterns and colors
                    }
                    if (endOfValidStack)
                    {
                        //We should only ever hit this first one from top to bottom!
                        endOfValidStack = false;
                        stack.LowestRow = block.Row;                                   //And hence, lowest row is the top row indicator for the stack.
                        if (block.Row < lowestRow)
                        {
                            lowestRow = block.Row;
                        }
                        if (block.Row > highestRow)
                        {
                            highestRow = block.Row;
                        }
                    }

                    //We find a stack at the column you're going for - these account for wildcards in descent
                    //wildcard-colored-wildcard-wildcard would be a stack that contains 1 wild at top, 2 wilds at the bottom, and the wild card stack depth would be 2.

                    stack.Blocks.Add(block);
                    // Only wildcards above the first colour count as WildCards; later ones add to
                    // Depth.
                    if (stack.BlockType == BlockType.Wildcard && block.BlockType == BlockType.Wildcard)
                    {
                        stack.WildCards++;
                        rawWildcardCount++;
                    }
                    else
                    {
                        stack.Depth++;
                        if (block.BlockType != BlockType.Wildcard)
                        {
                            stack.BlockType = block.BlockType;
                        }
                    }
                    // Wildcards are counted under the stack's colour known at that point, so
                    // leading wildcards go into the wildcard slot.
                    colorCounts[(int)stack.BlockType]++;    //Account for all types separately - wilds are accounted for as the colored types
                }

                // A column whose bottom block cannot be smashed gives no stack to aim at.
                if (stack.Blocks.Count == 0)
                {
                    continue;
                }

                // Stacks made only of wildcards are kept but not counted under any colour.
                if (stack.BlockType != BlockType.Wildcard)
                {
                    weightPerColor[(int)stack.BlockType] += stack.LowestRow * stack.Depth;
                    if (lowestColumnSearch[(int)stack.BlockType] < stack.LowestRow)
                        lowestColumnSearch[(int)stack.BlockType] = stack.LowestRow;

                    if (simulation.Ship.Column == stack.Column)
                    {
                        typeAtShip = stack.BlockType;
                    }
                    wildcardCounts[(int)stack.BlockType] += stack.WildCards;
                }

                stacks.Add(stack);
            }

            for (var i = 0; i < stacks.Count; i++)
            {
                var stack = stacks[i];
                stack.ApplyDepthWeight(highestRow, lowestRow);
            }

            var typeToDeal = BlockType.Wildcard;
            var typeWeight = -3.0f;
            var count = 0;
            var row = 0;
            for (var i = 0; i < colorCounts.Length; i++)
            {
                if (i == (int)BlockType.Wildcard || colorCounts[i] <= 0)
                    continue;

                var cc = colorCounts[i];
                var lowestStackRow = lowestColumnSearch[i];  //Lowest highest for the row
                // Wildcards in other stacks can finish a colour; for example 2 red plus 3
                // wildcards, none in red stacks, gives 5, which is at least 3.
                var weight = GetDesiredWeight(highestRow, lowestStackRow, cc >= 3, (cc + rawWildcardCount - wildcardCounts[i]) >= 3);

                // After an unfinished match the same colour is ruled out with -2; other colours
                // are adjusted by count, 3 lowered and 1 or more than 3 raised.
                if (lastMatchUnfinished)
                {
                    if (i == (int)lastMatchBlockType)
                    {
                        weight = -2.0f;
                    }
                    else if (cc == 1 || cc > 3)
                    {
                        weight += 1.0f;
                    }
                    else if (cc == 3)
                    {
                        weight -= 1.0f;
                    }
                    else// weight == 2
                    {
                        weight += 0.5f;
                    }
                }

                // The first colour with blocks is always taken; later ones replace it when they
                // win the tie-break chain.
                if (typeToDeal == BlockType.Wildcard ||
                    typeToDeal != ChooseTypeToUse(typeAtShip, typeToDeal, typeWeight, count, row, (BlockType)i, weight, cc, lowestStackRow))
                {
                    typeToDeal = (BlockType)i;
                    count = cc;
                    row = lowestStackRow;
                    typeWeight = weight;
                }

            }

            // With fewer than three of the colour but enough with wildcards, stacks that hold
            // wildcards also become candidates.
            var lastInRow = (count < 3 &&
                        !lastMatchUnfinished &&
                        !(((rawWildcardCount - wildcardCounts[(int)typeToDeal]) + count) < 3));

            var chosenStacks = new List<BlockStack>();
            for (var i = 0; i < stacks.Count; i++)
            {
                var stack = stacks[i];
                if (stack.BlockType == typeToDeal ||
                    (lastInRow && (stack.BlockType == BlockType.Wildcard || stack.WildCards > 0)))
                {
                    chosenStacks.Add(stack);
                }
            }

            shipColumn = simulation.Ship.Column;

            var blocksToHit = new List<IBlock>();

            // Repeatedly takes the highest-reaching candidate stacks, nearest the ship first,
            // until three blocks are chosen or none remain.
            while (chosenStacks.Count > 0 && blocksToHit.Count < 3)
            {
                var topBlocks = new List<BlockStack>();
                var topRow = int.MinValue;
                for (var i = 0; i < chosenStacks.Count; i++)
                {
                    var stack = chosenStacks[i];

                    if (topRow < stack.LowestRow)
                    {
                        topRow = stack.LowestRow;
                        topBlocks.Clear();
                        topBlocks.Add(stack);
                    }
                    else if (topRow == stack.LowestRow)
                    {
                        topBlocks.Add(stack);
                    }
                }

                // This will hopefully sort out our top stack of chosen clumps by finding which one has the blocks 
                // Closest to the ship at the top, taking us in the general direction we want to go in
                shipColumn = simulation.Ship.Column;

                while (topBlocks.Count > 0 && blocksToHit.Count < 3)
                {
                    topBlocks.Sort(ShipBlockComparator);
                    var stack = topBlocks[0];
                    topBlocks.RemoveAt(0);
                    // Following targets are measured from the column just chosen, so the path
                    // moves from block to block.
                    shipColumn = stack.Column;
                    var block = stack.Blocks[0];
                    blocksToHit.Add(block);
                    var clearOverride = false;
                    if (block.BlockType == BlockType.Wildcard)
                    {
                        if (stack.BlockType == typeToDeal)
                        {
                            if (stack.WildCards > 0)
                            {
                                stack.WildCards--;
                                clearOverride = (1 == stack.Blocks.Count);
                            }
                            else
                            {
                                stack.Depth--;
                                clearOverride = (stack.Depth == 0);
                            }
                        }
                        else // i.e. wildcard and previous block was not wildcard
                        {
                            stack.WildCards--;
                            clearOverride = (stack.WildCards == 0);
                        }
                    }
                    else
                    {
                        stack.Depth--;
                        clearOverride = (stack.Depth == 0);
                    }

                    // A stack that is not used up moves on to its next block; a used-up one leaves
                    // the candidate list.
                    if (!clearOverride)
                    {
                        stack.Blocks.RemoveAt(0);
                        stack.LowestRow = stack.Blocks[0].Row;
                    }
                    else
                    {
                        chosenStacks.Remove(stack);
                    }
                }
            }

            shipColumn = simulation.Ship.Column;

            EnqueueThinkAction();
            var goodMatch = (blocksToHit.Count == 3);
            lastMatchBlockType = BlockType.Wildcard;
            // Shots are queued nearest first, each new distance measured from the last target.
            while (blocksToHit.Count > 0)
            {
                blocksToHit.Sort(ShipBlockComparator);

                EnqueueSeekAndDestroy(blocksToHit[0].Column, numberOfColumns, true, false, false, settings.KnowsHowToSnap, 0);
                shipColumn = blocksToHit[0].Column;
                if (blocksToHit[0].BlockType != BlockType.Wildcard)
                {
                    lastMatchBlockType = blocksToHit[0].BlockType;
                }
                blocksToHit.RemoveAt(0);

                // On a second try, the first coloured block stops the plan and counts as not good.
                if (lastMatchUnfinished && lastMatchBlockType != BlockType.Wildcard)
                {
                    goodMatch = false;
                    break;
                }
            }
            // Flips only after a first failed plan, so the penalty lasts at most one following
            // plan.
            lastMatchUnfinished = !goodMatch && !lastMatchUnfinished;
            EnqueueWaitForThinkResult(goodMatch);
        }

        /// <summary>
        /// Tie-break order: weight, then higher row, then count, then the colour at the ship; if
        /// all are equal the current choice stays.
        /// </summary>
        private BlockType ChooseTypeToUse(
                                     BlockType blockAtShip,
                                     BlockType type1, float weight1, int count1, int row1,
                                     BlockType type2, float weight2, int count2, int row2)
        {
            if (weight1 > weight2)
            {
                return type1;
            }

            if (weight2 > weight1)
            {
                return type2;
            }

            if (row1 > row2)
            {
                return type1;
            }

            if (row2 > row1)
            {
                return type2;
            }

            if (count1 > count2)
            {
                return type1;
            }

            if (count2 > count1)
            {
                return type2;
            }

            if (blockAtShip == type1)
            {
                return type1;
            }

            if (blockAtShip == type2)
            {
                return type2;
            }

            return type1;
        }

        private int ShipBlockComparator(BlockStack x, BlockStack y)
        {
            return ShipBlockComparator(x.Column, y.Column);
        }

        private int ShipBlockComparator(IBlock x, IBlock y)
        {
            return ShipBlockComparator(x.Column, y.Column);
        }

        /// <summary>
        /// Sorts by wrapped distance to shipColumn; equal distances are split by column, with
        /// wrapped ones shifted by numberOfColumns.
        /// </summary>
        private int ShipBlockComparator(int xColumn, int yColumn)
        {
            var absX = Math.Abs(xColumn - shipColumn);
            var wrappedX = false;
            if (absX > wrapDistance)
            {
                wrappedX = true;
                absX = Math.Abs(numberOfColumns - absX) % numberOfColumns;
            }

            var absY = Math.Abs(yColumn - shipColumn);
            var wrappedY = false;
            if (absY > wrapDistance)
            {
                wrappedY = true;
                absY = Math.Abs(numberOfColumns - absY) % numberOfColumns;
            }
            var result = absX - absY;
            if (result == 0)
            {
                result = xColumn + (wrappedY ? numberOfColumns : 0) - (yColumn + (wrappedX ? numberOfColumns : 0));
            }

            return result;
        }
    }
}
