/*
 * Decides which medals each player earns when a session ends, counts each award in the player's
 * stats, and returns at most three medals per player. A fixed static catalogue of medal
 * definitions is filtered by the current mode and the rounds won. Each medal that passes is
 * evaluated against all players at once, and the awarded medals are collected in a per-player
 * list. Each list is then sorted with MedalComparer and cut to MaxNumberOfMedals. Two switch
 * lookups map a medal id to its award counter and to its long description. Some reward values are
 * not fixed: they are read from static state, such as the practice difficulty index or the current
 * game mode, when their functions run.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Medals
{
	/// <summary>
	/// Holds no instance fields; AwardMedals is an instance method, but everything it reads is
	/// static.
	/// </summary>
	public class MedalMaker
	{
		/// <summary>
		/// The cap applies only in ConvertToReadOnlyType, after AwardMedals has already incremented
		/// stats. A player who qualifies for five medals therefore has all five counted in stats
		/// but receives only three.
		/// </summary>
		public const int MaxNumberOfMedals = 3;

		private static readonly ModeType[] AllModes = new ModeType[8]
		{
			ModeType.Freeplay,
			ModeType.Elimination,
			ModeType.PuzzleRace,
			ModeType.TugOfWar,
			ModeType.PuzzleBossBattle,
			ModeType.Heartbeat,
			ModeType.InfinitePuzzle,
			ModeType.Marathon
		};

		/// <summary>
		/// The mode groups below are passed to the medal constructors in PossibleMedals as each
		/// medal's mode list. AwardMedals skips any medal whose IsSupportedIn rejects the current
		/// mode.
		/// </summary>
		private static readonly ModeType[] AllMultiplayer = new ModeType[5]
		{
			ModeType.Freeplay,
			ModeType.Elimination,
			ModeType.PuzzleRace,
			ModeType.TugOfWar,
			ModeType.PuzzleBossBattle
		};

		private static readonly ModeType[] AllRoundBased = new ModeType[4]
		{
			ModeType.Elimination,
			ModeType.PuzzleRace,
			ModeType.TugOfWar,
			ModeType.PuzzleBossBattle
		};

		/// <summary>
		/// Used only by TripletStreak, so that medal is considered in Elimination and Freeplay.
		/// </summary>
		private static readonly ModeType[] AllNonPuzzle = new ModeType[2]
		{
			ModeType.Elimination,
			ModeType.Freeplay
		};

		/// <summary>
		/// Despite its name, this group holds PuzzleRace, TugOfWar and PuzzleBossBattle, so
		/// FastestFingers is considered in all three modes.
		/// </summary>
		private static readonly ModeType[] OnlyPuzzleRace = new ModeType[3]
		{
			ModeType.PuzzleRace,
			ModeType.TugOfWar,
			ModeType.PuzzleBossBattle
		};

		private static readonly ModeType[] OnlyElimination = new ModeType[1] { ModeType.Elimination };

		private static readonly ModeType[] OnlyFreeplay = new ModeType[1] { ModeType.Freeplay };

		private static readonly ModeType[] OnlyHeartbeat = new ModeType[1] { ModeType.Heartbeat };

		private static readonly ModeType[] OnlyMarathon = new ModeType[1] { ModeType.Marathon };

		private static readonly ModeType[] OnlyInfinipuzzle = new ModeType[1] { ModeType.InfinitePuzzle };

		/// <summary>
		/// Used by BoardCleared and BlockBreaker. ScoreForBoardCleared handles exactly these three
		/// modes and throws for any other.
		/// </summary>
		private static readonly ModeType[] AllArcade = new ModeType[3]
		{
			ModeType.Marathon,
			ModeType.Heartbeat,
			ModeType.InfinitePuzzle
		};

		/// <summary>
		/// Covers both story mode types; GetStatForMode has a per-mode counter for each of them.
		/// </summary>
		private static readonly ModeType[] StoryMode = new ModeType[2]
		{
			ModeType.StandardStoryPuzzle,
			ModeType.InfinitePuzzleStory
		};

		private static readonly ModeType[] OnlyPracticePuzzles = new ModeType[1] { ModeType.PracticePuzzle };

		/// <summary>
		/// The catalogue AwardMedals iterates. Array order sets the order in which medals are added
		/// to each player's list, but the returned order comes from MedalComparer. Each entry's id
		/// needs a case in GetStatForMedal, or awarding that medal throws. CompoundMedal entries
		/// group several sub-conditions, StatBasedMedal entries compare one stat against a
		/// threshold with a comparison type, and SessionBasedMedal entries take a predicate on the
		/// player profile. Rewards are given as constants, lambdas or method groups.
		/// </summary>
		private static readonly IMedal[] PossibleMedals = new IMedal[22]
		{
			new CompoundMedal(ChallengeAndMedalId.Medal_Winner, StringId.WinnerMedal, 300, MedalMaker.AllMultiplayer, false, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.PlaceInSession, 1), new MinNumberOfPlayersRestriction(2), new AnonymousStatBasedMedal(StatType.WinsInSession, 0, StatBasedMedal.ComparisonType.GreaterThan) }),
			new CompoundMedal(ChallengeAndMedalId.Medal_SecondPlace, StringId.SecondPlaceMedal, 150, MedalMaker.AllMultiplayer, false, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.PlaceInSession, 2), new MinNumberOfPlayersRestriction(2) }),
			new CompoundMedal(ChallengeAndMedalId.Medal_ThirdPlace, StringId.ThirdPlaceMedal, 50, MedalMaker.AllMultiplayer, false, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.PlaceInSession, 3), new MinNumberOfPlayersRestriction(3) }),
			new StatBasedMedal(ChallengeAndMedalId.Medal_FastestFingers, StringId.FastestFingersMedal, (int score, int numPlayers) => 50f, MedalMaker.OnlyPuzzleRace, true, StatType.FastestTimeToCompletePuzzleInSession, 0, StatBasedMedal.ComparisonType.LessThan),
			new StatBasedMedal(ChallengeAndMedalId.Medal_FlawlessRound, StringId.FlawlessRoundMedal, (int score, int numPlayers) => 25f, MedalMaker.AllRoundBased, false, StatType.FlawlessRoundInSession, 0, StatBasedMedal.ComparisonType.GreaterThan),
			new StatBasedMedal(ChallengeAndMedalId.Medal_WinFirstRound, StringId.WinFirstRoundMedal, (int score, int numPlayers) => 20f, MedalMaker.AllRoundBased, true, StatType.FirstRoundWonInSession, 1),
			new StatBasedMedal(ChallengeAndMedalId.Medal_RubberBander, StringId.RubberBanderMedal, (int score, int numPlayers) => 30f, MedalMaker.AllRoundBased, false, StatType.WinsWithRubberBandingAddedInSession, 0, StatBasedMedal.ComparisonType.GreaterThan),
			new StatBasedMedal(ChallengeAndMedalId.Medal_WinningStreak, StringId.WinningStreakMedal, (int score, int numPlayers) => score * 50, MedalMaker.AllRoundBased, false, StatType.BestWinningStreakInSession, 2, StatBasedMedal.ComparisonType.GreaterThan),
			new CompoundMedal(ChallengeAndMedalId.Medal_ShutOut, StringId.ShutOutMedal, () => 100f, MedalMaker.AllRoundBased, true, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.LossesInSession, 0), new AnonymousStatBasedMedal(StatType.WinsInSession, 0, StatBasedMedal.ComparisonType.GreaterThan) }),
			new CompoundMedal(ChallengeAndMedalId.Medal_Invincible, StringId.InvincibleMedal, () => 100f, MedalMaker.OnlyFreeplay, true, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.DeathsInSession, 0), new AnonymousStatBasedMedal(StatType.CurrentWinningStreakInSession, 0, StatBasedMedal.ComparisonType.GreaterThan) }),
			new StatBasedMedal(ChallengeAndMedalId.Medal_TripletStreak, StringId.TripletStreakMedal, (int score, int numPlayers) => score, MedalMaker.AllNonPuzzle, false, StatType.ConsecutiveMatchesInSession, 19, StatBasedMedal.ComparisonType.GreaterThan),
			new CompoundMedal(ChallengeAndMedalId.Medal_ComeBack, StringId.ComeBackMedal, 60, MedalMaker.AllRoundBased, false, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.PointsBehindLeader, 2, StatBasedMedal.ComparisonType.GreaterThan), new AnonymousStatBasedMedal(StatType.PointsBehindLeader, 4, StatBasedMedal.ComparisonType.LessThan), new AnonymousStatBasedMedal(StatType.PlaceInSession, 1) }),
			new CompoundMedal(ChallengeAndMedalId.Medal_EpicComeBack, StringId.EpicComeBackMedal, 80, MedalMaker.AllRoundBased, false, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.PointsBehindLeader, 3, StatBasedMedal.ComparisonType.GreaterThan), new AnonymousStatBasedMedal(StatType.PlaceInSession, 1) }),
			new CompoundMedal(ChallengeAndMedalId.Medal_Marksman, StringId.MarksmanMedal, 25, MedalMaker.AllMultiplayer, true, 0, 0, new IMedal[] { new AnonymousStatBasedMedal(StatType.BlocksSmashedInSession, 29, StatBasedMedal.ComparisonType.GreaterThan), new AnonymousStatBasedMedal(StatType.AccuracyInSession, 0, StatBasedMedal.ComparisonType.GreaterThan, true) }),
			new CompoundMedal(ChallengeAndMedalId.Medal_LongestLifespan, StringId.LongestLifespanMedal, 20, MedalMaker.OnlyElimination, true, 0, 1, new IMedal[] { new AnonymousStatBasedMedal(StatType.LongestTimeToBeDefeated, 0, StatBasedMedal.ComparisonType.GreaterThan), new AnonymousStatBasedMedal(StatType.WinsInSession, 0, StatBasedMedal.ComparisonType.GreaterThan) }),
			new StatBasedMedal(ChallengeAndMedalId.Medal_BoardCleared, StringId.BoardClearedMedal, (int score, int numPlayers) => MedalMaker.ScoreForBoardCleared(), MedalMaker.AllArcade, false, StatType.BoardEmptiedInSession, 0, StatBasedMedal.ComparisonType.GreaterThan),
			new SessionBasedMedal(ChallengeAndMedalId.Medal_PuzzleSolved, StringId.PuzzleSolvedMedal, 100, MedalMaker.StoryMode, (IPlayerProfile profile) => profile.GetCurrentLevelStatus().Type == LevelStatus.DifficultyType.Medium || profile.GetCurrentLevelStatus().Type == LevelStatus.DifficultyType.Hard),
			new SessionBasedMedal(ChallengeAndMedalId.Medal_PuzzleSolvedFlawlessly, StringId.PuzzleSolvedFlawlesslyMedal, 500, MedalMaker.StoryMode, (IPlayerProfile profile) => profile.GetCurrentLevelStatus().Type == LevelStatus.DifficultyType.Hard),
			new StatBasedMedal(ChallengeAndMedalId.Medal_BlockBreaker, StringId.BlockBreakerMedal, (int score, int numPlayers) => score, MedalMaker.AllArcade, false, StatType.BlocksSmashedInSession, 29, StatBasedMedal.ComparisonType.GreaterThan),
			new SessionBasedMedal(ChallengeAndMedalId.Medal_PracticePuzzleSolved, StringId.PuzzleSolvedMedal, PracticePuzzleExperience, MedalMaker.OnlyPracticePuzzles, (IPlayerProfile profile) => true),
			new SessionBasedMedal(ChallengeAndMedalId.Medal_PracticePuzzleSolvedFlawlessly, StringId.PuzzleSolvedFlawlesslyMedal, PracticePuzzleFlawlessExperience, MedalMaker.OnlyPracticePuzzles, (IPlayerProfile profile) => profile.Stats.Get(StatType.StoryPracticePuzzleResetsInSession) == 0),
			new SessionBasedMedal(ChallengeAndMedalId.Medal_PracticePuzzleWithModifierSolved, StringId.Medal_PracticePuzzleWithModifier, PracticePuzzleModifierExperience, MedalMaker.OnlyPracticePuzzles, (IPlayerProfile profile) => profile.Stats.Get(StatType.ConsecutiveMatchPlaysUsingNoModifier) == 0)
		};

		/// <summary>
		/// Maps a medal to the counter incremented each time it is awarded. Ids without a case
		/// throw ArgumentOutOfRangeException, so a new medal added to PossibleMedals needs a case
		/// here before it can be awarded without an exception.
		/// </summary>
		public static StatType GetStatForMedal(IMedal medal)
		{
			switch (medal.Id)
			{
				case ChallengeAndMedalId.Medal_Winner: return StatType.Medal_Winner_Awarded;
				case ChallengeAndMedalId.Medal_SecondPlace: return StatType.Medal_SecondPlace_Awarded;
				case ChallengeAndMedalId.Medal_ThirdPlace: return StatType.Medal_ThirdPlace_Awarded;
				case ChallengeAndMedalId.Medal_FastestFingers: return StatType.Medal_FastestFingers_Awarded;
				case ChallengeAndMedalId.Medal_FlawlessRound: return StatType.Medal_FlawlessRound_Awarded;
				case ChallengeAndMedalId.Medal_WinFirstRound: return StatType.Medal_WinFirstRound_Awarded;
				case ChallengeAndMedalId.Medal_RubberBander: return StatType.Medal_RubberBander_Awarded;
				case ChallengeAndMedalId.Medal_WinningStreak: return StatType.Medal_WinningStreak_Awarded;
				case ChallengeAndMedalId.Medal_ShutOut: return StatType.Medal_ShutOut_Awarded;
				case ChallengeAndMedalId.Medal_Invincible: return StatType.Medal_Invincible_Awarded;
				case ChallengeAndMedalId.Medal_TripletStreak: return StatType.Medal_TripletStreak_Awarded;
				case ChallengeAndMedalId.Medal_ComeBack: return StatType.Medal_ComeBack_Awarded;
				case ChallengeAndMedalId.Medal_EpicComeBack: return StatType.Medal_EpicComeBack_Awarded;
				case ChallengeAndMedalId.Medal_Marksman: return StatType.Medal_Marksman_Awarded;
				case ChallengeAndMedalId.Medal_LongestLifespan: return StatType.Medal_LongestLifespan_Awarded;
				case ChallengeAndMedalId.Medal_BoardCleared: return StatType.Medal_BoardCleared_Awarded;
				case ChallengeAndMedalId.Medal_NewHighScore: return StatType.Medal_NewHighScore_Awarded;
				case ChallengeAndMedalId.Medal_PuzzleSolved: return StatType.Medal_PuzzleSolved_Awarded;
				case ChallengeAndMedalId.Medal_PuzzleSolvedFlawlessly: return StatType.Medal_PuzzleSolvedFlawlessly_Awarded;
				case ChallengeAndMedalId.Medal_PracticePuzzleSolved: return StatType.Medal_PracticePuzzleSolved_Awarded;
				case ChallengeAndMedalId.Medal_PracticePuzzleSolvedFlawlessly: return StatType.Medal_PracticePuzzleSolvedFlawlessly_Awarded;
				case ChallengeAndMedalId.Medal_BlockBreaker: return StatType.Medal_BlockBreaker_Awarded;
				case ChallengeAndMedalId.Medal_PracticePuzzleWithModifierSolved: return StatType.Medal_PracticePuzzleWithModifierSolved_Awarded;
				default: throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Maps a medal id to its long description text. Unknown ids throw, as in GetStatForMedal.
		/// The practice puzzle medals reuse the story puzzle display names but get their own
		/// descriptions here.
		/// </summary>
		public static StringId ToLongDescription(IMedal medal)
		{
			switch (medal.Id)
			{
				case ChallengeAndMedalId.Medal_Winner: return StringId.Medal_Winner_Description;
				case ChallengeAndMedalId.Medal_SecondPlace: return StringId.Medal_SecondPlace_Description;
				case ChallengeAndMedalId.Medal_ThirdPlace: return StringId.Medal_ThirdPlace_Description;
				case ChallengeAndMedalId.Medal_FastestFingers: return StringId.Medal_FastestFingers_Description;
				case ChallengeAndMedalId.Medal_FlawlessRound: return StringId.Medal_FlawlessRound_Description;
				case ChallengeAndMedalId.Medal_WinFirstRound: return StringId.Medal_WinFirstRound_Description;
				case ChallengeAndMedalId.Medal_RubberBander: return StringId.Medal_RubberBander_Description;
				case ChallengeAndMedalId.Medal_WinningStreak: return StringId.Medal_WinningStreak_Description;
				case ChallengeAndMedalId.Medal_ShutOut: return StringId.Medal_ShutOut_Description;
				case ChallengeAndMedalId.Medal_Invincible: return StringId.Medal_Invincible_Description;
				case ChallengeAndMedalId.Medal_TripletStreak: return StringId.Medal_TripletStreak_Description;
				case ChallengeAndMedalId.Medal_ComeBack: return StringId.Medal_ComeBack_Description;
				case ChallengeAndMedalId.Medal_EpicComeBack: return StringId.Medal_EpicComeBack_Description;
				case ChallengeAndMedalId.Medal_Marksman: return StringId.Medal_Marksman_Description;
				case ChallengeAndMedalId.Medal_LongestLifespan: return StringId.Medal_LongestLifespan_Description;
				case ChallengeAndMedalId.Medal_BoardCleared: return StringId.Medal_BoardCleared_Description;
				case ChallengeAndMedalId.Medal_NewHighScore: return StringId.Medal_NewHighScore_Description;
				case ChallengeAndMedalId.Medal_PuzzleSolved: return StringId.Medal_PuzzleSolved_Description;
				case ChallengeAndMedalId.Medal_PuzzleSolvedFlawlessly: return StringId.Medal_PuzzleSolvedFlawlessly_Description;
				case ChallengeAndMedalId.Medal_PracticePuzzleSolved: return StringId.Medal_PracticePuzzleSolved_Description;
				case ChallengeAndMedalId.Medal_PracticePuzzleSolvedFlawlessly: return StringId.Medal_PracticePuzzleSolvedFlawlessly_Description;
				case ChallengeAndMedalId.Medal_BlockBreaker: return StringId.Medal_BlockBreaker_Description;
				case ChallengeAndMedalId.Medal_PracticePuzzleWithModifierSolved: return StringId.Medal_PracticePuzzleWithModifier_Description;
				default: throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Returns the static array itself rather than a copy, so a caller that writes into it
		/// changes the catalogue AwardMedals uses.
		/// </summary>
		public static IMedal[] GetAllMedals()
		{
			return PossibleMedals;
		}

		/// <summary>
		/// Returns one tuple per entry of players, in the same order, each holding that player's
		/// kept medals. The modeType argument selects eligible medals and the per-mode counter.
		/// totalRoundsWon is handed to each medal's minimum-round check.
		/// </summary>
		public Utilities.Tuple<IPlayer, IMedal[]>[] AwardMedals(ModeType modeType, int totalRoundsWon, IPlayer[] players)
		{
			// Keyed by player, so players must be distinct. A repeated player shares one list and
			// shrinks the dictionary. ConvertToReadOnlyType sizes its result from the dictionary
			// count, so its loop would then index past the end of the result array.
			Dictionary<IPlayer, List<IMedal>> dictionary = new Dictionary<IPlayer, List<IMedal>>();
			for (int i = 0; i < players.Length; i++)
			{
				dictionary[players[i]] = new List<IMedal>();
			}
			for (int j = 0; j < PossibleMedals.Length; j++)
			{
				IMedal medal = PossibleMedals[j];
				// Both checks must pass; a medal that fails either is never evaluated for any
				// player.
				if (medal.IsSupportedIn(modeType) && medal.IsMinimumRoundCountSatisfied(totalRoundsWon))
				{
					// ShouldAward returns one flag per player, where index k refers to players[k].
					// The loop bound is the flag array's length, so that array must not be longer
					// than players.
					bool[] awardedTo = medal.ShouldAward(players);
					for (int k = 0; k < awardedTo.Length; k++)
					{
						if (awardedTo[k])
						{
							dictionary[players[k]].Add(medal);
							// Increments the per-medal counter and passes the per-mode stat
							// alongside it. This happens for every award, even medals later
							// dropped by the three-medal cap. GetStatForMode throws for modes it
							// lacks, but only when some medal is actually awarded in such a mode.
							players[k].Stats.Increment(GetStatForMedal(medal), GetStatForMode(modeType));
						}
					}
				}
			}
			// Sorting and truncation happen here, after all stats have been updated.
			return ConvertToReadOnlyType(players, dictionary);
		}

		/// <summary>
		/// The experience for a flawless practice puzzle depends on the difficulty index read each
		/// time this method runs. Index 0 gives 25 and 1 gives 50; any other value, including
		/// negatives, gives 100.
		/// </summary>
		private static int PracticePuzzleFlawlessExperience()
		{
			switch (PracticePuzzleDifficultySelectionMenu.DifficultyIndex)
			{
				case 0: return 25;
				case 1: return 50;
				default: return 100;
			}
		}

		/// <summary>
		/// Same scheme for a solved practice puzzle: 0 gives 15, 1 gives 30, and anything else
		/// gives 75.
		/// </summary>
		private static int PracticePuzzleExperience()
		{
			switch (PracticePuzzleDifficultySelectionMenu.DifficultyIndex)
			{
				case 0: return 15;
				case 1: return 30;
				default: return 75;
			}
		}

		/// <summary>
		/// Same scheme for a practice puzzle solved with a modifier: 0 gives 20, 1 gives 40, and
		/// anything else gives 80.
		/// </summary>
		private static int PracticePuzzleModifierExperience()
		{
			switch (PracticePuzzleDifficultySelectionMenu.DifficultyIndex)
			{
				case 0: return 20;
				case 1: return 40;
				default: return 80;
			}
		}

		/// <summary>
		/// Reads the mode from the global Game.Settings, not the modeType passed to AwardMedals.
		/// BoardCleared's reward therefore relies on the two agreeing. For example, a global mode
		/// of Heartbeat yields 300, while Freeplay throws ArgumentException.
		/// </summary>
		private static float ScoreForBoardCleared()
		{
			switch (Game.Settings.MatchModeSettings.ModeType)
			{
				case ModeType.Marathon: return 500f;
				case ModeType.Heartbeat: return 300f;
				case ModeType.InfinitePuzzle: return 200f;
				default: throw new ArgumentException("Should not award XP for clearing board unless in an arcade game");
			}
		}

		/// <summary>
		/// Selects the per-mode medal counter passed with each award increment. It covers every
		/// mode that appears in the mode groups used by PossibleMedals. Any other mode throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private static StatType GetStatForMode(ModeType modeType)
		{
			switch (modeType)
			{
			case ModeType.Freeplay:
				return StatType.MedalsEarnedInFreeplay;
			case ModeType.Marathon:
				return StatType.MedalsEarnedInMarathon;
			case ModeType.StandardStoryPuzzle:
				return StatType.MedalsEarnedInStoryModePuzzle;
			case ModeType.PracticePuzzle:
				return StatType.MedalsEarnedInPracticePuzzle;
			case ModeType.Elimination:
				return StatType.MedalsEarnedInElimination;
			case ModeType.Heartbeat:
				return StatType.MedalsEarnedInHeartbeat;
			case ModeType.PuzzleRace:
				return StatType.MedalsEarnedInPuzzleRace;
			case ModeType.InfinitePuzzle:
				return StatType.MedalsEarnedInInfinipuzzle;
			case ModeType.PuzzleBossBattle:
				return StatType.MedalsEarnedInStoryModeBossBattle;
			case ModeType.TugOfWar:
				return StatType.MedalsEarnedInTugOfWar;
			case ModeType.InfinitePuzzleStory:
				return StatType.MedalsEarnedInStoryModeInfinipuzzle;
			default:
				throw new ArgumentOutOfRangeException("modeType", modeType, null);
			}
		}

		/// <summary>
		/// Turns the per-player lists into fixed arrays. Each list is sorted in place with a
		/// comparer that knows the player and how many human or robot players took part, and then
		/// only the first entries are kept.
		/// </summary>
		private Utilities.Tuple<IPlayer, IMedal[]>[] ConvertToReadOnlyType(IPlayer[] players, Dictionary<IPlayer, List<IMedal>> medalsEarned)
		{
			// Counts players whose display type is human or robot. The count is passed to
			// MedalComparer and so can change the medal order, and with it which medals survive
			// the cap.
			int humanOrRobotCount = 0;
			for (int i = 0; i < players.Length; i++)
			{
				if (players[i].PlayerTypeForDisplay.IsHumanOrRobot())
				{
					humanOrRobotCount++;
				}
			}
			// Sized from the dictionary rather than from players. The two lengths match only when
			// every player is distinct.
			Utilities.Tuple<IPlayer, IMedal[]>[] result = new Utilities.Tuple<IPlayer, IMedal[]>[medalsEarned.Count];
			for (int j = 0; j < players.Length; j++)
			{
				IPlayer player = players[j];
				List<IMedal> medals = medalsEarned[player];
				// Sorts the list built in AwardMedals in place, so sort order decides which medals
				// are kept.
				medals.Sort(new MedalComparer(player, humanOrRobotCount));
				// Takes the smaller of the list size and the cap. Five earned medals keep the
				// first three after sorting; two keep both; none gives an empty array.
				int medalCount = ((medals.Count <= MaxNumberOfMedals) ? medals.Count : MaxNumberOfMedals);
				IMedal[] keptMedals = new IMedal[medalCount];
				for (int k = 0; k < keptMedals.Length; k++)
				{
					keptMedals[k] = medals[k];
				}
				// Index j matches the player's position in the input array, so callers can pair
				// results with players by index.
				result[j] = new Utilities.Tuple<IPlayer, IMedal[]>(player, keptMedals);
			}
			return result;
		}
	}
}
