/*
 * Kinds of checkpoint; PuzzleSegment is 0, so it is the default value.
 */
namespace Bellalin.Common.Models.Players.History
{
	public enum CheckpointType
	{
		PuzzleSegment,
		BonusAtWildcards,
		None,
		Pending,
	}
}
