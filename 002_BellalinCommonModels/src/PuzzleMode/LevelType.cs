/*
 * Kinds of level; Standard is 0, so it is the default value.
 */
namespace Bellalin.Common.Models.PuzzleMode
{
	public enum LevelType
	{
		Standard,
		BossBattle,
		InfinipuzzleThreeSegment,
		InfinipuzzleFourSegment,
		InfinipuzzleTwelveSegments,
		PracticePuzzle,
	}
}
