using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 4, the Sausage King's map. Its levels play with StaggeredBlockLock, the modifier it unlocks,
    /// and its boss battles are against the Queen Bee.
    /// </summary>
    public class World4 : World
    {
        /// <summary>
        /// The first argument, 3, is one less than the world number, as in every world here. The
        /// second avatar is the boss, and StaggeredBlockLock is the twist. Every cutscene, stat and
        /// music value names World 4, so a copy has to rename them all.
        /// </summary>
        public World4()
            : base(
                3,
                AvatarType.SausageKing,
                AvatarType.QueenBee,
                BackgroundType.SausageKingPuzzle,
                ConfigurationModifier.StaggeredBlockLock,
                World4CutscenesHelper.SceneForLevel(CutsceneId.World4Cutscene1, CutsceneId.World4Cutscene2, CutsceneId.World4Cutscene3, CutsceneId.World4Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld4, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld4, StatType.DateWorld4Started, StatType.EasiestWorld4Puzzle, StatType.EasiestWorld4PuzzleAttempts, StatType.HardestWorld4Puzzle, StatType.HardestWorld4PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld4,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld4,
                StatType.DateWorld4Completed,
                Music.SausageKingMap)
        {
        }
    }
}
