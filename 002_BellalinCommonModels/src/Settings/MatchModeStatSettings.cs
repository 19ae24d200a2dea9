/*
 * Maps each named statistic slot of a match mode to a StatType value, with StatType.Null marking a
 * slot the mode leaves unassigned. There are two constructors. The longer one fills every round,
 * match and per-opponent slot and the shared reset and scoring slots from its arguments, and sets
 * DateStarted and the four world slots to Null. The shorter one fills only the overall match
 * victory and loss totals, the shared slots and DateStarted, and sets every round-level and
 * per-opponent slot to Null. All fields are public and writable, so a value can be adjusted after
 * construction. That is the only way this code can give the world slots anything but Null.
 */
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Settings {

	/// <summary>
	/// Being a struct, a value is copied on assignment and when passed by value, so changing a
	/// field on a copy leaves the original untouched, and each copy carries all 98 StatType fields.
	/// Creating one with default, or with a parameterless new, skips both constructors below, so
	/// none of their explicit StatType.Null assignments take place.
	/// </summary>
	public struct MatchModeStatSettings {

		/// <summary>
		/// Fills every slot except DateStarted and the four world slots from its arguments.
		/// Parameters follow the order of the assignments below, not the order the fields are
		/// declared: WildcardTriplets comes before TripletMade here but after it among the
		/// declarations. Every parameter has the same type, so swapping two positional arguments
		/// still compiles and silently stores identifiers in the wrong slots; named arguments keep
		/// a call checkable. Passing StatType.Null gives a slot the same Null the shorter
		/// constructor uses for slots it skips.
		/// </summary>
		public MatchModeStatSettings (StatType totalRoundVictories, StatType totalRoundVictoriesConsecutive, StatType totalRoundVictoriesConsecutiveBest, StatType totalRoundLosses, StatType totalMatchVictories, StatType totalMatchVictoriesConsecutive, StatType totalMatchVictoriesConsecutiveBest, StatType totalMatchLosses, StatType totalRoundVictoriesOverBeginnerBot, StatType totalRoundVictoriesOverBeginnerBotConsecutive, StatType totalRoundVictoriesOverBeginnerBotConsecutiveBest, StatType totalRoundLossesToBeginnerBot, StatType totalMatchVictoriesOverBeginnerBot, StatType totalMatchVictoriesOverBeginnerBotConsecutive, StatType totalMatchVictoriesOverBeginnerBotConsecutiveBest, StatType totalMatchDrawsWithBeginnerBot, StatType totalMatchLossesToBeginnerBot, StatType totalRoundVictoriesOverEasyBot, StatType totalRoundVictoriesOverEasyBotConsecutive, StatType totalRoundVictoriesOverEasyBotConsecutiveBest, StatType totalRoundLossesToEasyBot, StatType totalMatchVictoriesOverEasyBot, StatType totalMatchVictoriesOverEasyBotConsecutive, StatType totalMatchVictoriesOverEasyBotConsecutiveBest, StatType totalMatchDrawsWithEasyBot, StatType totalMatchLossesToEasyBot, StatType totalRoundVictoriesOverMediumBot, StatType totalRoundVictoriesOverMediumBotConsecutive, StatType totalRoundVictoriesOverMediumBotConsecutiveBest, StatType totalRoundLossesToMediumBot, StatType totalMatchVictoriesOverMediumBot, StatType totalMatchVictoriesOverMediumBotConsecutive, StatType totalMatchVictoriesOverMediumBotConsecutiveBest, StatType totalMatchDrawsWithMediumBot, StatType totalMatchLossesToMediumBot, StatType totalRoundVictoriesOverHardBot, StatType totalRoundVictoriesOverHardBotConsecutive, StatType totalRoundVictoriesOverHardBotConsecutiveBest, StatType totalRoundLossesToHardBot, StatType totalMatchVictoriesOverHardBot, StatType totalMatchVictoriesOverHardBotConsecutive, StatType totalMatchVictoriesOverHardBotConsecutiveBest, StatType totalMatchDrawsWithHardBot, StatType totalMatchLossesToHardBot, StatType totalRoundVictoriesOverNightmareBot, StatType totalRoundVictoriesOverNightmareBotConsecutive, StatType totalRoundVictoriesOverNightmareBotConsecutiveBest, StatType totalRoundLossesToNightmareBot, StatType totalMatchVictoriesOverNightmareBot, StatType totalMatchVictoriesOverThreeNightmareBots, StatType totalMatchVictoriesOverNightmareBotConsecutive, StatType totalMatchVictoriesOverNightmareBotConsecutiveBest, StatType totalMatchDrawsWithNightmareBot, StatType totalMatchLossesToNightmareBot, StatType totalRoundVictoriesOverLowerRankedHuman, StatType totalRoundVictoriesOverLowerRankedHumanConsecutive, StatType totalRoundVictoriesOverLowerRankedHumanConsecutiveBest, StatType totalRoundLossesToLowerRankedHuman, StatType totalMatchVictoriesOverLowerRankedHuman, StatType totalMatchVictoriesOverLowerRankedHumanConsecutive, StatType totalMatchVictoriesOverLowerRankedHumanConsecutiveBest, StatType totalMatchVictoriesOverNetworkHuman, StatType totalMatchDrawsWithLowerRankedHuman, StatType totalMatchLossesToLowerRankedHuman, StatType totalRoundVictoriesOverHigherRankedHuman, StatType totalRoundVictoriesOverHigherRankedHumanConsecutive, StatType totalRoundVictoriesOverHigherRankedHumanConsecutiveBest, StatType totalRoundLossesToHigherRankedHuman, StatType totalMatchVictoriesOverHigherRankedHuman, StatType totalMatchVictoriesOverHigherRankedHumanConsecutive, StatType totalMatchVictoriesOverHigherRankedHumanConsecutiveBest, StatType totalMatchDrawsWithHigherRankedHuman, StatType totalMatchLossesToHigherRankedHuman, StatType resetsInRound, StatType resetsInSession, StatType totalResets, StatType totalResetsBeforeSolving, StatType scoreInRound, StatType scoreBeforeMismatch, StatType tripletStreak, StatType tripletStreakBeforeMismatch, StatType allBlocksCleared, StatType allBlocksClearedBeforeMismatch, StatType totalAllBlocksCleared, StatType wildcardTriplets, StatType wildcardTripletsBeforeMismatch, StatType segmentsClearedInRound, StatType totalSegmentsCleared, StatType totalPlaytime, StatType tripletMade, StatType tripletMissed, StatType blockSmashed, StatType wildcardSmashed) {
			// The first block covers rounds and matches against any opponent. Unlike the opponent
			// blocks further down, it has no draw slot, so every draw slot in the struct belongs
			// to a particular opponent kind.
			TotalRoundVictories                                        =                  totalRoundVictories;
			TotalRoundVictoriesConsecutive                             =       totalRoundVictoriesConsecutive;
			TotalRoundVictoriesConsecutiveBest                         =   totalRoundVictoriesConsecutiveBest;
			TotalRoundLosses                                           =                     totalRoundLosses;
			TotalMatchVictories                                        =                  totalMatchVictories;
			TotalMatchVictoriesConsecutive                             =       totalMatchVictoriesConsecutive;
			TotalMatchVictoriesConsecutiveBest                         =   totalMatchVictoriesConsecutiveBest;
			TotalMatchLosses                                           =                     totalMatchLosses;
			// Each opponent block repeats one nine-slot pattern: round victories with consecutive
			// and consecutive-best companions, round losses, match victories with the same two
			// companions, match draws and match losses. The Beginner, Easy, Medium, Hard and
			// higher-ranked human blocks follow it exactly, while the Nightmare and lower-ranked
			// human blocks each add one slot.
			TotalRoundVictoriesOverBeginnerBot                         =       totalRoundVictoriesOverBeginnerBot;
			TotalRoundVictoriesOverBeginnerBotConsecutive              =    totalRoundVictoriesOverBeginnerBotConsecutive;
			TotalRoundVictoriesOverBeginnerBotConsecutiveBest          = totalRoundVictoriesOverBeginnerBotConsecutiveBest;
			TotalRoundLossesToBeginnerBot                              =          totalRoundLossesToBeginnerBot;
			TotalMatchVictoriesOverBeginnerBot                         =         totalMatchVictoriesOverBeginnerBot;
			TotalMatchVictoriesOverBeginnerBotConsecutive              =      totalMatchVictoriesOverBeginnerBotConsecutive;
			TotalMatchVictoriesOverBeginnerBotConsecutiveBest          =  totalMatchVictoriesOverBeginnerBotConsecutiveBest;
			TotalMatchDrawsWithBeginnerBot                             =              totalMatchDrawsWithBeginnerBot;
			TotalMatchLossesToBeginnerBot                              =          totalMatchLossesToBeginnerBot;
			TotalRoundVictoriesOverEasyBot                             =           totalRoundVictoriesOverEasyBot;
			TotalRoundVictoriesOverEasyBotConsecutive                  =        totalRoundVictoriesOverEasyBotConsecutive;
			TotalRoundVictoriesOverEasyBotConsecutiveBest              =    totalRoundVictoriesOverEasyBotConsecutiveBest;
			TotalRoundLossesToEasyBot                                  =              totalRoundLossesToEasyBot;
			TotalMatchVictoriesOverEasyBot                             =             totalMatchVictoriesOverEasyBot;
			TotalMatchVictoriesOverEasyBotConsecutive                  =          totalMatchVictoriesOverEasyBotConsecutive;
			TotalMatchVictoriesOverEasyBotConsecutiveBest              =      totalMatchVictoriesOverEasyBotConsecutiveBest;
			TotalMatchDrawsWithEasyBot                                 =                  totalMatchDrawsWithEasyBot;
			TotalMatchLossesToEasyBot                                  =              totalMatchLossesToEasyBot;
			TotalRoundVictoriesOverMediumBot                           =         totalRoundVictoriesOverMediumBot;
			TotalRoundVictoriesOverMediumBotConsecutive                =      totalRoundVictoriesOverMediumBotConsecutive;
			TotalRoundVictoriesOverMediumBotConsecutiveBest            =  totalRoundVictoriesOverMediumBotConsecutiveBest;
			TotalRoundLossesToMediumBot                                =            totalRoundLossesToMediumBot;
			TotalMatchVictoriesOverMediumBot                           =           totalMatchVictoriesOverMediumBot;
			TotalMatchVictoriesOverMediumBotConsecutive                =        totalMatchVictoriesOverMediumBotConsecutive;
			TotalMatchVictoriesOverMediumBotConsecutiveBest            =    totalMatchVictoriesOverMediumBotConsecutiveBest;
			TotalMatchDrawsWithMediumBot                               =                totalMatchDrawsWithMediumBot;
			TotalMatchLossesToMediumBot                                =            totalMatchLossesToMediumBot;
			TotalRoundVictoriesOverHardBot                             =           totalRoundVictoriesOverHardBot;
			TotalRoundVictoriesOverHardBotConsecutive                  =        totalRoundVictoriesOverHardBotConsecutive;
			TotalRoundVictoriesOverHardBotConsecutiveBest              =    totalRoundVictoriesOverHardBotConsecutiveBest;
			TotalRoundLossesToHardBot                                  =              totalRoundLossesToHardBot;
			TotalMatchVictoriesOverHardBot                             =             totalMatchVictoriesOverHardBot;
			TotalMatchVictoriesOverHardBotConsecutive                  =          totalMatchVictoriesOverHardBotConsecutive;
			TotalMatchVictoriesOverHardBotConsecutiveBest              =      totalMatchVictoriesOverHardBotConsecutiveBest;
			TotalMatchDrawsWithHardBot                                 =                  totalMatchDrawsWithHardBot;
			TotalMatchLossesToHardBot                                  =              totalMatchLossesToHardBot;
			// The Nightmare block has ten slots. TotalMatchVictoriesOverThreeNightmareBots sits
			// between the match victory slot and its consecutive counter, and takes that position
			// in the parameter list too. So the argument after the Nightmare match-victory one
			// lands here, not in the consecutive counter.
			TotalRoundVictoriesOverNightmareBot                        =        totalRoundVictoriesOverNightmareBot;
			TotalRoundVictoriesOverNightmareBotConsecutive             =     totalRoundVictoriesOverNightmareBotConsecutive;
			TotalRoundVictoriesOverNightmareBotConsecutiveBest         = totalRoundVictoriesOverNightmareBotConsecutiveBest;
			TotalRoundLossesToNightmareBot                             =           totalRoundLossesToNightmareBot;
			TotalMatchVictoriesOverNightmareBot                        =          totalMatchVictoriesOverNightmareBot;
			TotalMatchVictoriesOverThreeNightmareBots                  =    totalMatchVictoriesOverThreeNightmareBots;
			TotalMatchVictoriesOverNightmareBotConsecutive             =       totalMatchVictoriesOverNightmareBotConsecutive;
			TotalMatchVictoriesOverNightmareBotConsecutiveBest         =   totalMatchVictoriesOverNightmareBotConsecutiveBest;
			TotalMatchDrawsWithNightmareBot                            =               totalMatchDrawsWithNightmareBot;   
			TotalMatchLossesToNightmareBot                             =           totalMatchLossesToNightmareBot;
			// The lower-ranked human block also has ten slots. TotalMatchVictoriesOverNetworkHuman
			// sits inside it, after the match consecutive-best slot and before the draw slot, and
			// is assigned from the argument at that position.
			TotalRoundVictoriesOverLowerRankedHuman                    =    totalRoundVictoriesOverLowerRankedHuman;
			TotalRoundVictoriesOverLowerRankedHumanConsecutive         = totalRoundVictoriesOverLowerRankedHumanConsecutive;
			TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest     = totalRoundVictoriesOverLowerRankedHumanConsecutiveBest;
			TotalRoundLossesToLowerRankedHuman                         =      totalRoundLossesToLowerRankedHuman;
			TotalMatchVictoriesOverLowerRankedHuman                    =     totalMatchVictoriesOverLowerRankedHuman;
			TotalMatchVictoriesOverLowerRankedHumanConsecutive         =  totalMatchVictoriesOverLowerRankedHumanConsecutive;
			TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest     = totalMatchVictoriesOverLowerRankedHumanConsecutiveBest;
			TotalMatchVictoriesOverNetworkHuman                        =        totalMatchVictoriesOverNetworkHuman;
			TotalMatchDrawsWithLowerRankedHuman                        =            totalMatchDrawsWithLowerRankedHuman;
			TotalMatchLossesToLowerRankedHuman                         =      totalMatchLossesToLowerRankedHuman;
			// The higher-ranked human block is the last opponent block and follows the nine-slot
			// pattern exactly.
			TotalRoundVictoriesOverHigherRankedHuman                   =      totalRoundVictoriesOverHigherRankedHuman;
			TotalRoundVictoriesOverHigherRankedHumanConsecutive        =   totalRoundVictoriesOverHigherRankedHumanConsecutive;
			TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest    =  totalRoundVictoriesOverHigherRankedHumanConsecutiveBest;
			TotalRoundLossesToHigherRankedHuman                        =        totalRoundLossesToHigherRankedHuman;
			TotalMatchVictoriesOverHigherRankedHuman                   =       totalMatchVictoriesOverHigherRankedHuman;   
			TotalMatchVictoriesOverHigherRankedHumanConsecutive        =    totalMatchVictoriesOverHigherRankedHumanConsecutive;
			TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest    =    totalMatchVictoriesOverHigherRankedHumanConsecutiveBest;
			TotalMatchDrawsWithHigherRankedHuman                       =            totalMatchDrawsWithHigherRankedHuman;
			TotalMatchLossesToHigherRankedHuman                        =      totalMatchLossesToHigherRankedHuman;
			// The remaining parameters are not tied to an opponent kind: reset counters, scoring
			// and streak slots with BeforeMismatch companions, block and segment clearing counts,
			// playtime, and the made, missed and smashed slots. Both constructors list them in the
			// same relative order, except ResetsInRound, which only this constructor takes.
			ResetsInRound                                              =                            resetsInRound;
			ResetsInSession                                            =                          resetsInSession;
			TotalResets                                                =                              totalResets;
			TotalResetsBeforeSolving                                   =                    totalResetsBeforeSolving;
			ScoreInRound                                               =                             scoreInRound;
			ScoreBeforeMismatch                                        =                      scoreBeforeMismatch;
			TripletStreak                                              =                            tripletStreak;
			TripletStreakBeforeMismatch                                =                  tripletStreakBeforeMismatch;
			AllBlocksCleared                                           =                          allBlocksCleared;
			AllBlocksClearedBeforeMismatch                             =               allBlocksClearedBeforeMismatch;
			TotalAllBlocksCleared                                      =                        totalAllBlocksCleared;
			WildcardTriplets                                           =                            wildcardTriplets;
			WildcardTripletsBeforeMismatch                             =              wildcardTripletsBeforeMismatch;
			SegmentsClearedInRound                                     =                    segmentsClearedInRound;
			TotalSegmentsCleared                                       =                      totalSegmentsCleared;
			TotalPlaytime                                              =                             totalPlaytime;
			TripletMade                                                =                               tripletMade;
			TripletMissed                                              =                             tripletMissed;
			BlockSmashed                                               =                              blockSmashed;
			WildcardSmashed                                            =                           wildcardSmashed;
			// This constructor takes no date or world arguments, so these five slots always start
			// as Null here. Every field is still written explicitly: older C# versions reject a
			// struct constructor that leaves any field unassigned. In newer versions, dropping a
			// line would leave that slot at its default value instead of this explicit Null.
			DateStarted                                                =                              StatType.Null;
			// Neither constructor has a parameter for the world slots, so a caller that needs them
			// must set the public fields after construction.
			EasiestWorldAttempts                                       =                              StatType.Null;
			EasiestWorld                                               =                              StatType.Null;
			HardestWorldAttempts                                       =                              StatType.Null;
			HardestWorld                                               =                              StatType.Null;
		}

		/// <summary>
		/// Leaves every round-level and per-opponent slot Null. Of the overall match slots it keeps
		/// only total victories and total losses. Its parameter list is the longer one's with all
		/// round, opponent and consecutive match parameters and ResetsInRound removed, and
		/// dateStarted appended last. Example: a value built here returns StatType.Null from
		/// TotalRoundVictories, TotalMatchVictoriesConsecutive and TotalRoundVictoriesOverHardBot,
		/// but the passed identifiers from TotalMatchVictories and DateStarted.
		/// </summary>
		public MatchModeStatSettings (StatType totalMatchVictories, StatType totalMatchLosses, StatType resetsInSession, StatType totalResets, StatType totalResetsBeforeSolving, StatType scoreInRound, StatType scoreBeforeMismatch, StatType tripletStreak, StatType tripletStreakBeforeMismatch, StatType allBlocksCleared, StatType allBlocksClearedBeforeMismatch, StatType totalAllBlocksCleared, StatType wildcardTriplets, StatType wildcardTripletsBeforeMismatch, StatType segmentsClearedInRound, StatType totalSegmentsCleared, StatType totalPlaytime, StatType tripletMade, StatType tripletMissed, StatType blockSmashed, StatType wildcardSmashed , StatType dateStarted) {
			// Round-level slots are set to Null instead of taken as arguments, so code reading
			// them from a value built here gets StatType.Null and has to handle it. The same holds
			// for every per-opponent slot below.
			TotalRoundVictories                                        =                              StatType.Null;
			TotalRoundVictoriesConsecutive                             =                              StatType.Null;
			TotalRoundVictoriesConsecutiveBest                         =                              StatType.Null;
			TotalRoundLosses                                           =                              StatType.Null;
			// Only the two overall match totals come from arguments; the consecutive and
			// consecutive-best match slots around them stay Null.
			TotalMatchVictories                                        =                  totalMatchVictories;
			TotalMatchVictoriesConsecutive                             =                              StatType.Null;
			TotalMatchVictoriesConsecutiveBest                         =                              StatType.Null;
			TotalMatchLosses                                           =                     totalMatchLosses;
			TotalRoundVictoriesOverBeginnerBot                         =                              StatType.Null;
			TotalRoundVictoriesOverBeginnerBotConsecutive              =                              StatType.Null;
			TotalRoundVictoriesOverBeginnerBotConsecutiveBest          =                              StatType.Null;
			TotalRoundLossesToBeginnerBot                              =                              StatType.Null;
			TotalMatchVictoriesOverBeginnerBot                         =                              StatType.Null;
			TotalMatchVictoriesOverBeginnerBotConsecutive              =                              StatType.Null;
			TotalMatchVictoriesOverBeginnerBotConsecutiveBest          =                              StatType.Null;
			TotalMatchDrawsWithBeginnerBot                             =                              StatType.Null;
			TotalMatchLossesToBeginnerBot                              =                              StatType.Null;
			TotalRoundVictoriesOverEasyBot                             =                              StatType.Null;
			TotalRoundVictoriesOverEasyBotConsecutive                  =                              StatType.Null;
			TotalRoundVictoriesOverEasyBotConsecutiveBest              =                              StatType.Null;
			TotalRoundLossesToEasyBot                                  =                              StatType.Null;
			TotalMatchVictoriesOverEasyBot                             =                              StatType.Null;
			TotalMatchVictoriesOverEasyBotConsecutive                  =                              StatType.Null;
			TotalMatchVictoriesOverEasyBotConsecutiveBest              =                              StatType.Null;
			TotalMatchDrawsWithEasyBot                                 =                              StatType.Null;
			TotalMatchLossesToEasyBot                                  =                              StatType.Null;
			TotalRoundVictoriesOverMediumBot                           =                              StatType.Null;
			TotalRoundVictoriesOverMediumBotConsecutive                =                              StatType.Null;
			TotalRoundVictoriesOverMediumBotConsecutiveBest            =                              StatType.Null;
			TotalRoundLossesToMediumBot                                =                              StatType.Null;
			TotalMatchVictoriesOverMediumBot                           =                              StatType.Null;
			TotalMatchVictoriesOverMediumBotConsecutive                =                              StatType.Null;
			TotalMatchVictoriesOverMediumBotConsecutiveBest            =                              StatType.Null;
			TotalMatchDrawsWithMediumBot                               =                              StatType.Null;
			TotalMatchLossesToMediumBot                                =                              StatType.Null;
			TotalRoundVictoriesOverHardBot                             =                              StatType.Null;
			TotalRoundVictoriesOverHardBotConsecutive                  =                              StatType.Null;
			TotalRoundVictoriesOverHardBotConsecutiveBest              =                              StatType.Null;
			TotalRoundLossesToHardBot                                  =                              StatType.Null;
			TotalMatchVictoriesOverHardBot                             =                              StatType.Null;
			TotalMatchVictoriesOverHardBotConsecutive                  =                              StatType.Null;
			TotalMatchVictoriesOverHardBotConsecutiveBest              =                              StatType.Null;
			TotalMatchDrawsWithHardBot                                 =                              StatType.Null;
			TotalMatchLossesToHardBot                                  =                              StatType.Null;
			TotalRoundVictoriesOverNightmareBot                        =                              StatType.Null;
			TotalRoundVictoriesOverNightmareBotConsecutive             =                              StatType.Null;
			TotalRoundVictoriesOverNightmareBotConsecutiveBest         =                              StatType.Null;
			TotalRoundLossesToNightmareBot                             =                              StatType.Null;
			TotalMatchVictoriesOverNightmareBot                        =                              StatType.Null;
			TotalMatchVictoriesOverThreeNightmareBots                  =                              StatType.Null;
			TotalMatchVictoriesOverNightmareBotConsecutive             =                              StatType.Null;
			TotalMatchVictoriesOverNightmareBotConsecutiveBest         =                              StatType.Null;
			TotalMatchDrawsWithNightmareBot                            =                              StatType.Null;   
			TotalMatchLossesToNightmareBot                             =                              StatType.Null;
			TotalRoundVictoriesOverLowerRankedHuman                    =                              StatType.Null;
			TotalRoundVictoriesOverLowerRankedHumanConsecutive         =                              StatType.Null;
			TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest     =                              StatType.Null;
			TotalRoundLossesToLowerRankedHuman                         =                              StatType.Null;
			TotalMatchVictoriesOverLowerRankedHuman                    =                              StatType.Null;
			TotalMatchVictoriesOverLowerRankedHumanConsecutive         =                              StatType.Null;
			TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest     =                              StatType.Null;
			// The network-human match victory slot is Null here as well, like the rest of the
			// lower-ranked human block it sits in.
			TotalMatchVictoriesOverNetworkHuman                        =                              StatType.Null;
			TotalMatchDrawsWithLowerRankedHuman                        =                              StatType.Null;
			TotalMatchLossesToLowerRankedHuman                         =                              StatType.Null;
			TotalRoundVictoriesOverHigherRankedHuman                   =                              StatType.Null;
			TotalRoundVictoriesOverHigherRankedHumanConsecutive        =                              StatType.Null;
			TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest    =                              StatType.Null;
			TotalRoundLossesToHigherRankedHuman                        =                              StatType.Null;
			TotalMatchVictoriesOverHigherRankedHuman                   =                              StatType.Null;   
			TotalMatchVictoriesOverHigherRankedHumanConsecutive        =                              StatType.Null;
			TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest    =                              StatType.Null;
			TotalMatchDrawsWithHigherRankedHuman                       =                              StatType.Null;
			TotalMatchLossesToHigherRankedHuman                        =                              StatType.Null;
			// ResetsInRound is the one reset slot this constructor leaves Null; ResetsInSession,
			// TotalResets and TotalResetsBeforeSolving come from arguments.
			ResetsInRound                                              =                      StatType.Null;
			ResetsInSession                                            =                          resetsInSession;
			TotalResets                                                =                              totalResets;
			TotalResetsBeforeSolving                                   =                    totalResetsBeforeSolving;
			ScoreInRound                                               =                             scoreInRound;
			ScoreBeforeMismatch                                        =                      scoreBeforeMismatch;
			TripletStreak                                              =                            tripletStreak;
			TripletStreakBeforeMismatch                                =                  tripletStreakBeforeMismatch;
			AllBlocksCleared                                           =                          allBlocksCleared;
			AllBlocksClearedBeforeMismatch                             =               allBlocksClearedBeforeMismatch;
			TotalAllBlocksCleared                                      =                        totalAllBlocksCleared;
			WildcardTriplets                                           =                            wildcardTriplets;
			WildcardTripletsBeforeMismatch                             =              wildcardTripletsBeforeMismatch;
			SegmentsClearedInRound                                     =                    segmentsClearedInRound;
			TotalSegmentsCleared                                       =                      totalSegmentsCleared;
			TotalPlaytime                                              =                             totalPlaytime;
			TripletMade                                                =                               tripletMade;
			TripletMissed                                              =                             tripletMissed;
			BlockSmashed                                               =                              blockSmashed;
			WildcardSmashed                                            =                           wildcardSmashed;
			// DateStarted is set from an argument only here, from the last parameter; the longer
			// constructor always leaves it Null.
			DateStarted                                                =                               dateStarted;
			// The four world slots get Null from both constructors.
			EasiestWorldAttempts                                       =                              StatType.Null;
			EasiestWorld                                               =                              StatType.Null;
			HardestWorldAttempts                                       =                              StatType.Null;
			HardestWorld                                               =                              StatType.Null;
		}

		/// <summary>
		/// Each field holds the StatType chosen for one statistic slot. Declarations follow the
		/// longer constructor's assignment order up to TotalAllBlocksCleared, then diverge.
		/// </summary>
		public StatType TotalRoundVictories;
		public StatType TotalRoundVictoriesConsecutive;
		public StatType TotalRoundVictoriesConsecutiveBest;
		public StatType TotalRoundLosses;
		public StatType TotalMatchVictories;
		public StatType TotalMatchVictoriesConsecutive;
		public StatType TotalMatchVictoriesConsecutiveBest;
		public StatType TotalMatchLosses;
		/// <summary>
		/// Beginner bot block: only the longer constructor can set these slots to anything but
		/// Null.
		/// </summary>
		public StatType TotalRoundVictoriesOverBeginnerBot;
		public StatType TotalRoundVictoriesOverBeginnerBotConsecutive;
		public StatType TotalRoundVictoriesOverBeginnerBotConsecutiveBest;
		public StatType TotalRoundLossesToBeginnerBot;
		public StatType TotalMatchVictoriesOverBeginnerBot;
		public StatType TotalMatchVictoriesOverBeginnerBotConsecutive;
		public StatType TotalMatchVictoriesOverBeginnerBotConsecutiveBest;
		public StatType TotalMatchDrawsWithBeginnerBot;
		public StatType TotalMatchLossesToBeginnerBot;
		/// <summary>
		/// The Easy, Medium and Hard bot blocks each hold the same nine slots, and only the longer
		/// constructor fills them from arguments.
		/// </summary>
		public StatType TotalRoundVictoriesOverEasyBot;
		public StatType TotalRoundVictoriesOverEasyBotConsecutive;
		public StatType TotalRoundVictoriesOverEasyBotConsecutiveBest;
		public StatType TotalRoundLossesToEasyBot;
		public StatType TotalMatchVictoriesOverEasyBot;
		public StatType TotalMatchVictoriesOverEasyBotConsecutive;
		public StatType TotalMatchVictoriesOverEasyBotConsecutiveBest;
		public StatType TotalMatchDrawsWithEasyBot;
		public StatType TotalMatchLossesToEasyBot;
		public StatType TotalRoundVictoriesOverMediumBot;
		public StatType TotalRoundVictoriesOverMediumBotConsecutive;
		public StatType TotalRoundVictoriesOverMediumBotConsecutiveBest;
		public StatType TotalRoundLossesToMediumBot;
		public StatType TotalMatchVictoriesOverMediumBot;
		public StatType TotalMatchVictoriesOverMediumBotConsecutive;
		public StatType TotalMatchVictoriesOverMediumBotConsecutiveBest;
		public StatType TotalMatchDrawsWithMediumBot;
		public StatType TotalMatchLossesToMediumBot;
		public StatType TotalRoundVictoriesOverHardBot;
		public StatType TotalRoundVictoriesOverHardBotConsecutive;
		public StatType TotalRoundVictoriesOverHardBotConsecutiveBest;
		public StatType TotalRoundLossesToHardBot;
		public StatType TotalMatchVictoriesOverHardBot;
		public StatType TotalMatchVictoriesOverHardBotConsecutive;
		public StatType TotalMatchVictoriesOverHardBotConsecutiveBest;
		public StatType TotalMatchDrawsWithHardBot;
		public StatType TotalMatchLossesToHardBot;
		/// <summary>
		/// Nightmare block: filled only by the longer constructor. Its extra ThreeNightmareBots
		/// slot follows the plain match victory slot, matching its parameter position.
		/// </summary>
		public StatType TotalRoundVictoriesOverNightmareBot;
		public StatType TotalRoundVictoriesOverNightmareBotConsecutive;
		public StatType TotalRoundVictoriesOverNightmareBotConsecutiveBest;
		public StatType TotalRoundLossesToNightmareBot;
		public StatType TotalMatchVictoriesOverNightmareBot;
		public StatType TotalMatchVictoriesOverThreeNightmareBots;
		public StatType TotalMatchVictoriesOverNightmareBotConsecutive;
		public StatType TotalMatchVictoriesOverNightmareBotConsecutiveBest;
		public StatType TotalMatchDrawsWithNightmareBot;
		public StatType TotalMatchLossesToNightmareBot;
		/// <summary>
		/// Lower-ranked human block: ten slots including the network-human one, all Null when built
		/// by the shorter constructor.
		/// </summary>
		public StatType TotalRoundVictoriesOverLowerRankedHuman;
		public StatType TotalRoundVictoriesOverLowerRankedHumanConsecutive;
		public StatType TotalRoundVictoriesOverLowerRankedHumanConsecutiveBest;
		public StatType TotalRoundLossesToLowerRankedHuman;
		public StatType TotalMatchVictoriesOverLowerRankedHuman;
		public StatType TotalMatchVictoriesOverLowerRankedHumanConsecutive;
		public StatType TotalMatchVictoriesOverLowerRankedHumanConsecutiveBest;
		/// <summary>
		/// Declared in the same position it has in the longer constructor's parameter list; the
		/// shorter constructor sets it to Null.
		/// </summary>
		public StatType TotalMatchVictoriesOverNetworkHuman;
		public StatType TotalMatchDrawsWithLowerRankedHuman;
		public StatType TotalMatchLossesToLowerRankedHuman;
		/// <summary>
		/// Higher-ranked human block: like every per-opponent field, only the longer constructor
		/// sets it from an argument.
		/// </summary>
		public StatType TotalRoundVictoriesOverHigherRankedHuman;
		public StatType TotalRoundVictoriesOverHigherRankedHumanConsecutive;
		public StatType TotalRoundVictoriesOverHigherRankedHumanConsecutiveBest;
		public StatType TotalRoundLossesToHigherRankedHuman;
		public StatType TotalMatchVictoriesOverHigherRankedHuman;
		public StatType TotalMatchVictoriesOverHigherRankedHumanConsecutive;
		public StatType TotalMatchVictoriesOverHigherRankedHumanConsecutiveBest;
		public StatType TotalMatchDrawsWithHigherRankedHuman;
		public StatType TotalMatchLossesToHigherRankedHuman;
		/// <summary>
		/// ResetsInRound is filled only by the longer constructor; the three reset slots after it
		/// are filled by both.
		/// </summary>
		public StatType ResetsInRound;
		public StatType ResetsInSession;
		public StatType TotalResets;
		public StatType TotalResetsBeforeSolving;
		/// <summary>
		/// The scoring, streak and block-clearing slots through TotalAllBlocksCleared come from
		/// arguments in both constructors.
		/// </summary>
		public StatType ScoreInRound;
		public StatType ScoreBeforeMismatch;
		public StatType TripletStreak;
		public StatType TripletStreakBeforeMismatch;
		public StatType AllBlocksCleared;
		public StatType AllBlocksClearedBeforeMismatch;
		public StatType TotalAllBlocksCleared;
		/// <summary>
		/// From here the declaration order no longer follows the parameter order. These four slots
		/// and DateStarted are declared before WildcardTriplets, while both constructors take them
		/// after TotalPlaytime, so the field list is not a guide to argument positions.
		/// </summary>
		public StatType TripletMade;
		public StatType TripletMissed;
		public StatType BlockSmashed;
		public StatType WildcardSmashed;
		/// <summary>
		/// Set from an argument only by the shorter constructor; the longer one always writes Null.
		/// </summary>
		public StatType DateStarted;
		/// <summary>
		/// WildcardTriplets through TotalPlaytime are filled by both constructors and sit right
		/// after TotalAllBlocksCleared in both parameter lists.
		/// </summary>
		public StatType WildcardTriplets;
		public StatType WildcardTripletsBeforeMismatch;
		public StatType SegmentsClearedInRound;
		public StatType TotalSegmentsCleared;
		public StatType TotalPlaytime;
		/// <summary>
		/// Neither constructor takes a parameter for these four slots, so both leave them Null.
		/// Giving them a StatType means writing these public fields on the stored variable itself;
		/// because this is a struct, writing to a copy leaves the stored value unchanged.
		/// </summary>
		public StatType EasiestWorldAttempts;
		public StatType EasiestWorld;
		public StatType HardestWorldAttempts;
		public StatType HardestWorld;
	}

}
