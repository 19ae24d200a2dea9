/*
 * Tracks which puzzle comes next in a tug-of-war sequence. OnBoardClear moves the position to the
 * count of cleared segments, and GetNextPuzzleId looks up the puzzle at that position through
 * TugOfWarPuzzleManager, which must be set before the first call.
 */
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Matches;

namespace Bellalin.Common.Models.Boards
{
	public class BoardTugOfWarDetails
	{
		#region Private Variables
		
		private int currentIndex;

		#endregion Private Variables


		#region Public Properties

		public TugOfWarPuzzleManager TugOfWarPuzzleManager { get; set; }

		#endregion Public Properties


		#region Public Methods

		public void OnBoardClear(int segmentsCleared)
		{
			currentIndex = segmentsCleared;
		}

		#endregion


		#region Public Methods

		public int GetNextPuzzleId(IPuzzleModeFactory puzzleModeFactory)
		{
			int puzzleId = TugOfWarPuzzleManager.GetPuzzleId(currentIndex, puzzleModeFactory);
			// The position advances after the lookup, so clearing 2 segments and then calling
			// twice yields the ids at positions 2 and 3.
			currentIndex++;

			return puzzleId;
		}

		#endregion
	}
}
