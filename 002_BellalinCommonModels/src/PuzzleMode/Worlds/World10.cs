using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 10, the Homecoming King's map. Its levels have no twist of their own, and
    /// its boss battles are against the Dancing Queen.
    /// </summary>
    public class World10 : World
    {
        public World10()
            : base(
                9,
                AvatarType.HomecomingKing,
                BackgroundType.HomecomingKingPuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10, StatType.DateWorld10Started, StatType.EasiestWorld10Puzzle, StatType.EasiestWorld10PuzzleAttempts, StatType.HardestWorld10Puzzle, StatType.HardestWorld10PuzzleAttempts),
                new InfinipuzzleSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10),
                new BossBattleSettings(
                    new ConfigurationModifierSettings(), new AvatarType?[] { AvatarType.HomecomingKing, AvatarType.DancingQueen }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3,
                    StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
                    StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10),
                CreateLevels(9, CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, World10CutscenesHelper.SceneForLevel(CutsceneId.World10Cutscene1, CutsceneId.World10Cutscene2, CutsceneId.World10Cutscene3, CutsceneId.World10Cutscene4)),
                CreatePracticePuzzle(9, new ConfigurationModifierSettings(), false),
                CreateWorldTransitionArrows(true, true),
                StatType.DateWorld10Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.HomecomingKingMap)
        {
        }
    }
}
