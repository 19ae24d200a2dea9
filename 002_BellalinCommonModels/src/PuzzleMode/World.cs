using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.PuzzleMode.Worlds;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    /// <summary>
    /// Base for a campaign world; concrete worlds set the avatar, scenery, music, levels and
    /// per-level match rules through one of the two constructors.
    /// </summary>
    public abstract class World
    {
        #region Constructors
        
        /// <summary>
        /// Picks match rules per level from its type instead of taking a list; this chains to the
        /// other constructor with null, then fills the array afterwards.
        /// </summary>
        protected World(
            int index,
            AvatarType player,
            BackgroundType backgroundType,
            TransitionType transitionInType,
            TransitionType transitionOutType,
            MatchModeSettings matchModeSettings,
            MatchModeSettings infinipuzzleSettings,
            MatchModeSettings bossSettings,
            List<Level> levels,
            PracticePuzzleInfo practicePuzzleInfo,
            List<WorldTransitionArrow> worldTransitionArrows,
            StatType clearedStat,
            Vector2 practicePuzzleRoadPosition,
            WorldTransitionArrow.Direction practicePuzzleRoadDirection,
            Music music)
            : this (
            index,
            player,
            backgroundType,
            transitionInType, 
            transitionOutType,
            null, // levelSpecificMatchModeSettings
            levels,
            practicePuzzleInfo,
            worldTransitionArrows,
            clearedStat,
            practicePuzzleRoadPosition,
            practicePuzzleRoadDirection,
            music)
        {
            // create one MatchModeSettings for every level, using the default ones, Infinipuzzle settings and boss settings appropriately.
            LevelSpecificMatchModeSettings = new MatchModeSettings[LevelsPerWorld];
            // The loop runs LevelsPerWorld times, so levels must hold at least 30 entries or
            // levels[i] throws; any extra levels get no settings entry.
            for (int i = 0; i < LevelSpecificMatchModeSettings.Length; i++)
            {
                // All three Infinipuzzle segment types share one settings object; a new endless
                // level type must be added here or it falls through to the regular settings.
                if (levels[i].LevelType == LevelType.InfinipuzzleThreeSegment
                    || levels[i].LevelType == LevelType.InfinipuzzleFourSegment
                    || levels[i].LevelType == LevelType.InfinipuzzleTwelveSegments)
                {
                    // The same instance is shared by every endless level, so changing it affects
                    // all of them.
                    LevelSpecificMatchModeSettings[i] = infinipuzzleSettings;
                }
                else if (levels[i].LevelType == LevelType.BossBattle)
                {
                    LevelSpecificMatchModeSettings[i] = bossSettings;
                }
                else
                {
                    LevelSpecificMatchModeSettings[i] = matchModeSettings;
                }
            }
        }

        // we use this one to initialize the system-defined worlds which have the ability to have custom MatchModeSettings for each level, or the default ones otherwise
        protected World(
            int index,
            AvatarType player,
            BackgroundType backgroundType,
            TransitionType transitionInType,
            TransitionType transitionOutType,
            List<MatchModeSettings> levelSpecificMatchModeSettings,
            List<Level> levels,
            PracticePuzzleInfo practicePuzzleInfo,
            List<WorldTransitionArrow> worldTransitionArrows,
            StatType clearedStat,
            Vector2 practicePuzzleRoadPosition,
            WorldTransitionArrow.Direction practicePuzzleRoadDirection,
            Music music)
        {
            Index = index;
            Player = player;
            Background = backgroundType;
            TransitionInType = transitionInType; 
            TransitionOutType = transitionOutType;
            // Null is kept as null here, which the chaining constructor relies on before it builds
            // its own array.
            LevelSpecificMatchModeSettings = levelSpecificMatchModeSettings == null ? null : levelSpecificMatchModeSettings.ToArray();
            // Copied into an array, so later changes to the caller's list do not reach the world;
            // a null levels or worldTransitionArrows list throws.
            Levels = levels.ToArray();
            PracticePuzzleInfo = practicePuzzleInfo;
            ClearedStat = clearedStat;
            WorldTransitionArrows = worldTransitionArrows.ToArray();
            PracticePuzzleRoadPosition = practicePuzzleRoadPosition;
            PracticePuzzleRoadDirection = practicePuzzleRoadDirection;
            Music = music;


            // Always false here; only a subclass can set it through the protected setter.
            IsTrialWorld = false;
        }

        /// <summary>
        /// A world of the usual shape (worlds 1 to 11): the layout of CreateLayout with the
        /// three-segment endless puzzle unless another is given, every level played with the
        /// world's one twist (none when null), its four cutscenes at the first level and the three
        /// bosses, boss battles of the world's avatar against one hard computer boss with three
        /// puzzles to win, the practice puzzle left of the twentieth level and an arrow back except
        /// from the first world. The stats are the world's own.
        /// </summary>
        protected World(
            int index,
            AvatarType player,
            AvatarType boss,
            BackgroundType backgroundType,
            ConfigurationModifier? twist,
            CutsceneDefinition[] cutscenes,
            StatType secondsElapsedInPuzzleStat,
            StatType resetsBeforeSolvingStat,
            StatType dateStartedStat,
            StatType easiestPuzzleStat,
            StatType easiestPuzzleAttemptsStat,
            StatType hardestPuzzleStat,
            StatType hardestPuzzleAttemptsStat,
            StatType secondsElapsedInInfinipuzzleStat,
            StatType secondsElapsedInBossBattleStat,
            StatType clearedStat,
            Music music,
            LevelType[] layout = null,
            int trialLevels = 0)
            : this(
                index,
                player,
                backgroundType,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(Twist(twist), secondsElapsedInPuzzleStat, resetsBeforeSolvingStat, dateStartedStat, easiestPuzzleStat, easiestPuzzleAttemptsStat, hardestPuzzleStat, hardestPuzzleAttemptsStat),
                new InfinipuzzleSettings(Twist(twist), secondsElapsedInInfinipuzzleStat, resetsBeforeSolvingStat),
                new BossBattleSettings(Twist(twist), new AvatarType?[] { player, boss }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3, secondsElapsedInBossBattleStat, resetsBeforeSolvingStat),
                CreateLevels(index, layout ?? CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, cutscenes, trialLevels),
                CreatePracticePuzzle(index, Twist(twist), false),
                CreateWorldTransitionArrows(index > 0, true),
                clearedStat,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                music)
        {
        }

        #endregion

        #region Properties

        public int Index { get; private set; }

        public AvatarType Player { get; private set; }

        public BackgroundType Background { get; private set; }

        public TransitionType TransitionInType { get; private set; }

        public TransitionType TransitionOutType { get; private set; }

        public MatchModeSettings[] LevelSpecificMatchModeSettings { get; private set; }

        public Level[] Levels { get; private set; }

        public PracticePuzzleInfo PracticePuzzleInfo { get; private set; }

        public WorldTransitionArrow[] WorldTransitionArrows { get; private set; }

        public StatType ClearedStat { get; private set; }

        public Vector2 PracticePuzzleRoadPosition { get; private set; }

        public WorldTransitionArrow.Direction PracticePuzzleRoadDirection { get; private set; }

        public Music Music { get; private set; }

        public bool IsTrialWorld { get; protected set; }

        #endregion

        public const int LevelsPerWorld = 30;

        /// <summary>
        /// Index kept outside the 0 to 29 range of regular levels so the practice puzzle cannot
        /// collide with one.
        /// </summary>
        public const int PracticePuzzleLevelIndex = 99;
        /// <summary>
        /// Zero-based, so the practice puzzle is tied to the twentieth level.
        /// </summary>
        public const int PracticePuzzleUnlockedLevelIndex = 19;

        /// <summary>
        /// The levels that hold a world's four cutscenes: the first level, the first two bosses
        /// and the last boss.
        /// </summary>
        protected static readonly int[] CutsceneLevelIndices = { 0, 9, 19, 29 };

        /// <summary>
        /// The road to the practice puzzle, half a tile from the practice tile towards the level
        /// it connects to, on its right.
        /// </summary>
        protected static readonly Vector2 PracticePuzzleRoad = new Vector2(0.6f, 0f);

        private const int FirstRow = 2;

        private const int LevelsPerRow = 10;

        /// <summary>
        /// Level types in play order: puzzles, with bosses at 9, 19 and 29 and the endless puzzle
        /// of the given type at 28.
        /// </summary>
        protected static LevelType[] CreateLayout(LevelType endlessType)
        {
            LevelType[] layout = Enumerable.Repeat(LevelType.Standard, LevelsPerWorld).ToArray();
            layout[9] = layout[19] = layout[29] = LevelType.BossBattle;
            layout[28] = endlessType;
            return layout;
        }

        /// <summary>
        /// A fresh settings object with the one twist switched on, or with none.
        /// </summary>
        private static ConfigurationModifierSettings Twist(ConfigurationModifier? twist)
        {
            return twist.HasValue ? new ConfigurationModifierSettings(twist.Value) : new ConfigurationModifierSettings();
        }

        /// <summary>
        /// Lays the levels along three rows of ten, the path turning at each row's end, so it runs
        /// in from the left and out to the right. Each cutscene goes to the level at the same
        /// place in cutsceneLevelIndices. The first trialLevels levels play their own story
        /// puzzle even in a trial.
        /// </summary>
        protected static List<Level> CreateLevels(int index, LevelType[] layout, int[] cutsceneLevelIndices, CutsceneDefinition[] cutscenes, int trialLevels = 0)
        {
            var levels = new List<Level>();
            for (int i = 0; i < layout.Length; i++)
            {
                int row = i / LevelsPerRow;
                int column = row % 2 == 0 ? i % LevelsPerRow : LevelsPerRow - 1 - (i % LevelsPerRow);
                int cutscene = Array.IndexOf(cutsceneLevelIndices, i);
                CutsceneDefinition[] levelCutscenes = cutscene < 0 ? new CutsceneDefinition[0] : new[] { cutscenes[cutscene] };
                int id = (Level.IdToWorldOffset * (index + 1)) + i;
                levels.Add(new Level(id, i < trialLevels ? (index * LevelsPerWorld) + i : -1, -1, column, FirstRow + row, layout[i], 0, levelCutscenes));
            }

            return levels;
        }

        /// <summary>
        /// The practice puzzle sits left of the level it connects to, the twentieth.
        /// </summary>
        protected static PracticePuzzleInfo CreatePracticePuzzle(int index, ConfigurationModifierSettings configurationModifierSettings, bool showModifierSelectionBeforeStarting)
        {
            var level = new Level((Level.IdToWorldOffset * (index + 1)) + Level.PracticePuzzleLevelIndex, -1, FirstRow + 1, LevelType.PracticePuzzle, 0);
            return new PracticePuzzleInfo(PracticePuzzleUnlockedLevelIndex, level, configurationModifierSettings, showModifierSelectionBeforeStarting);
        }

        /// <summary>
        /// Arrows beside the first level, back to the previous world, and beside the last, on to
        /// the next.
        /// </summary>
        protected static List<WorldTransitionArrow> CreateWorldTransitionArrows(bool hasPreviousWorld, bool hasNextWorld)
        {
            var arrows = new List<WorldTransitionArrow>();
            if (hasPreviousWorld)
            {
                arrows.Add(new WorldTransitionArrow(-WorldTransitionArrow.TileOffset, FirstRow, WorldTransitionArrow.Direction.Left, false));
            }

            if (hasNextWorld)
            {
                arrows.Add(new WorldTransitionArrow(LevelsPerRow - 1 + WorldTransitionArrow.TileOffset, FirstRow + 2, WorldTransitionArrow.Direction.Right, true));
            }

            return arrows;
        }
    }
}
