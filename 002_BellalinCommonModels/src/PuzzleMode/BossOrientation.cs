/*
 * Boss orientation states: four directional transitions plus horizontal passing.
 */
namespace Bellalin.Common.Models.PuzzleMode
{
	public enum BossOrientation
	{
		TransitioningUp,
		TransitioningRight,
		TransitioningDown,
		TransitioningLeft,
		PassingHorizontal,
	}
}
