/*
 * Takes a replay snapshot by ReplayId and saves a replay with player name, highlight text, mode
 * name and scoreboard.
 */
namespace Bellalin.Common.Models.Replays
{
	using Bellalin.Common.Models.Commands;
	using Bellalin.Common.Models.Resources;
	using Bellalin.Common.Models.Stats;
	public interface IRecordingRepository
	{
		Replay TakeSnapshot(ReplayId replayId);
		void SaveReplay(Replay replay, string playerName, IStringDescription highlight, StringId modeName, ScoreboardId scoreboardId);
	}
}
