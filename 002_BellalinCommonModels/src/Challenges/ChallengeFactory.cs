/*
 * Turns challenge data identifiers into what the game uses. Image enum values become asset paths
 * and thumbnail indices, challenge ids become Challenge objects cached in a caller-owned array,
 * ids are sorted into buckets by numeric range, and bucket ids become ChallengeBucket objects
 * holding priority conditions and a challenge-list delegate. GetChallenge asks a fixed chain of
 * builders in turn and stores the first non-null result, so each id that resolves is built at most
 * once per cache array. The delegate factories at the end share state through each Challenge: a
 * starting-value delegate records a baseline in StartingValue, and the completion tests measure
 * their first stat against that baseline, so the baseline must be taken before progress is tested.
 * The methods here keep no static state; the only shared storage is the array callers pass to
 * GetChallenge.
 */
#region using

using System;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Stats;


#endregion

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
        /// <summary>
        /// Extension method that maps each ChallengeImage value to a resource path under
        /// Challenges/Icons, with no file extension in the returned string. Big backgrounds use the
        /// bbg prefix with a two-digit variant and a material suffix (copper, silver, gold,
        /// platinum, rainbow), small backgrounds use bg with variants 01 to 11, and foregrounds use
        /// one fixed name each. Any value without a case reaches the throw below instead of
        /// returning null, including an integer cast to the enum that matches no member.
        /// </summary>
        public static string GetImageFilePath(this ChallengeImage challengeImage)
        {
            // Each case returns directly, so no case falls through and the order of the cases has
            // no effect on the result.
            switch(challengeImage)
            {
                // Example: BackgroundBigGold02 yields Challenges/Icons/challenge_bbg_02_gold; the
                // variant number comes before the material suffix.
                case ChallengeImage.BackgroundBigCopper01:
                    return @"Challenges/Icons/challenge_bbg_01_copper";
                case ChallengeImage.BackgroundBigCopper02:
                    return @"Challenges/Icons/challenge_bbg_02_copper";
                case ChallengeImage.BackgroundBigSilver01:
                    return @"Challenges/Icons/challenge_bbg_01_silver";
                case ChallengeImage.BackgroundBigSilver02:
                    return @"Challenges/Icons/challenge_bbg_02_silver";
                case ChallengeImage.BackgroundBigGold01:
                    return @"Challenges/Icons/challenge_bbg_01_gold";
                case ChallengeImage.BackgroundBigGold02:
                    return @"Challenges/Icons/challenge_bbg_02_gold";
                case ChallengeImage.BackgroundBigPlatinum01:
                    return @"Challenges/Icons/challenge_bbg_01_platinum";
                case ChallengeImage.BackgroundBigPlatinum02:
                    return @"Challenges/Icons/challenge_bbg_02_platinum";
                case ChallengeImage.BackgroundBigRainbow01:
                    return @"Challenges/Icons/challenge_bbg_01_rainbow";
                case ChallengeImage.BackgroundBigRainbow02:
                    return @"Challenges/Icons/challenge_bbg_02_rainbow";
                // Foreground paths carry no variant number or suffix, and the file name is not
                // always the enum name: ForegroundMinimumMovements maps to challenge_movement and
                // ForegroundPracticePuzzles to challenge_practice.
                case ChallengeImage.ForegroundBattle:
                    return @"Challenges/Icons/challenge_battle";
                case ChallengeImage.ForegroundHeartbeat:
                    return @"Challenges/Icons/challenge_heartbeat";
                case ChallengeImage.ForegroundInfinipuzzle:
                    return @"Challenges/Icons/challenge_infinipuzzle";
                case ChallengeImage.ForegroundMarathon:
                    return @"Challenges/Icons/challenge_marathon";
                case ChallengeImage.ForegroundMinimumMovements:
                    return @"Challenges/Icons/challenge_movement";
                case ChallengeImage.ForegroundPracticePuzzles:
                    return @"Challenges/Icons/challenge_practice";
                case ChallengeImage.ForegroundPuzzleRace:
                    return @"Challenges/Icons/challenge_puzzle_race";
                case ChallengeImage.ForegroundStory:
                    return @"Challenges/Icons/challenge_story";
                case ChallengeImage.ForegroundTugOfWar:
                    return @"Challenges/Icons/challenge_tug_of_war";
                #region Varieties
                // Small backgrounds use challenge_bg rather than challenge_bbg;
                // BackgroundSmallRainbow07 yields Challenges/Icons/challenge_bg_07_rainbow. A new
                // small variant needs a case here or this method throws for it, while
                // GetThumbnailIndex handles it by arithmetic with no change.
                case ChallengeImage.BackgroundSmallCopper01:
                    return @"Challenges/Icons/challenge_bg_01_copper";
                case ChallengeImage.BackgroundSmallCopper02:
                    return @"Challenges/Icons/challenge_bg_02_copper";
                case ChallengeImage.BackgroundSmallCopper03:
                    return @"Challenges/Icons/challenge_bg_03_copper";
                case ChallengeImage.BackgroundSmallCopper04:
                    return @"Challenges/Icons/challenge_bg_04_copper";
                case ChallengeImage.BackgroundSmallCopper05:
                    return @"Challenges/Icons/challenge_bg_05_copper";
                case ChallengeImage.BackgroundSmallCopper06:
                    return @"Challenges/Icons/challenge_bg_06_copper";
                case ChallengeImage.BackgroundSmallCopper07:
                    return @"Challenges/Icons/challenge_bg_07_copper";
                case ChallengeImage.BackgroundSmallCopper08:
                    return @"Challenges/Icons/challenge_bg_08_copper";
                case ChallengeImage.BackgroundSmallCopper09:
                    return @"Challenges/Icons/challenge_bg_09_copper";
                case ChallengeImage.BackgroundSmallCopper10:
                    return @"Challenges/Icons/challenge_bg_10_copper";
                case ChallengeImage.BackgroundSmallCopper11:
                    return @"Challenges/Icons/challenge_bg_11_copper";
                case ChallengeImage.BackgroundSmallSilver01:
                    return @"Challenges/Icons/challenge_bg_01_silver";
                case ChallengeImage.BackgroundSmallSilver02:
                    return @"Challenges/Icons/challenge_bg_02_silver";
                case ChallengeImage.BackgroundSmallSilver03:
                    return @"Challenges/Icons/challenge_bg_03_silver";
                case ChallengeImage.BackgroundSmallSilver04:
                    return @"Challenges/Icons/challenge_bg_04_silver";
                case ChallengeImage.BackgroundSmallSilver05:
                    return @"Challenges/Icons/challenge_bg_05_silver";
                case ChallengeImage.BackgroundSmallSilver06:
                    return @"Challenges/Icons/challenge_bg_06_silver";
                case ChallengeImage.BackgroundSmallSilver07:
                    return @"Challenges/Icons/challenge_bg_07_silver";
                case ChallengeImage.BackgroundSmallSilver08:
                    return @"Challenges/Icons/challenge_bg_08_silver";
                case ChallengeImage.BackgroundSmallSilver09:
                    return @"Challenges/Icons/challenge_bg_09_silver";
                case ChallengeImage.BackgroundSmallSilver10:
                    return @"Challenges/Icons/challenge_bg_10_silver";
                case ChallengeImage.BackgroundSmallSilver11:
                    return @"Challenges/Icons/challenge_bg_11_silver";
                case ChallengeImage.BackgroundSmallGold01:
                    return @"Challenges/Icons/challenge_bg_01_gold";
                case ChallengeImage.BackgroundSmallGold02:
                    return @"Challenges/Icons/challenge_bg_02_gold";
                case ChallengeImage.BackgroundSmallGold03:
                    return @"Challenges/Icons/challenge_bg_03_gold";
                case ChallengeImage.BackgroundSmallGold04:
                    return @"Challenges/Icons/challenge_bg_04_gold";
                case ChallengeImage.BackgroundSmallGold05:
                    return @"Challenges/Icons/challenge_bg_05_gold";
                case ChallengeImage.BackgroundSmallGold06:
                    return @"Challenges/Icons/challenge_bg_06_gold";
                case ChallengeImage.BackgroundSmallGold07:
                    return @"Challenges/Icons/challenge_bg_07_gold";
                case ChallengeImage.BackgroundSmallGold08:
                    return @"Challenges/Icons/challenge_bg_08_gold";
                case ChallengeImage.BackgroundSmallGold09:
                    return @"Challenges/Icons/challenge_bg_09_gold";
                case ChallengeImage.BackgroundSmallGold10:
                    return @"Challenges/Icons/challenge_bg_10_gold";
                case ChallengeImage.BackgroundSmallGold11:
                    return @"Challenges/Icons/challenge_bg_11_gold";
                case ChallengeImage.BackgroundSmallPlatinum01:
                    return @"Challenges/Icons/challenge_bg_01_platinum";
                case ChallengeImage.BackgroundSmallPlatinum02:
                    return @"Challenges/Icons/challenge_bg_02_platinum";
                case ChallengeImage.BackgroundSmallPlatinum03:
                    return @"Challenges/Icons/challenge_bg_03_platinum";
                case ChallengeImage.BackgroundSmallPlatinum04:
                    return @"Challenges/Icons/challenge_bg_04_platinum";
                case ChallengeImage.BackgroundSmallPlatinum05:
                    return @"Challenges/Icons/challenge_bg_05_platinum";
                case ChallengeImage.BackgroundSmallPlatinum06:
                    return @"Challenges/Icons/challenge_bg_06_platinum";
                case ChallengeImage.BackgroundSmallPlatinum07:
                    return @"Challenges/Icons/challenge_bg_07_platinum";
                case ChallengeImage.BackgroundSmallPlatinum08:
                    return @"Challenges/Icons/challenge_bg_08_platinum";
                case ChallengeImage.BackgroundSmallPlatinum09:
                    return @"Challenges/Icons/challenge_bg_09_platinum";
                case ChallengeImage.BackgroundSmallPlatinum10:
                    return @"Challenges/Icons/challenge_bg_10_platinum";
                case ChallengeImage.BackgroundSmallPlatinum11:
                    return @"Challenges/Icons/challenge_bg_11_platinum";
                case ChallengeImage.BackgroundSmallRainbow01:
                    return @"Challenges/Icons/challenge_bg_01_rainbow";
                case ChallengeImage.BackgroundSmallRainbow02:
                    return @"Challenges/Icons/challenge_bg_02_rainbow";
                case ChallengeImage.BackgroundSmallRainbow03:
                    return @"Challenges/Icons/challenge_bg_03_rainbow";
                case ChallengeImage.BackgroundSmallRainbow04:
                    return @"Challenges/Icons/challenge_bg_04_rainbow";
                case ChallengeImage.BackgroundSmallRainbow05:
                    return @"Challenges/Icons/challenge_bg_05_rainbow";
                case ChallengeImage.BackgroundSmallRainbow06:
                    return @"Challenges/Icons/challenge_bg_06_rainbow";
                case ChallengeImage.BackgroundSmallRainbow07:
                    return @"Challenges/Icons/challenge_bg_07_rainbow";
                case ChallengeImage.BackgroundSmallRainbow08:
                    return @"Challenges/Icons/challenge_bg_08_rainbow";
                case ChallengeImage.BackgroundSmallRainbow09:
                    return @"Challenges/Icons/challenge_bg_09_rainbow";
                case ChallengeImage.BackgroundSmallRainbow10:
                    return @"Challenges/Icons/challenge_bg_10_rainbow";
                case ChallengeImage.BackgroundSmallRainbow11:
                    return @"Challenges/Icons/challenge_bg_11_rainbow";
                #endregion
            }

            // Reached only when no case matched; the message holds the enum's name, or its number
            // for an undefined value, as produced by the usual enum-to-string conversion.
            throw new ArgumentException("unrecognized mini quest image type " + challengeImage);
        }

        /// <summary>
        /// Extension method that returns an integer index for the image. Big backgrounds and
        /// foregrounds have fixed indices. Every other value, including undefined ones, is computed
        /// from the enum's underlying integer, so unlike GetImageFilePath this method never throws.
        /// </summary>
        public static int GetThumbnailIndex(this ChallengeImage challengeImage)
        {
            switch(challengeImage)
            {
                // Big background indices interleave. The 01 variants take 0 to 4 in the order
                // copper, gold, platinum, rainbow, silver, and the 02 variants take 5 to 9 in the
                // same order, so for any material the 02 index is the 01 index plus 5: Silver01 is
                // 4, Silver02 is 9.
                case ChallengeImage.BackgroundBigCopper01:
                    return 0;
                case ChallengeImage.BackgroundBigCopper02:
                    return 5;
                case ChallengeImage.BackgroundBigSilver01:
                    return 4;
                case ChallengeImage.BackgroundBigSilver02:
                    return 9;
                case ChallengeImage.BackgroundBigGold01:
                    return 1;
                case ChallengeImage.BackgroundBigGold02:
                    return 6;
                case ChallengeImage.BackgroundBigPlatinum01:
                    return 2;
                case ChallengeImage.BackgroundBigPlatinum02:
                    return 7;
                case ChallengeImage.BackgroundBigRainbow01:
                    return 3;
                case ChallengeImage.BackgroundBigRainbow02:
                    return 8;
                // Foreground indices 0 to 8 follow the alphabetical order of the member names from
                // Battle to TugOfWar. They overlap the big background indices, so an index alone
                // does not tell which group an image belongs to.
                case ChallengeImage.ForegroundBattle:
                    return 0;
                case ChallengeImage.ForegroundHeartbeat:
                    return 1;
                case ChallengeImage.ForegroundInfinipuzzle:
                    return 2;
                case ChallengeImage.ForegroundMarathon:
                    return 3;
                case ChallengeImage.ForegroundMinimumMovements:
                    return 4;
                case ChallengeImage.ForegroundPracticePuzzles:
                    return 5;
                case ChallengeImage.ForegroundPuzzleRace:
                    return 6;
                case ChallengeImage.ForegroundStory:
                    return 7;
                case ChallengeImage.ForegroundTugOfWar:
                    return 8;
                #region Varieties
                // The small background labels all share the default body. Listing them changes
                // nothing at run time, but it shows which members rely on the arithmetic below.
                case ChallengeImage.BackgroundSmallCopper01:
                case ChallengeImage.BackgroundSmallCopper02:
                case ChallengeImage.BackgroundSmallCopper03:
                case ChallengeImage.BackgroundSmallCopper04:
                case ChallengeImage.BackgroundSmallCopper05:
                case ChallengeImage.BackgroundSmallCopper06:
                case ChallengeImage.BackgroundSmallCopper07:
                case ChallengeImage.BackgroundSmallCopper08:
                case ChallengeImage.BackgroundSmallCopper09:
                case ChallengeImage.BackgroundSmallCopper10:
                case ChallengeImage.BackgroundSmallCopper11:
                case ChallengeImage.BackgroundSmallSilver01:
                case ChallengeImage.BackgroundSmallSilver02:
                case ChallengeImage.BackgroundSmallSilver03:
                case ChallengeImage.BackgroundSmallSilver04:
                case ChallengeImage.BackgroundSmallSilver05:
                case ChallengeImage.BackgroundSmallSilver06:
                case ChallengeImage.BackgroundSmallSilver07:
                case ChallengeImage.BackgroundSmallSilver08:
                case ChallengeImage.BackgroundSmallSilver09:
                case ChallengeImage.BackgroundSmallSilver10:
                case ChallengeImage.BackgroundSmallSilver11:
                case ChallengeImage.BackgroundSmallGold01:
                case ChallengeImage.BackgroundSmallGold02:
                case ChallengeImage.BackgroundSmallGold03:
                case ChallengeImage.BackgroundSmallGold04:
                case ChallengeImage.BackgroundSmallGold05:
                case ChallengeImage.BackgroundSmallGold06:
                case ChallengeImage.BackgroundSmallGold07:
                case ChallengeImage.BackgroundSmallGold08:
                case ChallengeImage.BackgroundSmallGold09:
                case ChallengeImage.BackgroundSmallGold10:
                case ChallengeImage.BackgroundSmallGold11:
                case ChallengeImage.BackgroundSmallPlatinum01:
                case ChallengeImage.BackgroundSmallPlatinum02:
                case ChallengeImage.BackgroundSmallPlatinum03:
                case ChallengeImage.BackgroundSmallPlatinum04:
                case ChallengeImage.BackgroundSmallPlatinum05:
                case ChallengeImage.BackgroundSmallPlatinum06:
                case ChallengeImage.BackgroundSmallPlatinum07:
                case ChallengeImage.BackgroundSmallPlatinum08:
                case ChallengeImage.BackgroundSmallPlatinum09:
                case ChallengeImage.BackgroundSmallPlatinum10:
                case ChallengeImage.BackgroundSmallPlatinum11:
                case ChallengeImage.BackgroundSmallRainbow01:
                case ChallengeImage.BackgroundSmallRainbow02:
                case ChallengeImage.BackgroundSmallRainbow03:
                case ChallengeImage.BackgroundSmallRainbow04:
                case ChallengeImage.BackgroundSmallRainbow05:
                case ChallengeImage.BackgroundSmallRainbow06:
                case ChallengeImage.BackgroundSmallRainbow07:
                case ChallengeImage.BackgroundSmallRainbow08:
                case ChallengeImage.BackgroundSmallRainbow09:
                case ChallengeImage.BackgroundSmallRainbow10:
                case ChallengeImage.BackgroundSmallRainbow11:
                default:
                    // The index is the underlying integer minus 10, so it depends on the values
                    // the ChallengeImage enum assigns: a member whose value is 12 gets index 2.
                    // Inserting or reordering enum members ahead of these values shifts every
                    // computed index. Any value below 10 that reaches this line gives a negative
                    // index.
                    return (int)challengeImage - 10;
                #endregion
            }
        }

        /// <summary>
        /// Returns the Challenge for an id, building it on the first request and caching it in
        /// allChallengesById at the id's integer position. The caller owns the array, and it must
        /// be longer than the largest id passed in, or the indexing throws
        /// IndexOutOfRangeException; a null array throws NullReferenceException. isCompleted
        /// reaches a builder only on the first successful build, so later calls get the cached
        /// object whatever flag they pass.
        /// </summary>
        public static Challenge GetChallenge
        (
            ChallengeAndMedalId challengeId,
            Challenge[] allChallengesById,
            bool isCompleted
        )
        {
            // Cache hit: a non-null slot is returned unchanged, no builder is called and
            // isCompleted is ignored.
            if(allChallengesById[(int)challengeId] != null)
            {
                return allChallengesById[(int)challengeId];
            } 

            // The builders below run in a fixed order and the first non-null result wins. A null
            // from a builder means it produced no challenge for this id, and the next builder is
            // tried. If the fifth builder returns a challenge, the four before it each run once
            // and return null, and none after it run.
            Challenge challenge = null;

            // Each successful branch writes the new object into the cache before returning it, so
            // the next request for the same id takes the cache-hit path above. This
            // write-then-return pattern repeats unchanged for every builder in the chain.
            challenge = GetStory1To23Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetStory24To37PracticePuzzles38To50Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles51To74Challenge(challengeId, isCompleted);
            if(challenge != null)
            { 
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles75To100Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles101To124Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles125To150Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
               allChallengesById[(int)challengeId] = challenge;
               return challenge;
            }

            challenge = GetPracticePuzzles151To175Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles176To200Challenge(challengeId, isCompleted);
            // null != challenge tests the same condition as the other branches; only the operand
            // order differs.
            if(null != challenge)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles201To224Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles225To250Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles251To275Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles276To300Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }
		
			challenge = GetPracticePuzzles301To325Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles326To350Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPracticePuzzles351To375Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPracticePuzzles376To400Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPracticePuzzles401To424Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            // Builders whose names cover two ranges are each called at a single point in the
            // chain, so every id in both of their ranges is resolved at that point.
            challenge = GetPracticePuzzles425To429MinimumMovements430To450Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetMinimumMovements451To474Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetMinimumMovements475To500Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetMinimumMovements501To524Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            // The chain does not call builders in ascending order of the numbers in their names.
            // This builder, named for a MinimumMovements range and a Heartbeat range starting at
            // 620, runs before the Marathon builders named from 529 onward.
            challenge = GetMinimumMovements525To528Heartbeat620To641Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetHeartbeat642To668Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetHeartbeat669To691Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetMarathon529To553Heartbeat692To696Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetMarathon554To573Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetMarathon574To597Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetMarathon598To619Infinipuzzle697To700Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetInfinipuzzle701To723Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetInfinipuzzle724To750Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetInfinipuzzle751To774Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetInfinipuzzle775To800Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetInfinipuzzle801To827Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            // The Battle builders, named from 1793 onward, are called here, before the PuzzleRace
            // and TugOfWar builders whose names carry lower numbers.
            challenge = GetBattle1793To1815Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetBattle1816To1842Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetBattle1843To1865Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetBattle1866To1892Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetBattle1893To1915Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetBattle1916To1942Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            // This builder's name covers a PuzzleRace range and the final Battle range, 1943 to
            // 1953, which matches the last range ToBucketId assigns to BattleBucket.
            challenge = GetPuzzleRace828To839Battle1943To1953Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace840To865Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace866To889Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace890To915Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace916To939Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace940To965Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace966To989Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace990To1016Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace1017To1039Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace1040To1065Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace1066To1089Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace1090To1115Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace1116To1139Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace1140To1165Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace1166To1189Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace1190To1215Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace1216To1239Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace1240To1265Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace1266To1289Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace1290To1315Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetPuzzleRace1316To1339Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetPuzzleRace1340To1365Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            // The name spans the single PuzzleRace id 1366 and TugOfWar ids from 1367, the same
            // boundary that ToBucketId uses between those two buckets.
            challenge = GetPuzzleRace1366TugOfWar1367To1389Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1390To1415Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetTugOfWar1416To1439Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1440To1465Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetTugOfWar1466To1489Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1490To1515Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetTugOfWar1516To1539Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1540To1565Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetTugOfWar1566To1589Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1590To1615Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetTugOfWar1616To1639Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1640To1665Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetTugOfWar1666To1689Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1690To1714Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1715To1739Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			challenge = GetTugOfWar1740To1765Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            challenge = GetTugOfWar1766To1789Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

			// Last builder in the chain; if it also returns null, control reaches the return
			// below.
			challenge = GetTugOfWar1790To1792Challenge(challengeId, isCompleted);
            if(challenge != null)
            {
                allChallengesById[(int)challengeId] = challenge;
                return challenge;
            }

            // challenge is always null here, because every non-null result has already been
            // returned. Nothing is cached, so an id that no builder handles runs through the whole
            // chain again on every call, and callers must handle the null result.
            return challenge;
        }

        /// <summary>
        /// Maps a challenge id to its bucket by comparing the underlying integer against fixed
        /// ascending boundaries; the first boundary the id falls below decides the bucket. The
        /// boundaries are hard-coded, so renumbering challenge ids or adding a category needs
        /// matching changes to these thresholds.
        /// </summary>
        public static ChallengeBucketId ToBucketId(ChallengeAndMedalId challengeAndMedalId)
        {
            // Null is rejected before the range tests, since otherwise its underlying value would
            // be sorted into whichever range it falls in.
            if(challengeAndMedalId == ChallengeAndMedalId.Null)
            {
                throw new ArgumentException("Cannot convert Null challenge to bucket");
            }

            // The tests are ordered from the smallest upper bound to the largest, so each branch
            // needs only its upper bound: an id that reaches a branch has already failed every
            // smaller test. Example: id 600 is not below 38, 430 or 529 but is below 620, so it
            // returns MarathonBucket; id 529 also lands in MarathonBucket, not
            // MinimumMovementsBucket.
            int challengeId = (int)challengeAndMedalId;

            // Any value below 38 goes here, including a negative integer cast to the enum, since
            // there is no lower-bound check.
            if(challengeId < 38)
            {
                // 0-37
                return ChallengeBucketId.StoryBucket;
            } 
            else if(challengeId < 430)
            {
                // 38-429
                return ChallengeBucketId.PracticePuzzlesBucket;
            } 
            else if(challengeId < 529)
            {
                // 430-528
                return ChallengeBucketId.MinimumMovementsBucket;
            }
            else if(challengeId < 620)
            {
                // 529-619
                return ChallengeBucketId.MarathonBucket;
            }
            else if(challengeId < 697)
            {
                // 620-696
                return ChallengeBucketId.HeartbeatBucket;
            }
            else if(challengeId < 828)
            {
                // 697-827
                return ChallengeBucketId.InfinipuzzleBucket;
            }
            else if(challengeId < 1367)
            {
                // 828-1366
                return ChallengeBucketId.PuzzleRaceBucket;
            }
            else if(challengeId < 1793)
            {
                // 1367-1792
                return ChallengeBucketId.TugOfWarBucket;
            }
            else if(challengeId < (int)ChallengeAndMedalId.Medal_Winner)
            {
                // 1793-1953
                return ChallengeBucketId.BattleBucket;
            } 
            else
            {
                // Reached for any value at or above Medal_Winner's integer value, so Medal_Winner
                // itself and all larger values throw instead of returning a bucket.
                throw new ArgumentException("Cannot convert challenge to bucket: " + challengeAndMedalId);
            }
        }

        /// <summary>
        /// Builds a new ChallengeBucket on each call from a bucket id, a number, an array of
        /// priority conditions and a delegate that supplies the bucket's challenges. Nothing is
        /// cached, so callers get a fresh object and a fresh condition array every time. Buckets
        /// form groups that share the number and name each other in their conditions: Story alone,
        /// PracticePuzzles with MinimumMovements, Heartbeat with Marathon and Infinipuzzle, and
        /// Battle with PuzzleRace and TugOfWar.
        /// </summary>
        public static ChallengeBucket CreateBucket(ChallengeBucketId bucketId)
        {
            // Each case returns, so there is no fallthrough; a bucket id without a case, including
            // an unlisted integer cast to the enum, reaches the throw at the end.
            switch(bucketId)
            {
                // Story is the only bucket with 0 as its second argument and a single condition.
                // That condition names the bucket itself, with true and Int32.MaxValue.
                case ChallengeBucketId.StoryBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.StoryBucket,
                        0,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition(ChallengeBucketId.StoryBucket, true, Int32.MaxValue)
                        },
                        GetStoryBucketChallenges
                    );
                // PracticePuzzles lists three conditions: itself with true and 10000, itself with
                // false and 600, then MinimumMovements with true and 100. Its counterpart below
                // swaps the two bucket ids and uses 7000 and 650 for its own pair, so the two are
                // not symmetric.
                case ChallengeBucketId.PracticePuzzlesBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.PracticePuzzlesBucket,
                        10,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.PracticePuzzlesBucket,
                                true,
                                10000
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.PracticePuzzlesBucket,
                                false,
                                600
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.MinimumMovementsBucket,
                                true,
                                100
                            )
                        },
                        GetPracticePuzzlesBucketChallenges
                    );
                 // MinimumMovements names PracticePuzzles in its third condition with the same
                 // value, 100, that PracticePuzzles gives to it.
                 case ChallengeBucketId.MinimumMovementsBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.MinimumMovementsBucket,
                        10,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.MinimumMovementsBucket,
                                true,
                                7000
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.MinimumMovementsBucket,
                                false,
                                650
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.PracticePuzzlesBucket,
                                true,
                                100
                            )
                        },
                        GetMinimumMovementsBucketChallenges
                    );
                 // Heartbeat, Marathon and Infinipuzzle each pass 1 and share one layout: the
                 // bucket itself with true at 1000, itself with false at 500, then the other two
                 // buckets of the trio with true at 200 each.
                 case ChallengeBucketId.HeartbeatBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.HeartbeatBucket,
                        1,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.HeartbeatBucket,
                                true,
                                1000
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.HeartbeatBucket,
                                false,
                                500
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.MarathonBucket,
                                true,
                                200
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.InfinipuzzleBucket,
                                true,
                                200
                            )
                        },
                        GetHeartbeatBucketChallenges
                    );
                 // Same layout as Heartbeat with the roles rotated: Marathon's own pair comes
                 // first, then Heartbeat and Infinipuzzle at 200.
                 case ChallengeBucketId.MarathonBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.MarathonBucket,
                        1,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.MarathonBucket,
                                true,
                                1000
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.MarathonBucket,
                                false,
                                500
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.HeartbeatBucket,
                                true,
                                200
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.InfinipuzzleBucket,
                                true,
                                200
                            )
                        },
                        GetMarathonBucketChallenges
                    );
                 // Infinipuzzle lists Heartbeat before Marathon as its partners. Both carry 200,
                 // so apart from the bucket ids the three cases of this trio hold the same values.
                 case ChallengeBucketId.InfinipuzzleBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.InfinipuzzleBucket,
                        1,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.InfinipuzzleBucket,
                                true,
                                1000
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.InfinipuzzleBucket,
                                false,
                                500
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.HeartbeatBucket,
                                true,
                                200
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.MarathonBucket,
                                true,
                                200
                            )
                        },
                        GetInfinipuzzleBucketChallenges
                    );
                 // Battle, PuzzleRace and TugOfWar each pass 2 and use 1001, 501 and 201, each one
                 // higher than the matching values of the Heartbeat trio, in the same order:
                 // own-true, own-false, then two partner conditions.
                 case ChallengeBucketId.BattleBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.BattleBucket,
                        2,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.BattleBucket,
                                true,
                                1001
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.BattleBucket,
                                false,
                                501
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.PuzzleRaceBucket,
                                true,
                                201
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.TugOfWarBucket,
                                true,
                                201
                            )
                        },
                        GetBattleBucketChallenges
                    );
                // PuzzleRace names Battle, then TugOfWar, as its partners, each with true and 201.
                case ChallengeBucketId.PuzzleRaceBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.PuzzleRaceBucket,
                        2,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.PuzzleRaceBucket,
                                true,
                                1001
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.PuzzleRaceBucket,
                                false,
                                501
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.BattleBucket,
                                true,
                                201
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.TugOfWarBucket,
                                true,
                                201
                            )
                        },
                        GetPuzzleRaceBucketChallenges
                    );
                // TugOfWar names Battle, then PuzzleRace, as its partners, with the same 1001, 501
                // and 201 values as the other two buckets of its trio.
                case ChallengeBucketId.TugOfWarBucket:
                    return new ChallengeBucket
                    (
                        ChallengeBucketId.TugOfWarBucket,
                        2,
                        new ChallengeBucketPriorityCondition[]
                        {
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.TugOfWarBucket,
                                true,
                                1001
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.TugOfWarBucket,
                                false,
                                501
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.BattleBucket,
                                true,
                                201
                            ),
                            new ChallengeBucketPriorityCondition
                            (
                                ChallengeBucketId.PuzzleRaceBucket,
                                true,
                                201
                            )
                        },
                        GetTugOfWarBucketChallenges
                    );
            }

            // Reached only when the switch had no case for bucketId; the message holds the id's
            // name, or its number for an undefined value.
            throw new ArgumentException("No bucket found for bucket id: " + bucketId);
        }

        #region Challenge Delegates

        /// <summary>
        /// Returns a delegate that, when a challenge invokes it, copies the profile's current value
        /// of statType into challenge.StartingValue. The closure captures the stat type, so one
        /// factory call fixes which stat the baseline reads. TestStatInternal later subtracts this
        /// baseline from the stat it tests, which turns an absolute stat into progress made since
        /// the baseline was taken.
        /// </summary>
        private static Challenge.CalculateStartingValueDelegate StartingValueFromStat(StatType statType)
        {
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // The baseline is read when the delegate runs, not when it is built: if the stat
                // is 40 at that moment, StartingValue becomes 40 even if the stat was 0 when the
                // challenge was created.
                challenge.StartingValue = profile.Stats.Get(statType);
            };
        }

        /// <summary>
        /// Shared check used by every TestStat variant for its first stat. The enhancer gates run
        /// first and return false early, and only if they pass is the stat compared against the
        /// baseline. Enhancer types other than the two handled here add no gate, so such challenges
        /// depend on the stat comparison alone.
        /// </summary>
        private static bool TestStatInternal(Challenge challenge, IPlayerProfile profile, StatType statType, Int32 minimumValue)
        {
            // Countdown gate: elapsed time is counted in deciseconds while Enhancer.Value is given
            // in seconds, hence the multiplication by 10 below.
            if(challenge.Enhancer.EnhancerType == ChallengeGameplayEnhancerType.CountdownTimer)
            {
                // The deciseconds elapsed since the first block shot is  greater than 0 and less than the
                // given number of seconds.
                Int32 deciseconds = profile.Stats.Get(StatType.DecisecondsElapsedSinceFirstBlockShotInSession);
                // The window excludes 0 and includes the limit: with Value 30 the limit is 300
                // deciseconds, so 0 fails, 300 passes and 301 fails. A stat of 0 or below fails no
                // matter what the tested stat shows.
                if(deciseconds <= 0 || deciseconds > challenge.Enhancer.Value * 10)
                {
                    // Returning here skips the stat comparison entirely, so a timed challenge
                    // fails even when its main stat is already above the minimum.
                    return false;
                }
            }
            else if(challenge.Enhancer.EnhancerType == ChallengeGameplayEnhancerType.HorizontalMovesCounter)
            {
                // An appropriate level must be selected, if necessary
                if(challenge.Enhancer.StoryLevelId > 0 && profile.SelectedLevelId != challenge.Enhancer.StoryLevelId)
                {
                    // A positive StoryLevelId ties the challenge to one level. When it is 0 or
                    // negative the level check is skipped and any selected level is accepted.
                    return false;
                }

                // The number of moves in a row must be greater than 0 and less than the given number.
                Int32 moves = profile.Stats.Get(StatType.HorizontalMovementsInRound);
                // With Value 5, five moves pass, six fail and zero fails. A round with no
                // horizontal moves cannot complete a move-limited challenge, while reaching the
                // limit exactly is allowed.
                if(moves <= 0 || moves > challenge.Enhancer.Value)
                {
                    return false;
                }
            }

            // Progress is measured from the baseline. With StartingValue 40, a current stat of 55
            // and minimumValue 10, 55 - 40 = 15 passes; at 49 the difference is 9 and fails. A
            // minimumValue of 0 passes as soon as the stat is at or above the baseline.
            return profile.Stats.Get(statType) - challenge.StartingValue >= minimumValue;
        }

        /// <summary>
        /// Generates a challenge test delegate where the given stat type must
        /// be at least the given minimum value
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(StatType statType, Int32 minimumValue)
        {
            // The closure captures statType and minimumValue, so each generated delegate carries
            // its own fixed requirement while reading the challenge and profile passed at call
            // time.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // Only this stat is measured against StartingValue, and the enhancer gates apply
                // through this call.
                return TestStatInternal(challenge, profile, statType, minimumValue);
            };
        }

        /// <summary>
        /// Generates a challenge test delegate where the given stat type must
        /// be at least the given minimum value, and the other given stat type
        /// must equal zero.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(StatType statType, Int32 minimumValue, StatType statWhichMustEqualZero)
        {
            // Same capture pattern, with a second stat that must read exactly zero.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // The zero check reads the absolute stat, with no baseline subtracted, and runs
                // only after the first test passes because && short-circuits. A negative value
                // fails just as a positive one does.
                return TestStatInternal(challenge, profile, statType, minimumValue) && profile.Stats.Get(statWhichMustEqualZero) == 0;
            };
        }

        /// <summary>
        /// Generates a challenge test delegate where the given stat type must
        /// be at least the given minimum value
        /// and the other stat must similarly be at least the other given value.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(
            StatType statTypeA, Int32 minimumValueA,
            StatType statTypeB, Int32 minimumValueB
            )
        {
            // Two-stat variant; the closure captures both pairs, so all four arguments are fixed
            // when the delegate is built.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // Stat B is compared as an absolute value with no baseline: with minimumValueB 3,
                // B must read at least 3 in the profile whatever StartingValue is. Only stat A
                // gets the baseline and the enhancer gates.
                return TestStatInternal(challenge, profile, statTypeA, minimumValueA) && profile.Stats.Get(statTypeB) >= minimumValueB;
            };
        }

        /// <summary>
        /// Generates a challenge test delegate where the given stat type must
        /// be at least the given minimum value
        /// and the other stat must similarly be at least the other given value.
        /// Furthermore, a 3rd stat must equal zero.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(
            StatType statTypeA,
            Int32 minimumValueA,
            StatType statTypeB,
            Int32 minimumValueB,
            StatType statWhichMustEqualZero
            )
        {
            // Combines the two-stat test with a zero requirement on a third stat.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // The three conditions are evaluated left to right and stop at the first false, so
                // stat B and the zero stat are read only once stat A has passed its gates and its
                // minimum.
                return 
                    TestStatInternal(challenge, profile, statTypeA, minimumValueA) && 
                    profile.Stats.Get(statTypeB) >= minimumValueB &&
                    profile.Stats.Get(statWhichMustEqualZero) == 0;
            };
        }

        /// <summary>
        /// Generates a challenge test delegate where the given stat type must
        /// be at least the given minimum value
        /// and the other stat must similarly be at least the other given value.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(
            StatType statTypeA, Int32 minimumValueA,
            StatType statTypeB, Int32 minimumValueB,
            StatType statTypeC, Int32 minimumValueC
        )
        {
            // Three-stat variant: A is measured against the baseline, while B and C are compared
            // as absolute values.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // Example: A needs 10 over a baseline of 40, B needs 2 and C needs 1. Profile
                // values A 52, B 2, C 0 fail on C, even though A's progress is 12.
                return 
                    TestStatInternal(challenge, profile, statTypeA, minimumValueA) && 
                    profile.Stats.Get(statTypeB) >= minimumValueB && 
                    profile.Stats.Get(statTypeC) >= minimumValueC;
            };
        }

        /// <summary>
        /// Generates a challenge test delegate where the given stat type must
        /// be at least the given minimum value
        /// and the other stat must similarly be at least the other given value.
        /// Furthermore, a 4th stat must equal zero.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(
            StatType statTypeA,
            Int32 minimumValueA,
            StatType statTypeB,
            Int32 minimumValueB,
            StatType statTypeC,
            Int32 minimumValueC,
            StatType statWhichMustEqualZero
            )
        {
            // Three minimums plus a fourth stat that must be exactly zero.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // Same left-to-right order; the zero stat is checked last, and only when A, B and
                // C all pass.
                return 
                    TestStatInternal(challenge, profile, statTypeA, minimumValueA) && 
                    profile.Stats.Get(statTypeB) >= minimumValueB &&
                    profile.Stats.Get(statTypeC) >= minimumValueC &&
                    profile.Stats.Get(statWhichMustEqualZero) == 0;
            };
        }

        /// <summary>
        /// The three-minimum test above, and the 4th stat must equal the value given.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStat(
            StatType statTypeA,
            Int32 minimumValueA,
            StatType statTypeB,
            Int32 minimumValueB,
            StatType statTypeC,
            Int32 minimumValueC,
            StatType statWhichMustEqualValue,
            Int32 requiredValue
            )
        {
            // The three-minimum delegate is built once, when this factory runs, and the returned
            // closure reuses it on every call instead of rebuilding it.
            Challenge.TestCompletedDelegate testMinimums = TestStat(statTypeA, minimumValueA, statTypeB, minimumValueB, statTypeC, minimumValueC);
            // The returned closure captures testMinimums along with the stat to match and its
            // required value.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // Equality is exact: with requiredValue 2, stats of 1 and 3 both fail. The
                // equality is read only after the minimums pass.
                return testMinimums(challenge, profile) && profile.Stats.Get(statWhichMustEqualValue) == requiredValue;
            };
        }

        /// <summary>
        /// Generates a challenge test delegate where the given stat type must
        /// be at least the given minimum value
        /// and updates the starting stat values to the profile stats when queried.
        /// </summary>
        private static Challenge.TestCompletedDelegate TestStatAndResetStartingValueWhenQueried
        (
            StatType statType,
            Int32 minimumValue
        )
        {
            // Variant whose delegate resets the baseline whenever a query fails. Progress must
            // therefore reach minimumValue between two consecutive queries rather than build up
            // across them.
            return delegate(Challenge challenge, IPlayerProfile profile)
            {
                // A passing test returns without touching StartingValue, so a completed challenge
                // keeps its last baseline.
                if(TestStatInternal(challenge, profile, statType, minimumValue))
                {
                    return true;
                }

                // Set the starting value again to the new profile stats
                challenge.CalculateStartingValue(challenge, profile);
                // Example, when CalculateStartingValue was built by StartingValueFromStat for the
                // same stat: baseline 40 and minimum 10. A query at 45 fails and moves the
                // baseline to 45, so the next query needs 55 rather than 50. A failure caused by
                // an enhancer gate also resets the baseline.
                return false;
            };
        }

        #endregion
    }
}
