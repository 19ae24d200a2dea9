using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 6, the Jungle King's map. Its levels play with SecondShotPassThrough, the modifier it unlocks,
    /// and its boss battles are against the Snow Queen.
    /// </summary>
    public class World6 : World
    {
        /// <summary>
        /// The first argument, 5, is one less than the world number, as in every world here. The
        /// second avatar is the boss, and SecondShotPassThrough is the twist. Every cutscene, stat
        /// and music value names World 6, so a copy has to rename them all.
        /// </summary>
        public World6()
            : base(
                5,
                AvatarType.JungleKing,
                AvatarType.SnowQueen,
                BackgroundType.JungleKingPuzzle,
                ConfigurationModifier.SecondShotPassThrough,
                World6CutscenesHelper.SceneForLevel(CutsceneId.World6Cutscene1, CutsceneId.World6Cutscene2, CutsceneId.World6Cutscene3, CutsceneId.World6Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld6, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld6, StatType.DateWorld6Started, StatType.EasiestWorld6Puzzle, StatType.EasiestWorld6PuzzleAttempts, StatType.HardestWorld6Puzzle, StatType.HardestWorld6PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld6,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld6,
                StatType.DateWorld6Completed,
                Music.JungleKingMap)
        {
        }
    }
}
