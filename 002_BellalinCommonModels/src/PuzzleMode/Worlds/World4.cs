using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 4, the Sausage King's map. Its levels play with StaggeredBlockLock, the modifier it unlocks,
    /// and its boss battles are against the Queen Bee.
    /// </summary>
    public class World4 : World
    {
        public World4()
            : base(
                3,
                AvatarType.SausageKing,
                BackgroundType.SausageKingPuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4, StatType.DateWorld4Started, StatType.EasiestWorld4Puzzle, StatType.EasiestWorld4PuzzleAttempts, StatType.HardestWorld4Puzzle, StatType.HardestWorld4PuzzleAttempts),
                new InfinipuzzleSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4),
                new BossBattleSettings(
                    new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock), new AvatarType?[] { AvatarType.SausageKing, AvatarType.QueenBee }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3,
                    StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
                    StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4),
                CreateLevels(3, CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, World4CutscenesHelper.SceneForLevel(CutsceneId.World4Cutscene1, CutsceneId.World4Cutscene2, CutsceneId.World4Cutscene3, CutsceneId.World4Cutscene4)),
                CreatePracticePuzzle(3, new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock), false),
                CreateWorldTransitionArrows(true, true),
                StatType.DateWorld4Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.SausageKingMap)
        {
        }
    }
}
