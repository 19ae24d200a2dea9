/*
 * Identifies cutscenes by world and order, with explicit values running from 0 to 50 without gaps.
 * For worlds 1 to 11 the value is (world - 1) * 4 + (cutscene - 1); for example World3Cutscene2 =
 * 2 * 4 + 1 = 9.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	public enum CutsceneId
	{
		World1Cutscene1 = 0,
		World1Cutscene2 = 1,
		World1Cutscene3 = 2,
		World1Cutscene4 = 3,
		World2Cutscene1 = 4,
		World2Cutscene2 = 5,
		World2Cutscene3 = 6,
		World2Cutscene4 = 7,
		World3Cutscene1 = 8,
		World3Cutscene2 = 9,
		World3Cutscene3 = 10,
		World3Cutscene4 = 11,
		World4Cutscene1 = 12,
		World4Cutscene2 = 13,
		World4Cutscene3 = 14,
		World4Cutscene4 = 15,
		World5Cutscene1 = 16,
		World5Cutscene2 = 17,
		World5Cutscene3 = 18,
		World5Cutscene4 = 19,
		World6Cutscene1 = 20,
		World6Cutscene2 = 21,
		World6Cutscene3 = 22,
		World6Cutscene4 = 23,
		World7Cutscene1 = 24,
		World7Cutscene2 = 25,
		World7Cutscene3 = 26,
		World7Cutscene4 = 27,
		World8Cutscene1 = 28,
		World8Cutscene2 = 29,
		World8Cutscene3 = 30,
		World8Cutscene4 = 31,
		World9Cutscene1 = 32,
		World9Cutscene2 = 33,
		World9Cutscene3 = 34,
		World9Cutscene4 = 35,
		World10Cutscene1 = 36,
		World10Cutscene2 = 37,
		World10Cutscene3 = 38,
		World10Cutscene4 = 39,
		World11Cutscene1 = 40,
		World11Cutscene2 = 41,
		World11Cutscene3 = 42,
		World11Cutscene4 = 43,
		World12Cutscene1 = 44,
		World12Cutscene2 = 45,
		World12Cutscene3 = 46,
		World12Cutscene4 = 47,
		/// <summary>
		/// World 12 has seven entries, 44 to 50, so the four-per-world formula does not hold for
		/// it.
		/// </summary>
		World12Cutscene5 = 48,
		World12Cutscene6 = 49,
		World12Cutscene8 = 50,
	}
}
