/*
 * Lists the nine challenge buckets, each a distinct power of two so bucket values can be combined
 * as bits.
 */
namespace Bellalin.Common.Models.Challenges
{
    public enum ChallengeBucketId
    {
        StoryBucket = 1,
        PracticePuzzlesBucket = 2,
        MinimumMovementsBucket = 4,
        HeartbeatBucket = 8,
        MarathonBucket = 16,
        InfinipuzzleBucket = 32,
        BattleBucket = 64,
        PuzzleRaceBucket = 128,
        TugOfWarBucket = 256,
        /// <summary>
        /// Holds the bucket count, not a bit; as a value it equals StoryBucket | HeartbeatBucket.
        /// </summary>
        NumberOfBuckets = 9
    }
}
