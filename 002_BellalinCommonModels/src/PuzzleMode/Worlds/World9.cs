using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 9, the Queen of Hearts' map. Its levels have no twist of their own, and
    /// its boss battles are against the Homecoming King.
    /// </summary>
    public class World9 : World
    {
        /// <summary>
        /// The first argument, 8, is one less than the world number (World 2 passes 1, the trial's
        /// World 1 passes 0). The second avatar is the boss. Every cutscene, stat and music value
        /// names World 9, so a copy has to rename them all.
        /// </summary>
        public World9()
            : base(
                8,
                AvatarType.QueenOfHearts,
                AvatarType.HomecomingKing,
                BackgroundType.QueenOfHeartsPuzzle,
                twist: null,
                World9CutscenesHelper.SceneForLevel(CutsceneId.World9Cutscene1, CutsceneId.World9Cutscene2, CutsceneId.World9Cutscene3, CutsceneId.World9Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld9, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld9, StatType.DateWorld9Started, StatType.EasiestWorld9Puzzle, StatType.EasiestWorld9PuzzleAttempts, StatType.HardestWorld9Puzzle, StatType.HardestWorld9PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld9,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld9,
                StatType.DateWorld9Completed,
                Music.QueenOfHeartsMap)
        {
        }
    }
}
