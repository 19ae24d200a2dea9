/*
 * Declares a single playfield. It owns the piece list, per-column block lists, row markers, the
 * ship, particles and shock wave. New pieces and markers wait in separate ToAdd lists, and callers
 * retrieve added pieces one at a time through PopNewBoardPiecesAdded. Time advances through Update
 * with a simulation, or UpdateWhenPaused, and listeners learn of rows added, missiles removed,
 * shot blockers, puzzle segments and the board emptying through events.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Boards
{
    public interface IBoard
    {
        Int32 NumberOfColumns { get; }

        Int32 NumberOfRows { get; }

        Int32 RowAddsSinceLastWildcard { get; set; }

        /// <summary>
        /// Holds every kind of piece, while Columns holds blocks only.
        /// </summary>
        List<IBoardPiece> Pieces { get; }

        List<RowMarker> Markers { get; }

        /// <summary>
        /// Markers and MarkersToAdd pair current items with pending ones, as Pieces and
        /// BoardPiecesToAdd do.
        /// </summary>
        List<RowMarker> MarkersToAdd { get; }

        /// <summary>
        /// An array of block lists, typed IBlock, so ships and missiles never appear here.
        /// </summary>
        List<IBlock>[] Columns { get; }

        List<IBoardPiece> BoardPiecesToAdd { get; }

        float XOffset { get; }

        float YOffset { get; }

        Boolean IsEmpty { get; }

        Boolean HasShip { get; }

        Boolean IsAlmostFull { get; }

        Boolean IsHidden { get; set; }

        Boolean HasMissiles { get; }

        Int32 CharacterIndex { get; set; }

        IShockWave ShockWave { get; }

        IBoardParticleContainer ParticleContainer { get; }

        Boolean IsInPuzzleMode { get; set; }

        Boolean HasPendingRowToAddForInitialConfiguration { get; }

        Boolean IsAddingRows { get; }

        RowShiftManager RowShiftManager { get; }

        ConfigurationModifierSettings ConfigurationModifierSettings { get; }

        IBlock BlockShotAtLastFrame { get; }

        BoardTugOfWarDetails BoardTugOfWarDetails { get; }

        /// <summary>
        /// Returned as an array, unlike the list-based collections above.
        /// </summary>
        IBlock[] FloatingBlockers { get; }

        float LowestRowWithBlockers { get; }

        BlockType PreviousTripletColor { get; }

        bool IsFull { get; }

        bool IsThumbnail { get; set; }

        int HorizontalMovements { get; }

        ISoundPlayer SoundPlayer { get; }

        bool ShouldDisplayShotParticles { get; }

        int CurrentSegment { get; }

        int CurrentShot { get; }

        bool EmitConfettiFromTop { get; set; }

        // Events

        event EventHandler<RowAddedEventArgs> RowAdded;
        /// <summary>
        /// Only RowAdded and MissileRemoved carry custom event arguments; the rest use plain
        /// EventArgs.
        /// </summary>
        event EventHandler<MissileRemovedEventArgs> MissileRemoved;
        event EventHandler<EventArgs> ShotBlockerRemoved;
        event EventHandler<EventArgs> PuzzleSegmentRemoved;
        event EventHandler<EventArgs> Emptied;

        // Methods

        void Add(IBoardPiece boardPiece);
        void Remove(IBoardPiece boardPiece);
        int GetAliveBlockCount(BlockType blockType);
        bool HasAliveBlockTypeInColumn(BlockType blockType, int column, int maxDepthFromTop, bool considerWildcardsAsSame);
        void OnBlockShot(ISimulation simulation, IBoardPiece destroyedBlock);
        /// <summary>
        /// Returns a single piece per call, so callers loop to drain new pieces.
        /// </summary>
        IBoardPiece PopNewBoardPiecesAdded();
        bool CanRemoveAnySingleBlock(BlockType? targetBlockInSequence);
        bool CanStartOrCompleteTriplet(PatternMatch patternMatch);
        /// <summary>
        /// This overload narrows the check to a given collision mask and column.
        /// </summary>
        bool CanStartOrCompleteTriplet(PatternMatch patternMatch, byte specificCollisionMask, int specificColumn);
        IShip AddShip(int column);

        /// <summary>
        /// AddNewBoardSet takes the same arguments plus forInitialSegmentOnly.
        /// </summary>
        void AddStartingBoard(int startingNumberOfColors, int startingNumberOfRows, RubberBandingType rubberBandingType, PuzzleSettings puzzleSettings, bool forColumnsOnly);

        /// <summary>
        /// Returns a Boolean, and onlyAddUntilLimit can stop the adding early.
        /// </summary>
        bool AddNextPuzzleSegment(ISimulation simulation, bool onlyAddUntilLimit);
        void AddNextTugOfWarSegment(ISimulation simulation);
        void AddRow(BlockType? blockTypeToUseInEveryColumn, byte maskToUseForEveryBlock, bool makeMiddleBlockShotBlocker, int rowIndexOffsetForAddingStaggerOffset, RubberBandingType rubberBanding);
        /// <summary>
        /// Requires the simulation as well as the elapsed time, unlike UpdateWhenPaused.
        /// </summary>
        void Update(ISimulation simulation, Single elapsedTime);
        void UpdateWhenPaused(Single elapsedTime);
        void Shake(float timeToShake);
        void Wiggle(float timeToWiggle);
        void DestroyShip();
        void Stop(RestartReason reason);
        void Clear();
        void NewBoard(bool repeatRound);
        void MarkAsHidden(bool isHidden);
        /// <summary>
        /// The pattern, previous virtual block type, mistakes remaining and removed block are all
        /// passed by ref, so this call can change the caller's variables. Alterations go into the
        /// caller's list.
        /// </summary>
        bool OnRemovingFromColumn(Boolean runLean, ISimulation simulation, Int32 columnIndex, ref PatternMatch pattern, ref BlockType? previousVirtualBlockType, ref int mistakesRemaining, List<BoardAlteration> alterations, ref IBlock removedBlock);
        void Actualize(ActualizationType actualizationType);
        /// <summary>
        /// This overload limits actualization to one column up to maxRow.
        /// </summary>
        void Actualize(ActualizationType actualizationType, int column, int maxRow);
        void RecalculateShipTarget();
        byte GetShipGuideColorMask(bool forDoubleShotSecondShotHighlight);
        bool HasSmashableBlockInColumns();
        void AddRemainingPuzzleSegments(ISimulation simulation, bool addWildcardBonusBlocks);
        bool[] GetOccupiedRows();
        /// <summary>
        /// Takes the same PatternMatch and BoardAlteration list types that OnRemovingFromColumn
        /// receives, so both calls can share them.
        /// </summary>
        void ReverseBoardAlterations(PatternMatch patternMatch, List<BoardAlteration> alterations);
        void AddNewBoardSet(int startingNumberOfColors, int startingNumberOfRows, RubberBandingType rubberBandingType, PuzzleSettings puzzleSettings, bool forColumnsOnly, bool forInitialSegmentOnly);
        void AddBonus(int numberOfWildcardRows, byte wildcardMask, int numberOfMainRows, PuzzleSettings puzzleSettings);

        /// <summary>
        ///     Adds a block to the board which does NOT count as a
        ///     block which can be removed by the player
        /// </summary>
        void AddDecorationBlock(IBlock block);
        /// <summary>
        /// Answers a comparison against the given value rather than exposing the move count.
        /// </summary>
        bool IsNumberOfMovesUnder(int value);
        float GetYOffsetFor(IBlock block);
    }
}
