/*
 * Lists the achievements a player can unlock, identified by number. Each member has an explicit
 * value, so reordering the members changes no value, while editing a number changes the value seen
 * for that achievement.
 */
namespace Bellalin.Common.Models.Achievements
{
    public enum AchievementId
    {
        CompleteWorld1 = 0,
        CompleteWorld4 = 1,
        CompleteWorld8 = 2,
        CompleteStory = 3,
        Complete3StarPuzzle = 4,
        MinimumMovesPuzzle = 5,
        WinOnlinePuzzleRace = 6,
        WinPuzzleRaceWithModifiers = 7,
        WinOnlineBattle = 8,
        WinBattleAgainst3NightmareBots = 9,
        WinOnlineTugOfWar = 10,
        WinTugOfWarAgainst3NightmareBots = 11,
        Heartbeat333 = 12,
        HeartbeatClearBoard = 13,
        Infinipuzzle500 = 14,
        InfinipuzzleModifier333 = 15,
        Marathon1234 = 16,
        MarathonClearBoard = 17,
        Rank25 = 18,
        Complete25Challenges = 19,
        /// <summary>
        /// The world achievements are not numbered in world order. CompleteWorld1, 4 and 8 take 0
        /// to 2, and worlds 2, 3, 5 to 7 and 9 to 11 follow from 20 upward.
        /// </summary>
        CompleteWorld2 = 20,
        CompleteWorld3 = 21,
        CompleteWorld5 = 22,
        CompleteWorld6 = 23,
        CompleteWorld7 = 24,
        CompleteWorld9 = 25,
        CompleteWorld10 = 26,
        CompleteWorld11 = 27
    }
}
