namespace Bellalin.Common.Models.Players.History
{
	using Bellalin.Common.Models.Input;
	using Bellalin.Common.Models.Settings;
	using System.Collections.Generic;
	/// <summary>
	/// Contract for a player's recorded history, kept as a byte buffer. The Record methods add
	/// entries, and HistoryDataUsed gives how many bytes of HistoryData are filled. ApplyRemoteData
	/// merges a received slice and yields the resulting actions.
	/// </summary>
	public interface IPlayerHistory
	{
		byte[] HistoryData
		{
			get;
		}
		uint HistoryDataUsed
		{
			get;
		}
		uint HistoryTick
		{
			get;
			set;
		}
		uint LastResetPosition
		{
			get;
		}
		bool IsDirty
		{
			get;
			set;
		}
		bool IsOutOfSync
		{
			get;
			set;
		}
		int RoundId
		{
			get;
			set;
		}
		bool ResetPuzzleResetsBoard
		{
			get;
			set;
		}
		void ClearHistory();
		void RecordAction(ActionType action);
		void RecordCheckpoint(int playerPosition, CheckpointInfo info);
		void RecordDefeat(int scoreGreaterThanLowestScore);
		void RecordAddPuzzleSegment(int segmentPosition, PuzzleSettings puzzleSettings);
		void RecordAddRows(uint rows);
		void RecordEmpty();
		void RecordInitialInfo(int info1);
		/// <summary>
		/// historyPositionStart and historyDataLength are unsigned, so a slice is given as a start
		/// offset and byte count that cannot be negative.
		/// </summary>
		IEnumerable<HistoryAction> ApplyRemoteData(byte[] historyData, uint historyPositionStart, uint historyDataLength);
	}
}
