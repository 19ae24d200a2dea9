using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 1 as a trial plays it: the first ten levels, the tenth an endless puzzle, play their
    /// own puzzles, and the rest lead to the upgrade offer.
    /// </summary>
    public class WorldTrial : World
    {
        /// <summary>
        /// Built from World 1's values: index 0, World 1's avatars, cutscenes, stats and music,
        /// with DoubleShot as its twist. Only the layout and the level count passed last are the
        /// trial's own.
        /// </summary>
        public WorldTrial()
            : base(
                0,
                AvatarType.QueenOfTheNile,
                AvatarType.GoblinKing,
                BackgroundType.QueenOfTheNilePuzzle,
                ConfigurationModifier.DoubleShot,
                World1CutscenesHelper.SceneForLevel(CutsceneId.World1Cutscene1, CutsceneId.World1Cutscene2, CutsceneId.World1Cutscene3, CutsceneId.World1Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
                StatType.DateWorld1Completed,
                Music.QueenOfTheNileMap,
                TrialLayout(),
                TrialLevels)
        {
            this.IsTrialWorld = true;
        }

        /// <summary>
        /// Serves as the number of trial levels and, less one, as the index of the endless level:
        /// 10 makes index 9, the tenth level.
        /// </summary>
        private const int TrialLevels = 10;

        private static LevelType[] TrialLayout()
        {
            LevelType[] layout = CreateLayout(LevelType.InfinipuzzleThreeSegment);
            layout[TrialLevels - 1] = LevelType.InfinipuzzleThreeSegment;
            return layout;
        }
    }
}
