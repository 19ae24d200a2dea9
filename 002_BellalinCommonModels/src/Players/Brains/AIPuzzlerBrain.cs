/*
 * Runs a computer-controlled puzzle player that picks which board column to shoot at. Each time
 * its queue of timed actions runs dry, Think either queues another wait (when no active block is
 * on the board) or calls PlanNextMove. PlanNextMove gives every column that can start or complete
 * a triplet a weight made by multiplying many heuristic factors. It then picks among those columns
 * at random in proportion to their weights and queues a shot at the chosen column followed by the
 * next wait. The heuristic factors read tables in AISettings indexed by pattern progress and by
 * enabled configuration modifier, and a memory graph adjusts and records choices across plans.
 * When no column qualifies, the brain resets the puzzle or shoots a fallback block chosen at
 * random.
 */
using System;
using System.Linq;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Pooling;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Players.Brains
{
    /// <summary>
    /// Keeps per-round flags, cached board sizes, a seeded Random and reusable scratch arrays as
    /// instance state, so a single instance should drive one simulation at a time.
    /// </summary>
    public sealed class AIPuzzlerBrain : BasePlayerBrain
    {
        #region Private Variables

        /// <summary>
        /// Ceiling for the weight functions that multiply a factor into themselves repeatedly; once
        /// the running product passes 500 they stop and return it. For example, a factor of 3
        /// reaches 729 after six multiplications, so the loop ends there.
        /// </summary>
        private const float MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions = 500;

        /// <summary>
        /// False until the first think wait of a round is queued; while false, EnqueueThinkAction
        /// uses RoundStartTime instead of a post-match time. Clear sets it back to false.
        /// </summary>
        private bool roundStarted;
        /// <summary>
        /// Set by EnqueueWaitForThinkResult and read by EnqueueThinkAction, together with
        /// lastMatchWasComplete, to choose between the good-match and bad-match think delays.
        /// </summary>
        private bool lastMatchWasGood;
        /// <summary>
        /// When false, EnqueueThinkAction uses PostGoodBlockTimeForPuzzle no matter what
        /// lastMatchWasGood holds.
        /// </summary>
        private bool lastMatchWasComplete;

        /// <summary>
        /// Copied from the board each time Think finds the action queue empty; RemoveAtColumn
        /// passes it to EnqueueSeekAndDestroy.
        /// </summary>
        private int numberOfColumns;

        private float wrapDistance;

        /// <summary>
        /// Seeded once from the factory; used for the random delay chance, roulette column
        /// selection, random movement and the fallback column picks.
        /// </summary>
        private Random random;

        private ConfigurationModifierSettings configurationModifierSettings;

        /// <summary>
        /// Scratch count per color, reused by GetRepeatedColorLockColorProportionsWeight and
        /// indexed by the integer value of a standard-color block type, so those values must be
        /// smaller than PatternMatch.Colors.Length.
        /// </summary>
        private int[] tempColorCounts;

        /// <summary>
        /// Cleared in SetSimulation (unless the static skip flag is set) and in Clear. It is told
        /// about every chosen removal and scales column weights only when a plan is acted on.
        /// </summary>
        private MemoryGraph memoryGraph;

        /// <summary>
        /// True for each column that passed CanStartOrCompleteTriplet in the last PlanNextMove;
        /// handed to the memory graph along with each removal.
        /// </summary>
        private bool[] columnPossibilities;

        /// <summary>
        /// Exponent applied by NormalizeWeight to each heuristic factor; 1 leaves factors
        /// unchanged.
        /// </summary>
        private float weightMultiplier;

        #endregion

        /// <summary>
        /// Both per-column arrays are fixed at seven entries, and PlanNextMove indexes them by
        /// Board.Columns.Length, so a board must have no more than seven columns.
        /// </summary>
        public AIPuzzlerBrain(AISettings settings, ConfigurationModifierSettings configurationModifierSettings, float weightMultiplier, IRandomHelperFactory randomHelperFactory, IPlayer player)
            : base(player)
        {
            this.AISettings = settings;
            this.configurationModifierSettings = configurationModifierSettings;
            this.weightMultiplier = weightMultiplier;

            this.random = RandomHelper.GetRandomFromSeed(randomHelperFactory.GetNewRandomSeed());
            this.ColumnWeights = new float[7];
            this.columnPossibilities = new bool[7];
            this.tempColorCounts = new int[PatternMatch.Colors.Length];

            this.memoryGraph = new MemoryGraph();
        }

        /// <summary>
        /// Static, so it affects every brain instance. When true, SetSimulation keeps the memory
        /// graph as it is instead of clearing it.
        /// </summary>
        public static bool SkipMemoryClearingWhenSettingSimulation { get; set; }

        public AISettings AISettings { get; set; }

        /// <summary>
        /// Holds the weights from the most recent PlanNextMove after the fourth root and the ship
        /// travel multiplier. Columns that could not start a triplet, or whose product was zero,
        /// hold 0. It is also filled when the plan is not acted on.
        /// </summary>
        public float[] ColumnWeights { get; set; }

        /// <summary>
        /// Creates a ship only when the simulation has none or the existing one is inactive; a null
        /// position is passed as -1.
        /// </summary>
        public override void SetSimulation(ISimulation simulation, int? position)
        {
            this.Simulation = simulation;

            if ((this.Simulation.Ship == null) || !this.Simulation.Ship.IsActive)
            {
                this.Simulation.AddShip(position.HasValue ? position.Value : -1);
            }

            if (!SkipMemoryClearingWhenSettingSimulation)
            {
                this.memoryGraph.Clear(this.Simulation, false);
            }
        }

        #region Public BasePlayerBrain Function Overrides

        /// <summary>
        /// Does nothing unless the simulation is playing, a weapon can fire and no initial
        /// configuration row is still pending. Otherwise it advances the queued actions, and only
        /// once they have all finished does it decide what to do next.
        /// </summary>
        public override void Think(float elapsedTime)
        {
            if ((this.Simulation.SimulationState != SimulationState.Playing) || !this.Simulation.CanFireWeapon || this.Simulation.Board.HasPendingRowToAddForInitialConfiguration)
            {
                return;
            }

            this.StateManager.Update(elapsedTime);
            if (this.StateManager.Count == 0)
            {
                this.numberOfColumns = this.Simulation.Board.NumberOfColumns;
                this.wrapDistance = this.Simulation.Board.NumberOfColumns / 2.0f;

                // The board counts as empty only when no active piece of type Block exists; other
                // piece types are ignored.
                var isEmpty = true;
                for (var i = 0; i < this.Simulation.Board.Pieces.Count; ++i)
                {
                    var piece = this.Simulation.Board.Pieces[i];
                    if (piece.IsActive && (piece.PieceType == PieceType.Block))
                    {
                        isEmpty = false;
                        break;
                    }
                }

                // With nothing to shoot, the brain just queues another wait-and-move cycle, so
                // Think comes back here once that cycle ends.
                if (isEmpty)
                {
                    this.EnqueueThinkAction();
                }
                else
                {
                    this.PlanNextMove(this.Simulation, true);
                }
            }
        }

        /// <summary>
        /// Resets the round flags before queueing, so the EnqueueThinkAction call below queues the
        /// RoundStartTime delay and sets roundStarted back to true. The memory graph is told
        /// whether this clear is for a respawn.
        /// </summary>
        public override void Clear(PlayerClearReason clearReason)
        {
            base.Clear(clearReason);

            this.roundStarted = false;
            this.lastMatchWasGood = false;
            this.lastMatchWasComplete = false;

            this.memoryGraph.Clear(this.Simulation, clearReason == PlayerClearReason.ForRespawn);
            
            this.EnqueueThinkAction();
        }

        #endregion

        /// <summary>
        /// Starts from PostFireTime for fire actions and PostMoveTime otherwise, with ResetPuzzle
        /// fixed at 3. With probability DelayChance, that value is replaced by a uniform draw
        /// between MinDelayTime and MaxDelayTime, and this applies to the reset delay as well. Each
        /// enabled modifier then multiplies the result, so the factors compound: a base of 0.5 with
        /// ShotBlockers and Wildcards gives 0.5 × 1.05 × 1.20 = 0.63.
        /// </summary>
        public override float GetDelayTime(ActionType actionType)
        {
            var delayTime = (actionType == ActionType.Fire) ? this.AISettings.PostFireTime : this.AISettings.PostMoveTime;
            if (actionType == ActionType.ResetPuzzle)
            {
                delayTime = 3;
            }

            if (random.NextDouble() < this.AISettings.DelayChance)
            {
                var minDelayTime = this.AISettings.MinDelayTime;
                var maxDelayTime = this.AISettings.MaxDelayTime;
                delayTime = (float)(minDelayTime + (random.NextDouble() * (maxDelayTime - minDelayTime)));
            }

            // When no modifier settings are supplied, the delay is returned without any modifier
            // scaling.
            if (this.configurationModifierSettings != null)
            {
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ShotBlockers))
                {
                    delayTime *= 1.05f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.FloatingBlockers))
                {
                    delayTime *= 1.15f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Wildcards))
                {
                    delayTime *= 1.20f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
                {
                    delayTime *= 1.20f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
                {
                    delayTime *= 1.25f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                {
                    delayTime *= 1.40f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
                {
                    delayTime *= 1.35f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                {
                    delayTime *= 1.35f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip))
                {
                    delayTime *= 1.40f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
                {
                    delayTime *= 1.40f;
                }
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                {
                    delayTime *= 1.45f;
                }
            }

            return delayTime;
        }

        /// <summary>
        /// Records the second double-shot removal in the memory graph using the possibilities from
        /// the last plan. The true flag separates it from plan removals, which pass false.
        /// </summary>
        public override void OnBeforeDoubleShotSecondShotFired(ISimulation simulation, int columnIndex)
        {
            this.memoryGraph.OnRemoveAtColumn(simulation, columnIndex, this.columnPossibilities, true);
        }

        #region Public Plan Next Move Functions

        /// <summary>
        /// Returns the chosen column, or -1 when no column can start or complete a triplet. With
        /// actOnPlan false it applies no memory multiplier and queues nothing, but it still
        /// overwrites ColumnWeights and columnPossibilities and draws from the random generator.
        /// </summary>
        public int PlanNextMove(ISimulation simulation, bool actOnPlan)
        {
            var chosenColumn = -1;

            // Clears both per-column arrays first so that columns skipped below keep a weight of 0
            // and are never picked by the roulette.
            for (var i = 0; i < simulation.Board.Columns.Length; ++i)
            {
                this.ColumnWeights[i] = 0.0f;
                this.columnPossibilities[i] = false;
            }

            // patternCount is the index into every weight table's first dimension, so the tables
            // need an entry for each value it can take. A value of 2 is what marks the next
            // removal as a complete match below.
            var blockTypeCollisionMask = simulation.Pattern.GetRepresentativeBlockTypeCollisionMask();
            var patternCount = simulation.Pattern.Pattern.Count;

            var weightedColumnIndex = -1;
            var multipleColumnsHaveWeights = false;
            var totalWeight = 0.0f;

            // Weight scans look only at rows at or above this index, so blocks below a puzzle
            // segment divider do not count.
            var lowestRowIndexToCheckForWeights = this.GetLowestRowIndexToCheckForWeights(simulation);

            for (var i = 0; i < simulation.Board.Columns.Length; ++i)
            {
                // Only columns that pass this check get a weight; every other column keeps 0 and
                // cannot be chosen.
                if (simulation.CanStartOrCompleteTriplet(blockTypeCollisionMask, i))
                {
                    this.columnPossibilities[i] = true;
                    // Every factor returns 1 when its rule does not apply, so the product changes
                    // only through the rules that fire. A single factor of 0 drops the column.
                    var currentWeight = 1.0f;
                    currentWeight *= this.GetAboveBlockMatchingWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetSecondShotPassThroughGapWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetGappedColumnWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetSproutsWellWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetShootThroughFloatingBlockerWeight(simulation, i, patternCount);
                    currentWeight *= this.GetColumnContainingOnlyOneColorWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetRepeatedColorLockColorProportionsWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetAllBlocksOfOneColorAlongBottomWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetWildcardPriorityWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights, 2, AIWeightType.WildcardPriorityWeight2Colors);
                    currentWeight *= this.GetWildcardPriorityWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights, 3, AIWeightType.WildcardPriorityWeight3Colors);
                    currentWeight *= this.GetWildcardPriorityWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights, 4, AIWeightType.WildcardPriorityWeight4Colors);
                    currentWeight *= this.GetRowShiftingRowPriorityWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetStaggeredBlockLockMajorityBlockWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);             
                    currentWeight *= this.GetNumberOfColorGapsWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetColorCumulativeDifferentialWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    currentWeight *= this.GetShotBlockerColumnAvoidenceWeight(simulation, i, patternCount, lowestRowIndexToCheckForWeights);
                    
                    if (actOnPlan)
                    {
                        // The memory multiplier is applied only when the plan is acted on, so
                        // evaluation-only calls see the plain heuristic weights.
                        currentWeight *= this.memoryGraph.GetWeightMultiplier(i);
                    }

                    if (currentWeight > 0.0f)
                    {
                        // Taking the fourth root compresses the spread of the combined factors: a
                        // product of 16 becomes 2 and 0.0625 becomes 0.5. The ship travel
                        // multiplier is applied after the root, so its bonus is not damped.
                        currentWeight = (float)Math.Pow(currentWeight, 0.25);

                        currentWeight *= this.GetShipTravelDistanceReductionMultiplier(simulation, i);

                        this.ColumnWeights[i] = currentWeight;
                        totalWeight += currentWeight;

                        // Records the first column with a positive weight and whether a second one
                        // exists. A single candidate can then be taken directly without a random
                        // draw.
                        if (weightedColumnIndex == -1)
                        {
                            weightedColumnIndex = i;
                        }
                        else
                        {
                            multipleColumnsHaveWeights = true;
                        }
                    }
                }
            }

            // Roulette-wheel selection: a spin in [0, totalWeight) picks the first column whose
            // running weight sum exceeds it. With weights 1, 0, 3 (total 4) and a spin of 2.5, the
            // running sums are 1, 1, 4, so column 2 is chosen. If floating-point rounding lets the
            // sum never exceed the spin, column ends at the array length and the spin is repeated.
            if (multipleColumnsHaveWeights)
            {
                int column;
                do
                {
                    var weightTotalSoFar = 0.0f;
                    var spinPosition = (float)random.NextDouble() * totalWeight;
                    for (column = 0; column < simulation.Board.Columns.Length; ++column)
                    {
                        weightTotalSoFar += this.ColumnWeights[column];
                        if (weightTotalSoFar > spinPosition)
                        {
                            break;
                        }
                    }
                }
                while (column >= simulation.Board.Columns.Length);

                chosenColumn = column;

                // The memory graph must see the removal before the shot is queued. The recorded
                // match counts as good, and as complete only when this shot finishes a pattern
                // already holding two blocks.
                if (actOnPlan)
                {
                    this.memoryGraph.OnRemoveAtColumn(simulation, column, this.columnPossibilities, false);
                    this.RemoveAtColumn(column);
                    this.EnqueueWaitForThinkResult(true, (patternCount == 2));
                }
            }
            else if (weightedColumnIndex >= 0)
            {
                // Only one column has a positive weight, so it is chosen without using the random
                // generator.
                chosenColumn = weightedColumnIndex;

                if (actOnPlan)
                {
                    this.memoryGraph.OnRemoveAtColumn(simulation, weightedColumnIndex, this.columnPossibilities, false);
                    this.RemoveAtColumn(weightedColumnIndex);
                    this.EnqueueWaitForThinkResult(true, (patternCount == 2));
                }
            }
            else if (actOnPlan)
            {
                // Runs only when acting and no column qualifies. The memory graph is told first,
                // and then one of three fallbacks applies depending on settings and the pattern
                // mask.
                this.memoryGraph.OnNoWayToStartATriplet(simulation);
                
                if (this.AISettings.ResetWhenPuzzleHasNoSetOfThreeOnSurface)
                {
                    this.EnqueueAction(0, ActionType.ResetPuzzle, InputConstraint.None);
                }
                else if (blockTypeCollisionMask == 255)
                {
                    // When the mask equals 255, a removable block from any column is shot and
                    // recorded as a bad, complete match.
                    this.RemoveRandomBlock(simulation, patternCount);
                    this.EnqueueWaitForThinkResult(false, true);
                }
                else
                {
                    // Otherwise a random column whose target block collides with the pattern mask
                    // is sought; that method queues its own think wait.
                    this.RemoveFromAnyColumnWithMatchingBottomBlock(simulation, blockTypeCollisionMask, patternCount);
                }
            }

            return chosenColumn;
        }

        #endregion

        #region Protected Dispose BasePlayerBrain Function Override

        protected override void Dispose(bool isBeforeFinalize)
        {
            // Flushes the memory graph before the base brain disposes.
            this.memoryGraph.GCFlush();

            base.Dispose(isBeforeFinalize);
        }

        #endregion

        #region Weight Getter Functions

        /// <summary>
        /// Combines the per-modifier table entries for one weight type. Entry 0 is used when the
        /// None modifier is reported enabled. Otherwise, for each of the eleven modifier bits 0 to
        /// 10 that is set, the entry at bit index + 1 is multiplied in, so each inner table needs
        /// at least twelve entries. With two or more modifiers the result is the geometric mean: 4
        /// and 9 give √36 = 6, while 4 and 0.25 give 1. With no modifier bits set the result is 1.
        /// </summary>
        private float GetWeight(AIWeightType weightType, int patternCount)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.None))
            {
                return this.GetWeight(weightType, patternCount, 0);
            }

            var resultWeight = 1.0f;

            var totalModifiersEnabled = 0;
            for (var i = 0; i <= 10; ++i)
            {
                if (this.configurationModifierSettings.HasModifierEnabled((ConfigurationModifier)(1 << i)))
                {
                    resultWeight *= this.GetWeight(weightType, patternCount, i + 1);
                    ++totalModifiersEnabled;
                }
            }

            if (totalModifiersEnabled <= 1)
            {
                return resultWeight;
            }

            return (float)Math.Pow(resultWeight, 1.0f / totalModifiersEnabled);
        }

        /// <summary>
        /// Maps a weight type to its settings table and reads the entry at
        /// [patternCount][modifierIndex]. A type that is not listed throws NotImplementedException.
        /// </summary>
        private float GetWeight(AIWeightType weightType, int patternCount, int modifierIndex) 
        {
            switch (weightType) 
            {
                case AIWeightType.AboveBlockDifferentWeight: return this.AISettings.AboveBlockDifferentWeight[patternCount][modifierIndex];
                case AIWeightType.AllBlocksOfOneColorAlongBottomWeight: return this.AISettings.AllBlocksOfOneColorAlongBottomWeight[patternCount][modifierIndex];
                case AIWeightType.ColumnContainingOnlyOneColorWeight: return this.AISettings.ColumnContainingOnlyOneColorWeight[patternCount][modifierIndex];
                case AIWeightType.CountdownBlockerSameColorInColumnWeight: return this.AISettings.CountdownBlockerSameColorInColumnWeight[patternCount][modifierIndex];
                case AIWeightType.GappedColumnWeight: return this.AISettings.GappedColumnWeight[patternCount][modifierIndex];
                case AIWeightType.RepeatedColorLockColorProportionWeight: return this.AISettings.RepeatedColorLockColorProportionWeight[patternCount][modifierIndex];
                case AIWeightType.SecondShotPassThroughGapWeight: return this.AISettings.SecondShotPassThroughGapWeight[patternCount][modifierIndex];
                case AIWeightType.ShootThroughFloatingBlockerWeight: return this.AISettings.ShootThroughFloatingBlockerWeight[patternCount][modifierIndex];
                case AIWeightType.SproutsNonwellWeightForNextShots: return this.AISettings.SproutsNonwellWeightForNextShots[patternCount][modifierIndex];
                case AIWeightType.SproutsWellWeightForFirstShot: return this.AISettings.SproutsWellWeightForFirstShot[patternCount][modifierIndex];
                case AIWeightType.StaggeredBlockLockAboveBlockSameWeight: return this.AISettings.StaggeredBlockLockAboveBlockSameWeight[patternCount][modifierIndex];
                case AIWeightType.WildcardPriorityWeight2Colors: return this.AISettings.WildcardPriorityWeight2Colors[patternCount][modifierIndex];
                case AIWeightType.WildcardPriorityWeight3Colors: return this.AISettings.WildcardPriorityWeight3Colors[patternCount][modifierIndex];
                case AIWeightType.WildcardPriorityWeight4Colors: return this.AISettings.WildcardPriorityWeight4Colors[patternCount][modifierIndex];
                case AIWeightType.RowShiftingRowPriorityWeight: return this.AISettings.RowShiftingRowPriorityWeight[patternCount][modifierIndex];
                case AIWeightType.StaggeredBlockLockMajorityBlockWeight: return this.AISettings.StaggeredBlockLockMajorityBlockWeight[patternCount][modifierIndex];
                case AIWeightType.NumberOfColorGapsWeight: return this.AISettings.NumberOfColorGapsWeight[patternCount][modifierIndex];
                case AIWeightType.ColorCumulativeDifferentialWeight: return this.AISettings.ColorCumulativeDifferentialWeight[patternCount][modifierIndex];
                case AIWeightType.ShotBlockerColumnAvoidenceWeight: return this.AISettings.ShotBlockerColumnAvoidenceWeight[patternCount][modifierIndex];
            }

            throw new NotImplementedException("AIWeightType " + weightType + " not implemented in AIPuzzlerBrain.GetWeight");
        }

        /// <summary>
        /// Scans column 0 from its highest index downward for the last puzzle segment divider and
        /// returns the row just past it. For example, a divider at row 4 gives 5, and no divider
        /// gives 0. Every column is assumed to share column 0's divider row.
        /// </summary>
        private int GetLowestRowIndexToCheckForWeights(ISimulation simulation)
        {
            var lowestRowIndexToCheckForWeights = -1;
            for (var i = simulation.Board.Columns[0].Count - 1; i >= 0; --i)
            {
                if (simulation.Board.Columns[0][i].IsPuzzleSegmentDivider)
                {
                    lowestRowIndexToCheckForWeights = i;
                    break;
                }
            }

            return (lowestRowIndexToCheckForWeights + 1);
        }

        /// <summary>
        /// Raises a factor to weightMultiplier, leaving 0 and 1 unchanged because they are fixed
        /// points. For example, 4 becomes 2 with a multiplier of 0.5 and 16 with a multiplier of 2,
        /// while factors below 1 move further below 1 when the multiplier is above 1.
        /// </summary>
        private float NormalizeWeight(float weight)
        {
            if ((this.weightMultiplier == 1.0f) || (weight == 0.0f) || (weight == 1.0f))
            {
                return weight;
            }

            return (float)Math.Pow(weight, this.weightMultiplier);
        }

        /// <summary>
        /// Compares the first smashable, non-pass-through block from the highest-index end of the
        /// column with the next non-pass-through block behind it. When they collide, the countdown
        /// weight applies under NoRepeatedColumns3 and the staggered weight applies under
        /// StaggeredBlockLock before the second pattern block; otherwise the factor is 1. When they
        /// differ, those same modifiers give 1, and otherwise the above-block-different weight
        /// applies. The factor is always 1 under DoubleShot or SecondShotPassThrough, or when all
        /// three weights are 1.
        /// </summary>
        private float GetAboveBlockMatchingWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            var countdownBlockerSameColorInColumnWeight = this.GetWeight(AIWeightType.CountdownBlockerSameColorInColumnWeight, patternCount);
            var staggeredBlockLockAboveBlockSameWeight = this.GetWeight(AIWeightType.StaggeredBlockLockAboveBlockSameWeight, patternCount);
            var aboveBlockDifferentWeight = this.GetWeight(AIWeightType.AboveBlockDifferentWeight, patternCount);

            if ((countdownBlockerSameColorInColumnWeight == 1.0f) && (staggeredBlockLockAboveBlockSameWeight == 1.0f) && (aboveBlockDifferentWeight == 1.0f))
            {
                return 1.0f;
            }

            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
            {
                return 1.0f;
            }

            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
            {
                return 1.0f;
            }

            var continueLooping = false;
            // ShotBlocker is only a placeholder; it is overwritten with the first qualifying block
            // before any comparison is made.
            var previousBlockTypeCollisionMask = BlockType.ShotBlocker;

            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                // Before the first block is found, only smashable blocks qualify. After that, any
                // non-pass-through block is compared, even one that is not smashable.
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough && (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable() || continueLooping))
                {
                    if (continueLooping)
                    {
                        if (BlockTypeCollisionMaskHelper.CollidesWith(simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask, previousBlockTypeCollisionMask))
                        {
                            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3))
                            {
                                return this.NormalizeWeight(countdownBlockerSameColorInColumnWeight);
                            }

                            if ((patternCount < 2) && this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
                            {
                                return this.NormalizeWeight(staggeredBlockLockAboveBlockSameWeight);
                            }

                            return 1.0f;
                        }

                        if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.NoRepeatedColumns3) || ((patternCount < 2) && this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock)))
                        {
                            return 1.0f;
                        }

                        return this.NormalizeWeight(aboveBlockDifferentWeight);
                    }

                    previousBlockTypeCollisionMask = simulation.Board.Columns[columnIndex][i].BlockType;
                    continueLooping = true;
                }
            }

            return 1.0f;
        }

        /// <summary>
        /// Applies only with SecondShotPassThrough enabled and a weight other than 1. Starting at
        /// the first smashable block from the highest-index end, it skips the very next entry and
        /// compares the one after it. If that block collides with the first, the weight is applied;
        /// otherwise the factor is 1. Once the first block is found, pass-through entries count as
        /// positions.
        /// </summary>
        private float GetSecondShotPassThroughGapWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            var weight = this.GetWeight(AIWeightType.SecondShotPassThroughGapWeight, patternCount);
            if ((weight == 1.0f) || !this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
            {
                return 1.0f;
            }

            var continueLooping = false;
            var previousBlockTypeCollisionMask = BlockType.ShotBlocker;
            var hasSkippedOneBlock = false;

            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable() || continueLooping)
                {
                    if (continueLooping)
                    {
                        if (hasSkippedOneBlock)
                        {
                            if (BlockTypeCollisionMaskHelper.CollidesWith(simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask, previousBlockTypeCollisionMask))
                            {
                                return this.NormalizeWeight(weight);
                            }

                            return 1.0f;
                        }

                        // The block directly behind the first is passed over, whatever it is, so
                        // the comparison always lands two positions in.
                        hasSkippedOneBlock = true;
                        continue;
                    }

                    previousBlockTypeCollisionMask = simulation.Board.Columns[columnIndex][i].BlockType;
                    continueLooping = true;
                }
            }

            return 1.0f;
        }

        /// <summary>
        /// After the first smashable, non-pass-through block from the highest-index end, each
        /// return to a colliding block after one or more differing blocks multiplies in the weight
        /// once. For example, the sequence A B A C A yields weight², A A B yields 1, and A B B A
        /// yields weight once.
        /// </summary>
        private float GetGappedColumnWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            var gappedColumnWeight = this.GetWeight(AIWeightType.GappedColumnWeight, patternCount);
            if (gappedColumnWeight == 1.0f)
            {
                return 1.0f;
            }

            var resultWeight = 1.0f;
            var continueLooping = false;
            var firstDifferentBlock = false;
            var previousBlockTypeCollisionMask = BlockType.ShotBlocker;

            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough && (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable() || continueLooping))
                {
                    if (continueLooping)
                    {
                        if (BlockTypeCollisionMaskHelper.CollidesWith(simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask, previousBlockTypeCollisionMask))
                        {
                            // The flag ensures a run of matching blocks after a gap is counted
                            // only once, not once per block in the run.
                            if (firstDifferentBlock)
                            {
                                firstDifferentBlock = false;
                                resultWeight *= gappedColumnWeight;
                                if (resultWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                                {
                                    return this.NormalizeWeight(resultWeight);
                                }
                            }
                        }
                        else
                        {
                            firstDifferentBlock = true;
                        }

                        continue;
                    }

                    previousBlockTypeCollisionMask = simulation.Board.Columns[columnIndex][i].BlockType;
                    continueLooping = true;
                }
            }

            return this.NormalizeWeight(resultWeight);
        }

        /// <summary>
        /// Compares the block at index 0 with the first non-pass-through block from the
        /// highest-index end, checking no lower than the divider row. When they match, the
        /// first-shot weight applies only when patternCount is 0. When they differ, the non-well
        /// weight applies only to later shots. An empty column gives 1, and if no non-pass-through
        /// block is found the comparison uses the ShotBlocker placeholder.
        /// </summary>
        private float GetSproutsWellWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
            {
                return 1.0f;
            }

            var sproutsWellWeightForFirstShot = this.GetWeight(AIWeightType.SproutsWellWeightForFirstShot, patternCount);
            var sproutsNonwellWeightForNextShots = this.GetWeight(AIWeightType.SproutsNonwellWeightForNextShots, patternCount);
            if ((sproutsWellWeightForFirstShot == 1.0f) && (sproutsNonwellWeightForNextShots == 1.0f))
            {
                return 1.0f;
            }

            if (simulation.Board.Columns[columnIndex].Count == 0)
            {
                return 1.0f;
            }

            var firstBlockType = simulation.Board.Columns[columnIndex][0].BlockType;
            var lastBlockType = BlockType.ShotBlocker;
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    lastBlockType = simulation.Board.Columns[columnIndex][i].BlockType;
                    break;
                }
            }

            if (firstBlockType == lastBlockType)
            {
                return this.NormalizeWeight((patternCount == 0) ? sproutsWellWeightForFirstShot : 1.0f);
            }

            return this.NormalizeWeight((patternCount == 0) ? 1.0f : sproutsNonwellWeightForNextShots);
        }

        /// <summary>
        /// Uses no modifier check: any column whose floating blocker slot holds a pass-through
        /// blocker gets the weight.
        /// </summary>
        private float GetShootThroughFloatingBlockerWeight(ISimulation simulation, int columnIndex, int patternCount)
        {
            if ((simulation.Board.FloatingBlockers[columnIndex] != null) && simulation.Board.FloatingBlockers[columnIndex].IsPassThrough)
            {
                var shootThroughFloatingBlockerWeight = this.GetWeight(AIWeightType.ShootThroughFloatingBlockerWeight, patternCount);
                return this.NormalizeWeight(shootThroughFloatingBlockerWeight);
            }

            return 1.0f;
        }

        /// <summary>
        /// Returns 1 under ColumnFlip, RepeatedColorLock, RowShift, SecondShotPassThrough or
        /// Sprouts. Scanning smashable blocks upward from the divider row, the weight applies only
        /// when every one collides with the first. A column with no smashable block gives 1.
        /// </summary>
        private float GetColumnContainingOnlyOneColorWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts))
            {
                return 1.0f;
            }

            var columnContainingOnlyOneColorWeight = this.GetWeight(AIWeightType.ColumnContainingOnlyOneColorWeight, patternCount);
            if (columnContainingOnlyOneColorWeight == 1.0f)
            {
                return 1.0f;
            }

            var firstBlockType = BlockType.ShotBlocker;

            for (var i = lowestRowIndexToCheckForWeights; i < simulation.Board.Columns[columnIndex].Count; ++i)
            {
                if (simulation.Board.Columns[columnIndex][i].BlockType.IsSmashable())
                {
                    if (firstBlockType == BlockType.ShotBlocker)
                    {
                        firstBlockType = simulation.Board.Columns[columnIndex][i].BlockType;
                    }
                    else if (!BlockTypeCollisionMaskHelper.CollidesWith(simulation.Board.Columns[columnIndex][i].BlockTypeCollisionMask, firstBlockType))
                    {
                        return 1.0f;
                    }
                }
            }

            if (firstBlockType == BlockType.ShotBlocker)
            {
                return 1.0f;
            }

            return this.NormalizeWeight(columnContainingOnlyOneColorWeight);
        }

        /// <summary>
        /// Applies only under RepeatedColorLock, and only when the exposed non-pass-through block
        /// is a standard color. That color's board-wide count and the largest other color count are
        /// both integer-divided by 3 (2 under Sprouts), and the weight is multiplied in once per
        /// unit the first exceeds the second. For example, counts of 10 and 4 become 3 and 1,
        /// giving weight². Truncation means 5 against 3 gives 1 and 1, so the factor stays 1.
        /// </summary>
        private float GetRepeatedColorLockColorProportionsWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock))
            {
                return 1.0f;
            }

            var repeatedColorLockColorProportionWeight = this.GetWeight(AIWeightType.RepeatedColorLockColorProportionWeight, patternCount);
            if (repeatedColorLockColorProportionWeight == 1.0f)
            {
                return 1.0f;
            }

            var topBlockType = BlockType.ShotBlocker;
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    topBlockType = simulation.Board.Columns[columnIndex][i].BlockType;
                    break;
                }
            }

            if (!topBlockType.IsStandardColor())
            {
                return 1.0f;
            }

            // The scratch counts persist between calls, so they must be zeroed on every call.
            for (var i = 0; i < this.tempColorCounts.Length; ++i)
            {
                this.tempColorCounts[i] = 0;
            }

            for (var columnI = 0; columnI < simulation.Board.Columns.Length; ++columnI)
            {
                for (var rowI = lowestRowIndexToCheckForWeights; rowI < simulation.Board.Columns[columnI].Count; ++rowI)
                {
                    var blockType = simulation.Board.Columns[columnI][rowI].BlockType;
                    if (blockType.IsStandardColor())
                    {
                        ++this.tempColorCounts[(int) blockType];
                    }
                }
            }

            var expectedNumberInAColumn = 0;
            var maxColorCountSoFar = 0;

            for (var i = 0; i < this.tempColorCounts.Length; ++i)
            {
                if (i == (int) topBlockType)
                {
                    expectedNumberInAColumn = this.tempColorCounts[i];
                }
                else if (this.tempColorCounts[i] > maxColorCountSoFar)
                {
                    maxColorCountSoFar = this.tempColorCounts[i];
                }
            }
            
            var sproutsModifier = this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.Sprouts) ? 2 : 3;

            expectedNumberInAColumn = (expectedNumberInAColumn / sproutsModifier);
            maxColorCountSoFar = (maxColorCountSoFar / sproutsModifier);

            var adjustWeight = 1.0f;
            while (expectedNumberInAColumn > maxColorCountSoFar)
            {
                adjustWeight *= repeatedColorLockColorProportionWeight;
                --expectedNumberInAColumn;

                if (adjustWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                {
                    return this.NormalizeWeight(adjustWeight);
                }
            }

            return this.NormalizeWeight(adjustWeight);
        }

        /// <summary>
        /// Returns 1 under ColumnFlip, DoubleShot, RepeatedColorLock or SecondShotPassThrough. The
        /// exposed block must be a standard color. Then, in every column scanned from the highest
        /// index and skipping floating blockers, any block colliding with that color that appears
        /// after a non-colliding block returns 1. The weight therefore applies only when each
        /// column's blocks of that color sit together at its exposed end; columns without that
        /// color pass.
        /// </summary>
        private float GetAllBlocksOfOneColorAlongBottomWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.ColumnFlip) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RepeatedColorLock) ||
                this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough))
            {
                return 1.0f;
            }

            var allBlocksOfOneColorAlongBottomWeight = this.GetWeight(AIWeightType.AllBlocksOfOneColorAlongBottomWeight, patternCount);
            if (allBlocksOfOneColorAlongBottomWeight == 1.0f)
            {
                return 1.0f;
            }

            var bottomBlockType = BlockType.ShotBlocker;
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    bottomBlockType = simulation.Board.Columns[columnIndex][i].BlockType;
                    break;
                }
            }

            if (!bottomBlockType.IsStandardColor())
            {
                return 1.0f;
            }

            for (var columnI = 0; columnI < simulation.Board.Columns.Length; ++columnI)
            {
                var firstDifferentPiece = false;
                for (var rowI = simulation.Board.Columns[columnI].Count - 1; rowI >= lowestRowIndexToCheckForWeights; --rowI)
                {
                    if (!simulation.Board.Columns[columnI][rowI].BlockType.IsFloatingBlocker())
                    {
                        if (BlockTypeCollisionMaskHelper.CollidesWith(simulation.Board.Columns[columnI][rowI].BlockTypeCollisionMask, bottomBlockType))
                        {
                            if (firstDifferentPiece)
                            {
                                return 1.0f;
                            }
                        }
                        else
                        {
                            firstDifferentPiece = true;
                        }
                    }
                }
            }

            return this.NormalizeWeight(allBlocksOfOneColorAlongBottomWeight);
        }

        /// <summary>
        /// Applies the given weight only when the exposed non-pass-through block is a Wildcard
        /// whose mask holds exactly the given number of colors. PlanNextMove calls this for 2, 3
        /// and 4 colors, so at most one of the three calls can return a value other than 1 for a
        /// column.
        /// </summary>
        private float GetWildcardPriorityWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights, int exactNumberOfColorsToBelongToWildcard, AIWeightType weightType)
        {
            IBlock topBlock = null;
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    topBlock = simulation.Board.Columns[columnIndex][i];
                    break;
                }
            }

            if ((topBlock == null) || (topBlock.BlockType != BlockType.Wildcard))
            {
                return 1.0f;
            }

            if (BlockTypeCollisionMaskHelper.GetNumberOfColorsInMask(topBlock.BlockTypeCollisionMask) != exactNumberOfColorsToBelongToWildcard)
            {
                return 1.0f;
            }

            var wildcardWeight = this.GetWeight(weightType, patternCount);
            return this.NormalizeWeight(wildcardWeight);
        }

        /// <summary>
        /// Applies only under RowShift, and only when the exposed non-pass-through block sits on
        /// the standard row-shift row offset by the divider row. A column with no such block gives
        /// 1.
        /// </summary>
        private float GetRowShiftingRowPriorityWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.RowShift))
            {
                return 1.0f;
            }

            IBlock topBlock = null;
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    topBlock = simulation.Board.Columns[columnIndex][i];
                    break;
                }
            }

            if (topBlock == null)
            {
                return 1.0f;
            }

            if (topBlock.Row != (RowShiftManager.StandardRowShiftIndex + lowestRowIndexToCheckForWeights))
            {
                return 1.0f;
            }
            
            var rowShiftWeight = this.GetWeight(AIWeightType.RowShiftingRowPriorityWeight, patternCount);
            return this.NormalizeWeight(rowShiftWeight);
        }

        /// <summary>
        /// Applies only under StaggeredBlockLock, when the exposed block is a standard color. It
        /// counts blocks of that exact type at or above the divider row across the board, split by
        /// CanBeDestroyed. The weight is used when the destroyable count exceeds the others by more
        /// than one: 4 against 2 qualifies (4 &gt; 3), but 3 against 2 does not.
        /// </summary>
        private float GetStaggeredBlockLockMajorityBlockWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights) 
        {
            if (!this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.StaggeredBlockLock))
            {
                return 1.0f;
            }

            var staggeredBlockLockMajorityBlockWeight = this.GetWeight(AIWeightType.StaggeredBlockLockMajorityBlockWeight, patternCount);
            if (staggeredBlockLockMajorityBlockWeight == 1.0f)
            {
                return 1.0f;
            }

            IBlock topBlock = null;
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                if (!simulation.Board.Columns[columnIndex][i].IsPassThrough)
                {
                    topBlock = simulation.Board.Columns[columnIndex][i];
                    break;
                }
            }

            if ((topBlock == null) || !topBlock.BlockType.IsStandardColor())
            {
                return 1.0f;
            }

            int otherLockedBlocksOfType = 0;
            int dimmingBlocksOfType = 0;

            for (var column = 0; column < simulation.Board.Columns.Length; ++column) 
            {
                for (var row = simulation.Board.Columns[column].Count - 1; row >= lowestRowIndexToCheckForWeights; --row) 
                {
                    if (simulation.Board.Columns[column][row].BlockType == topBlock.BlockType) 
                    {
                        if (simulation.Board.Columns[column][row].CanBeDestroyed)
                        {
                            ++dimmingBlocksOfType;
                        }
                        else 
                        {
                            ++otherLockedBlocksOfType;
                        }
                    }
                }
            }

            if (dimmingBlocksOfType > (otherLockedBlocksOfType + 1))
            {
                return this.NormalizeWeight(staggeredBlockLockMajorityBlockWeight);
            }

            return 1.0f;
        }

        /// <summary>
        /// For each color, scanning from the highest-index end, a block of that color found after
        /// another standard color has appeared since its previous occurrence multiplies in the
        /// weight once. For example, R G R B R gives two gaps for R and none for G or B, so the
        /// factor is weight². Non-standard blocks never open a gap.
        /// </summary>
        private float GetNumberOfColorGapsWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            var numberOfColorGapsWeight = this.GetWeight(AIWeightType.NumberOfColorGapsWeight, patternCount);
            if (numberOfColorGapsWeight == 1.0f)
            {
                return 1.0f;
            }

            var resultWeight = 1.0f;
            foreach (var color in PatternMatch.Colors)
            {
                var hasFoundColor = false;
                var hasFoundColorGap = false;
                for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
                {
                    if (simulation.Board.Columns[columnIndex][i].BlockType == color)
                    {
                        if (hasFoundColorGap)
                        {
                            resultWeight *= numberOfColorGapsWeight;
                            if (resultWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                            {
                                return this.NormalizeWeight(resultWeight);
                            }
                        }

                        hasFoundColor = true;
                        hasFoundColorGap = false;
                    }
                    else if (simulation.Board.Columns[columnIndex][i].BlockType.IsStandardColor())
                    {
                        if (hasFoundColor)
                        {
                            hasFoundColorGap = true;
                        }
                    }
                }
            }

            return this.NormalizeWeight(resultWeight);
        }

        /// <summary>
        /// Multiplies in the weight once for each change between consecutive standard-color blocks,
        /// ignoring any non-standard blocks in between. For example, R R G R has two changes and
        /// gives weight².
        /// </summary>
        private float GetColorCumulativeDifferentialWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            var colorCumulativeDifferentialWeight = this.GetWeight(AIWeightType.ColorCumulativeDifferentialWeight, patternCount);
            if (colorCumulativeDifferentialWeight == 1.0f)
            {
                return 1.0f;
            }

            var resultWeight = 1.0f;
            var lastBlockType = BlockType.ShotBlocker;
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights; --i)
            {
                var blockType = simulation.Board.Columns[columnIndex][i].BlockType;
                if (blockType.IsStandardColor())
                {
                    if ((blockType != lastBlockType) && lastBlockType.IsStandardColor())
                    {
                        resultWeight *= colorCumulativeDifferentialWeight;
                        if (resultWeight > AIPuzzlerBrain.MaximumWeightWhenApplyingSelfMultiplicativeWeightingFunctions)
                        {
                            return this.NormalizeWeight(resultWeight);
                        }
                    }

                    lastBlockType = blockType;
                }
            }

            return this.NormalizeWeight(resultWeight);
        }

        private float GetShotBlockerColumnAvoidenceWeight(ISimulation simulation, int columnIndex, int patternCount, int lowestRowIndexToCheckForWeights)
        {
            var shotBlockerColumnAvoidenceWeight = this.GetWeight(AIWeightType.ShotBlockerColumnAvoidenceWeight, patternCount);
            if (shotBlockerColumnAvoidenceWeight == 1.0f)
            {
                return 1.0f;
            }

            // The lower bound is one above the divider row, so a shot blocker sitting exactly on
            // that row does not trigger the weight.
            for (var i = simulation.Board.Columns[columnIndex].Count - 1; i >= lowestRowIndexToCheckForWeights + 1; --i)
            {
                if (simulation.Board.Columns[columnIndex][i].BlockType == BlockType.ShotBlocker)
                {
                    return this.NormalizeWeight(shotBlockerColumnAvoidenceWeight);
                }
            }

            return 1.0f;
        }

        #endregion

        #region Private Other Get Weight Functions

        /// <summary>
        /// Favors columns near the ship using the wrap-around column distance, the shorter of the
        /// two directions. On seven columns with the ship at 6, column 0 is (6 − 0 + 7) % 7 = 6 one
        /// way and (0 − 6 + 7) % 7 = 1 the other, so the distance is 1 and the multiplier is 1 +
        /// 0.5 × setting. A distance of 0 gives 1 + setting, and a setting of 0 disables the bonus.
        /// </summary>
        private float GetShipTravelDistanceReductionMultiplier(ISimulation simulation, int columnIndex)
        {
            if (this.AISettings.ShipTravelDistanceReductionMultiplier == 0.0f)
            {
                return 1.0f;
            }

            var shipColumnDistance = Math.Min((simulation.Ship.Column - columnIndex + simulation.Board.NumberOfColumns) % simulation.Board.NumberOfColumns, (columnIndex - simulation.Ship.Column + simulation.Board.NumberOfColumns) % simulation.Board.NumberOfColumns);
            if (shipColumnDistance == 0)
            {
                return 1.0f + this.AISettings.ShipTravelDistanceReductionMultiplier;
            }

            if (shipColumnDistance == 1)
            {
                return 1.0f + (0.5f * this.AISettings.ShipTravelDistanceReductionMultiplier);
            }
            
            return 1.0f;
        }

        #endregion

        #region Private State Management Functions

        /// <summary>
        /// Queues the think cycle: wait for missiles, then a thinking delay, then random column
        /// movement. Think plans again only after all three have finished. The delay is
        /// RoundStartTime on the first call after a round starts. After that, it is
        /// PostGoodBlockTimeForPuzzle for an incomplete match, or the good or bad match time for a
        /// complete one.
        /// </summary>
        private void EnqueueThinkAction()
        {
            this.StateManager.Enqueue(PoolManager.GetNewWaitingForMissiles(this.Simulation));

            if (this.roundStarted)
            {
                if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot))
                {
                    // Under DoubleShot the delay is never shorter than the ship's reload time plus
                    // 0.1.
                    this.StateManager.Enqueue(PoolManager.GetNewThinking(Math.Max((this.Simulation.Ship.ReloadTime + 0.1f), (this.lastMatchWasComplete ? (this.lastMatchWasGood ? this.AISettings.PostGoodMatchTimeForPuzzle : this.AISettings.PostBadMatchTime) : this.AISettings.PostGoodBlockTimeForPuzzle))));
                }
                else
                {
                    this.StateManager.Enqueue(PoolManager.GetNewThinking(this.lastMatchWasComplete ? (this.lastMatchWasGood ? this.AISettings.PostGoodMatchTimeForPuzzle : this.AISettings.PostBadMatchTime) : this.AISettings.PostGoodBlockTimeForPuzzle));
                }
            }
            else
            {
                this.roundStarted = true;
                this.StateManager.Enqueue(PoolManager.GetNewThinking(this.AISettings.RoundStartTime));
            }
            
            this.EnqueueNewRandomColumnMovement(this.random, this.Simulation.Ship.Column, this.AISettings.FirstRandomMovementProbability, this.AISettings.SecondaryRandomMovementProbability, this.AISettings.KnowsHowToSnap, 0);
        }

        /// <summary>
        /// The flags must be set before queueing because EnqueueThinkAction reads them to pick the
        /// delay.
        /// </summary>
        private void EnqueueWaitForThinkResult(bool goodMatch, bool completeMatch)
        {
            this.lastMatchWasGood = goodMatch;
            this.lastMatchWasComplete = completeMatch;
            this.EnqueueThinkAction();
        }

        /// <summary>
        /// Under SecondShotPassThrough, with one block already in the pattern, the fallback
        /// removals test the block one position in from the exposed end instead of the exposed
        /// block.
        /// </summary>
        private int GetOffsetFromBottom(int patternCount)
        {
            if (this.configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.SecondShotPassThrough) && (patternCount == 1))
            {
                return 1;
            }

            return 0;
        }

        /// <summary>
        /// Starts at a random column and wraps around, so each column is tested once. A column
        /// qualifies when it has more blocks than the offset, its exposed block is not a floating
        /// blocker, and the target block can be destroyed. If none qualifies, a puzzle reset is
        /// queued.
        /// </summary>
        private void RemoveRandomBlock(ISimulation simulation, int patternCount)
        {
            var offsetFromBottom = this.GetOffsetFromBottom(patternCount);
            var startIndex = this.random.Next(simulation.Board.Columns.Length);
            for (var i = 0; i < simulation.Board.Columns.Length; ++i)
            {
                var columnIndex = (startIndex + i) % simulation.Board.Columns.Length;
                if ((simulation.Board.Columns[columnIndex].Count > offsetFromBottom) && !simulation.Board.Columns[columnIndex][simulation.Board.Columns[columnIndex].Count - 1].BlockType.IsFloatingBlocker() && simulation.Board.Columns[columnIndex][simulation.Board.Columns[columnIndex].Count - 1 - offsetFromBottom].CanBeDestroyed)
                {
                    this.RemoveAtColumn(columnIndex);
                    return;
                }
            }

            this.EnqueueAction(0, ActionType.ResetPuzzle, InputConstraint.None);
        }

        /// <summary>
        /// Relies on numberOfColumns having been set by Think, so it should be called only after at
        /// least one Think has reached planning.
        /// </summary>
        private void RemoveAtColumn(int column)
        {
            this.EnqueueSeekAndDestroy(column, this.numberOfColumns, true, false, false, this.AISettings.KnowsHowToSnap, 0);
        }

        /// <summary>
        /// Picks random columns, possibly repeating, until one has a destroyable target block that
        /// collides with the pattern mask and an exposed block that is not a floating blocker. The
        /// counter is decremented before each test, so only the first 49 picks can be accepted. A
        /// hit is recorded as a good match, complete when patternCount is 2. If no pick is
        /// accepted, it falls back to RemoveRandomBlock and records a bad, complete match.
        /// </summary>
        private void RemoveFromAnyColumnWithMatchingBottomBlock(ISimulation simulation, byte blockTypeCollisionMask, int patternCount)
        {
            var offsetFromBottom = this.GetOffsetFromBottom(patternCount);
            var numberOfAttempts = 50;
            int columnIndex;
            do
            {
                columnIndex = this.random.Next(simulation.Board.Columns.Length);
            }
            while ((--numberOfAttempts > 0) && (simulation.Board.Columns[columnIndex].Count <= offsetFromBottom || simulation.Board.Columns[columnIndex][simulation.Board.Columns[columnIndex].Count - 1].BlockType.IsFloatingBlocker() || !simulation.Board.Columns[columnIndex][simulation.Board.Columns[columnIndex].Count - 1 - offsetFromBottom].CanBeDestroyed || !BlockTypeCollisionMaskHelper.CollidesWith(blockTypeCollisionMask, simulation.Board.Columns[columnIndex][simulation.Board.Columns[columnIndex].Count - 1 - offsetFromBottom])));

            if (numberOfAttempts <= 0)
            {
                this.RemoveRandomBlock(simulation, patternCount);
                this.EnqueueWaitForThinkResult(false, true);
            }
            else
            {
                this.RemoveAtColumn(columnIndex);
                this.EnqueueWaitForThinkResult(true, (patternCount == 2));
            }
        }

        #endregion
    }
}
