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
        /// <summary>
        /// The first argument, 2, is one less than the world number, as in every world here. The
        /// second avatar is the boss, and Sprouts is the twist. Every cutscene, stat and music
        /// value names World 3, so a copied world has to rename them all.
        /// </summary>
        public World3()
            : base(
                2,
                AvatarType.SeaQueen,
                AvatarType.SausageKing,
                BackgroundType.SeaQueenPuzzle,
                ConfigurationModifier.Sprouts,
                World3CutscenesHelper.SceneForLevel(CutsceneId.World3Cutscene1, CutsceneId.World3Cutscene2, CutsceneId.World3Cutscene3, CutsceneId.World3Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld3, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld3, StatType.DateWorld3Started, StatType.EasiestWorld3Puzzle, StatType.EasiestWorld3PuzzleAttempts, StatType.HardestWorld3Puzzle, StatType.HardestWorld3PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld3,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld3,
                StatType.DateWorld3Completed,
                Music.SeaQueenMap)
        {
        }
    }
}
