using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 1, the Queen of the Nile's map. Its levels play with DoubleShot, the modifier it unlocks,
    /// and its boss battles are against the Goblin King.
    /// </summary>
    public class World1 : World
    {
        public World1()
            : base(
                0,
                AvatarType.QueenOfTheNile,
                BackgroundType.QueenOfTheNilePuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts),
                new InfinipuzzleSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1),
                new BossBattleSettings(
                    new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot), new AvatarType?[] { AvatarType.QueenOfTheNile, AvatarType.GoblinKing }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3,
                    StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
                    StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1),
                CreateLevels(0, CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, World1CutscenesHelper.SceneForLevel(CutsceneId.World1Cutscene1, CutsceneId.World1Cutscene2, CutsceneId.World1Cutscene3, CutsceneId.World1Cutscene4)),
                CreatePracticePuzzle(0, new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot), false),
                CreateWorldTransitionArrows(false, true),
                StatType.DateWorld1Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.QueenOfTheNileMap)
        {
        }
    }
}
