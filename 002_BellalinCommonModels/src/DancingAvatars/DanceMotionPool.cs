/*
 * Maps each DanceMotionType to one prebuilt motion that lives as long as the program. Callers
 * receive shared instances, so asking for the same type twice returns the same object.
 */
using Bellalin.Common.Models.DancingAvatars.Dances;
namespace Bellalin.Common.Models.DancingAvatars
{
    internal static class DanceMotionPool
    {
        /// <summary>
        /// Each entry's position must equal the enum's integer value, because lookup casts the enum
        /// to int; inserting or reordering an entry shifts every later mapping. Some types reuse
        /// one class, told apart only by the hand or emotion argument passed in.
        /// </summary>
        private static DanceMotion[] allDanceMotions = new[]
        { 
            new DanceMotion(),                          // DanceMotionType.None,
            new MarchStandard(),                        // DanceMotionType.MarchStandard,
            new MarchWithBobble(),                      // DanceMotionType.MarchWithBobble,
            new Hop(),                                  // DanceMotionType.Hop,
            new Clap(),                                 // DanceMotionType.Clap,
            new RaiseDaRoof(),                          // DanceMotionType.RaiseDaRoof,
            new WackyNonsenseDance(),                   // DanceMotionType.WackyNonsenseDance,
            new SeaQueenSwim(),                         // DanceMotionType.SeaQueenSwim,
            new ButterchurnDance(),                     // DanceMotionType.ButterchurnDance,
            new Stomp(),                                // DanceMotionType.Stomp,
            new BigHop(),                               // DanceMotionType.BigHop,
            new MatchPointDance(HandType.MatchPoint),    // DanceMotionType.MatchPointDance,
            new MatchPointDance(HandType.SausagePoint),  // DanceMotionType.SausagePointDance,
            new MarchStandardWithPhone(EmotionType.Happy),                    // DanceMotionType.MarchStandardWithPhoneHappy,
            new MarchStandardWithPhone(EmotionType.Upset),                    // DanceMotionType.MarchStandardWithPhoneUpset,
            new MarchWithBobbleWithPhone(EmotionType.Happy),                  // DanceMotionType.MarchWithBobbleWithPhoneHappy,
            new MarchWithBobbleWithPhone(EmotionType.Upset),                  // DanceMotionType.MarchWithBobbleWithPhoneUpset,
        };

        #region Methods
        // Method to retrieve a particular dance by its Id
        public static DanceMotion GetDanceMotion(DanceMotionType danceMotionType)
        {
            // There is no bounds check, so a value below zero or at or beyond the array's 17
            // entries raises IndexOutOfRangeException.
            return allDanceMotions[ (int)danceMotionType ];
        }
        #endregion
    }
}
