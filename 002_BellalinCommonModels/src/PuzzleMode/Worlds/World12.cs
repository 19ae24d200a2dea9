/*
 * Builds the last puzzle-mode world by passing fixed values to the World base constructor: the
 * King avatar, its background, the slide transitions, the map music, the completion stat and a
 * list of thirty level settings. GetLevelSpecificMatchModeSettings builds that list in order, and
 * the order of its Add calls is the order of the entries. The list mixes puzzles with fixed
 * twists, three boss battles at positions 9, 19 and 29, and one infinipuzzle at position 28. The
 * boss battles draw their twists from pools marked Random, and these pools grow from eight
 * modifiers to eleven. The constructor also gives CreateLevels a twelve-segment infinipuzzle
 * layout, seven level positions and seven cutscene ids. Several of those positions fall on the
 * list's boss battles and infinipuzzle.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.PuzzleMode.Worlds
{
    /// <summary>
    /// The constructor passes 11 in three places: as the first base argument, to CreateLevels and
    /// to CreatePracticePuzzle. GetLevelSpecificMatchModeSettings runs while the base arguments are
    /// evaluated, before any World constructor code. That is why it is static and reads no instance
    /// state. The cutscene position array holds seven entries, the same count as the cutscene ids
    /// given to World12CutscenesHelper.SceneForLevel. Counted from zero in the list below, 9, 19
    /// and 29 are the boss battles and 28 is the infinipuzzle. Adding or removing a level moves
    /// every later entry, so these positions would then land on different levels.
    /// </summary>
    public class World12 : World
    {
        /// <summary>
        /// The last world, the King's map, where every twist comes back. Its seven cutscenes play
        /// in order along the path, the last one after the final boss, which leads to the credits.
        /// Its practice puzzle lets the player choose the twists.
        /// </summary>
        public World12()
            : base(
                11,
                AvatarType.TheKing,
                BackgroundType.TheKingPuzzle,
                TransitionType.SlideRight,
                TransitionType.SlideLeft,
                GetLevelSpecificMatchModeSettings(),
                CreateLevels(
                    11,
                    CreateLayout(LevelType.InfinipuzzleTwelveSegments),
                    new[] { 0, 9, 18, 19, 27, 28, 29 },
                    World12CutscenesHelper.SceneForLevel(CutsceneId.World12Cutscene1, CutsceneId.World12Cutscene2, CutsceneId.World12Cutscene3, CutsceneId.World12Cutscene4, CutsceneId.World12Cutscene5, CutsceneId.World12Cutscene6, CutsceneId.World12Cutscene8)),
                CreatePracticePuzzle(11, new ConfigurationModifierSettings(), true),
                CreateWorldTransitionArrows(true, false),
                StatType.DateWorld12Completed,
                PracticePuzzleRoad,
                WorldTransitionArrow.Direction.Right,
                Music.TheKingMap)
        {
        }

        /// <summary>
        /// Returns a new list on each call, filled by appending. The result has 30 entries: 26
        /// PuzzleLevelSettings, 3 BossBattleSettings and 1 InfinipuzzleSettings. Each puzzle passes
        /// its twists straight to the ConfigurationModifierSettings constructor. Each boss instead
        /// starts from an empty settings object and fills it with SetModifier and SetMinMaxRanges.
        /// Nothing is read from outside the method, so every call yields an equal list in the same
        /// order.
        /// </summary>
        private static List<MatchModeSettings> GetLevelSpecificMatchModeSettings()
        {
            var levels = new List<MatchModeSettings>();
            // Entries 0 to 3. Each puzzle names two modifiers taken from the eight that the first
            // two boss pools draw from. Every PuzzleLevelSettings in this method passes the same
            // seven World12 stats in the same order: seconds since the first shot, resets, start
            // date, then easiest and hardest puzzle, each with its attempts. Only the modifiers
            // differ from one puzzle to the next.
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.RowShift), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.Sprouts), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));

            // Entries 4 to 8, the last fixed puzzles before the first boss at position 9.
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));

            // First boss pool: the eight modifiers that the puzzles above use, each marked Random.
            // ShotBlockers, FloatingBlockers and Wildcards are left out here and appear only in
            // the final boss pool.
            var modifierSettings = new ConfigurationModifierSettings();
            modifierSettings.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);
            // The six numbers are not explained here, so change them only by matching the other
            // bosses. They grow across the three bosses: (0,0,1,1,1,1) here, (0,0,2,2,2,2) for the
            // second and (1,1,2,2,3,3) for the last.
            modifierSettings.SetMinMaxRanges(0, 0, 1, 1, 1, 1);
            // Both arrays hold four entries, and their element types are nullable, though no null
            // is used. Slot 0 puts TheKing, the world's own avatar, with PlayerType.Local. Slots 1
            // to 3 put three other avatars with RobotHard.
            AvatarType?[] avatarSequence = { AvatarType.TheKing, AvatarType.SnowQueen, AvatarType.QueenOfHearts, AvatarType.JungleKing };
            PlayerType?[] playerSequence = { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard };
            // Position 9. The first two bosses pass 0, PassingHorizontal and 3, while the last
            // passes 0, TransitioningUp and 5. The time stat is the boss-specific one, but the
            // resets stat is the same puzzle resets stat that every PuzzleLevelSettings here
            // names.
            levels.Add(new BossBattleSettings(
                modifierSettings, avatarSequence, playerSequence, 0, BossOrientation.PassingHorizontal, 3,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));

            // Entries 10 to 14, the first puzzles after the first boss, still with two fixed
            // modifiers each.
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));

            // Entries 15 to 18. Both 18 and the boss at 19 are in the constructor's cutscene
            // positions, so these two neighbours must keep their places.
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.NoRepeatedColumns3), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));

            // A new instance replaces the first boss's object. The SetModifier and SetMinMaxRanges
            // calls below therefore leave the settings already added at position 9 unchanged.
            // Reusing the old object would change it instead.
            modifierSettings = new ConfigurationModifierSettings();
            modifierSettings.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);
            // The eight SetModifier calls above match the first boss's one for one, so only this
            // call sets the second pool apart.
            modifierSettings.SetMinMaxRanges(0, 0, 2, 2, 2, 2);
            // New arrays rather than writes into the old ones. This keeps the arrays handed to the
            // first boss unchanged. Slot 0 stays TheKing with Local, and slots 1 to 3 are three
            // avatars the first boss did not use.
            avatarSequence = new AvatarType?[] { AvatarType.TheKing, AvatarType.SausageKing, AvatarType.QueenBee, AvatarType.LichKing };
            playerSequence = new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard };
            // Position 19, with the same 0, PassingHorizontal, 3 and stats as the first boss; only
            // the pool ranges and opponents differ.
            levels.Add(new BossBattleSettings(
                modifierSettings, avatarSequence, playerSequence, 0, BossOrientation.PassingHorizontal, 3,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));

            // Entries 20 to 23, the last puzzles with two fixed modifiers.
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.DoubleShot), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));

            // Entries 24 to 26 each name three modifiers instead of two, passed through the same
            // ConfigurationModifierSettings constructor as the two-modifier puzzles.
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.ColumnFlip, ConfigurationModifier.DoubleShot, ConfigurationModifier.RepeatedColorLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RowShift, ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.StaggeredBlockLock), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.RepeatedColorLock, ConfigurationModifier.DoubleShot, ConfigurationModifier.SecondShotPassThrough), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));

            // Entry 27, the last fixed puzzle, also with three modifiers. Position 27 is one of
            // the constructor's cutscene positions.
            levels.Add(new PuzzleLevelSettings(new ConfigurationModifierSettings(ConfigurationModifier.Sprouts, ConfigurationModifier.SecondShotPassThrough, ConfigurationModifier.ColumnFlip), StatType.SecondsElapsedSinceFirstBlockShotInStoryModePuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12, StatType.DateWorld12Started, StatType.EasiestWorld12Puzzle, StatType.EasiestWorld12PuzzleAttempts, StatType.HardestWorld12Puzzle, StatType.HardestWorld12PuzzleAttempts));
            // Entry 28, the infinipuzzle, with an empty ConfigurationModifierSettings. It records
            // its own infinipuzzle time stat but shares the puzzle resets stat.
            // CreateLayout(LevelType.InfinipuzzleTwelveSegments) is the only layout the
            // constructor passes to CreateLevels.
            levels.Add(new InfinipuzzleSettings(new ConfigurationModifierSettings(), StatType.SecondsElapsedSinceFirstBlockShotInStoryModeInfinipuzzleWorld12, StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));

            // The final boss pool has eleven Random modifiers: the eight from the earlier bosses
            // plus ShotBlockers, FloatingBlockers and Wildcards. No fixed puzzle in this list
            // names those three.
            modifierSettings = new ConfigurationModifierSettings();
            modifierSettings.SetModifier(ConfigurationModifier.ShotBlockers, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.FloatingBlockers, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.Wildcards, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.RepeatedColorLock, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.Sprouts, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.StaggeredBlockLock, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.RowShift, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.DoubleShot, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.ColumnFlip, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.SecondShotPassThrough, ConfigurationModifierAvailability.Random);
            modifierSettings.SetModifier(ConfigurationModifier.NoRepeatedColumns3, ConfigurationModifierAvailability.Random);
            // Each number is at least as large as in either earlier call, and the first two rise
            // from 0 to 1.
            modifierSettings.SetMinMaxRanges(1, 1, 2, 2, 3, 3);
            // Slot 0 again pairs TheKing with Local. Slots 1 to 3 are three avatars used by
            // neither earlier boss, all with RobotHard.
            avatarSequence = new AvatarType?[] { AvatarType.TheKing, AvatarType.QueenOfTheNile, AvatarType.GoblinKing, AvatarType.SeaQueen };
            playerSequence = new PlayerType?[] { PlayerType.Local, PlayerType.RobotHard, PlayerType.RobotHard, PlayerType.RobotHard };
            // Position 29, the last entry. Besides its wider pool and larger ranges, it differs
            // from the earlier bosses in passing TransitioningUp and 5 instead of
            // PassingHorizontal and 3.
            levels.Add(new BossBattleSettings(
                modifierSettings, avatarSequence, playerSequence, 0, BossOrientation.TransitioningUp, 5,
                StatType.SecondsElapsedSinceFirstBlockShotInStoryModeBossBattleWorld12,
                StatType.ResetsBeforeSolvingInStoryModePuzzleWorld12));

            // The caller receives the list as built. World12 keeps no field pointing to it, so the
            // list belongs to the base constructor that receives it.
            return levels;
        }
    }
}
