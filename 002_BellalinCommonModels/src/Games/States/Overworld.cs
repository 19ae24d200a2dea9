/*
 * Runs the story-mode level-select map. It restores the player's world and level from the profile,
 * moves an avatar between levels, across worlds and onto each world's practice puzzle, and
 * launches the chosen level. Input flows from OnInput through OnInputInternal into Move, Bump or
 * TakeActionOnLevel, which enqueue avatar states such as ChangingLevel, StartLevel, Hopping and
 * Bumping on the player avatar; those states are built with a reference to this Overworld. The
 * shared position state is CurrentLevel together with profile.SelectedWorld and
 * profile.SelectedLevelId, and every position change writes SelectedLevelId back and refreshes the
 * puzzle settings. World objects are created on first use and cached in a static array shared by
 * every instance. Trial entitlements are held to the first world and routed to upsell screens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;
using Vector2 = Bellalin.Common.Models.Utilities.Vector2;

namespace Bellalin.Common.Models.Games.States
{
    public class Overworld : GameStateBase
    {
        /// <summary>
        /// Threshold for IsMovingQuickly in TakeActionOnLevelInternal: a jump whose level distance
        /// plus the practice bonus is 4 or more counts as quick. For example, going from index 2 to
        /// index 7 gives |2-7| = 5, which is quick.
        /// </summary>
        private const int LevelsToMoveQuickly = 4;

        /// <summary>
        /// Map units per grid column or row, used by ConvertColumnAndRowToVector2 to turn level
        /// grid coordinates into positions.
        /// </summary>
        public const float TileSize = 1.2f;
        /// <summary>
        /// Bounds the constructor's progress scan and ToAvatar; it matches the twelve slots of the
        /// worlds cache and the twelve cases in GetWorld.
        /// </summary>
        public const int NumberOfWorlds = 12;

        /// <summary>
        /// Static, so once set it stays on for every later Overworld in the process. While it is
        /// true, IsCleared reports every level as cleared.
        /// </summary>
        public static bool UnlockEverythingHack { get; set; }
        /// <summary>
        /// Static override that TransitionType returns in place of the instance transitionType;
        /// TransitionFinished clears it.
        /// </summary>
        public static TransitionType? TransitionOverride { get; set; }

        private readonly IVersus versus;
        private readonly IController hostController;
        private readonly ISoundPlayer soundPlayer;
        private readonly IPlayerProfile profile;
        private readonly PuzzleAvatarSelector avatarSelector;
        private readonly PuzzleSettings puzzleSettings;
        private readonly MatchModeSettings matchModeSettings;
        private readonly List<OverworldAvatar> avatars;

        /// <summary>
        /// Set by StartLevel and reset in Enter. While it is true, map input is ignored, and
        /// TryStartGame only does work when it is set.
        /// </summary>
        private bool isLevelSelected;
        private readonly EntitlementManager entitlementManager;
        /// <summary>
        /// Level index the avatar is heading to. It can run ahead of CurrentLevel while
        /// ChangingLevel states are still queued, and MoveToNextLevel and MoveToPreviousLevel step
        /// it rather than CurrentLevel.
        /// </summary>
        private int targetLevel;
        /// <summary>
        /// CrossFade by default. ChangeWorld sets it to the slide type of the world being left or
        /// entered, and Enter resets it to CrossFade.
        /// </summary>
        private TransitionType transitionType;
        /// <summary>
        /// Static, so the viral-pack upsell in OnUpdate appears at most once per process, whichever
        /// instance is running.
        /// </summary>
        private static bool hasShownTrialMenu = false;
        /// <summary>
        /// Cleared in Exit together with the player avatar's own queue.
        /// </summary>
        private Queue<ActionType> queuedActions;
        private ISettings settings;
        private IRandomHelper random;
        /// <summary>
        /// Set by ChangeWorld and cleared by TransitionFinished and Exit. While it is set, input is
        /// blocked and MoveToNextWorld and MoveToPreviousWorld refuse a second change.
        /// </summary>
        private bool isChangingWorlds;
        /// <summary>
        /// Static cache indexed by world number and filled lazily by GetWorld. Slot 0 keeps
        /// whichever variant (trial or full) the first call created; later calls with a different
        /// isTrial value get that cached object back.
        /// </summary>
        private static World[] worlds = new World[12];

        /// <summary>
        /// Counts OnUpdate calls.
        /// </summary>
        private uint tick;
        /// <summary>
        /// Seconds of input lockout. Enter sets it to 0.5, and OnUpdate counts it down by the
        /// elapsed time.
        /// </summary>
        private float lockInputTimer;
        /// <summary>
        /// Time accumulated toward the viral upsell in OnUpdate; Enter resets it to zero.
        /// </summary>
        private float trialTimer;
        /// <summary>
        /// Counts OnUpdate calls; Enter and Exit copy it into LastEnterOrExitUpdateTick.
        /// </summary>
        private int updateTick;

        /// <summary>
        /// Sets up the map position in a fixed order. It first resolves CurrentLevel from the saved
        /// level id, then applies trial limits or rewinds to the first uncleared level, writes the
        /// result back to the profile, preloads the puzzle, and only then builds the avatars,
        /// because their positions depend on CurrentLevel.
        /// </summary>
        public Overworld(IVersus versus, IController hostController, ISoundPlayer soundPlayer, IPlayerProfile profile, PuzzleAvatarSelector avatarSelector, PuzzleSettings puzzleSettings, MatchModeSettings matchModeSettings, ISettings settings, IRandomHelper random, EntitlementManager entitlementManager)
            : base(GameStateType.Overworld)
        {
            this.versus = versus;
            this.hostController = hostController;
            this.soundPlayer = soundPlayer;
            this.profile = profile;
            this.avatarSelector = avatarSelector;
            this.puzzleSettings = puzzleSettings;
            this.matchModeSettings = matchModeSettings;
            this.transitionType = TransitionType.CrossFade;
            this.queuedActions = new Queue<ActionType>();
            this.Particles = new BoardParticleContainer();
            this.settings = settings;
            this.random = random;

            avatars = new List<OverworldAvatar>();
            this.entitlementManager = entitlementManager;

            updateTick = 0;
            LastEnterOrExitUpdateTick = 0;

            // Grab current Level from the profile
            if (this.profile.SelectedLevelId % 100 == 99)
            {
                // A saved id ending in 99 is treated as the practice puzzle, which SelectedLevel
                // reads from PracticePuzzleInfo rather than from the Levels array.
                CurrentLevel = Level.PracticePuzzleLevelIndex;
            }
            else
            {
                // Finds the saved level by its override-adjusted id within the selected world. If
                // nothing matches, CurrentLevel keeps its default of 0.
                for (int i = 0; i < SelectedWorld.Levels.Length; i++)
                {
                    Level level = SelectedWorld.Levels[i];
                    if (level.LevelIdWithOverride == this.profile.SelectedLevelId)
                    {
                        CurrentLevel = i;
                        break;
                    }
                }
            }

            // TRIAL
            if (this.profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly)
            {
                // A trial profile saved beyond the first world is pulled back to the first world's
                // first level; inside the first world the saved position is kept.
                if (this.profile.SelectedWorld > 0)
                {
                    // Reset to world 1
                    this.profile.SelectedWorld = 0;
                    // The literal 100 is written as the level id to match CurrentLevel 0 in world
                    // 0.
                    this.profile.SelectedLevelId = 100;
                    CurrentLevel = 0;
                }
            }
            else
            {
                // Some settings depend on how far along you are in the game 
                // For all other levels, run to the last level not completed
                bool foundLastUncompletedLevel = false;
                // These flags are only set when the scan passes those levels as cleared, so a
                // profile saved in world 0 never reaches the second flag.
                bool completedSecondDebutLevel = false;
                bool completedFirstUnboundLevel = false;
                // Walks worlds and levels in order up to the saved position and stops at the first
                // level whose status is not cleared, which becomes the new position. For example,
                // if the profile is saved at world 1 level 5 and world 1 level 3 is uncleared, the
                // position moves back to world 1 level 3.
                for (int worldNumber = 0; worldNumber < NumberOfWorlds && !foundLastUncompletedLevel; worldNumber++)
                {
                    // Go back to the first uncleared level in this world
                    if (this.profile.SelectedWorld < worldNumber)
                    {
                        // Worlds after the saved world are never examined.
                        break;
                    }

                    // Each world is scanned as 30 levels, and ids are built as IdToWorldOffset *
                    // (world + 1) + level index.
                    for (int levelNumber = 0; levelNumber < 30 && !foundLastUncompletedLevel; levelNumber++)
                    {
                        int levelId = Level.IdToWorldOffset * (worldNumber + 1) + levelNumber;
                        // Reaching an id beyond the saved one ends the scan and keeps the saved
                        // position, so uncleared levels ahead of the player never move it forward.
                        if (this.profile.SelectedLevelId < levelId)
                        {
                            foundLastUncompletedLevel = true;
                            break;
                        }

                        LevelStatus levelStatus = profile.GetLevelStatus(levelId);
                        // This reads the raw status, not this.IsCleared, so UnlockEverythingHack
                        // is not consulted and a level that is only skipped still stops the scan.
                        if (!levelStatus.IsCleared())
                        {
                            this.profile.SelectedWorld = worldNumber;
                            this.profile.SelectedLevelId = levelId;
                            CurrentLevel = levelNumber;
                            foundLastUncompletedLevel = true;
                            break;
                        }

                        // Update settings if the user has cleared the specified levels
                        if (worldNumber == 0 && levelNumber == 29)
                        {
                            // World 1, Level 30 (UI index 29) -> Unlock Settings for Second World Level One
                            completedSecondDebutLevel = true;
                        }
                        else if (worldNumber == 1 && levelNumber == 9)
                        {
                            // World 2, Level 10 (UI index 9) -> Unlock Settings for First World Three Level
                            completedFirstUnboundLevel = true;
                        }
                    }
                }

                if (completedSecondDebutLevel)
                {
                    // Literal level ids are passed as the completion markers, regardless of where
                    // the scan stopped.
                    this.profile.PlayerSettings.UnlockableSettings.UnlockSettingsForLevelCompletion(129);
                }

                if (completedFirstUnboundLevel)
                {
                    this.profile.PlayerSettings.UnlockableSettings.UnlockSettingsForLevelCompletion(209);
                }
            }

            // SelectedLevelId is derived from the world and CurrentLevel that were just resolved,
            // so this stores the rewound or reset position.
            this.profile.SelectedLevelId = SelectedLevelId; // Save the current level

            // Set up the initial preloaded puzzle
            UpdatePuzzleSettings();

            // The expo setting can switch the static unlock flag on, but nothing here ever
            // switches it off.
            if (!UnlockEverythingHack)
            {
                // Hack to unlock every level
                bool unlockCutsceneHack = settings.ExpoSettings.AlwaysUnlockAllLevels;
                if (unlockCutsceneHack)
                {
                    UnlockEverythingHack = true;
                }
            }

            // Movement steps targetLevel, so it has to start equal to CurrentLevel.
            targetLevel = CurrentLevel;
            this.random = random;
            // The avatars must exist before ActivelyMovingAvatar is assigned, because PlayerAvatar
            // searches the list.
            ResetAvatars(true, true);
            ActivelyMovingAvatar = PlayerAvatar;
        }

        public override Music? Music
        {
            get { return SelectedWorld.Music; }
        }

        public World SelectedWorld
        {
            // Re-resolved through the static cache on each access from profile.SelectedWorld, so
            // changing the profile's world changes this property at once.
            get { return GetWorld(profile.SelectedWorld, this.profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly); }
        }

        public int SelectedWorldIndex
        {
            get { return profile.SelectedWorld; }
        }

        /// <summary>
        /// Throws if CurrentLevel is neither the practice index nor a valid index into Levels.
        /// Callers such as ChangeLevel and ChangeWorld keep it in range.
        /// </summary>
        public int SelectedLevelId
        {
            get
            {
                if (CurrentLevel == Level.PracticePuzzleLevelIndex)
                {
                    return SelectedWorld.PracticePuzzleInfo.Level.Id;
                }
                else
                {
                    return SelectedWorld.Levels[CurrentLevel].LevelIdWithOverride;
                }
            }
        }

        /// <summary>
        /// Index into SelectedWorld.Levels, or Level.PracticePuzzleLevelIndex when the avatar is on
        /// the practice puzzle.
        /// </summary>
        public int CurrentLevel
        {
            get;
            private set;
        }

        public override bool IsTouch
        {
            get
            {
                // Keyboard input is treated the same way as touch input.
                return hostController.PlatformInputType == PlatformType.Touch || hostController.PlatformInputType == PlatformType.Keyboard;
            }
        }

        public override BackgroundType? BackgroundType
        {
            get
            {
                return SelectedWorld.Background;
            }
        }

        public override ForegroundType? ForegroundType
        {
            get
            {
                return Games.ForegroundType.None;
            }
        }

        /// <summary>
        /// The static override, when present, wins over the per-instance transition type.
        /// </summary>
        public override TransitionType TransitionType
        {
            get
            {
                if (TransitionOverride.HasValue)
                {
                    return TransitionOverride.Value;
                }
                else
                {
                    return this.transitionType;
                }
            }
        }

        public List<OverworldAvatar> Avatars
        {
            get { return avatars; }
        }

        public bool IsMovingQuickly { get; set; }

        public bool ShouldHighlightLevel { get; set; }

        public IBoardParticleContainer Particles { get; private set; }

        /// <summary>
        /// Linear search for the first avatar flagged as the player, or null if there is none.
        /// ResetAvatars always adds one.
        /// </summary>
        public OverworldAvatar PlayerAvatar
        {
            get
            {
                for (int i = 0; i < avatars.Count; i++)
                {
                    if (avatars[i].IsPlayer)
                    {
                        return avatars[i];
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the first non-player avatar flagged as the main boss, or null if there is none.
        /// </summary>
        public OverworldAvatar MainBossAvatar
        {
            get
            {
                for (int i = 0; i < avatars.Count; i++)
                {
                    if (!avatars[i].IsPlayer && avatars[i].IsMainBoss)
                    {
                        return avatars[i];
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Its CanAct flag gates OnInput and decides whether TakeActionOnLevel acts at once or only
        /// records a target.
        /// </summary>
        public OverworldAvatar ActivelyMovingAvatar { get; set; }

        public bool IsTransitioning { get; set; }

        public bool ShowSilhouette { get; set; }

        public bool SilhouetteStarting { get; set; }

        public bool StartLevelScheduled { get; set; }

        public bool ShouldShowPracticePuzzle { get; set; }

        public bool ShouldWaitToAutoMove { get; set; }

        public float ShakeTimer { get; set; }

        /// <summary>
        /// Snapshot of updateTick taken at the most recent Enter or Exit.
        /// </summary>
        public int LastEnterOrExitUpdateTick
        {
            get;
            private set;
        }

        public override bool IsStory
        {
            get
            {
                return true;
            }
        }

        public bool SupportsCutscenes
        {
            get
            {
                return settings.GameServiceSettings.SupportsCutscenes;
            }
        }

        public PlatformType PlatformInputType
        {
            get
            {
                return this.hostController.PlatformInputType;
            }
        }

        public PlatformServicesType PlatformSystemType
        {
            get
            {
                return settings.GameServiceSettings.PlatformServicesType;
            }
        }

        /// <summary>
        /// Same branching as SelectedLevelId, but returns the Level object.
        /// </summary>
        public Level SelectedLevel
        {
            get
            {
                if (CurrentLevel == Level.PracticePuzzleLevelIndex)
                {
                    return SelectedWorld.PracticePuzzleInfo.Level;
                }
                else
                {
                    return SelectedWorld.Levels[CurrentLevel];
                }
            }
        }

        public Level PracticePuzzleLevel
        {
            get
            {
                return SelectedWorld.PracticePuzzleInfo.Level;
            }
        }

        public static Vector2 GetPositionFor(Level level)
        {
            return ConvertColumnAndRowToVector2(level.Column, level.Row);
        }

        public static Vector2 GetPositionFor(WorldTransitionArrow worldTransitionArrow)
        {
            return ConvertColumnAndRowToVector2(worldTransitionArrow.Column, worldTransitionArrow.Row);
        }

        /// <summary>
        /// Indexes of 12 or more return null; a negative index fails in GetWorld's array access.
        /// </summary>
        public static AvatarType? ToAvatar(int selectedWorld, bool isTrial)
        {
            if (selectedWorld >= NumberOfWorlds)
            {
                return null;
            }

            return GetWorld(selectedWorld, isTrial).Player;
        }

        /// <summary>
        /// Creates the world on first request and returns the cached instance afterwards. Only
        /// index 0 has a trial variant.
        /// </summary>
        public static World GetWorld(int i, bool isTrial)
        {
            if (worlds[i] == null)
            {
                World world;
                switch (i)
                {
                    case 0:
                        if (isTrial)
                        {
                            world = new WorldTrial();
                        }
                        else
                        {
                            world = new World1();
                        }
                        break;
                    case 1: world = new World2(); break;
                    case 2: world = new World3(); break;
                    case 3: world = new World4(); break;
                    case 4: world = new World5(); break;
                    case 5: world = new World6(); break;
                    case 6: world = new World7(); break;
                    case 7: world = new World8(); break;
                    case 8: world = new World9(); break;
                    case 9: world = new World10(); break;
                    case 10: world = new World11(); break;
                    case 11: world = new World12(); break;
                    default: throw new ArgumentException("Cannot create world for index: " + i);
                }

                worlds[i] = world;
            }

            return worlds[i];
        }

        /// <summary>
        /// Sets the practice puzzle format, difficulty range and rubber banding from the static
        /// difficulty index. Index 0 uses Multiplayer with a range of 0 to 0.3 and no rubber
        /// banding. Index 1 uses Multiplayer with 0.8 to 1.0. Any other index uses
        /// DifficultPracticePuzzles with the full 0 to 1 range. For example, index 2 with
        /// DoubleShot enabled gets AllPieces, and without it gets WhenNearEmpty.
        /// </summary>
        public static void SetDifficultyBoundsBasedOnPracticePuzzleDifficultyIndex(PuzzleSettings puzzleSettings, ConfigurationModifierSettings configurationModifierSettings)
        {
            if (PracticePuzzleDifficultySelectionMenu.DifficultyIndex == 0)
            {
                puzzleSettings.PuzzleFormat = PuzzleFormat.Multiplayer;
                puzzleSettings.MinimumPuzzleDifficulty = 0.0f;
                puzzleSettings.MaximumPuzzleDifficulty = 0.30f;
                puzzleSettings.RubberBandingOverrideForPracticePuzzles = RubberBandingType.None;
            }
            else if (PracticePuzzleDifficultySelectionMenu.DifficultyIndex == 1)
            {
                puzzleSettings.PuzzleFormat = PuzzleFormat.Multiplayer;
                puzzleSettings.MinimumPuzzleDifficulty = 0.8f;
                puzzleSettings.MaximumPuzzleDifficulty = 1.0f;
                puzzleSettings.RubberBandingOverrideForPracticePuzzles = configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) ? RubberBandingType.IfHostLosing : RubberBandingType.AllPieces;
            }
            else
            {
                puzzleSettings.PuzzleFormat = PuzzleFormat.DifficultPracticePuzzles;
                puzzleSettings.MinimumPuzzleDifficulty = 0.0f;
                puzzleSettings.MaximumPuzzleDifficulty = 1.0f;
                puzzleSettings.RubberBandingOverrideForPracticePuzzles = configurationModifierSettings.HasModifierEnabled(ConfigurationModifier.DoubleShot) ? RubberBandingType.AllPieces : RubberBandingType.WhenNearEmpty;
            }
        }

        /// <summary>
        /// The pending difficulty menu is handled first and ends the frame. Otherwise the method
        /// runs the input lock, particles and avatar updates, then the one-time viral upsell.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime)
        {
            updateTick++;
            if (versus.AutomaticallyLaunchDifficultySelectionMenu)
            {
                versus.AutomaticallyLaunchDifficultySelectionMenu = false;
                // Returning here skips the timers, avatars and particles for this frame; the flag
                // was cleared first so the push happens only once.
                NavigateTo(versus.CreateGameState(GameStateType.PracticePuzzleDifficultySelectionMenu, hostController), GameStateChangeType.Push);
                return;
            }

            if (lockInputTimer > 0.0f)
            {
                // Can go below zero; OnInput only checks for a value of zero or less.
                lockInputTimer -= elapsedTime;
            }

            tick++;

            DrainActionQueue();

            Particles.Update(elapsedTime);

            for (int i = 0; i < avatars.Count; i++)
            {
                avatars[i].Update(elapsedTime);
            }

            // Shown only to the viral-pack entitlement, after it has spent more than 1.4 seconds
            // on the map.
            if (!hasShownTrialMenu && profile.Entitlement.Name == StringId.ViralSku)
            {
                trialTimer += elapsedTime;
                if (trialTimer > 1.4f)
                {
                    hasShownTrialMenu = true;
                    GameStateChangeRequest cancelAction = new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop);
                    // Pushed as an overlay whose cancel request pops back to the Overworld. The
                    // predicate selects entitlements whose name differs from the viral sku.
                    NavigateTo(new TrialExpired(this.soundPlayer, this.versus, this.profile, this.hostController, e => e.Name != StringId.ViralSku, null, cancelAction, entitlementManager,
                                                StringId.ViralSkuFullName, StringId.TrialViralExplanationStory, StringId.ContinuePlaying, StringId.TrialArcadeUpgrade,
                                                StringId.ViralPackUpgradeBullet1, StringId.ViralPackUpgradeBullet2, StringId.ViralPackUpgradeBullet3, StringId.ViralPackUpgradeBullet4,
                                                new IconId[] { IconId.UpsellNoLimit, IconId.UpsellCharacters, IconId.UpsellExtras, IconId.UpsellStory, IconId.UpsellArcade, IconId.UpsellModifiers },
                                                new StringId[] { StringId.TrialNoLimitsBlurb, StringId.TrialCharactersBlurb, StringId.TrialExtrasBlurb, StringId.TrialStoryBlurb, StringId.TrialArcadeBlurb, StringId.TrialModifiersBlurb }, true
                                                , TrialExpired.UpsellReason.ViralPackStarted), GameStateChangeType.Push);
                }
            }
        }

        public override void UpdateAfterTransition(ref float elapsedTime)
        {
            // After a transition the map keeps updating exactly as it does during normal frames.
            OnUpdate(ref elapsedTime);
        }

        /// <summary>
        /// Rebuilds the avatar list with the player standing at the current level. Any non-player
        /// avatar is placed on its boss level and offset to its target spot if the player has
        /// reached that level, or to its start spot otherwise.
        /// </summary>
        public void ResetAvatars(bool showPlayer, bool showBoss)
        {
            avatars.Clear();
            avatars.Add(new OverworldAvatar(this, SelectedWorld.Player) { IsPlayer = true, AvatarPosition = GetPositionForCurrentLevel() });

            // Position any boss avatars of this world
            for (int i = 0; i < avatars.Count; i++)
            {
                if (!avatars[i].IsPlayer)
                {
                    OverworldAvatar avatar = avatars[i];
                    avatar.AvatarPosition = GetPositionFor(SelectedWorld.Levels[avatar.BossLevelIndex]);

                    // The count of bosses sharing a level lets MakingSpace spread them apart,
                    // using the boss orientation from that level's BossBattleSettings.
                    int numberOfBossesAtSameLevel = MakingSpace.GetNumberOfBossAvatarsAtLevelIndex(avatars, avatar.BossLevelIndex);
                    if (CurrentLevel >= avatar.BossLevelIndex)
                    {
                        Vector2 offset = MakingSpace.GetTargetPositionFor(avatar, numberOfBossesAtSameLevel, ((BossBattleSettings)SelectedWorld.LevelSpecificMatchModeSettings[avatar.BossLevelIndex]).BossOrientation);
                        avatar.AvatarXOffset = offset.X;
                        avatar.AvatarYOffset = offset.Y;
                    }
                    else
                    {
                        Vector2 startPosition = MakingSpace.GetStartPositionFor(avatar, numberOfBossesAtSameLevel, ((BossBattleSettings)SelectedWorld.LevelSpecificMatchModeSettings[avatar.BossLevelIndex]).BossOrientation);
                        avatar.AvatarXOffset = startPosition.X;
                        avatar.AvatarYOffset = startPosition.Y;
                    }
                }
            }
        }

        /// <summary>
        /// Resets the per-visit state, then routes at most one queued avatar action based on the
        /// flags the previous state left on versus. The checks run in priority order: difficulty
        /// menu, move to next puzzle, start next match, then plain level clear.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            LastEnterOrExitUpdateTick = updateTick;
            base.Enter(previousGameState);
            // Input is locked for half a second after every entry.
            lockInputTimer = 0.5f;
            ShakeTimer = 0.0f;
            ShouldWaitToAutoMove = false;

            // Returning from a cutscene starts the silhouette, and OnInput ignores input while it
            // is showing.
            if (previousGameState.GameStateType == GameStateType.CutscenePlayer)
            {
                ShowSilhouette = true;
                SilhouetteStarting = true;
            }

            if (versus.Match != null)
            {
                versus.ClearMatch();
            }

            avatarSelector.CurrentWorld = SelectedWorld;
            isLevelSelected = false;
            StartLevelScheduled = false;
            ShouldHighlightLevel = false;
            this.transitionType = TransitionType.CrossFade;

            if (versus.AutomaticallyLaunchDifficultySelectionMenu )
            {
                // Leave everything else as it is; the difficulty selection menu opens on the next update
                return;
            }
            else if (versus.AutomaticallyMoveToNextPuzzle)
            {
                //	Use the overridden cutscene handling for Move To Next Puzzle, so don't route in the usual way
                if (versus.LevelJustCleared)
                {
                    // After a clear, the hop runs first and carries the auto-start flag; otherwise
                    // the avatar waits and then moves on.
                    PlayerAvatar.Enqueue(new Hopping(PlayerAvatar, this, versus.AutomaticallyStartNextMatch, soundPlayer));
                }
                else
                {
                    PlayerAvatar.Enqueue(new WaitAndMoveToNextLevel(this, versus.AutomaticallyStartNextMatch));
                }
            }
            else if (versus.AutomaticallyStartNextMatch)
            {
                PlayerAvatar.Enqueue(new StartLevel(this));
            }
            else if (versus.LevelJustCleared && this.SelectedLevel.LevelType != Models.PuzzleMode.LevelType.PracticePuzzle)
            {
                // Practice puzzle clears do not hop, and this hop never auto-starts the next
                // match.
                PlayerAvatar.Enqueue(new Hopping(PlayerAvatar, this, false, soundPlayer));
            }

            // The one-shot routing flags are cleared so that a later Enter does not repeat the
            // same action.
            Versus.CanShowFireworks = false;
            Versus.HideAvatars();
            versus.AutomaticallyMoveToNextPuzzle = false;
            versus.AutomaticallyStartNextMatch = false;
            versus.LevelJustCleared = false;
            // A level index past the end of the world, other than the practice index, sends the
            // player to the next world.
            if (CurrentLevel >= SelectedWorld.Levels.Length && CurrentLevel != Level.PracticePuzzleLevelIndex)
            {
                MoveToNextWorld(SelectedWorldIndex + 1);
            }

            if (this.SelectedLevel.LevelType == LevelType.BossBattle)
            {
                BossBattleSettings bossBattleSettings = (BossBattleSettings)SelectedWorld.LevelSpecificMatchModeSettings[CurrentLevel];
                for (int i = 0; i < avatars.Count; i++)
                {
                    if (!avatars[i].IsPlayer)
                    {
                        // Boss avatars unlock when the boss level is cleared; ignoreHop stops a
                        // pending hop from hiding that.
                        avatars[i].IsUnlocked = this.IsCleared(SelectedLevelId, true);
                    }
                }
            }

            // The practice puzzle appears once level index 19 of the current world is cleared. For
            // world index 2, that is id 3 * IdToWorldOffset + 19.
            int levelId = (SelectedWorld.Index + 1) * Level.IdToWorldOffset + 19;
            ShouldShowPracticePuzzle = IsCleared(levelId);
            // The player is snapped to the current level's spot, since a world change above may
            // have moved CurrentLevel.
            PlayerAvatar.AvatarPosition = GetPositionForCurrentLevel();
            trialTimer = 0;
        }

        /// <summary>
        ///    overridden methods of cutscene routing
        /// </summary>
        public void AutomaticallyMoveToNextLevel(bool automaticallyStartNextMatch)
        {
            // The && short-circuits, so with automaticallyStartNextMatch false no move happens at
            // all. MoveToNextLevel returns true only when it queued a ChangingLevel within the
            // same world, so StartLevel is queued behind that move and never after a world change
            // or from the practice puzzle.
            if (automaticallyStartNextMatch && MoveToNextLevel())
            {
                // if the next level will kick off, queue it up now, while still in the cutscene state
                PlayerAvatar.Enqueue(new StartLevel(this));
            }
        }

        /// <summary>
        /// Clears transition and world-change flags and drops every queued action, so nothing
        /// queued on the map runs after leaving it.
        /// </summary>
        public override void Exit(IGameState nextGameState)
        {
            LastEnterOrExitUpdateTick = updateTick;
            IsTransitioning = false;
            isChangingWorlds = false;
            this.queuedActions.Clear();
            PlayerAvatar.ClearQueue();
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Input from a non-host controller is accepted only when it is linked to the host
            // controller; otherwise false reports it as unhandled.
            if (!controller.IsHost)
            {
                if (controller.LinkedController == null || !controller.LinkedController.IsHost)
                {
                    return false;
                }
            }

            // Only handle input on the level select map when nothing else is in progress
            if (!IsComplete && !IsTransitioning && ActivelyMovingAvatar.CanAct && !isChangingWorlds &&
                !isLevelSelected && !StartLevelScheduled && !ShowSilhouette && lockInputTimer <= 0)
            {
                // Input is still reported as handled (true) when these gates drop it, so it is
                // consumed rather than passed on.
                OnInputInternal(inputType);
            }

            return true;
        }

        public override void TransitionStarted()
        {
            IsTransitioning = true;
        }

        public override void TransitionFinished()
        {
            // Clearing isChangingWorlds here reopens input after a world slide, and the static
            // override only lasts for one transition.
            IsTransitioning = false;
            isChangingWorlds = false;
            Overworld.TransitionOverride = null;
        }

        /// <summary>
        /// Matches by override-adjusted id within the selected world only; returns null if the id
        /// is not in it.
        /// </summary>
        public Level GetLevelFor(int levelId)
        {
            for (int i = 0; i < SelectedWorld.Levels.Length; i++)
            {
                if (SelectedWorld.Levels[i].LevelIdWithOverride == levelId)
                {
                    return SelectedWorld.Levels[i];
                }
            }

            // Not a valid level!!!
            return null;
        }

        /// <summary>
        /// Commits to the current level. isLevelSelected blocks further map input and lets
        /// TryStartGame proceed.
        /// </summary>
        public void StartLevel()
        {
            soundPlayer.Play(SoundEffect.SelectLevel);

            Versus.CanShowFireworks = true;
            PlayerAvatar.AnimationState = CharacterAnimationState.JustShot;
            isLevelSelected = true;
            profile.MarkCurrentLevelAsStarted();
        }

        /// <summary>
        /// Does nothing unless StartLevel ran first. It copies the level's settings into the active
        /// mode settings, opens a session, and navigates to the practice menus, a pre-level
        /// cutscene, the trial upsell, or gameplay.
        /// </summary>
        public void TryStartGame()
        {
            if (isLevelSelected)
            {
                // Tell our puzzle settings which world and level we are playing
                puzzleSettings.SelectedLevelIndex = CurrentLevel;
                puzzleSettings.SelectedWorld = SelectedWorld;

                if (CurrentLevel < SelectedWorld.Levels.Length)
                {
                    // The three infinipuzzle types map to limit options 0, 1 and 2, in segment
                    // order three, four and twelve.
                    if (SelectedWorld.Levels[CurrentLevel].LevelType == LevelType.InfinipuzzleThreeSegment)
                    {
                        SelectedWorld.LevelSpecificMatchModeSettings[CurrentLevel].MatchLimitSetting.SelectedOptionIndex = 0;
                    }
                    else if (SelectedWorld.Levels[CurrentLevel].LevelType == LevelType.InfinipuzzleFourSegment)
                    {
                        SelectedWorld.LevelSpecificMatchModeSettings[CurrentLevel].MatchLimitSetting.SelectedOptionIndex = 1;
                    }
                    else if (SelectedWorld.Levels[CurrentLevel].LevelType == LevelType.InfinipuzzleTwelveSegments)
                    {
                        SelectedWorld.LevelSpecificMatchModeSettings[CurrentLevel].MatchLimitSetting.SelectedOptionIndex = 2;
                    }
                }

                // A level is played in its mode's settings with its own limits, twists, stats and,
                // for a boss battle, its players put in.
                if (CurrentLevel < SelectedWorld.Levels.Length)
                {
                    // The mode-wide settings for the level's mode type take over the level's
                    // playtime, reset count, start date and limits. Player settings and avatar
                    // selector are replaced only when the level supplies them.
                    MatchModeSettings levelSettings = puzzleSettings.SelectedLevelSettings;
                    MatchModeSettings modeSettings = settings.MatchModesAvailable[(int)levelSettings.ModeType];
                    MatchModeStatSettings statSettings = modeSettings.MatchStatSettings;
                    statSettings.TotalPlaytime = levelSettings.MatchStatSettings.TotalPlaytime;
                    statSettings.TotalResetsBeforeSolving = levelSettings.MatchStatSettings.TotalResetsBeforeSolving;
                    statSettings.DateStarted = levelSettings.MatchStatSettings.DateStarted;
                    modeSettings.MatchStatSettings = statSettings;
                    modeSettings.MatchLimitSetting = levelSettings.MatchLimitSetting;
                    modeSettings.MatchPlayerSettings = levelSettings.MatchPlayerSettings ?? modeSettings.MatchPlayerSettings;
                    modeSettings.AvatarSelector = levelSettings.AvatarSelector ?? modeSettings.AvatarSelector;
                    settings.MatchModeSettings = modeSettings;
                }

                versus.SessionManager.CreateLocalSession(hostController);

                // The practice puzzle skips match creation and session start; its menus come
                // first.
                if (CurrentLevel != Level.PracticePuzzleLevelIndex)
                {
                    //	Unused intialization required!
                    versus.CreateMatch();
                    versus.SessionManager.CurrentSession.StartGame(); // Set Session to Playing
                }

                //	Set Overworld state to complete, so it's no longer getting updated when there's a second UpdateLoop()
                if (PlayerAvatar.CurrentState != null && PlayerAvatar.CurrentState.Id == OverworldState.StartLevel)
                {
                    // Marking the StartLevel state complete stops it from acting again while the
                    // next state takes over.
                    PlayerAvatar.CurrentState.IsComplete = true;
                }

                // Determine if this level is a boss battle
                if (CurrentLevel < SelectedWorld.Levels.Length)
                {
                    if (SelectedWorld.Levels[CurrentLevel].LevelType == Models.PuzzleMode.LevelType.BossBattle ||
                        SelectedWorld.Levels[CurrentLevel].LevelType == Models.PuzzleMode.LevelType.InfinipuzzleThreeSegment ||
                        SelectedWorld.Levels[CurrentLevel].LevelType == Models.PuzzleMode.LevelType.InfinipuzzleFourSegment ||
                        SelectedWorld.Levels[CurrentLevel].LevelType == Models.PuzzleMode.LevelType.InfinipuzzleTwelveSegments)
                    {
                        // Boss and infinipuzzle levels get a fresh puzzle id from the factory.
                        // UpdatePuzzleSettings runs first so the factory sees the level's format
                        // and base id.
                        UpdatePuzzleSettings();
                        settings.PuzzleSettings.PuzzleId = versus.PuzzleFactory.GetNextPuzzleID(this.random, puzzleSettings, SelectedWorld.LevelSpecificMatchModeSettings[CurrentLevel].MatchLimitSetting.ConfigurationModifierSettings);
                    }
                }

                if (CurrentLevel == Level.PracticePuzzleLevelIndex)
                {
                    // The practice puzzle takes its modifiers from PracticePuzzleInfo and opens
                    // either modifier selection or the difficulty menu first.
                    this.settings.MatchModeSettings.MatchLimitSetting.ConfigurationModifierSettings = this.SelectedWorld.PracticePuzzleInfo.ConfigurationModifierSettings;
                    NavigateTo(versus.CreateGameState(this.SelectedWorld.PracticePuzzleInfo.ShowModifierSelectionBeforeStarting ? GameStateType.SelectModifierFlow : GameStateType.PracticePuzzleDifficultySelectionMenu, hostController), GameStateChangeType.Push);
                }
                else
                {
                    // Play cutscene if appropriate
                    bool hasCutscene = false;
                    if (SupportsCutscenes && SelectedLevel.Cutscenes.Length > 0)
                    {
                        // Only the first pre-level cutscene that has not been seen (or every one,
                        // when the expo setting forces it) plays. When it ends, it replaces itself
                        // with gameplay.
                        for (int i = 0; i < SelectedLevel.Cutscenes.Length; i++)
                        {
                            if (SelectedLevel.Cutscenes[i].PlayBeforeLevel)
                            {
                                LevelStatus levelStatus = profile.GetCurrentLevelStatus();
                                if (!levelStatus.HasSeenCutscene || settings.ExpoSettings.AlwaysPlayCutScenes)
                                {
                                    hasCutscene = true;
                                    GameStateChangeRequest resumeAction = new GameStateChangeRequest(GameStateType.Playing, GameStateChangeType.ReplaceNonOverlay);
                                    NavigateTo(new CutscenePlayer(hostController, versus, soundPlayer, profile, SelectedLevel.Cutscenes[i], resumeAction), GameStateChangeType.Push);
                                    break;
                                }
                            }
                        }
                    }

                    // A trial profile on a level without a puzzle override gets the upsell
                    // instead. hasCutscene is reused here to mean a navigation has already been
                    // issued.
                    if (profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly && SelectedLevel != null && SelectedLevel.PuzzleIdOverride == -1)
                    {
                        ShowTrialExpired();
                        hasCutscene = true;
                    }

                    // Gameplay is pushed directly only when no cutscene or upsell took over.
                    if (!hasCutscene)
                    {
                        NavigateTo(versus.CreateGameState(GameStateType.Playing, null), GameStateChangeType.Push);
                    }
                }
            }
        }

        public bool IsCleared(int levelId)
        {
            return IsCleared(levelId, false);
        }

        /// <summary>
        /// The unlock flag wins over everything. The current level reports uncleared while its hop
        /// is pending, unless ignoreHop is set. Otherwise a skipped level counts as cleared.
        /// </summary>
        public bool IsCleared(int levelId, bool ignoreHop)
        {
            if (UnlockEverythingHack)
            {
                return true;
            }

            if (levelId == SelectedLevelId && SelectedLevel.IsPendingHop && !ignoreHop)
            {
                return false;
            }

            LevelStatus levelStatus = profile.GetLevelStatus(levelId);
            return levelStatus.IsCleared() || levelStatus.IsSkipped;
        }

        public bool IsSkipped(int levelId)
        {
            // Reads the raw status; the unlock flag does not affect it.
            LevelStatus levelStatus = profile.GetLevelStatus(levelId);
            return levelStatus.IsSkipped;
        }

        public int TimeSquashed(int levelId)
        {
            // Only the current level has a squash count; any other id returns 0.
            if (levelId != SelectedLevelId)
            {
                return 0;
            }
            return SelectedLevel.TimesSquashed;
        }

        /// <summary>
        /// levelId here is a level index, or -1 or 100 for world moves, or the practice index. The
        /// level before the requested one must already be cleared, and the practice puzzle must be
        /// unlocked.
        /// </summary>
        public void TakeActionOnLevel(int levelId)
        {
            if (IsComplete)
            {
                return;
            }

            // Cannot select a level that has not been cleared in linear order
            if (levelId > 0 && levelId < SelectedWorld.Levels.Length && !IsCleared(SelectedWorld.Levels[levelId - 1].LevelIdWithOverride))
            {
                return;
            }

            // PRACTICE PUZZLE
            if (levelId == Level.PracticePuzzleLevelIndex)
            {
                if (!IsCurrentWorldPracticePuzzleUnlocked())
                {
                    return;
                }

                // Asking for the practice puzzle a second time starts it; the first request walks
                // to the connecting level if needed and then onto the puzzle.
                if (targetLevel == levelId)
                {
                    PlayerAvatar.Enqueue(new StartLevel(this));
                }
                else
                {
                    if (targetLevel != SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex)
                    {
                        TakeActionOnLevelInternal(SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex);
                    }

                    MoveToPracticePuzzle();
                }

                targetLevel = levelId;
                return;
            }

            // NEXT WORLD
            if (levelId >= SelectedWorld.Levels.Length && !IsCleared(SelectedWorld.Levels[SelectedWorld.Levels.Length - 1].LevelIdWithOverride))
            {
                // Fall back to the first uncleared level of this world
                for (int i = 0; i < SelectedWorld.Levels.Length; i++)
                {
                    levelId = i;
                    if (!IsCleared(SelectedWorld.Levels[i].LevelIdWithOverride))
                    {
                        break;
                    }
                }
            }

            // When the avatar is free the move begins at once; otherwise only the target is
            // recorded, and a repeated request for that target queues the level start.
            if (ActivelyMovingAvatar.CanAct && !IsTransitioning && !isChangingWorlds)
            {
                TakeActionOnLevelInternal(levelId);
            }
            else
            {
                // Pressing start twice commits to the level
                if (targetLevel == levelId)
                {
                    PlayerAvatar.Enqueue(new StartLevel(this));
                }
                else
                {
                    targetLevel = levelId;
                }
            }
        }

        /// <summary>
        /// An id at a world boundary always counts as latest. Any other id n is latest when id n-1
        /// is cleared and id n is not.
        /// </summary>
        public bool IsLatestLevel(int levelId)
        {
            if (levelId % Level.IdToWorldOffset == 0)
            {
                return true;
            }

            int previousLevelId = (levelId % 100 != 0) ? levelId - 1 : levelId / 100 + /* numberOfLevels */ 30 - 1;
            return IsCleared(previousLevelId) && !IsCleared(levelId);
        }

        /// <summary>
        /// Trial worlds never offer a practice puzzle. Elsewhere, level index 19 must be cleared
        /// (ignoring a pending hop) and the flag set by Enter or ChangeWorld must be on.
        /// </summary>
        public bool IsCurrentWorldPracticePuzzleUnlocked()
        {
            if (SelectedWorld != null && SelectedWorld.IsTrialWorld)
            {
                return false;
            }

            int levelId = (SelectedWorld.Index + 1) * Level.IdToWorldOffset + 19;
            return IsCleared(levelId, true) && ShouldShowPracticePuzzle;
        }

        internal bool MoveToNextWorld(int targetWorld)
        {
            // For trial profiles, every next-world request shows the upsell and reports no change.
            if (profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly)
            {
                ShowTrialExpired();
                return false;
            }
            else
            {
                // Only a one-step move to the adjacent world is accepted, and only while no other
                // world change is running.
                if (profile.SelectedWorld + 1 != targetWorld || isChangingWorlds)
                {
                    return false;
                }
                else
                {
                    // World index 11 is the last, so from there the method returns false and
                    // nothing changes.
                    bool hasNextWorld = profile.SelectedWorld < 11;
                    if (hasNextWorld)
                    {
                        World nextWorld = GetWorld(profile.SelectedWorld + 1, this.profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly);

                        // Changing upward, but we're changing the position below
                        Vector2 position = GetPositionFor(nextWorld.Levels[0]);
                        switch (SelectedWorld.TransitionOutType)
                        {
                            case TransitionType.SlideDown:
                                position.Y += 10.8f;
                                break;
                            case TransitionType.SlideUp:
                                position.Y -= 10.8f;
                                break;
                            case TransitionType.SlideLeft:
                                position.X += 19.2f;
                                break;
                            case TransitionType.SlideRight:
                                position.X -= 19.2f;
                                break;

                        }

                        ShouldHighlightLevel = false;
                        // ChangeWorld(true) resets the level to 0 and sets the transition type
                        // from the world being left.
                        ChangeWorld(true);
                        ActivelyMovingAvatar = PlayerAvatar;
                    }

                    return hasNextWorld;
                }
            }
        }

        internal bool MoveToPreviousWorld(int targetWorld)
        {
            // Accepts only a one-step move back, and only while no other world change is running;
            // from world 0 it returns false.
            if (profile.SelectedWorld - 1 != targetWorld || isChangingWorlds)
            {
                return false;
            }
            else
            {
                bool hasPreviousWorld = profile.SelectedWorld > 0;
                if (hasPreviousWorld)
                {
                    World previousWorld = GetWorld(profile.SelectedWorld - 1, this.profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly);

                    // Changing downward, but we're changing the position up
                    Vector2 position = GetPositionFor(previousWorld.Levels[previousWorld.Levels.Length - 1]);
                    switch (previousWorld.TransitionInType)
                    {
                        case TransitionType.SlideDown:
                            position.Y += 10.8f;
                            position.Y -= 0.5f;
                            break;
                        case TransitionType.SlideUp:
                            position.Y -= 10.8f;
                            position.Y += 0.5f;
                            break;
                        case TransitionType.SlideLeft:
                            position.X += 19.2f;
                            position.X -= 0.6f;
                            break;
                        case TransitionType.SlideRight:
                            position.X -= 19.2f;
                            position.X += 0.6f;
                            break;

                    }

                    ShouldHighlightLevel = false;
                    // ChangeWorld(false) lands on the previous world's last level and uses that
                    // world's entry transition.
                    ChangeWorld(false);
                    ActivelyMovingAvatar = PlayerAvatar;
                }

                return hasPreviousWorld;
            }
        }

        /// <summary>
        /// Switches the profile's world and resets position, avatars, the practice flag, the avatar
        /// selector, the saved id and the puzzle settings. Transition types are read before
        /// profile.SelectedWorld changes, because SelectedWorld is derived from it.
        /// </summary>
        internal void ChangeWorld(bool shouldAdvance)
        {
            isChangingWorlds = true;
            int currentWorldId = profile.SelectedWorld;
            if (shouldAdvance)
            {
                transitionType = SelectedWorld.TransitionOutType;
                profile.SelectedWorld++;
                CurrentLevel = 0;
                targetLevel = 0;
                // When advancing, the main boss avatar becomes the one whose CanAct gates input.
                ActivelyMovingAvatar = MainBossAvatar;
            }
            else
            {
                transitionType = GetWorld(profile.SelectedWorld - 1, this.profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly).TransitionInType;
                profile.SelectedWorld--;
                // Going back lands on the last level index, given by Level.NumberOfLevels rather
                // than by that world's Levels length.
                CurrentLevel = Level.NumberOfLevels - 1;
                targetLevel = Level.NumberOfLevels - 1;
            }

            // Avatars are rebuilt only after the world and level change, so the player lands on
            // the new world's spot.
            ResetAvatars(!shouldAdvance, shouldAdvance);

            int levelId = (SelectedWorld.Index + 1) * Level.IdToWorldOffset + 19;
            ShouldShowPracticePuzzle = IsCleared(levelId);
            avatarSelector.CurrentWorld = SelectedWorld;

            profile.SelectedLevelId = SelectedLevelId;
            UpdatePuzzleSettings();

            int previousWorld = currentWorldId;
            int newWorldId = profile.SelectedWorld;
        }

        /// <summary>
        /// Applies one level step without bounds checks; callers keep the result in range. The
        /// practice flag takes priority, leaving the practice puzzle always returns to its
        /// connecting level, and otherwise the index moves by one.
        /// </summary>
        internal void ChangeLevel(bool shouldAdvance, bool shouldGoToPracticeLevelFromNeighboringLevel)
        {
            soundPlayer.Play(Ship.CalculateMoveSound((int)PlayerAvatar.AvatarType.Value));

            if (shouldGoToPracticeLevelFromNeighboringLevel)
            {
                CurrentLevel = Level.PracticePuzzleLevelIndex; // Special index for practice puzzle
            }
            else if (CurrentLevel == Level.PracticePuzzleLevelIndex)
            {
                // Leaving the practice puzzle to go to a normal level always goes to the connecting level
                CurrentLevel = SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex;
            }
            else if (shouldAdvance)
            {
                CurrentLevel++;
            }
            else
            {
                CurrentLevel--;
            }

            // Saves the new position, reloads the puzzle settings, and re-places only the player
            // avatar.
            profile.SelectedLevelId = SelectedLevelId;
            bool wasCleared = IsCleared(SelectedLevelId);
            UpdatePuzzleSettings();

            for (int i = 0; i < avatars.Count; i++)
            {
                if (avatars[i].IsPlayer)
                {
                    avatars[i].AvatarPosition = GetPositionForCurrentLevel();
                }
            }
        }

        /// <summary>
        /// Offsets the level's grid position vertically so the avatar sits on the tile, with a
        /// per-type offset. For example, a standard level gives a y correction of -0.45 when
        /// uncleared and -0.4 when cleared; infinipuzzles give -0.55 or -0.45; all other types give
        /// -0.5.
        /// </summary>
        internal Vector2 GetPositionForCurrentLevel()
        {
            Vector2 basePosition = GetPositionFor(SelectedLevel);
            Vector2 correction = Vector2.Zero;
            bool isCleared = IsCleared(SelectedLevel.LevelIdWithOverride);
            bool isSkipped = IsSkipped(SelectedLevel.LevelIdWithOverride);


            switch (SelectedLevel.LevelType)
            {
                case Models.PuzzleMode.LevelType.Standard:
                    correction = new Vector2(0f, ((-0.5f) + 0.05f)); // To center the player on the square.
                    if (isCleared)
                    {
                        correction = new Vector2(0f, ((-0.45f) + 0.05f));
                    }
                    break;
                case Models.PuzzleMode.LevelType.InfinipuzzleThreeSegment:
                case Models.PuzzleMode.LevelType.InfinipuzzleFourSegment:
                case Models.PuzzleMode.LevelType.InfinipuzzleTwelveSegments:
                    correction = new Vector2(0f, -0.55f);
                    if (isCleared)
                    {
                        correction = new Vector2(0f, -0.45f);
                    }
                    break;
                default:
                    correction = new Vector2(0f, -0.5f); // To center the player on the square.
                    break;
            }

            return basePosition + correction;
        }

        private static Vector2 ConvertColumnAndRowToVector2(float column, float row)
        {
            // For example, column 5 and row 3 give (-6 + 6, -4.2 + 3.6), which is (0, -0.6).
            return new Vector2(-6.0f + TileSize * column, -4.2f + TileSize * row);
        }

        private bool OnInputInternal(ActionType inputType)
        {
            // Repeats the OnInput gate, so direct calls are dropped during selection, silhouette,
            // transitions or world changes.
            if (isLevelSelected || ShowSilhouette || IsTransitioning || isChangingWorlds)
            {
                return true;
            }

            bool didMove = false;
            if (inputType.Matches(ActionType.SelectOption))
            {
                StartLevel();
                didMove = true;
            }
            else if (inputType.Matches(ActionType.MenuUp))
            {
                // A direction is taken only when it leads to an adjacent level or the practice
                // puzzle and that move is allowed; anything else plays a bump animation in that
                // direction.
                if (IsValidMove(0, -1) && CanMove(0, -1))
                {
                    Move(0, -1);
                }
                else
                {
                    // bump
                    Bump(0, -1);
                }
                didMove = true;
            }
            else if (inputType.Matches(ActionType.MenuDown))
            {
                if (IsValidMove(0, 1) && CanMove(0, 1))
                {
                    Move(0, 1);
                }
                else
                {
                    // bump
                    Bump(0, 1);
                }
                didMove = true;
            }
            else if (inputType.Matches(ActionType.MenuLeft))
            {
                if (IsValidMove(-1, 0) && CanMove(-1, 0))
                {
                    Move(-1, 0);
                }
                else
                {
                    // bump
                    Bump(-1, 0);
                }
                didMove = true;
            }
            else if (inputType.Matches(ActionType.MenuRight))
            {
                if (IsValidMove(1, 0) && CanMove(1, 0))
                {
                    Move(1, 0);
                }
                else
                {
                    // bump
                    Bump(1, 0);
                }
                didMove = true;
            }
            else if (inputType.Matches(ActionType.CloseMenu) || inputType.Matches(ActionType.KeyboardCloseMenu))
            { // back
                NavigateBack();
                soundPlayer.Play(SoundEffect.BackToMapStinger);
                didMove = true;
            }
            else if (inputType.Matches(ActionType.Change) && SupportsCutscenes && IsCleared(SelectedLevelId) && SelectedLevel.Cutscenes.Length > 0)
            {
                GameStateChangeRequest resumeAction = new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop);
                NavigateTo(new CutscenePlayer(hostController, versus, soundPlayer, profile, CutscenePlayer.Merge(SelectedLevel.Cutscenes), resumeAction), GameStateChangeType.Push);
                didMove = true;
            }
            else if (inputType.Matches(ActionType.PreviousWorld))
            {
                // -1 and 100 lie outside any world's level range, so TakeActionOnLevel treats them
                // as previous-world and next-world requests.
                TakeActionOnLevel(-1);
            }
            else if (inputType.Matches(ActionType.NextWorld))
            {
                TakeActionOnLevel(100);
            }

            return didMove;
        }

        /// <summary>
        /// Handles a request to go to or start a level, given as an index. It decides whether the
        /// move is quick, starts the level when it is already the current one, or clamps the
        /// target, picks a landing level and queues the move or world change.
        /// </summary>
        private void TakeActionOnLevelInternal(int levelId)
        {
            // For distance purposes the practice puzzle counts as its connecting level.
            int currentActualLevelId = CurrentLevel == Level.PracticePuzzleLevelIndex ? SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex : CurrentLevel;
            int desiredActualLevelId = levelId == Level.PracticePuzzleLevelIndex ? SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex : levelId;
            int MOVE_QUICKLY_BONUS = CurrentLevel != Level.PracticePuzzleLevelIndex && levelId != Level.PracticePuzzleLevelIndex ? 0 : 1;
            // A move is quick when it leaves the world or when the distance plus the practice
            // bonus reaches LevelsToMoveQuickly. For example, from the practice puzzle with
            // connecting level 19 to level 21: |19 - 21| + 1 = 3, which is not quick.
            IsMovingQuickly = levelId < 0 || levelId >= 100 || !(Math.Abs(currentActualLevelId - (levelId + Level.NumberOfLevels) % Level.NumberOfLevels) + MOVE_QUICKLY_BONUS < LevelsToMoveQuickly);

            if (CurrentLevel == levelId)
            { // Pressing start again on same level then if on boss battle level, skip directly to next world level; else pressing start twice commits to the level
                // With the expo skip setting, a request for the last level while already on it
                // jumps to the next world instead of starting.
                if (settings.ExpoSettings.SkipBossBattleInOverworld)
                {
                    // If on the last level of the world
                    if (CurrentLevel == Level.NumberOfLevels - 1)
                    {
                        MoveToNextWorld(SelectedWorldIndex + 1);
                    }
                    else
                    {
                        PlayerAvatar.Enqueue(new StartLevel(this));
                    }
                }
                else
                {
                    PlayerAvatar.Enqueue(new StartLevel(this));
                }
            }
            else
            {
                // The world-change flags come from the unclamped index; the index is then clamped
                // into the world.
                bool nextWorld = levelId >= SelectedWorld.Levels.Length;
                bool previousWorld = levelId < 0;
                levelId = Math.Min(SelectedWorld.Levels.Length - 1, Math.Max(0, levelId));

                int landingLevel = 0;
                // A target at the last index lands on the first level whose raw status is
                // uncleared, or on the last index if every level is cleared.
                if (levelId == SelectedWorld.Levels.Length - 1)
                {
                    for (int i = 0; i < Level.NumberOfLevels; i++)
                    {
                        landingLevel = i;
                        int id = (Level.IdToWorldOffset * (SelectedWorldIndex + 1)) + i;
                        LevelStatus levelStatus = profile.GetLevelStatus(id);
                        if (!levelStatus.IsCleared())
                        {
                            break;
                        }
                    }
                }
                else
                {
                    landingLevel = levelId;
                }

                targetLevel = landingLevel;
                // When the landing level is the current one, no ChangingLevel is queued, so a
                // pending world change is started here directly.
                if (targetLevel == CurrentLevel)
                {
                    // Trigger next world action, which otherwise never triggers
                    if (nextWorld)
                    {
                        if (targetLevel == SelectedWorld.Levels.Length - 1)
                        {
                            MoveToNextWorld(SelectedWorldIndex + 1);
                        }
                    }
                    else if (previousWorld)
                    {
                        MoveToPreviousWorld(SelectedWorldIndex - 1);
                    }
                }
                else
                {
                    // The queued state carries the target and the world-change flags along with
                    // the current world's index.
                    PlayerAvatar.Enqueue(new ChangingLevel(this, targetLevel, nextWorld, previousWorld, SelectedWorld.Index));
                }
            }

            DrainActionQueue();
        }

        private void DrainActionQueue()
        {
        }

        private ActionType ConvertTransitionTypeToAction(TransitionType transitionType)
        {
            // Maps a slide to the opposite menu direction: SlideDown gives MenuUp and SlideUp
            // gives MenuDown. Left and right keep their direction, and any other transition type
            // throws.
            switch (transitionType)
            {
                case TransitionType.SlideDown:
                    return ActionType.MenuUp;
                case TransitionType.SlideLeft:
                    return ActionType.MenuLeft;
                case TransitionType.SlideRight:
                    return ActionType.MenuRight;
                case TransitionType.SlideUp:
                    return ActionType.MenuDown;
            }

            throw new System.NotImplementedException("TransitionType " + transitionType + " not implemented in Overworld.ConvertTransitionTypeToAction");
        }

        private Level GetNextLevel()
        {
            // At or past the last index (by Level.NumberOfLevels) there is no next level, so it
            // returns null.
            if (CurrentLevel >= Level.NumberOfLevels - 1)
            {
                return null;
            }

            return SelectedWorld.Levels[CurrentLevel + 1];
        }

        private Level GetPreviousLevel()
        {
            // From the practice puzzle, the previous level is its connecting level.
            if (CurrentLevel == Level.PracticePuzzleLevelIndex)
            {
                return SelectedWorld.Levels[SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex];
            }

            if (CurrentLevel <= 0)
            {
                return null;
            }

            return SelectedWorld.Levels[CurrentLevel - 1];
        }

        private bool IsMoveOntoPracticePuzzle(int column, int row)
        {
            // Compares the grid step from the current level to the practice puzzle with the
            // pressed direction. For example, a puzzle at (4,2) and a current level at (4,3) give
            // (0,-1), which matches MenuUp.
            Vector2 diff = SelectedWorld.PracticePuzzleInfo.Level.Position - SelectedLevel.Position;
            return diff.X == column && diff.Y == row;
        }

        private bool IsValidMove(int column, int row)
        {
            return IsMoveBackward(column, row) || IsMoveForward(column, row) || IsMoveOntoPracticePuzzle(column, row);
        }

        private bool IsMoveBackward(int column, int row)
        {
            // On the first level there is no previous level, so the step away from the next level
            // counts as backward. For example, level 0 at (0,0) with level 1 at (1,0) makes left,
            // (-1,0), the backward direction.
            Vector2 diff = GetPreviousLevel() != null ? GetPreviousLevel().Position - SelectedLevel.Position : SelectedLevel.Position - GetNextLevel().Position;
            return diff.X == column && diff.Y == row;
        }

        private bool IsMoveForward(int column, int row)
        {
            // An id ending in 99 is the practice puzzle, which has no forward move.
            if (SelectedLevel.LevelIdWithOverride % 100 == 99)
            {
                return false;
            }

            // On the last level, the step away from the previous level counts as forward.
            Vector2 diff = GetNextLevel() != null ? GetNextLevel().Position - SelectedLevel.Position : SelectedLevel.Position - GetPreviousLevel().Position;
            return diff.X == column && diff.Y == row;
        }

        private bool CanMove(int column, int row)
        {
            // The practice puzzle check runs first because its direction can coincide with a
            // forward or backward step.
            if (IsMoveOntoPracticePuzzle(column, row))
            {
                return IsCurrentWorldPracticePuzzleUnlocked();
            }

            if (IsMoveForward(column, row))
            {
                // Forward requires the current level to be cleared, and is blocked only on the
                // last level of world 11.
                return IsCleared(SelectedLevelId) && (SelectedWorldIndex < 11 || CurrentLevel < Level.NumberOfLevels - 1);
            }
            else
            {
                // Backward is blocked only on the first level of the first world.
                return SelectedWorldIndex > 0 || CurrentLevel > 0;
            }
        }

        private void Move(int column, int row)
        {
            if (IsMoveForward(column, row))
            {
                // Repeats the CanMove checks before dispatching, in forward, backward, practice
                // order.
                if (IsCleared(SelectedLevelId) && (SelectedWorldIndex < 11 || CurrentLevel < Level.NumberOfLevels - 1))
                {
                    MoveToNextLevel();
                }
            }
            else if (IsMoveBackward(column, row))
            {
                if (SelectedWorldIndex > 0 || CurrentLevel > 0)
                {
                    MoveToPreviousLevel();
                }
            }
            else if (IsMoveOntoPracticePuzzle(column, row))
            {
                MoveToPracticePuzzle();
            }
        }

        private void Bump(int col, int row)
        {
            PlayerAvatar.Enqueue(new Bumping(PlayerAvatar, col, row, soundPlayer));
        }

        /// Returns true if they didn't skip to a new world
        private bool MoveToNextLevel()
        {
            if (CurrentLevel == Level.PracticePuzzleLevelIndex)
            {
                // Don't do anything for normal moves from practice puzzle
                return false;
            }

            if (CurrentLevel >= SelectedWorld.Levels.Length - 1)
            {
                MoveToNextWorld(SelectedWorldIndex + 1);
                return false;
            }
            else
            {
                targetLevel = targetLevel + 1;

                PlayerAvatar.Enqueue(new ChangingLevel(this, targetLevel, false, false, SelectedWorld.Index));
                return true;
            }
        }

        private void MoveToPreviousLevel()
        {
            // At index 0, a step back becomes a previous-world request.
            if (CurrentLevel < 1)
            {
                MoveToPreviousWorld(SelectedWorldIndex - 1);
            }
            else if (CurrentLevel == Level.PracticePuzzleLevelIndex)
            {
                // If on the practice puzzle, move back to the connecting level
                targetLevel = SelectedWorld.PracticePuzzleInfo.ConnectingLevelIndex;
                PlayerAvatar.Enqueue(new ChangingLevel(this, targetLevel, false, false, SelectedWorld.Index));
            }
            else
            {
                // Steps targetLevel rather than CurrentLevel, for the same queuing reason as
                // MoveToNextLevel.
                targetLevel = targetLevel - 1;
                PlayerAvatar.Enqueue(new ChangingLevel(this, targetLevel, false, false, SelectedWorld.Index));
            }
        }

        private void MoveToPracticePuzzle()
        {
            PlayerAvatar.Enqueue(new ChangingLevel(this, Level.PracticePuzzleLevelIndex, false, false, SelectedWorld.Index));
        }

        /// <summary>
        /// Does nothing on the practice puzzle. Otherwise it sets the puzzle id from the world and
        /// level index unless the level overrides it, sets the level's puzzle format, and preloads
        /// standard levels only. For example, with NumberOfLevels of 30, world 2 level 4 gives id
        /// 64.
        /// </summary>
        private void UpdatePuzzleSettings()
        {
            if (CurrentLevel != Level.PracticePuzzleLevelIndex)
            {
                if (SelectedWorld.Levels[CurrentLevel].PuzzleIdOverride == -1)
                {
                    puzzleSettings.PuzzleId = (profile.SelectedWorld * Level.NumberOfLevels + CurrentLevel); // Based on world.
                }
                else
                {
                    puzzleSettings.PuzzleId = SelectedWorld.Levels[CurrentLevel].PuzzleIdOverride;
                }

                puzzleSettings.PuzzleFormat = SelectedWorld.LevelSpecificMatchModeSettings[CurrentLevel].PuzzleFormat;
                if (this.SelectedWorld.Levels[CurrentLevel].LevelType == LevelType.Standard)
                {
                    versus.PuzzleFactory.PreloadPuzzle(puzzleSettings, SelectedWorld.LevelSpecificMatchModeSettings[CurrentLevel].MatchLimitSetting.ConfigurationModifierSettings);
                }

            }
        }

        private void ShowTrialExpired()
        {
            // The purchase path replaces the upsell with gameplay, and the cancel path pops back
            // to the map.
            GameStateChangeRequest newAction = new GameStateChangeRequest(GameStateType.Playing, GameStateChangeType.Replace);
            GameStateChangeRequest cancelAction = new GameStateChangeRequest(GameStateType.Overworld, GameStateChangeType.Pop);

            // The viral pack is offered entitlements that unlock story play; the other trial path
            // is offered everything except the viral and arcade-start entitlements.
            if (profile.Entitlement.Name == StringId.ViralSku)
            {
                NavigateTo(new TrialExpired(this.soundPlayer, this.versus, this.profile, this.hostController, e => e.CanPlayStory == FeatureAvailability.Unlocked, newAction, cancelAction, entitlementManager,
                                            StringId.TrialStoryExpired, profile.Entitlement.Name == StringId.ViralSku ? StringId.TrialStoryExplanationViral : StringId.TrialStoryExplanation, StringId.TrialStoryDismiss,
                                            new IconId[] { IconId.UpsellStory, IconId.UpsellArcade, IconId.UpsellModifiers, IconId.UpsellExtras },
                                            new StringId[] { StringId.TrialStoryBlurb, StringId.TrialArcadeBlurb, StringId.TrialModifiersBlurb, StringId.TrialExtrasBlurb }, true
                                            , TrialExpired.UpsellReason.StoryModeComplete), GameStateChangeType.Push);
            }
            else
            {
                // Starter Pack
                IconId[] icons = new[] {                        IconId.UpsellNoLimit,                       IconId.UpsellExtras,        IconId.UpsellStory,         IconId.UpsellArcade,        IconId.UpsellModifiers  };
                // Each blurb lines up by position with the icon in the array above.
                StringId[] strings = new[] {                    StringId.TrialNoLimitsBlurb,                StringId.TrialExtrasBlurb,  StringId.TrialStoryBlurb,   StringId.TrialArcadeBlurb,  StringId.TrialModifiersBlurb };

                // This upsell becomes a root state with no purchase or cancel request and replaces
                // the non-overlay states, using the profile's own entitlement manager.
                NavigateTo(new TrialExpired(this.soundPlayer, this.versus, this.profile, this.hostController, e => e.Name != StringId.ViralSku && e.Name != StringId.StartArcade, null, null, profile.EntitlementManager,
                                            StringId.ThanksForPlaying, StringId.TrialExitUpsellDescription, StringId.BackKeyPrompt, StringId.TrialArcadeUpgrade,
                                            StringId.StarterPackerUpgradeBullet1, StringId.StarterPackerUpgradeBullet2, StringId.StarterPackerUpgradeBullet3, StringId.ViralPackUpgradeBullet2, icons, strings, true
                                            , TrialExpired.UpsellReason.Unknown) { IsRootState = true, ConfirmState = this },
                            GameStateChangeType.ReplaceNonOverlay); // Starter pack expiry now quits
            }
        }
    }
}
