using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 11, the Dancing Queen's map. Its levels have no twist of their own, and
    /// its boss battles are against the King.
    /// </summary>
    public class World11 : World
    {
        /// <summary>
        /// The first argument, 10, is one less than the world number (World 2 passes 1, the trial's
        /// World 1 passes 0). The second avatar is the boss. Every cutscene, stat and music value
        /// names World 11, so a copy has to rename them all.
        /// </summary>
        public World11()
            : base(
                10,
                AvatarType.DancingQueen,
                AvatarType.TheKing,
                BackgroundType.DancingQueenPuzzle,
                twist: null,
                World11CutscenesHelper.SceneForLevel(CutsceneId.World11Cutscene1, CutsceneId.World11Cutscene2, CutsceneId.World11Cutscene3, CutsceneId.World11Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld11, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld11, StatType.DateWorld11Started, StatType.EasiestWorld11Puzzle, StatType.EasiestWorld11PuzzleAttempts, StatType.HardestWorld11Puzzle, StatType.HardestWorld11PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld11,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld11,
                StatType.DateWorld11Completed,
                Music.DancingQueenMap)
        {
        }
    }
}
