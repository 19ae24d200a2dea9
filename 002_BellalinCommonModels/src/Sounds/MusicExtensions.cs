/*
 * Picks the music track and ambience loop for a level background, as extension methods on
 * BackgroundType. ToMusic maps each theme to one of three tracks and rotates through them using a
 * position kept in static fields, which every call and every background share. It advances that
 * rotation when the background changes, when the primary profile's selected level changes, or when
 * the ShouldAdvanceMusic flag is set since the previous query. ToAmbience is a lookup with no
 * state that returns each theme's ambience, or null for backgrounds without one. A background and
 * its Puzzle variant resolve to the same theme in both methods.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Sounds
{
    /// <summary>
    /// The fields below are static, so the rotation and the change detection are one process-wide
    /// sequence rather than per player or per level.
    /// </summary>
    public static class MusicExtensions
    {
        /// <summary>
        /// Rotation position in the range 0 to 2 that selects a theme's first, second or third
        /// track. The switch reads it before it is advanced, so a detected change alters the track
        /// of the following query rather than the current one.
        /// </summary>
        static int gameMusicIndex = 0;

        /// <summary>
        /// Background seen by the previous ToMusic call. It is stored on every call, including
        /// calls that fall through to Music.Default.
        /// </summary>
        static BackgroundType lastQueried;
        /// <summary>
        /// Selected level id, recorded only when the rotation advances, so it holds the level at
        /// the last advance rather than at the last call.
        /// </summary>
        static int lastLevelQueried;

        /// <summary>
        /// One-shot request to advance on the next ToMusic call even when the background and level
        /// are unchanged.
        /// </summary>
        public static bool ShouldAdvanceMusic { get; set; }

        public static Music ToMusic(this BackgroundType background)
        {
            // The change test compares against state left by the previous call. On the very first
            // call both tracking fields still hold their default values.
            bool incremented = background != lastQueried || PlayerProfileManager.Instance.PrimaryProfile.SelectedLevelId != lastLevelQueried ||
                ShouldAdvanceMusic;
            // The flag is cleared before the background is checked. If the consuming call is for
            // an unthemed background, the advance is dropped and the request is lost.
            ShouldAdvanceMusic = false;
            lastQueried = background;
            Music songToPlay = Music.Default;

            // Each themed case picks a track by gameMusicIndex. The inner default branch handles
            // index 2, the only other value the modulo below can produce.
            switch (background)
            {
                // Example: with gameMusicIndex at 0, a first GoblinKing query returns GoblinKing
                // and moves the index to 1. Repeating it on the same level returns GoblinKing2
                // without advancing, so the second track then repeats. Switching to LichKing next
                // returns LichKing2 and moves the index to 2.
                case BackgroundType.GoblinKing:
                case BackgroundType.GoblinKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.GoblinKing;
                            break;
                        case 1:
                            songToPlay = Music.GoblinKing2;
                            break;
                        default:
                            songToPlay = Music.GoblinKing3;
                            break;
                    }
                    break;
                case BackgroundType.LichKing:
                case BackgroundType.LichKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.LichKing;
                            break;
                        case 1:
                            songToPlay = Music.LichKing2;
                            break;
                        default:
                            songToPlay = Music.LichKing3;
                            break;
                    }
                    break;
                case BackgroundType.JungleKing:
                case BackgroundType.JungleKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.JungleKing;
                            break;
                        case 1:
                            songToPlay = Music.JungleKing2;
                            break;
                        default:
                            songToPlay = Music.JungleKing3;
                            break;
                    }
                    break;
                case BackgroundType.SausageKing:
                case BackgroundType.SausageKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.SausageKing;
                            break;
                        case 1:
                            songToPlay = Music.SausageKing2;
                            break;
                        default:
                            songToPlay = Music.SausageKing3;
                            break;
                    }
                    break;
                case BackgroundType.QueenBee:
                case BackgroundType.QueenBeePuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.QueenBee;
                            break;
                        case 1:
                            songToPlay = Music.QueenBee2;
                            break;
                        default:
                            songToPlay = Music.QueenBee3;
                            break;
                    }
                    break;
                case BackgroundType.QueenOfTheNile:
                case BackgroundType.QueenOfTheNilePuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.QueenOfTheNile;
                            break;
                        case 1:
                            songToPlay = Music.QueenOfTheNile2;
                            break;
                        default:
                            songToPlay = Music.QueenOfTheNile3;
                            break;
                    }
                    break;
                case BackgroundType.SeaQueen:
                case BackgroundType.SeaQueenPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.SeaQueen;
                            break;
                        case 1:
                            songToPlay = Music.SeaQueen2;
                            break;
                        default:
                            songToPlay = Music.SeaQueen3;
                            break;
                    }
                    break;
                case BackgroundType.SnowQueen:
                case BackgroundType.SnowQueenPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.SnowQueen;
                            break;
                        case 1:
                            songToPlay = Music.SnowQueen2;
                            break;
                        default:
                            songToPlay = Music.SnowQueen3;
                            break;
                    }
                    break;
                case BackgroundType.DancingQueen:
                case BackgroundType.DancingQueenPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.DancingQueen;
                            break;
                        case 1:
                            songToPlay = Music.DancingQueen2;
                            break;
                        default:
                            songToPlay = Music.DancingQueen3;
                            break;
                    }
                    break;
                case BackgroundType.HomecomingKing:
                case BackgroundType.HomecomingKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.HomecomingKing;
                            break;
                        case 1:
                            songToPlay = Music.HomecomingKing2;
                            break;
                        default:
                            songToPlay = Music.HomecomingKing3;
                            break;
                    }
                    break;
                case BackgroundType.QueenOfHearts:
                case BackgroundType.QueenOfHeartsPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.QueenOfHearts;
                            break;
                        case 1:
                            songToPlay = Music.QueenOfHearts2;
                            break;
                        default:
                            songToPlay = Music.QueenOfHearts3;
                            break;
                    }
                    break;
                case BackgroundType.TheKing:
                case BackgroundType.TheKingPuzzle:
                    switch (gameMusicIndex)
                    {
                        case 0:
                            songToPlay = Music.TheKing;
                            break;
                        case 1:
                            songToPlay = Music.TheKing2;
                            break;
                        default:
                            songToPlay = Music.TheKing3;
                            break;
                    }
                    break;
                // Unthemed backgrounds play Music.Default and never advance the rotation, even
                // when they differ from the previous background. Because lastQueried was still
                // updated above, returning to a themed background afterwards counts as a change.
                default:
                    incremented = false;
                    songToPlay = Music.Default;
                    break;
            }

            // Only a themed background with a detected change reaches this block. Otherwise the
            // index and the stored level stay as they were.
            if (incremented)
            {
                // Wraps 2 back to 0, which keeps the index inside the three-track range that every
                // inner switch expects.
                gameMusicIndex = (gameMusicIndex + 1) % 3;
                // The level is read again here and stored only on an advance. The level test on
                // the next call therefore compares against the level at the most recent advance.
                lastLevelQueried = PlayerProfileManager.Instance.PrimaryProfile.SelectedLevelId;
            }

            return songToPlay;
        }

        /// <summary>
        /// Unlike ToMusic, this neither reads nor writes the shared fields, so calling it does not
        /// move the track rotation. The nullable return lets a caller tell a background with no
        /// ambience from one that has it.
        /// </summary>
        public static Music? ToAmbience(this BackgroundType background)
        {
            switch (background)
            {
                case BackgroundType.GoblinKing:
                case BackgroundType.GoblinKingPuzzle:
                    return Music.GoblinKingAmbience;
                case BackgroundType.LichKing:
                case BackgroundType.LichKingPuzzle:
                    return Music.LichKingAmbience;
                case BackgroundType.JungleKing:
                case BackgroundType.JungleKingPuzzle:
                    return Music.JungleKingAmbience;
                case BackgroundType.SausageKing:
                case BackgroundType.SausageKingPuzzle:
                    return Music.SausageKingAmbience;
                case BackgroundType.QueenBee:
                case BackgroundType.QueenBeePuzzle:
                    return Music.QueenBeeAmbience;
                case BackgroundType.QueenOfTheNile:
                case BackgroundType.QueenOfTheNilePuzzle:
                    return Music.QueenOfTheNileAmbience;
                case BackgroundType.SeaQueen:
                case BackgroundType.SeaQueenPuzzle:
                    return Music.SeaQueenAmbience;
                case BackgroundType.SnowQueen:
                case BackgroundType.SnowQueenPuzzle:
                    return Music.SnowQueenAmbience;
                case BackgroundType.DancingQueen:
                case BackgroundType.DancingQueenPuzzle:
                    return Music.DancingQueenAmbience;
                case BackgroundType.HomecomingKing:
                case BackgroundType.HomecomingKingPuzzle:
                    return Music.HomecomingKingAmbience;
                case BackgroundType.QueenOfHearts:
                case BackgroundType.QueenOfHeartsPuzzle:
                    return Music.QueenOfHeartsAmbience;
                case BackgroundType.TheKing:
                case BackgroundType.TheKingPuzzle:
                    return Music.TheKingAmbience;
                // Any background outside the twelve themed pairs yields null instead of a fallback
                // sound, in contrast to ToMusic's Music.Default.
                default:
                    return null;
            }
        }
    }
}
