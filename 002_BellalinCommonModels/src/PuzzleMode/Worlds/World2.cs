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
        /// <summary>
        /// The first argument, 1, is one less than the world number, and the trial's World 1 passes
        /// 0. The second avatar is the boss, and RepeatedColorLock is the twist. Every cutscene,
        /// stat and music value names World 2, so a copy has to rename them all.
        /// </summary>
        public World2()
            : base(
                1,
                AvatarType.GoblinKing,
                AvatarType.SeaQueen,
                BackgroundType.GoblinKingPuzzle,
                ConfigurationModifier.RepeatedColorLock,
                World2CutscenesHelper.SceneForLevel(CutsceneId.World2Cutscene1, CutsceneId.World2Cutscene2, CutsceneId.World2Cutscene3, CutsceneId.World2Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld2, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld2, StatType.DateWorld2Started, StatType.EasiestWorld2Puzzle, StatType.EasiestWorld2PuzzleAttempts, StatType.HardestWorld2Puzzle, StatType.HardestWorld2PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld2,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld2,
                StatType.DateWorld2Completed,
                Music.GoblinKingMap)
        {
        }
    }
}
