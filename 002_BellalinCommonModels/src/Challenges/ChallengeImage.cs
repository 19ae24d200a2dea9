/*
 * Enumerates challenge artwork: big backgrounds in two variants for each of five tiers, small
 * backgrounds in eleven variants per tier, and one foreground per game mode. Values are implicit
 * and count from zero in declaration order, so BackgroundBigCopper01 is 0, BackgroundSmallCopper01
 * is 10 and ForegroundBattle is 65. Inserting a member anywhere shifts the value of every member
 * after it.
 */
namespace Bellalin.Common.Models.Challenges
{
    public enum ChallengeImage
    {
        // THESE NUMBERS ARE SERIALIZED INTO CLOUD DATA - DO NOT MODIFY/REORDER
        BackgroundBigCopper01,
        BackgroundBigCopper02,
        BackgroundBigSilver01,
        BackgroundBigSilver02,
        BackgroundBigGold01,
        BackgroundBigGold02,
        BackgroundBigPlatinum01,
        BackgroundBigPlatinum02,
        BackgroundBigRainbow01,
        BackgroundBigRainbow02,
        /// <summary>
        /// Small backgrounds begin at value 10, right after the ten big ones, and run eleven per
        /// tier through value 64.
        /// </summary>
        BackgroundSmallCopper01,
        BackgroundSmallCopper02,
        BackgroundSmallCopper03,
        BackgroundSmallCopper04,
        BackgroundSmallCopper05,
        BackgroundSmallCopper06,
        BackgroundSmallCopper07,
        BackgroundSmallCopper08,
        BackgroundSmallCopper09,
        BackgroundSmallCopper10,
        BackgroundSmallCopper11,
        BackgroundSmallSilver01,
        BackgroundSmallSilver02,
        BackgroundSmallSilver03,
        BackgroundSmallSilver04,
        BackgroundSmallSilver05,
        BackgroundSmallSilver06,
        BackgroundSmallSilver07,
        BackgroundSmallSilver08,
        BackgroundSmallSilver09,
        BackgroundSmallSilver10,
        BackgroundSmallSilver11,
        BackgroundSmallGold01,
        BackgroundSmallGold02,
        BackgroundSmallGold03,
        BackgroundSmallGold04,
        BackgroundSmallGold05,
        BackgroundSmallGold06,
        BackgroundSmallGold07,
        BackgroundSmallGold08,
        BackgroundSmallGold09,
        BackgroundSmallGold10,
        BackgroundSmallGold11,
        BackgroundSmallPlatinum01,
        BackgroundSmallPlatinum02,
        BackgroundSmallPlatinum03,
        BackgroundSmallPlatinum04,
        BackgroundSmallPlatinum05,
        BackgroundSmallPlatinum06,
        BackgroundSmallPlatinum07,
        BackgroundSmallPlatinum08,
        BackgroundSmallPlatinum09,
        BackgroundSmallPlatinum10,
        BackgroundSmallPlatinum11,
        BackgroundSmallRainbow01,
        BackgroundSmallRainbow02,
        BackgroundSmallRainbow03,
        BackgroundSmallRainbow04,
        BackgroundSmallRainbow05,
        BackgroundSmallRainbow06,
        BackgroundSmallRainbow07,
        BackgroundSmallRainbow08,
        BackgroundSmallRainbow09,
        BackgroundSmallRainbow10,
        BackgroundSmallRainbow11,
        /// <summary>
        /// Foregrounds begin at 65 (10 big plus 55 small). They are in alphabetical order, not in
        /// ChallengeBucketId order, so a foreground cannot be found from a bucket's bit position.
        /// </summary>
        ForegroundBattle,
        ForegroundHeartbeat,
        ForegroundInfinipuzzle,
        ForegroundMarathon,
        ForegroundMinimumMovements,
        ForegroundPracticePuzzles,
        ForegroundPuzzleRace,
        ForegroundStory,
        /// <summary>
        /// Last member, value 73.
        /// </summary>
        ForegroundTugOfWar,
    }
}
