using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 11, the Dancing Queen's map. Its levels have no twist of their own, and
    /// its boss battles are against the King.
    /// </summary>
    public class World11 : World
    {
        public World11()
            : base(
                10,
                AvatarType.DancingQueen,
                BackgroundType.DancingQueenPuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11, StatType.DateWorld11Started, StatType.EasiestWorld11Puzzle, StatType.EasiestWorld11PuzzleAttempts, StatType.HardestWorld11Puzzle, StatType.HardestWorld11PuzzleAttempts),
                new InfinipuzzleSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11),
                new BossBattleSettings(
                    new ConfigurationModifierSettings(), new AvatarType?[] { AvatarType.DancingQueen, AvatarType.TheKing }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3,
                    StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
                    StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11),
                CreateLevels(10, CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, World11CutscenesHelper.SceneForLevel(CutsceneId.World11Cutscene1, CutsceneId.World11Cutscene2, CutsceneId.World11Cutscene3, CutsceneId.World11Cutscene4)),
                CreatePracticePuzzle(10, new ConfigurationModifierSettings(), false),
                CreateWorldTransitionArrows(true, true),
                StatType.DateWorld11Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.DancingQueenMap)
        {
        }
    }
}
