/*
 * Tracks one match-three sequence of blocks shot from a board whose columns are lists scanned from
 * their last element, which is the end GetTargetedBlock aims at. Add appends shot blocks, steers
 * the ship guide and stalemate tracker, and records BoardAlterations. Each block's Store callback
 * feeds OnBlockStored; once all three are stored, Collect callbacks remove them from the board and
 * raise Collected. The query methods count runs of same-colored or wildcard blocks at each
 * column's end to judge whether firing is sensible or a match is still reachable, and
 * GetPotentialPattern builds a candidate pattern starting from a random column. Two static buffers
 * are shared by every instance and reused on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Simulations
{
    public class PatternMatch
    {
        /// <summary>
        /// Pattern size used by IsComplete, ShotsRemaining and every availability check; for
        /// example, with one block in Pattern, ShotsRemaining is 3 - 1 = 2.
        /// </summary>
        public const int BlocksForAMatch = 3;

        /// <summary>
        /// The order here must match GetColorArrayIndex, because IsImpossible increments
        /// tempPossibilityCheckArray by loop index k for wildcards but by GetColorArrayIndex for
        /// single colors.
        /// </summary>
        public static readonly BlockType[] Colors = new BlockType[] { BlockType.Blue, BlockType.Green, BlockType.Purple, BlockType.Red, BlockType.Gray, BlockType.Yellow };
        /// <summary>
        /// Static list reused by every GetPotentialPattern call and cleared at its start; callers
        /// get a fresh list from ToList, never this one.
        /// </summary>
        private static readonly List<IBlock> BestMatchCache = new List<IBlock>();
        /// <summary>
        /// Static per-color counters, one per entry in Colors, zeroed at the start of
        /// IsImpossible's counting pass.
        /// </summary>
        private static int[] tempPossibilityCheckArray = new int[ Colors.Length ];

        private readonly IBoard board;
        /// <summary>
        /// Blocks whose Store animation has not reported back yet; OnBlockStored drains it and
        /// starts collection only when it is empty.
        /// </summary>
        private readonly List<IBlock> storing;
        private readonly IShip ship;
        private readonly SimulationStalemate simulationStalemate;
        private readonly IRandomHelper random;

        public PatternMatch( IBoard board, bool collectToTheRight, IShip ship, SimulationStalemate simulationStalemate, IRandomHelper random )
        {
            this.board = board;
            this.CollectToTheRight = collectToTheRight;
            this.ship = ship;
            this.simulationStalemate = simulationStalemate;
            this.random = random;
            this.Pattern = new List<IBlock>( 10 );
            this.storing = new List<IBlock>( 10 );
        }

        public event EventHandler<EventArgs> Collected;

        public List<IBlock> Pattern { get; private set; }

        public bool CollectToTheRight { get; set; }

        public bool IsComplete
        {
            get
            {
                return this.Pattern.Count == BlocksForAMatch;
            }
        }

        public int CurrentBlocksShotInSequence
        {
            get
            {
                return this.Pattern.Count;
            }
        }

        /// <summary>
        /// Null when no color is chosen; Wildcard means the next added block will define it;
        /// Disperse and FlyAway reset it to null.
        /// </summary>
        public BlockType? Color { get; set; }

        public int ShotsRemaining
        {
            get
            {
                return BlocksForAMatch - this.Pattern.Count;
            }
        }

        /// <summary>
        /// The last non-wildcard block's mask wins; a wildcard's mask is taken only while the
        /// running value is still byte.MaxValue, so an all-wildcard pattern gives the first
        /// wildcard's mask and an empty pattern gives byte.MaxValue.
        /// </summary>
        public byte GetRepresentativeBlockTypeCollisionMask()
        {
            byte representativeMask = byte.MaxValue;

            foreach( IBlock block in this.Pattern )
            {
                if( block.BlockType != BlockType.Wildcard )
                    representativeMask = block.BlockTypeCollisionMask;
                else if( representativeMask == byte.MaxValue )
                    representativeMask = block.BlockTypeCollisionMask;
            }

            return representativeMask;
        }

        /// <summary>
        /// Only non-virtual pattern blocks impose conditions, so an empty or all-virtual pattern
        /// accepts any block, even a pass-through or indestructible one.
        /// </summary>
        public bool Matches( IBlock block )
        {
            for( int i = 0; i < this.Pattern.Count; i++ )
            {
                if( !this.Pattern[ i ].IsVirtualBlock && ( !BlockTypeCollisionMaskHelper.CollidesWith( block.BlockTypeCollisionMask, this.Pattern[ i ] ) || !block.CanBeDestroyed || block.IsPassThrough ) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// With runLean set, only Color, Pattern and alterations change; no guide, stalemate,
        /// virtual-block or Store side effects happen. previousVirtualBlockType is carried between
        /// calls by the caller.
        /// </summary>
        public void Add( bool runLean, IBlock block, ref BlockType? previousVirtualBlockType, List<BoardAlteration> alterations )
        {
            bool wasColorChangedDueToVirtualBlockSync = false;

            if( !runLean )
            {
                // A lone virtual block that the new block cannot match is discarded. The flag then
                // forces Color to be replaced below even if it already holds a concrete color.
                if( this.Pattern.Count == 1 && this.Pattern[ 0 ].IsVirtualBlock && !BlockTypeCollisionMaskHelper.CollidesWith( block.BlockTypeCollisionMask, this.Pattern[ 0 ] ) )
                {
                    // We don't count this as a valid shot since it is the wrong color, so fly the virtual block away (a visual hint to the player that things don't match up).
                    this.Pattern[ 0 ].Fly();
                    this.Pattern[ 0 ].Actualize( ActualizationType.TotalRefresh );

                    this.Pattern.Clear();

                    previousVirtualBlockType = null;
                    wasColorChangedDueToVirtualBlockSync = true;
                }

                this.ship.ShipGuide.GuideColorMask = block.BlockTypeCollisionMask;

                this.simulationStalemate.SetActiveBlock( block.BlockType );

                // Count is read before the new block is added, so the secondary guide is
                // byte.MaxValue only while this block becomes the second one.
                if( this.Pattern.Count == 1 )
                    this.ship.ShipGuide.DoubleShotSecondaryGuideColorMask = byte.MaxValue;
                else
                    this.ship.ShipGuide.DoubleShotSecondaryGuideColorMask = block.BlockTypeCollisionMask;

                // On an empty pattern, a block matching the carried virtual type becomes virtual
                // itself; one that does not match clears the carried type in the next check.
                if( this.Pattern.Count == 0 && previousVirtualBlockType.HasValue && BlockTypeCollisionMaskHelper.CollidesWith( block.BlockTypeCollisionMask, previousVirtualBlockType.Value ) )
                {
                    block.IsVirtualBlock = true;
                }
                if( this.Pattern.Count == 0 && previousVirtualBlockType.HasValue && !BlockTypeCollisionMaskHelper.CollidesWith( block.BlockTypeCollisionMask, previousVirtualBlockType.Value ) )
                {
                    previousVirtualBlockType = null;
                }
            }
            
            // Color is replaced when unset, wildcard, or reset by the virtual-block discard; for
            // example, Wildcard then Red leaves Color at Red. The alteration stores the previous
            // color, or -1 for null, and is added only when the type actually changes.
            if( Color == null || Color == BlockType.Wildcard || wasColorChangedDueToVirtualBlockSync )
            {
                if( alterations != null && Color != block.BlockType )
                    alterations.Add( new BoardAlteration( AlterationType.PatternColorChanged, Color == null ? -1 : ( int ) Color, -1, null ) );

                Color = block.BlockType;
            }

            if( !runLean )
            {
                if( block.IsVirtualBlock )
                {
                    previousVirtualBlockType = block.BlockType;
                }

                // The block joins storing before Store is called, so OnBlockStored will recognise
                // it. Its slot index is the count before Pattern.Add below, giving 0, 1 or 2.
                this.storing.Add( block );
                block.Store( this.Pattern.Count, this.OnBlockStored );
            }

            this.Pattern.Add( block );

            if( alterations != null )
            {
                alterations.Add( new BoardAlteration( AlterationType.AddBlockToPattern, -1, -1, block ) );
            }

            // Once the third block is in, no block is active for stalemate tracking.
            if( !runLean && this.IsComplete )
                this.simulationStalemate.SetActiveBlock( null );
        }

        public bool ContainsBonusBlock()
        {
            foreach( var block in this.Pattern )
            {
                if( block.IsBonusBlock )
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Virtual blocks are excluded, so the result can be lower than
        /// CurrentBlocksShotInSequence.
        /// </summary>
        public int GetNonVirtualBlockCount()
        {
            int nonVirtualBlocks = 0;
            foreach( var block in this.Pattern )
            {
                if( !block.IsVirtualBlock )
                    nonVirtualBlocks++;
            }

            return nonVirtualBlocks;
        }

        /// <summary>
        /// Gives each block an increasing offset (0, 1, 2) and clears all state without raising
        /// Collected; blocks still mid-Store are then ignored by OnBlockStored because storing is
        /// emptied.
        /// </summary>
        public void Disperse()
        {
            this.simulationStalemate.SetActiveBlock( null );

            int offsetCount = 0;
            for( int i = 0; i < this.Pattern.Count; i++ )
            {
                var currentBlock = this.Pattern[ i ];
                currentBlock.Disperse( offsetCount );
                currentBlock.Actualize( ActualizationType.SelfBlockRemoved );
                offsetCount++;
            }

            this.Pattern.Clear();
            this.storing.Clear();
            this.Color = null;
        }

        /// <summary>
        /// Unlike Disperse, this neither actualizes the blocks nor clears the stalemate active
        /// block.
        /// </summary>
        public void FlyAway()
        {
            for( int i = 0; i < this.Pattern.Count; i++ )
            {
                var currentBlock = this.Pattern[ i ];
                currentBlock.Fly();
            }

            this.Pattern.Clear();
            this.storing.Clear();
            this.Color = null;
        }

        /// <summary>
        /// An empty pattern always allows a shot; otherwise the decision depends on what the ship's
        /// column currently targets.
        /// </summary>
        public bool ShouldFire()
        {
            if( this.CurrentBlocksShotInSequence == 0 )
                return true;

            IBlock targetedBlock = this.GetTargetedBlock( this.ship.Column );
            return this.ShouldFire( targetedBlock );
        }

        /// <summary>
        /// Returns false when no color is set or the ship's column has no targetable block.
        /// </summary>
        public bool IsShootingAtBlockThatIsNotActiveColor()
        {
            if( this.Color == null )
                return false;

            IBlock targetedBlock = this.GetTargetedBlock( this.ship.Column );
            if( targetedBlock == null )
                return false;

            return !Matches( targetedBlock );
        }

        /// <summary>
        /// A mismatched, destroyable, non-blocker target is allowed only if too few matching blocks
        /// sit at column ends to finish. For example, with ShotsRemaining 2, one valid block gives
        /// true and two give false; with StaggeredBlockLock, any valid block forbids it.
        /// </summary>
        private bool ShouldFire( IBlock targetedBlock )
        {
            if( targetedBlock == null || !targetedBlock.CanBeDestroyed || this.Matches( targetedBlock ) || targetedBlock.BlockType.IsBlocker() )
                return true;

            int validBlocks = this.GetValidBlocks( this.ship.Column, this.Matches ).Count();

            if( this.board.ConfigurationModifierSettings.HasModifierEnabled( ConfigurationModifier.StaggeredBlockLock ) && validBlocks > 0 )
                return false;

            return validBlocks < this.ShotsRemaining;
        }

        /// <summary>
        /// Mid-pattern, a same-colored target is reasonable, and anything else defers to
        /// ShouldFire. With an empty or full pattern, the target is reasonable if its color has at
        /// least 3 reachable blocks, or if no other color does.
        /// </summary>
        public bool HasReasonableTarget()
        {
            IBlock targetedBlock = GetTargetedBlock( this.ship.Column );

            if( targetedBlock == null )
                return true;

            if( targetedBlock.BlockType == BlockType.Wildcard || targetedBlock.BlockType.IsBlocker() || ( this.Color != null && this.Color.Value == BlockType.Wildcard ) )
                return true;

            if( this.CurrentBlocksShotInSequence > 0 && this.CurrentBlocksShotInSequence < BlocksForAMatch )
            {
                if( this.Color != null && this.Color.Value == targetedBlock.BlockType )
                    return true;

                return ShouldFire( targetedBlock );
            }

            if( GetNumberOfAvailableBlocksOfColor( board.Columns, targetedBlock.BlockType ) >= BlocksForAMatch )
                return true;

            for( int i = 0; i < Colors.Length; i++ )
            {
                BlockType color = Colors[ i ];

                if( color != targetedBlock.BlockType && GetNumberOfAvailableBlocksOfColor( this.board.Columns, color ) >= BlocksForAMatch )
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when the current or next pattern looks impossible to finish. A board with
        /// only one smashable color is never impossible. Mid-pattern, a concrete color is
        /// impossible when fewer reachable blocks remain than needed (Red with one shot needs 2). A
        /// wildcard color is impossible only when every color falls short.
        /// </summary>
        public bool IsImpossible()
        {            
            if( ContainsOnlyOneColor( this.board.Columns ) )
                return false;

            if( this.CurrentBlocksShotInSequence > 0 && this.CurrentBlocksShotInSequence < BlocksForAMatch )
            {
                if( this.Color != null )
                {
                    if( this.Color.Value == BlockType.Wildcard )
                    {
                        int blocksNeeded = BlocksForAMatch - this.CurrentBlocksShotInSequence;
                        if( this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, BlockType.Blue ) < blocksNeeded &&
                            this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, BlockType.Gray ) < blocksNeeded &&
                            this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, BlockType.Green ) < blocksNeeded &&
                            this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, BlockType.Purple ) < blocksNeeded &&
                            this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, BlockType.Red ) < blocksNeeded &&
                            this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, BlockType.Yellow ) < blocksNeeded )
                        {
                            return true;
                        }
                    }
                    else if( this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, this.Color.Value ) < BlocksForAMatch - this.CurrentBlocksShotInSequence )
                        return true;
                }
            }
            else
            {
                // With an empty or complete pattern, it is impossible when no color has 3
                // reachable blocks.
                bool foundMatch = false;

                for( int i = 0; i < Colors.Length; i++ )
                {
                    BlockType color = Colors[ i ];

                    if( this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, color ) >= BlocksForAMatch )
                        foundMatch = true;
                }

                if( !foundMatch )
                    return true;
            }

            // Find the lowest, next pre-pattern blocker per column.
            int lowestShotBlockerRow = -1;

            // The row survives only if every column has a ShotBlocker and the first one met from
            // each column's end lies on the same row as in the first column. A column without one,
            // or with one on another row, resets the row to -1 and stops the search.
            foreach( var column in this.board.Columns )
            {
                bool firstShotBlockerFound = false;
                bool lowestShotBlockerFound = false;

                for( int i = column.Count - 1; i >= 0; i-- )
                {
                    var block = column[ i ];

                    if( block.BlockType == BlockType.ShotBlocker )
                    {
                        lowestShotBlockerFound = true;

                        // First encounter.
                        if( lowestShotBlockerRow == -1 )
                        {
                            lowestShotBlockerRow = block.Row;
                            lowestShotBlockerFound = true;
                            break;
                        }
                        
                        // The restriction here is that the block is on the same row as the previous lowest blocker.
                        if( lowestShotBlockerRow == block.Row )
                            break;

                        // The restriction here is that the block is elsewhere.
                        firstShotBlockerFound = true;
                        break;
                    }
                }

                // If both cases are found, or not found at all, we should start again.
                if( firstShotBlockerFound || !lowestShotBlockerFound )
                {
                    lowestShotBlockerRow = -1;
                    break;
                }
            }

            // Counts each color from every column's end up to the ShotBlocker on the common row; a
            // wildcard adds one to all six counters, and other blockers are not counted.
            for( int i = 0; i < tempPossibilityCheckArray.Length; i++ )
                tempPossibilityCheckArray[ i ] = 0;
            
            // Count the number of each color that are available from the blocker.
            foreach( var column in this.board.Columns )
            {
                for( int i = column.Count - 1; i >= 0; i-- )
                {
                    var block = column[ i ];

                    if( block.BlockType == BlockType.ShotBlocker && lowestShotBlockerRow == block.Row )
                        break;

                    if( block.BlockType != BlockType.Wildcard && !block.BlockType.IsBlocker() )
                        tempPossibilityCheckArray[ GetColorArrayIndex( block.BlockType ) ]++;

                    if( block.BlockType == BlockType.Wildcard )
                    {
                        for( int k = 0; k < Colors.Length; k++ )
                        {
                            tempPossibilityCheckArray[ k ]++;
                        }
                    }
                }
            }

            // For each color present, finds the column holding the most separate runs of that
            // color after its first run, where wildcards count as the color and blockers are
            // skipped. For example, R,G,R,G,R read from the end gives 2. The pattern is impossible
            // when that number times 3 reaches the color's total count, e.g. 2 * 3 >= 6.
            for( int k = 0; k < Colors.Length; k++ )
            {
                var color = Colors[ k ];

                if( tempPossibilityCheckArray[ GetColorArrayIndex( color ) ] == 0 )
                    continue;

                int maxColumnMatches = 0;
                foreach( var column in this.board.Columns )
                {
                    int currentColumnMatches = 0;
                    bool foundFirstColor = false;
                    bool foundInterrupt = false;

                    for( int j = column.Count - 1; j >= 0; j-- )
                    {
                        var block = column[ j ];

                        if( block.BlockType == BlockType.ShotBlocker && block.Row == lowestShotBlockerRow )
                            break;

                        if( block.BlockType.IsBlocker() )
                            continue;

                        if( block.BlockType == color || block.BlockType == BlockType.Wildcard )
                        {
                            if( foundFirstColor )
                            {
                                if( foundInterrupt )
                                    currentColumnMatches++;
                            }
                            foundFirstColor = true;
                            foundInterrupt = false;
                        }
                        else
                        {
                            if( foundFirstColor )
                                foundInterrupt = true;
                        }
                    }

                    if( currentColumnMatches > maxColumnMatches )
                        maxColumnMatches = currentColumnMatches;
                }

                if( maxColumnMatches * BlocksForAMatch >= tempPossibilityCheckArray[ GetColorArrayIndex( color ) ] )
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Visits every column once, starting at a random one and stepping in a random direction,
        /// and skips columns whose target is missing, wildcard or a blocker. Each visited column
        /// yields a candidate of blocks matching its target's mask. A candidate that fits the
        /// current Pattern beats a best that does not, or a shorter best that does. A non-fitting
        /// candidate replaces a non-fitting best of equal or smaller size.
        /// </summary>
        public List<IBlock> GetPotentialPattern()
        {
            List<IBlock> currentBestMatch = BestMatchCache;
            currentBestMatch.Clear();

            int selectedColumn = this.random.Next( this.board.NumberOfColumns );
            int iterationModifier = this.random.Next() > 0.5 ? 1 : -1;
            int target = selectedColumn;

            do
            {
                IBlock bottommostBlock = this.GetTargetedBlock( target );
                if( bottommostBlock == null || bottommostBlock.BlockType == BlockType.Wildcard || bottommostBlock.BlockType.IsBlocker() )
                {
                    // Adding NumberOfColumns keeps the operand non-negative, so with 5 columns, 0
                    // stepping by -1 wraps to 4, and 4 stepping by +1 wraps to 0.
                    target = ( target + iterationModifier + this.board.NumberOfColumns ) % this.board.NumberOfColumns;
                    if( target == selectedColumn ) break;

                    continue;
                }

                IOrderedEnumerable<IBlock> validBlocksFromTarget = this.GetValidBlocks( target, ( block ) => BlockTypeCollisionMaskHelper.CollidesWith( bottommostBlock.BlockTypeCollisionMask, block ) ).OrderByDescending( block => block.Row );
                List<IBlock> blocksThatMatchPattern = this.GetMatchingBlocksFrom( validBlocksFromTarget );

                bool containsWildcard = blocksThatMatchPattern.Any( b => b.BlockType == BlockType.Wildcard );

                // The first candidate is taken as the best even if it is empty.
                if( !currentBestMatch.Any() )
                    currentBestMatch = blocksThatMatchPattern; // select any match as the starting point.
                else if( this.MatchesPattern( blocksThatMatchPattern ) )
                {
                    if( !MatchesPattern( currentBestMatch ) || currentBestMatch.Count() < blocksThatMatchPattern.Count() )
                        currentBestMatch = blocksThatMatchPattern;
                }
                else if( !MatchesPattern( currentBestMatch ) && currentBestMatch.Count() <= blocksThatMatchPattern.Count() )
                {
                    currentBestMatch = blocksThatMatchPattern;
                }

                target = ( target + iterationModifier + this.board.NumberOfColumns ) % this.board.NumberOfColumns;

            } while( target != selectedColumn );

            // OrderBy is a stable sort, so blocks end up grouped by ascending column and keep
            // descending row order within each column.
            return currentBestMatch.OrderByDescending( block => block.Row ).OrderBy( block => block.Column ).ToList();
        }

        /// <summary>
        /// With an empty pattern or a wildcard color, any color with enough reachable blocks for
        /// the remaining shots is enough. With a concrete color, only that color counts. A
        /// single-color board always counts as having a move.
        /// </summary>
        public bool HasPotentialMoveThatDoesNotResultInImmediateLoss()
        {
            if( this.CurrentBlocksShotInSequence == 0 || ( this.Color != null && this.Color.Value == BlockType.Wildcard ) )
            {
                for( int i = 0; i < Colors.Length; i++ )
                {
                    BlockType color = Colors[ i ];

                    if( this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, color ) >= BlocksForAMatch - this.CurrentBlocksShotInSequence )
                        return true;
                }
            }
            else if( this.Color != null )
            {
                if( this.GetNumberOfAvailableBlocksOfColor( this.board.Columns, this.Color.Value ) >= BlocksForAMatch - this.CurrentBlocksShotInSequence )
                    return true;
            }

            if( ContainsOnlyOneColor( this.board.Columns ) )
                return true;

            return false;
        }

        /// <summary>
        /// Returns true for an empty list.
        /// </summary>
        private bool MatchesPattern( List<IBlock> blocks )
        {
            var matches = true;
            for( int i = 0; i < blocks.Count; i++ )
            {
                if( !this.Matches( blocks[ i ] ) )
                {
                    matches = false;
                    break;
                }
            }

            return matches;
        }

        /// <summary>
        /// Groups candidates by column, keeping first-appearance order, then adds whole groups from
        /// a random group in a random direction until ShotsRemaining is reached, and trims the
        /// excess from the end. For example, needing 3 from groups of 2 and 2 gives 4 blocks,
        /// trimmed to 3. A complete pattern, with ShotsRemaining 0, yields an empty list.
        /// </summary>
        private List<IBlock> GetMatchingBlocksFrom( IEnumerable<IBlock> blocks )
        {
            List<IBlock> pattern = new List<IBlock>();

            var blocksByColumn = blocks.GroupBy( block => block.Column ).ToArray();
            if( !blocksByColumn.Any() )
                return pattern;

            int selectedGroupIndex = this.random.Next( blocksByColumn.Length );
            int iterationModifier = this.random.Next() > 0.5 ? 1 : -1;
            int target = selectedGroupIndex;

            do
            {
                var group = blocksByColumn[ target ];
                pattern.AddRange( group );

                if( pattern.Count >= this.ShotsRemaining )
                    break;

                target = ( target + iterationModifier + blocksByColumn.Length ) % blocksByColumn.Length;

            } while( target != selectedGroupIndex );


            while( pattern.Count > this.ShotsRemaining )
            {
                pattern.RemoveAt( pattern.Count - 1 );
            }

            return pattern;
        }
        
        /// <summary>
        /// Returns an empty list when startColumn has no targetable block. Otherwise it scans every
        /// column from its end, collecting consecutive blocks that pass matchingStrategy and
        /// stopping at the first that fails.
        /// </summary>
        private List<IBlock> GetValidBlocks( int startColumn, Func<IBlock, bool> matchingStrategy )
        {
            List<IBlock> validBlocks = new List<IBlock>();

            var targetedBlock = this.GetTargetedBlock( startColumn );
            if( targetedBlock != null )
            {
                foreach( var column in this.board.Columns )
                {
                    for( int i = column.Count - 1; i >= 0; i-- )
                    {
                        var block = column[ i ];
                        if( !matchingStrategy( block ) )
                            break;

                        validBlocks.Add( block );
                    }
                }
            }

            return validBlocks;
        }

        /// <summary>
        /// Returns the last block in the column list that is active, not pass-through and not
        /// scheduled for missile removal, or null if none is. columnIndex must be a valid index
        /// into Columns.
        /// </summary>
        public IBlock GetTargetedBlock( int columnIndex )
        {
            for( int i = this.board.Columns[ columnIndex ].Count - 1; i >= 0; i-- )
            {
                if( !this.board.Columns[ columnIndex ][ i ].IsPassThrough && this.board.Columns[ columnIndex ][ i ].IsActive && !this.board.Columns[ columnIndex ][ i ].IsScheduledToBeRemovedByMissile )
                    return this.board.Columns[ columnIndex ][ i ];
            }

            return null;
        }

        /// <summary>
        /// Callbacks for blocks no longer in storing, for example after Disperse, are ignored.
        /// Collection begins only once every stored block has reported and Pattern holds exactly 3.
        /// </summary>
        private void OnBlockStored( IBoardPiece boardPiece )
        {
            var block = boardPiece as IBlock;

            if( !this.storing.Contains( block ) )
                return;

            this.storing.Remove( block );

            if( this.storing.Count == 0 && this.Pattern.Count == BlocksForAMatch )
            {
                for( int i = 0; i < this.Pattern.Count; i++ )
                {
                    var currentBlock = this.Pattern[ i ];
                    currentBlock.Collect( this.CollectToTheRight, this.OnBlockCollected );
                }
            }
        }

        /// <summary>
        /// Each collected block leaves both the board and Pattern, and Collected fires when the
        /// last one is removed.
        /// </summary>
        private void OnBlockCollected( IBoardPiece boardPiece )
        {
            var block = boardPiece as IBlock;

            if( !this.Pattern.Contains( block ) )
                return;

            this.board.Remove( boardPiece );
            this.Pattern.Remove( block );

            if( this.Collected != null && this.Pattern.Count == 0 )
                this.Collected( this, EventArgs.Empty );
        }

        /// <summary>
        /// Leaves storing and Color untouched; List.RemoveAt throws on an empty Pattern.
        /// </summary>
        internal void RemoveLastBlockFromPattern()
        {
            this.Pattern.RemoveAt( this.Pattern.Count - 1 );
        }

        /// <summary>
        /// Mid-pattern with a non-wildcard color, any smashable non-wildcard block of another type
        /// anywhere in a column returns false. Otherwise, all smashable non-wildcard blocks must
        /// share one type. A board with none of them returns true.
        /// </summary>
        private bool ContainsOnlyOneColor( List<IBlock>[] columns )
        {
            if( this.CurrentBlocksShotInSequence > 0 && this.Color != BlockType.Wildcard )
            {
                foreach( var column in columns )
                {
                    for( int i = column.Count - 1; i >= 0; i-- )
                    {
                        var block = column[ i ];

                        if( block.BlockType != this.Color && block.BlockType != BlockType.Wildcard && block.BlockType.IsSmashable() )
                            return false;

                    }
                }
            }
            else
            {
                BlockType? color = null;

                foreach( var column in columns )
                {
                    for( int i = column.Count - 1; i >= 0; i-- )
                    {
                        var block = column[ i ];

                        if( block.BlockType != BlockType.Wildcard && block.BlockType.IsSmashable() )
                        {
                            if( color != null )
                            {
                                if( color != block.BlockType )
                                    return false;
                            }
                            else
                                color = block.BlockType;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Per column, counts the unbroken run from the column's end of blocks that are blockType
        /// or Wildcard; for example, reading Blue, Wildcard, Blue, Red from the end counts 3 for
        /// Blue. Activity and pass-through state are not checked.
        /// </summary>
        private int GetNumberOfAvailableBlocksOfColor( List<IBlock>[] columns, BlockType blockType )
        {
            int count = 0;

            foreach( var column in columns )
            {
                for( int i = column.Count - 1; i >= 0; i-- )
                {
                    var block = column[ i ];
                    if( block.BlockType != blockType && block.BlockType != BlockType.Wildcard )
                        break;

                    count++;
                }
            }

            return count;
        }

        private int GetColorArrayIndex( BlockType color )
        {
            switch( color )
            {
                case BlockType.Blue:
                    return 0;
                case BlockType.Green:
                    return 1;
                case BlockType.Purple:
                    return 2;
                case BlockType.Red:
                    return 3;
                case BlockType.Gray:
                    return 4;
                case BlockType.Yellow:
                    return 5;
            }

            // Wildcard and blocker types reach here, so callers filter them out before indexing.
            throw new NotImplementedException( "Color not defined in GetColorArrayIndex" );
        }
    }
}
