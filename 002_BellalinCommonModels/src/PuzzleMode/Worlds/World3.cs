using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 3, the Sea Queen's map. Its levels play with Sprouts, the modifier it unlocks,
    /// and its boss battles are against the Sausage King.
    /// </summary>
    public class World3 : World
    {
        public World3()
            : base(
                2,
                AvatarType.SeaQueen,
                BackgroundType.SeaQueenPuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3, StatType.DateWorld3Started, StatType.EasiestWorld3Puzzle, StatType.EasiestWorld3PuzzleAttempts, StatType.HardestWorld3Puzzle, StatType.HardestWorld3PuzzleAttempts),
                new InfinipuzzleSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3),
                new BossBattleSettings(
                    new ConfigurationModifierSettings(ConfigurationModifier.Sprouts), new AvatarType?[] { AvatarType.SeaQueen, AvatarType.SausageKing }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3,
                    StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
                    StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3),
                CreateLevels(2, CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, World3CutscenesHelper.SceneForLevel(CutsceneId.World3Cutscene1, CutsceneId.World3Cutscene2, CutsceneId.World3Cutscene3, CutsceneId.World3Cutscene4)),
                CreatePracticePuzzle(2, new ConfigurationModifierSettings(ConfigurationModifier.Sprouts), false),
                CreateWorldTransitionArrows(true, true),
                StatType.DateWorld3Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.SeaQueenMap)
        {
        }
    }
}
