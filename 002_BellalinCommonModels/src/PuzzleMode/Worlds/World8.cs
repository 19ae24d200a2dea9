using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 8, the Lich King's map. Its levels play with RowShift, the modifier it unlocks,
    /// and its boss battles are against the Queen of Hearts.
    /// </summary>
    public class World8 : World
    {
        /// <summary>
        /// The first argument, 7, is one less than the world number, as in every world here. The
        /// second avatar is the boss, and RowShift is the twist. Every cutscene, stat and music
        /// value names World 8, so a copied world has to rename them all.
        /// </summary>
        public World8()
            : base(
                7,
                AvatarType.LichKing,
                AvatarType.QueenOfHearts,
                BackgroundType.LichKingPuzzle,
                ConfigurationModifier.RowShift,
                World8CutscenesHelper.SceneForLevel(CutsceneId.World8Cutscene1, CutsceneId.World8Cutscene2, CutsceneId.World8Cutscene3, CutsceneId.World8Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld8, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld8, StatType.DateWorld8Started, StatType.EasiestWorld8Puzzle, StatType.EasiestWorld8PuzzleAttempts, StatType.HardestWorld8Puzzle, StatType.HardestWorld8PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld8,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld8,
                StatType.DateWorld8Completed,
                Music.LichKingMap)
        {
        }
    }
}
