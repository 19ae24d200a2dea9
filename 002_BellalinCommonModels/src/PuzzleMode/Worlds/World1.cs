/*
 * Builds story-mode world 1 with a constructor that passes fixed values to World: avatars,
 * background, modifier, cutscenes, stat types and map music.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// World 1, the Queen of the Nile's map. Its levels play with DoubleShot, the modifier it unlocks,
    /// and its boss battles are against the Goblin King.
    /// </summary>
    public class World1 : World
    {
        /// <summary>
        /// The constructor only forwards constants. The seven stat types on one line track puzzle
        /// play, then come the infinipuzzle, boss-battle and completion stats, all named for world
        /// 1. The four cutscene ids reach the base through World1CutscenesHelper.SceneForLevel.
        /// </summary>
        public World1()
            : base(
                0,
                AvatarType.QueenOfTheNile,
                AvatarType.GoblinKing,
                BackgroundType.QueenOfTheNilePuzzle,
                ConfigurationModifier.DoubleShot,
                World1CutscenesHelper.SceneForLevel(CutsceneId.World1Cutscene1, CutsceneId.World1Cutscene2, CutsceneId.World1Cutscene3, CutsceneId.World1Cutscene4),
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld1, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld1, StatType.DateWorld1Started, StatType.EasiestWorld1Puzzle, StatType.EasiestWorld1PuzzleAttempts, StatType.HardestWorld1Puzzle, StatType.HardestWorld1PuzzleAttempts,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld1,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld1,
                StatType.DateWorld1Completed,
                Music.QueenOfTheNileMap)
        {
        }
    }
}
