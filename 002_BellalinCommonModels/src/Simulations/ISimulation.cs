/*
 * Defines one player's board simulation and its enums: life cycle states, restart reasons, join
 * progress, row addition styles and rubber-banding flags. A caller drives it with Update, or
 * UpdateWhenPaused while paused, and sends input through the move, slide and fire calls. Outcomes
 * are reported through the events and through read-only state such as PrimaryStat, HasWonGame and
 * HelpState. Setup, Start, Restart, Stop, Clear and Shutdown are the life cycle calls. Many calls
 * take the full list of players in the match, so one board can be handled alongside the others.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using System;
using System.Collections.Generic;

namespace Bellalin.Common.Models.Simulations
{
    /// <summary>
    /// None is 0, so a fresh JoinState reads as None.
    /// </summary>
    public enum JoinState
    {
        None,
        CanJoin,
        JoinInProgress,
    }

    /// <summary>
    /// Standard is 0 and so is the default style.
    /// </summary>
    public enum NewRowAdditionStyle
    {
        Standard,
        BurstOfSmallPuzzlesInfinite,
        BurstOfSmallPuzzlesUntilLimit,
        TugOfWar,
    }

    /// <summary>
    /// Passed to Stop; GameWon is 0 and the default.
    /// </summary>
    public enum RestartReason
    {
        GameWon,
        GameLost,
        PuzzleReset,
        Restarting,
        PlayerDropped,
    }

    /// <summary>
    /// Flags: each member is one bit, so several combine with OR. For example, ExtraBlocksFactor2 |
    /// DelayBeforeResetSmall is 0x04 | 0x40 = 0x44. Test a member with HasFlag or a bitwise AND;
    /// None, 0, has no bits set.
    /// </summary>
    [Flags]
    public enum RubberBandingType
    {
        None = 0x00,
        /// <summary>
        /// The five extra-block factors take bits 0x02 to 0x20.
        /// </summary>
        ExtraBlocksFactor1 = 0x02,
        ExtraBlocksFactor2 = 0x04,
        ExtraBlocksFactor3 = 0x08,
        ExtraBlocksFactor4 = 0x10,
        ExtraBlocksFactor5 = 0x20,

        /// <summary>
        /// The three delay sizes take bits 0x40 to 0x100; the enum itself does not stop more than
        /// one from being set.
        /// </summary>
        DelayBeforeResetSmall = 0x40,
        DelayBeforeResetMedium = 0x80,
        DelayBeforeResetBig = 0x100,

        /// <summary>
        /// Three more switches, 0x200 to 0x800, sit above the factor and delay bits.
        /// </summary>
        AllPieces = 0x200,
        IfHostLosing = 0x400,
        WhenNearEmpty = 0x800,
    }

    /// <summary>
    /// Configuring is 0, so default(SimulationState) and any unset field read as Configuring; None,
    /// last at 12, has to be assigned explicitly.
    /// </summary>
    public enum SimulationState
    {
        Configuring,
        WaitingForPlayer,
        WaitingToJoin,
        Playing,
        Defeated,
        WaitingToLeave,
        WaitingToBeRemoved,
        Paused,
        Respawning,
        WaitingToStart,
        GameOverScreen,
        WaitingForData,
        /// <summary>
        /// No state yet: a view starts from it so that the first real state counts as a change.
        /// </summary>
        None,
    }

    public interface ISimulation
    {
        /// <summary>
        /// Every event except Spawning carries plain EventArgs, so handlers get nothing beyond the
        /// sender.
        /// </summary>
        event EventHandler<EventArgs> PatternComplete;
        event EventHandler<EventArgs> PuzzleBonus;
        event EventHandler<EventArgs> PuzzleSegmentRemoved;
        event EventHandler<EventArgs> Defeated;
        event EventHandler<EventArgs> Emptied;
        event EventHandler<EventArgs> PatternBroken;
        event EventHandler<EventArgs> PrimaryStatChanged;
        event EventHandler<SpawningEventArgs> Spawning;

        /// <summary>
        /// Has a public setter, so callers can set the state directly.
        /// </summary>
        SimulationState SimulationState { get; set; }
        bool IsActive { get; }
        IPlayer Player { get; }
        ModeType ModeType { get; }
        int CharacterIndex { get; set; }
        int Slot { get; }
        float Y { get; set; }
        float Z { get; set; }
        float DropOutTime { get; set; }
        float Opacity { get; set; }
        bool UsingSlot { get; }

        /// <summary>
        /// The number of blocks shot with the current throw pattern. Example, if the player has
        /// shot blocks 0,0,1, then the value is 3. The cycle is reset when the blocks 0,0,1 are
        /// shot. If we want to know how many blocks have been successfully shot since then or
        /// since quad is in the pattern, then we would require an extra value
        /// </summary>
        int CurrentBlocksShotInSequence { get; }

        /// <summary>
        /// The pattern currently being matched by your throws.
        /// </summary>
        PatternMatch Pattern { get; }

        bool DoesPatternBeginWithVirtualBlock { get; }
        IBoard Board { get; }
        IShip Ship { get; }
        SimulationStalemate SimulationStalemate { get; }
        bool CanAddRows { get; }
        bool RainbowIsActive { get; }
        bool IsActivelyPlaying { get; }
        bool CanConsiderForRankings { get; }
        bool CanSetup { get; }
        bool CanTakeInput { get; }
        bool CanFireWeapon { get; }
        bool CanRemove { get; }
        bool IsAnimating { get; }
        bool IsClearing { get; }
        bool AreHintsEnabled { get; }
        HelpState HelpState { get; }
        bool IsPuzzleMode { get; }
        bool IsSinglePlayer { get; }
        int PrimaryStat { get; }
        IRequiredRowGuide RowGuide { get; }
        int ScoreToWin { get; }
        StringId ScoreStringId { get; }
        bool HasAlmostWonGame { get; }
        bool HasWonGame { get; }
        bool ShowJoinText { get; }
        bool IsPaused { get; }
        bool IsRubberBanding { get; }
        ConfigurationModifierSettings ConfigurationModifierSettings { get; }
        bool HasSuccessfullyFiredSinceLastReset { get; }
        bool IsHidden { get; }
        bool ShowBoard { get; }
        bool ForceHide { get; set; }
        int NumberOfBlocksShotSinceLastClear { get; }
        /// <summary>
        /// An int, so it reports whole seconds only.
        /// </summary>
        int SecondsTillRespawn { get; }
        bool ShowCountdown { get; }
        ISoundPlayer SoundPlayer { get; }
        SimulationMessageQueue MessageQueue { get; }
        bool FinalShotFired { get; }
        bool HideScore { get; }
        int NumberOfBlocks { get; }
        bool IsThumbnail { get; set; }
        int ThumbnailSlot { get; }
        /// <summary>
        /// These three are declared nullable, so each may hold no value and must be checked before
        /// use.
        /// </summary>
        StatType? ActiveDisplayStat { get; }
        StatType? StatToShow { get; }
        ContentString? AdditionalStatText { get; }
        bool HasMadeMismatch { get; set; }
        bool IsStaggeredBlockLockEnabled { get; }
        float ElapsedPlayTime { get; }
        bool IsLastRowOccupied { get; }
        int PuzzleId { get; }

        void AddShip(int column);
        void RemoveShip();
        void DisableInputUntilNextRound();
        void OnCountDownStarted();
        void Setup();
        /// <summary>
        /// Start and Restart take the match's full player list, as do Update, HasData and the move
        /// and slide calls.
        /// </summary>
        void Start(List<IPlayer> allPlayersInMatch);
        void ResetScore();
        void Restart(bool waitToJoin, bool waitForHasData, List<IPlayer> allPlayersInMatch);
        void Stop(RestartReason reason);
        /// <summary>
        /// UpdateWhenPaused takes only elapsed time, without the player list that Update needs.
        /// </summary>
        void Update(float elapsedTime, List<IPlayer> allPlayersInMatch);
        void UpdateWhenPaused(float elapsedTime);
        /// <summary>
        /// Move and slide calls share one shape: a testingOnly flag, the player list and a bool
        /// result.
        /// </summary>
        bool MoveLeft(bool testingOnly, List<IPlayer> allPlayersInMatch);
        bool MoveRight(bool testingOnly, List<IPlayer> allPlayersInMatch);
        bool SlideLeft(bool testingOnly, List<IPlayer> allPlayersInMatch);
        bool SlideRight(bool testingOnly, List<IPlayer> allPlayersInMatch);
        /// <summary>
        /// Returns ActionType, the same type ISession.OnActionEnded receives as actionsHandled.
        /// </summary>
        ActionType FireWeapon(bool testingOnly, bool expectedMissOrWhiff);
        bool ResetPuzzle(bool testingOnly, bool resetEvenIfPaused);
        void AddPendingRow();
        /// <summary>
        /// blockTypeToUseInEveryColumn may be null; maskToUseForEveryBlock is one byte, 0 to 255.
        /// </summary>
        void AddRow(BlockType? blockTypeToUseInEveryColumn, byte maskToUseForEveryBlock);
        void AddNextPuzzleSegment(bool onlyAddUntilLimit);
        /// <summary>
        /// Same shape as ISession.OnPlayerCheckpoint: a virtual flag and two one-byte pattern
        /// values.
        /// </summary>
        void StartWithCheckpoint(bool isVirtual, byte firstPatternBlock, byte secondPatternBlock);
        void Clear(bool clearForRespawn);
        void Shutdown(bool animateLeave);
        void TogglePaused(bool isPaused);
        bool HasRecentlyPaused();
        void MarkAsRemoved();
        void MarkAsVictor(bool shouldDance, bool showCrown);
        void MarkAsLoser();
        void WaitForHasData();
        void WaitForNextRound();
        void HasData(bool startIfWaitingForData, List<IPlayer> allPlayersInMatch);
        void OfferHint();
        void MarkAsHidden(bool isHidden);
        bool ShouldDisplayResetUI();
        void Hide();
        void Show();
        float GetLowestRowOfColumnThatCanBeTouched(int columnIndex);

        /// <summary>
        /// Projects the current board pieces being attacked onto the pattern. 
        /// </summary>
        void CollectPattern(PatternMatch patternMatch);
        /// <summary>
        /// The collision mask is a single byte, so it holds at most eight bits.
        /// </summary>
        bool CanStartOrCompleteTriplet(byte blockTypeCollisionMask, int specificColumn);

        /// <returns>
        /// true if the board ended due to the threshold being reached.
        /// </returns>
        bool InvokeLeanBoardOnRemovingFromColumn(int columnIndex);
        void NewBoard(bool repeat);
        void ResetPattern();
        /// <summary>
        /// params lets callers pass attackers one by one or none at all; passing none arrives as an
        /// empty array.
        /// </summary>
        void SetAttackers(params IPlayer[] attackers);
    }
}
