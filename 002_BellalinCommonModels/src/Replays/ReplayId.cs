/*
 * Names a stored replay; LatestGame is the only member, with value 0.
 */
namespace Bellalin.Common.Models.Replays
{
	public enum ReplayId
	{
		LatestGame,
	}
}
