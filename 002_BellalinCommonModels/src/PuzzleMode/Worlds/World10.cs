using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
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
        /// <summary>
        /// The first argument, 9, is one less than the world number, as in every world here (World
        /// 2 passes 1, the trial's World 1 passes 0). The second avatar is the boss. Every
        /// cutscene, stat and music value names World 10, so a copied world has to rename them all.
        /// </summary>
        public World10()
            : base(
                9,
                AvatarType.HomecomingKing,
                AvatarType.DancingQueen,
                BackgroundType.HomecomingKingPuzzle,
                twist: null,
                World10CutscenesHelper.SceneForLevel(CutsceneId.World10Cutscene1, CutsceneId.World10Cutscene2, CutsceneId.World10Cutscene3, CutsceneId.World10Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld10, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld10, StatType.DateWorld10Started, StatType.EasiestWorld10Puzzle, StatType.EasiestWorld10PuzzleAttempts, StatType.HardestWorld10Puzzle, StatType.HardestWorld10PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld10,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld10,
                StatType.DateWorld10Completed,
                Music.HomecomingKingMap)
        {
        }
    }
}
