/*
 * Icon identifiers with explicit values from 0 to 23 and no gaps. None is 0, so an unset field
 * reads as None, and a new member needs a value not already taken.
 */
namespace Bellalin.Common.Models.Resources
{
	public enum IconId
	{
		None = 0,
		DrillDown = 1,
		Facebook = 2,
		Twitter = 3,
		PaperClip = 4,
		Star = 5,
		Checkmark = 6,
		PuzzleRaceSign = 7,
		BattleSign = 8,
		TugOfWarSign = 9,
		MatchPoint = 10,
		SausageMatchPoint = 11,
		TumblestoneLogo = 12,
		TumblestoneLogoPortrait = 13,
		TumblestoneLogoBlank = 14,
		PoweredByUnity = 15,
		UpsellStory = 16,
		UpsellArcade = 17,
		UpsellModifiers = 18,
		UpsellExtras = 19,
		UpsellCharacters = 20,
		UpsellNoLimit = 21,
		PrismaticLogo = 22,
		TELVOLINLogo = 23,
	}
}
