/*
 * Overworld phases; ChangingAvatar is 0, so it is the default value.
 */
namespace Bellalin.Common.Models.PuzzleMode
{
	public enum OverworldState
	{
		ChangingAvatar,
		ChangingLevel,
		ChangingWorld,
		Hopping,
		Bumping,
		StartLevel,
		MakingSpace,
		WaitingToStartLevel,
	}
}
