/*
 * A bundle of match-flow timings and stalemate values, set once through the constructor and
 * read-only from outside. The only exception is RobotsOnlySpeedUp, which keeps a public setter.
 */
namespace Bellalin.Common.Models.Settings
{
	public sealed class MatchSettings
	{
		public MatchSettings(int confirmRestartIfMoreMatches, float stalemateDetectionWaitTime, int rowsToRemoveWhenInStalemate, float timeTillNextGame, float timeTillRestart, int firstRoundCountdownTime, int robotsOnlySpeedUp)
		{
			this.ConfirmRestartIfMoreMatches = confirmRestartIfMoreMatches;
			this.StalemateDetectionWaitTime = stalemateDetectionWaitTime;
			this.RowsToRemoveWhenInStalemate = rowsToRemoveWhenInStalemate;
			this.TimeTillNextGame = timeTillNextGame;
			this.TimeTillRestart = timeTillRestart;
			this.FirstRoundCountdownTime = firstRoundCountdownTime;
			this.RobotsOnlySpeedUp = robotsOnlySpeedUp;
		}

		public int ConfirmRestartIfMoreMatches { get; private set; }
		public float StalemateDetectionWaitTime { get; private set; }
		public int RowsToRemoveWhenInStalemate { get; private set; }
		public float TimeTillNextGame { get; private set; }
		public float TimeTillRestart { get; private set; }
		public int FirstRoundCountdownTime { get; private set; }
		/// <summary>
		/// This is the one property with a public setter, so it may no longer hold the constructed
		/// value.
		/// </summary>
		public int RobotsOnlySpeedUp { get; set; }
	}
}
