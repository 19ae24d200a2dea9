using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 9, the Queen of Hearts' map. Its levels have no twist of their own, and
    /// its boss battles are against the Homecoming King.
    /// </summary>
    public class World9 : World
    {
        public World9()
            : base(
                8,
                AvatarType.QueenOfHearts,
                BackgroundType.QueenOfHeartsPuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9, StatType.DateWorld9Started, StatType.EasiestWorld9Puzzle, StatType.EasiestWorld9PuzzleAttempts, StatType.HardestWorld9Puzzle, StatType.HardestWorld9PuzzleAttempts),
                new InfinipuzzleSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9),
                new BossBattleSettings(
                    new ConfigurationModifierSettings(), new AvatarType?[] { AvatarType.QueenOfHearts, AvatarType.HomecomingKing }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3,
                    StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
                    StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9),
                CreateLevels(8, CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, World9CutscenesHelper.SceneForLevel(CutsceneId.World9Cutscene1, CutsceneId.World9Cutscene2, CutsceneId.World9Cutscene3, CutsceneId.World9Cutscene4)),
                CreatePracticePuzzle(8, new ConfigurationModifierSettings(), false),
                CreateWorldTransitionArrows(true, true),
                StatType.DateWorld9Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.QueenOfHeartsMap)
        {
        }
    }
}
