using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 2, the Goblin King's map. Its levels play with RepeatedColorLock, the modifier it unlocks,
    /// and its boss battles are against the Sea Queen.
    /// </summary>
    public class World2 : World
    {
        public World2()
            : base(
                1,
                AvatarType.GoblinKing,
                BackgroundType.GoblinKingPuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts),
                new InfinipuzzleSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2),
                new BossBattleSettings(
                    new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock), new AvatarType?[] { AvatarType.GoblinKing, AvatarType.SeaQueen }, new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard }, 0, BossOrientation.PassingHorizontal, 3,
                    StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
                    StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2),
                CreateLevels(1, CreateLayout(LevelType.InfinipuzzleThreeSegment), CutsceneLevelIndices, World2CutscenesHelper.SceneForLevel(CutsceneId.World2Cutscene1, CutsceneId.World2Cutscene2, CutsceneId.World2Cutscene3, CutsceneId.World2Cutscene4)),
                CreatePracticePuzzle(1, new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock), false),
                CreateWorldTransitionArrows(true, true),
                StatType.DateWorld2Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.GoblinKingMap)
        {
        }
    }
}
