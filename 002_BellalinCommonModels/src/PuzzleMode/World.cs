using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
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
    }
}
