/*
 * Declaration order differs from the numeric values, which cover 0 to 12 with no gaps.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	public enum CaptionEffect
	{
		None = 0,
		DramaticZoom = 1,
		Wiggle = 2,
		StepIn = 3,
		Flash = 4,
		ZoomStep = 12,
		SillyZoom = 9,
		ZoomIn = 5,
		ShakeHead = 10,
		ShakeDuring = 11,
		ShakeAfter = 6,
		LiftUp = 7,
		PushDown = 8,
	}
}
