/*
 * Where a cutscene icon sits; Above is 0 and the default.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	public enum CutsceneIconPosition
	{
		Above,
		Below,
		Right,
		Left,
	}
}
