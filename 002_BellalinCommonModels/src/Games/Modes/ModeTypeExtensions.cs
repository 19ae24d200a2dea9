/*
 * Sorts ModeType values into three groups with extension predicates: story puzzle modes, arcade
 * modes and multiplayer modes. The three lists share no value, so a mode matches at most one
 * predicate, and a mode left out of every list makes all three return false.
 */
namespace Bellalin.Common.Models.Games.Modes
{
    public static class ModeTypeExtensions
    {
        public static bool IsStoryMode(this ModeType modeType)
        {
            return modeType == ModeType.StandardStoryPuzzle ||
                   modeType == ModeType.PracticePuzzle ||
                   modeType == ModeType.PuzzleBossBattle ||
                   modeType == ModeType.InfinitePuzzleStory;
        }

        public static bool IsArcade(this ModeType modeType)
        {
            return modeType == ModeType.Heartbeat ||
                   modeType == ModeType.Marathon ||
                   modeType == ModeType.InfinitePuzzle;
        }

        public static bool IsMultiplayer(this ModeType modeType)
        {
            return modeType == ModeType.Elimination ||
                   modeType == ModeType.Freeplay ||
                   modeType == ModeType.TugOfWar ||
                   modeType == ModeType.PuzzleRace;
        }
    }
}
