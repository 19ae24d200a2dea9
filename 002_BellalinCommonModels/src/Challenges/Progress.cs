/*
 * Tracks a player's experience in three layers. ExperienceImmediate lives in the profile's
 * Experience stat and changes at once. Experience and Level follow it as gains are animated, and
 * the leaderboard receives the stat whenever it differs from the last value sent. AddExperience
 * banks a gain in the stat and queues it by challenge id; callers drain that queue with
 * GetPendingAnimation and pass each amount to AnimateExperience. An authority value from
 * SetExperienceAuthority blocks gains and any different total until RecordMatchStart or Reset
 * clears it.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Challenges
{
    public sealed class Progress : IProgress
    {
        public const float HalfTimeDelayForLevelUp = 2.0f;

        enum ProgressState
        {
            Normal,
            AddingExperience,
            LevelingUp,
        }

        /// <summary>
        /// Holds one amount per challenge id. A second AddExperience for the same id adds to the
        /// stat, overwrites the stored amount and queues the id again. Example: adding 10 and then
        /// 5 raises the stat by 15, but GetPendingAnimation yields 5 once and then returns false
        /// for the duplicate entry.
        /// </summary>
        readonly Dictionary<ChallengeAndMedalId, int> experienceToAdd =
            new Dictionary<ChallengeAndMedalId, int>(ChallengeAndMedalIdComparer.Instance);
        readonly List<ChallengeAndMedalId> experiencesPending =
            new List<ChallengeAndMedalId>();

        private readonly IPlayerProfile player;

        /// <summary>
        /// While set, AddExperience is ignored and SetExperienceImmediately accepts only this exact
        /// value.
        /// </summary>
        private int? authorityXp;

        /// <summary>
        /// Last experience value sent to the leaderboard or restored; RecordToLeaderboard sends
        /// nothing while the stat still equals it.
        /// </summary>
        private int lastRecordedXp;

        /// <summary>
        /// Seconds left before the experience-added sound may play again; AnimateExperience sets it
        /// to 0.25 and Update counts it down.
        /// </summary>
        private float progressSoundTimer;

        public Progress(IPlayerProfile profile)
        {
            player = profile;
            Level = 1;
            LevelAtStartOfMatch = 1;
            authorityXp = null;
        }

        #region Public Properties

        public int Level { get; private set; }

        public int LevelAtStartOfMatch { get; private set; }

        /// <summary>
        /// Fraction of the band between the previous level's threshold and this level's, using the
        /// animated Experience. Example: level 1 runs from 0 to 2000, so 500 xp gives 0.25.
        /// </summary>
        public float NextLevelPercentComplete
        {
            get
            {
                int levelForCalculation = Level;
                float lastLevelXp = levelForCalculation == 1
                                        ? 0
                                        : CalculateExperienceNeededForLevel(levelForCalculation - 1);

                float thisLevelXp = CalculateExperienceNeededForLevel(levelForCalculation);
                float xpTowardsThisLevel = Experience - lastLevelXp;
                float xpForTopOfLevel = thisLevelXp - lastLevelXp;
                return xpTowardsThisLevel / xpForTopOfLevel;
            }
        }

        public int Experience { get; private set; }

        public int LevelRelativeExperience
        {
            get
            {
                // Example: level 2 with 3000 xp gives 3000 - 2000 = 1000.
                int lastLevelXp = Level == 1 ? 0 : CalculateExperienceNeededForLevel(Level - 1);
                return Experience - lastLevelXp;
            }
        }

        public int ExperienceNeededForNextLevel
        {
            get
            {
                // Width of the current level's band, for example 4400 - 2000 = 2400 at level 2.
                int lastLevelXp = Level == 1 ? 0 : CalculateExperienceNeededForLevel(Level - 1);
                int thisLevelXp = CalculateExperienceNeededForLevel(Level);
                return thisLevelXp - lastLevelXp;
            }
        }

        public int ExperienceImmediate
        {
            get
            {
                // Read directly from the profile stat, so it already includes gains that are
                // banked but not yet animated.
                return player.Stats.Get(StatType.Experience);
            }
            private set
            {
                // The stat can only be changed through Add, so the setter adds the difference
                // between the new value and the current one.
                int delta = value - ExperienceImmediate;
                player.Stats.Add(StatType.Experience, delta);
            }
        }

        #endregion

        /// <summary>
        /// Returns the smallest level whose threshold exceeds xp: 1999 gives 1 and 2000 gives 2,
        /// and zero or negative xp gives 1.
        /// </summary>
        public static int CalculateLevelForExperience(int xp)
        {
            int level = 1;
            int experienceForThisLevel = CalculateExperienceNeededForLevel(level);

            while (experienceForThisLevel <= xp)
            {
                ++level;
                experienceForThisLevel = CalculateExperienceNeededForLevel(level);
            }
            return level;
        }

        public static int CalculateExperienceNeededForLevel(int level)
        {
            // Level 0 is special-cased; the formula would otherwise give 200.
            if (level == 0)
            {
                return int.MaxValue;
            }

            const int numIterations = 10;
            // Computes 100 × round(10 × (level+1)^1.5) − 800. Level 1: round(28.28) = 28 gives
            // 2000; level 2: round(51.96) = 52 gives 4400.
            return (100 * (int)Math.Round(Math.Pow(level + 1, 1.5) * numIterations)) - 800;
        }

        public void Restore(ChallengeData data)
        {
            // A saved total above zero wins; otherwise the value already in the profile stat is
            // reapplied.
            if (data.Experience > 0)
            {
                lastRecordedXp = data.Experience;
                SetExperienceImmediately(data.Experience);
            }
            else
            {
                lastRecordedXp = player.Stats.Get(StatType.Experience);
                SetExperienceImmediately(player.Stats.Get(StatType.Experience));
            }
        }

        public void Reset()
        {
            lastRecordedXp = 0;
            Level = 1;
            LevelAtStartOfMatch = 1;
            authorityXp = null;
            SetExperienceImmediately(0);
        }

        /// <summary>
        /// Moves only the displayed Experience and Level, because AddExperience already raised the
        /// stat. The sound plays at most once per 0.25 seconds of Update time, and the level-up
        /// sound and achievement update run once per call, however many levels are crossed.
        /// </summary>
        public void AnimateExperience(int xp)
        {
            Experience += xp;

            if (progressSoundTimer <= 0)
            {
                Game.SoundPlayer.Play(SoundEffect.ExperienceAdded);
                progressSoundTimer = 0.25f;
            }

            int newLevel = CalculateLevelForExperience(Experience);
            if (Level < newLevel)
            {
                Game.SoundPlayer.Play(SoundEffect.LevelUp);

                Level = newLevel;
                AchievementTracker.Instance.UpdateAchievementProgress(player, AchievementId.Rank25, newLevel);
            }
        }

        public bool GetPendingAnimation(out ChallengeAndMedalId challengeAndMedalId, out int xp)
        {
            if (experiencesPending.Count > 0)
            {
                challengeAndMedalId = experiencesPending[0];
                experiencesPending.RemoveAt(0);
                // An id whose amount was already taken, such as a duplicate in the queue, ends the
                // call with false.
                if (experienceToAdd.ContainsKey(challengeAndMedalId))
                {
                    xp = experienceToAdd[challengeAndMedalId];
                    experienceToAdd.Remove(challengeAndMedalId);
                    return true;
                }
            }
            challengeAndMedalId = ChallengeAndMedalId.Null;
            xp = 0;
            return false;
        }

        public void AddExperience(ChallengeAndMedalId challengeAndMedalId, int xp)
        {
            // Gains are dropped entirely while an authority total is set.
            if (!authorityXp.HasValue)
            {
                experienceToAdd[challengeAndMedalId] = xp;
                ExperienceImmediate += xp;
                experiencesPending.Add(challengeAndMedalId);
            }
        }

        /// <summary>
        /// Discards queued animations and snaps Experience and Level to the stat.
        /// </summary>
        public void FlushPendingExperience()
        {
            experienceToAdd.Clear();
            experiencesPending.Clear();
            SetExperienceImmediately(ExperienceImmediate);
        }


        public void SetExperienceImmediately(int xp)
        {
        	// With an authority total set, any other value is ignored without notice.
        	if (authorityXp.HasValue && xp != authorityXp.Value) return;

            ExperienceImmediate = xp;
            Experience = xp;
			// This is set before the RecordToLeaderboard call below, so that call sends a score
			// only if the stat does not read back as xp.
			lastRecordedXp = xp;

			int oldLevel = Level;
			Level = CalculateLevelForExperience(Experience);
        	int newLevel = Level;
        	// Achievement progress is reported only when the level rises, never when it falls.
        	if (oldLevel < newLevel)
        	{
        		AchievementTracker.Instance.UpdateAchievementProgress(player, AchievementId.Rank25, newLevel);
        	}

			experienceToAdd.Clear();
			experiencesPending.Clear();
			RecordToLeaderboard();
		}

        public void SetExperienceAuthority(int xp)
        {
            // Stored even when it equals the current stat, so later gains stay blocked.
            authorityXp = xp;
            if (xp != ExperienceImmediate)
            {
                SetExperienceImmediately(xp);
            }
        }

		public void Update(float elapsedTime)
		{
			if (progressSoundTimer > 0.0f)
			{
				progressSoundTimer -= elapsedTime;
			}
		}

        public void RecordToLeaderboard()
        {
            int currentExperience = ExperienceImmediate;
            // Sends only when the stat has moved. lastRecordedXp is updated even when no
            // scoreboard service exists, so that value is not sent again later.
            if (currentExperience != lastRecordedXp)
            {
                Score score = new Score(ScoreboardId.OverallXp, null, 0, player.CharacterIndex, currentExperience, player.PlatformServicesType, player);
                lastRecordedXp = currentExperience;

                if (Game.ScoreboardService != null)
                {
                    Game.ScoreboardService.SaveHighScore(ScoreboardId.OverallXp, score);
                }
            }
        }

        public void RecordMatchStart()
		{
			// Snapshots the level for the match and lifts any authority total, so AddExperience
			// works again.
			LevelAtStartOfMatch = Level;
            authorityXp = null;
		}

    }
}
