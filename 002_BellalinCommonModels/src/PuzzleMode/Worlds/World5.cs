using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 5, the Queen Bee's map. Its levels play with ColumnFlip, the modifier it unlocks,
    /// and its boss battles are against the Jungle King.
    /// </summary>
    public class World5 : World
    {
        /// <summary>
        /// The first argument, 4, is one less than the world number, as in every world here. The
        /// second avatar is the boss, and ColumnFlip is the twist. Every cutscene, stat and music
        /// value names World 5, so a copied world has to rename them all.
        /// </summary>
        public World5()
            : base(
                4,
                AvatarType.QueenBee,
                AvatarType.JungleKing,
                BackgroundType.QueenBeePuzzle,
                ConfigurationModifier.ColumnFlip,
                World5CutscenesHelper.SceneForLevel(CutsceneId.World5Cutscene1, CutsceneId.World5Cutscene2, CutsceneId.World5Cutscene3, CutsceneId.World5Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld5, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld5, StatType.DateWorld5Started, StatType.EasiestWorld5Puzzle, StatType.EasiestWorld5PuzzleAttempts, StatType.HardestWorld5Puzzle, StatType.HardestWorld5PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld5,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld5,
                StatType.DateWorld5Completed,
                Music.QueenBeeMap)
        {
        }
    }
}
