using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 7, the Snow Queen's map. Its levels play with NoRepeatedColumns3, the modifier it unlocks,
    /// and its boss battles are against the Lich King.
    /// </summary>
    public class World7 : World
    {
        /// <summary>
        /// The first argument, 6, is one less than the world number, as in every world here. The
        /// second avatar is the boss, and NoRepeatedColumns3 is the twist. Every cutscene, stat and
        /// music value names World 7, so a copy has to rename them all.
        /// </summary>
        public World7()
            : base(
                6,
                AvatarType.SnowQueen,
                AvatarType.LichKing,
                BackgroundType.SnowQueenPuzzle,
                ConfigurationModifier.NoRepeatedColumns3,
                World7CutscenesHelper.SceneForLevel(CutsceneId.World7Cutscene1, CutsceneId.World7Cutscene2, CutsceneId.World7Cutscene3, CutsceneId.World7Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld7, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld7, StatType.DateWorld7Started, StatType.EasiestWorld7Puzzle, StatType.EasiestWorld7PuzzleAttempts, StatType.HardestWorld7Puzzle, StatType.HardestWorld7PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld7,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld7,
                StatType.DateWorld7Completed,
                Music.SnowQueenMap)
        {
        }
    }
}
