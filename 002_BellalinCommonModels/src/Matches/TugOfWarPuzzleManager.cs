/*
 * Supplies puzzle settings for tug-of-war segments. Reset stores the shared settings, GetPuzzleId
 * maps a running index onto their puzzle id list, and GetPuzzleSettings stamps one reused settings
 * object with an id. Reset must run before GetPuzzleId, because the stored settings start as null.
 */
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Matches
{
    public class TugOfWarPuzzleManager
    {
        private PuzzleSettings synchronizedPuzzleSettings;

        private readonly PuzzleSettings tugOfWarPuzzleSegmentSettings;

        public TugOfWarPuzzleManager()
        {
            this.tugOfWarPuzzleSegmentSettings = new PuzzleSettings();

            this.tugOfWarPuzzleSegmentSettings.PuzzleFormat = PuzzleFormat.TugOfWar;
        }

        public PuzzleSettings GetPuzzleSettings(int puzzleId)
        {
            // The same object is returned on every call, so references handed out earlier also see
            // this new id.
            this.tugOfWarPuzzleSegmentSettings.PuzzleId = puzzleId;

            return this.tugOfWarPuzzleSegmentSettings;
        }

        public int GetPuzzleId(int currentIndex, IPuzzleModeFactory puzzleModeFactory)
        {
            var index = currentIndex - this.synchronizedPuzzleSettings.PuzzleFloor;

            // An index below PuzzleFloor or past the end falls back to the last id; for example,
            // floor 3 and current index 2 give -1, so the last id is used.
            if ((index < 0) || (index >= this.synchronizedPuzzleSettings.AllPuzzleIds.Count))
            {
                index = this.synchronizedPuzzleSettings.AllPuzzleIds.Count - 1;
            }

            return this.synchronizedPuzzleSettings.AllPuzzleIds[index];
        }

        public void Reset(PuzzleSettings puzzleSettings)
        {
            this.synchronizedPuzzleSettings = puzzleSettings;
        }
    }
}
