/*
 * Runs the lobby's challenge screens as a game state, showing quests, stats or leaderboards as a
 * row of slots the player moves through left and right. The lobby state passed to the constructor
 * decides which slot builder runs when Enter is called. Enter also adds a dancing avatar and hides
 * any match simulations, and Exit undoes both. Both skip this work when the neighbouring state is
 * an alert, so an alert can open over the screen without rebuilding it. Input goes first to the
 * selected slot, and only input the slot leaves unhandled moves the selection or closes the
 * screen.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

#endregion

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// A game state that picks quest, stats or leaderboard content from its LobbyState and keeps
    /// the list of slots and the selected index for it.
    /// </summary>
    public sealed class Challenges : VersusMenuGameStateBase
    {
        private readonly IPlayerProfile player;
        private readonly IVersus versus;
        private readonly ISettings settings;
        private readonly IScoreboardService scoreboardService;
        private readonly IPlatformOverlay platformOverlay;
        private readonly LobbyState lobbyState;
        private readonly ISoundPlayer soundPlayer;
        /// <summary>
        /// Index into Slots of the slot that has focus; it is changed through SelectedIndex so the
        /// old and new slots' IsSelected flags stay in step.
        /// </summary>
        private int selectedIndex;
        private bool isRecursing;
        /// <summary>
        /// When true, Enter asks the player's challenges to recalculate their active set before the
        /// slots are built; Show also passes it on to any state it opens.
        /// </summary>
        private bool shouldRecalculateChallenges;

        public Challenges(ISoundPlayer soundPlayer, IPlayerProfile player, IVersus versus, ISettings settings, IScoreboardService scoreboardService, IPlatformOverlay platformOverlay, LobbyState lobbyState, IController hostController, bool shouldRecalculateChallenges)
            :
            base(GameStateType.Challenges, hostController, settings, soundPlayer, versus, StringId.Null)
        {
            this.player = player;
            this.versus = versus;
            this.settings = settings;
            this.scoreboardService = scoreboardService;
            this.platformOverlay = platformOverlay;
            this.lobbyState = lobbyState;
            this.soundPlayer = soundPlayer;

            // The base state is created as a full screen, not an overlay.
            SetIsOverlay(false);
            this.shouldRecalculateChallenges = shouldRecalculateChallenges;

            // Starts empty; Enter fills it through one of the CreateSlotsFor methods.
            Slots = new List<ILobbySlot>();
        }

        /// <summary>
        /// Slots in display order; each one is given its position (Slots.Count at the time it is
        /// added) when it is built.
        /// </summary>
        public List<ILobbySlot> Slots { get; private set; }

        public override Music? Music
        {
            get
            {
                return Common.Models.Sounds.Music.Title;
            }
        }

        public override bool BringAvatarToForeground
        {
            get
            {
                return true;
            }
        }

        public override ForegroundType? ForegroundType
        {
            get
            {
                return Common.Models.Games.ForegroundType.Singleplayer;
            }
        }

        public override BackgroundType? BackgroundType
        {
            get
            {
                // The background follows the player's chosen avatar, cast from CharacterIndex to
                // AvatarType.
                return ((AvatarType)this.player.CharacterIndex).GetBackgroundForAvatar();
            }
        }

        public override bool IsGui
        {
            get
            {
                return true;
            }
        }

        public LobbyState CurrentLobbyState
        {
            get
            {
                return this.lobbyState;
            }
        }

        public bool IsRootChallenges
        {
            get
            {
                // True only for the quest screen.
                return (this.lobbyState == LobbyState.Quests);
            }
        }

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }

            set
            {
                // Setting the same index again does nothing, so the slot is not reselected and no
                // scoreboard fetch is repeated.
                if (this.selectedIndex != value)
                {
                    // The count check keeps the old index from reading past the end, for example
                    // after the slots were cleared.
                    if (this.Slots.Count > this.SelectedIndex)
                    {
                        this.Slots[this.SelectedIndex].IsSelected = false;
                    }

                    // Determine if the new selected slot should be reached to from the left instead
                    // of the right.
                    var fromLeft = ((value - this.selectedIndex) == 1 || value == 0 && this.selectedIndex == this.Slots.Count - 1);

                    this.selectedIndex = value;

                    if (this.Slots.Count > this.SelectedIndex)
                    {
                        this.Slots[this.SelectedIndex].IsSelected = true;

                        // Only scoreboard slots are told which way the selection came from, and
                        // they reload their scores each time they gain focus.
                        var scoreboard = this.Slots[this.selectedIndex] as Scoreboard;
                        if (scoreboard != null)
                        {
                            scoreboard.SelectedFromLeft = fromLeft;
                            scoreboard.FetchScores();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plain settable value with no logic of its own in this class.
        /// </summary>
        public float XOffset { get; set; }


        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            // When returning from an alert the slots and avatar from the earlier Enter are still
            // in place, because Exit skipped its cleanup when moving to the alert, so nothing is
            // rebuilt.
            if (previousGameState == null || !previousGameState.IsAlert)
            {
                // Setup dancing avatar.
                var dancingAvatar = new DancingAvatar();
                dancingAvatar.IsEnabled = true;
                dancingAvatar.BringAvatarToForeground = true;
                dancingAvatar.CharacterIndex = this.player.CharacterIndex;
                // A slot of -1 together with BringAvatarToForeground shows the player's own avatar
                // on this screen.
                dancingAvatar.Slot = -1;
                dancingAvatar.Delay = 0.1f;

                Versus.DancingAvatars.Add(dancingAvatar);

                if (this.versus.Match != null)
                {
                    var simulations = this.versus.Match.Simulations;
                    // Match simulations stay hidden while this screen is up; Exit sets ForceHide
                    // back to false.
                    for (int i = 0; i < simulations.Count; i++)
                    {
                        simulations[i].ForceHide = true;
                    }
                }

                // A DateLastSynced of zero is taken as never synced, and then the active
                // challenges are recalculated even when the flag is false.
                if (this.shouldRecalculateChallenges || this.player.Stats.DateLastSynced == 0U)
                {
                    this.player.Challenges.RecalculateActiveChallenges();
                }

                switch (this.lobbyState)
                {
                    case LobbyState.Quests:
                        this.CreateSlotsForQuests();
                        break;

                    case LobbyState.Stats:
                        this.CreateSlotsForStats();
                        break;

                    case LobbyState.Leaderboards:
                        this.CreateSlotsForLeaderboards();
                        break;

                    default:
                        // Only Quests, Stats and Leaderboards have screens here; any other lobby
                        // state stops Enter with an exception.
                        throw new ArgumentOutOfRangeException();
                }

                // Shifts the versus view sideways while the screen is shown; Exit sets it back to
                // 0.
                this.versus.TargetXOffset = -4f;
            }
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            base.OnUpdate(ref elapsedTime);
        }
        
        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
            
            // The same alert rule as in Enter: when the next state is an alert, the avatar,
            // simulations, slots and offset are left as they are for when control comes back.
            if (nextGameState == null || !nextGameState.IsAlert)
            {
                // Hide dancing avatars.
                foreach (var dancingAvatar in Versus.DancingAvatars)
                {
                    dancingAvatar.ShouldHide = true;
                }

                if (this.versus.Match != null)
                {
                    var simulations = this.versus.Match.Simulations;
                    for (int i = 0; i < simulations.Count; i++)
                    {
                        simulations[i].ForceHide = false;
                    }
                }

                // The slots are dropped here, so a later Enter that is not after an alert builds
                // them again.
                this.Slots.Clear();

                this.versus.TargetXOffset = 0f;
            }
        }
        
        public override bool OnInput(IController controller, ActionType inputType)
        {
            // The selected slot sees the input first, so a slot that uses left or right itself
            // stops the selection from moving.
            bool handled = this.Slots[this.SelectedIndex].OnInput(inputType);

            if (!handled)
            {
                // Moving needs at least two slots; with one slot, left and right are left
                // unhandled.
                if (inputType.Matches(ActionType.MenuLeft) && this.Slots.Count > 1)
                {
                    // Adding Count before the modulo keeps the result positive: with five slots,
                    // index 0 becomes (0 - 1 + 5) % 5 = 4.
                    this.SelectedIndex = ((this.SelectedIndex - 1 + this.Slots.Count) % this.Slots.Count);
                    this.soundPlayer.Play(SoundEffect.ChangePlayerDown);
                    handled = true;
                }
                else if (inputType.Matches(ActionType.MenuRight) && this.Slots.Count > 1)
                {
                    // Wraps from the last slot to the first: with five slots, index 4 becomes (4 +
                    // 1 + 5) % 5 = 0.
                    this.SelectedIndex = ((this.SelectedIndex + 1 + this.Slots.Count) % this.Slots.Count);
                    this.soundPlayer.Play(SoundEffect.ChangePlayer);
                    handled = true;
                }
                else if (inputType.Matches(ActionType.CloseMenu))
                {
                    // Closing plays the cancel sound, then runs the same back command that GetBack
                    // builds.
                    this.SoundPlayer.Play(SoundEffect.CancelOption);
                    this.isRecursing = false;
                    this.Back.Execute();
                    handled = true;
                }
            }

            return handled;
        }

        protected override ICommand[] GetOptions()
        {
            // The only menu option is going back, and it is always enabled.
            return new ICommand[]
            {
                new SimpleCommand(StringId.GoBack, this.NavigateBack, () => CommandState.Enabled)
            };
        }

        protected override ICommand GetBack()
        {
            return new SimpleCommand(StringId.GoBack, this.NavigateBack, () => CommandState.Enabled);
        }

        private void Show(LobbyState lobbyState)
        {
            // Creates a new challenges state for the given lobby state with the same services,
            // controller and recalculation flag, and pushes it on top of this one so closing it
            // comes back here.
            this.isRecursing = true;
            var challenges = new Challenges(this.SoundPlayer, this.player, this.versus, this.settings, this.scoreboardService, this.platformOverlay, lobbyState, this.HostController, this.shouldRecalculateChallenges);
            this.NavigateTo(challenges, GameStateChangeType.Push);
        }

        private void CreateSlotsForQuests()
        {
            // Hides and removes any old slots first, so building again never leaves duplicates on
            // screen.
            this.ClearCurrentSlots();
            // The quest screen has a single slot that shows the player's challenges; its index is
            // 0.
            this.Slots.Add(new ChallengesSlot(this.HostController, this.player, this.player.Challenges, this.Slots.Count, this.soundPlayer));
            this.Slots[this.SelectedIndex].IsSelected = true;
        }

        private void CreateSlotsForLeaderboards()
        {
            this.ClearCurrentSlots();

            // The leaderboard order is overall XP, quests, marathon, heartbeat and then
            // Infinipuzzle.
            this.AddScoreboards(ScoreboardId.OverallXp);
            this.AddScoreboards(ScoreboardId.Quests);
            this.AddScoreboards(ScoreboardId.Marathon);
            this.AddScoreboards(ScoreboardId.Heartbeat);
            // When the setting is true only the plain Infinipuzzle board is added; otherwise one
            // scoreboard slot is given all twelve Infinipuzzle ids, the plain board and its
            // modifier variants.
            if (this.settings.GameServiceSettings.HideInfinipuzzleModifierLeaderboards)
            {
                this.AddScoreboards(ScoreboardId.Infinipuzzle);
            }
            else
            {
                var infinipuzzleScoreboards = new[]
                {
                    ScoreboardId.Infinipuzzle,
                    ScoreboardId.InfinipuzzleShotBlockers,
                    ScoreboardId.InfinipuzzleFloatingBlockers,
                    ScoreboardId.InfinipuzzleWildcards,
                    ScoreboardId.InfinipuzzleRepeatedColorLock,
                    ScoreboardId.InfinipuzzleSprouts,
                    ScoreboardId.InfinipuzzleStaggeredBlockLock,
                    ScoreboardId.InfinipuzzleRowShift,
                    ScoreboardId.InfinipuzzleDoubleShot,
                    ScoreboardId.InfinipuzzleColumnFlip,
                    ScoreboardId.InfinipuzzleSecondShotPassThrough,
                    ScoreboardId.InfinipuzzleNoRepeatedColumns3
                };

                // All twelve ids go into one slot, and that slot's title, subtitle and column come
                // from the first id, the plain Infinipuzzle board.
                this.AddScoreboards(infinipuzzleScoreboards);
            }

            this.Slots[this.SelectedIndex].IsSelected = true;

            // The first scoreboard is selected and loaded here directly, because building the
            // slots does not go through the SelectedIndex setter, which would otherwise fetch the
            // scores.
            var scoreboard = this.Slots[selectedIndex] as Scoreboard;
            if (scoreboard != null)
            {
                scoreboard.FetchScores();
            }
        }

        private void CreateSlotsForStats()
        {
            this.ClearCurrentSlots();

            // Each stats slot gets one of two cast string ids for HiddenString, depending on
            // whether the player has played the modes it covers; HiddenStringArg names the mode
            // that string refers to.
            this.Slots.Add(new StatsSlot(StringId.OverallStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.OverallStats)
            {
                HiddenString = this.player.Stats.HasPlayed() ? (StringId)138 : (StringId)598,
                HiddenStringArg = StringId.TugOfWar
            });

            // The medals slot is added only when the game service settings allow it, so later
            // slots shift down one index when it is missing.
            if (this.settings.GameServiceSettings.ShowMedalsStatsScreen)
            {
                this.Slots.Add(new EarnedMedalsSlot(this.HostController, this.player, this.player.Challenges, this.Slots.Count, this.soundPlayer));
            }

            // The three multiplayer stats slots appear if local or online multiplayer is
            // available.
            if (this.settings.GameServiceSettings.LocalMultiplayerAvailable || this.settings.GameServiceSettings.OnlineMultiplayerAvailable)
            {
                this.Slots.Add(new StatsSlot(StringId.PuzzleRaceStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.PuzzleRaceStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.PuzzleRace) ? (StringId)138 : (StringId)595,
                    HiddenStringArg = StringId.PuzzleRace
                });

                this.Slots.Add(new StatsSlot(StringId.BattleStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.BattleStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.Freeplay) || this.player.Stats.HasPlayed(ModeType.Elimination) ? (StringId)138 : (StringId)595,
                    HiddenStringArg = StringId.Battle
                });

                this.Slots.Add(new StatsSlot(StringId.TugOfWarStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.TugOfWarStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.TugOfWar) ? (StringId)138 : (StringId)595,
                    HiddenStringArg = StringId.TugOfWar
                });
            }

            this.Slots.Add(new StatsSlot(StringId.MarathonStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.MarathonStats)
            {
                HiddenString = this.player.Stats.HasPlayed(ModeType.Marathon) ? (StringId)138 : (StringId)595,
                HiddenStringArg = StringId.Marathon
            });

            this.Slots.Add(new StatsSlot(StringId.HeartbeatStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.HeartbeatStats)
            {
                HiddenString = this.player.Stats.HasPlayed(ModeType.Heartbeat) ? (StringId)138 : (StringId)595,
                HiddenStringArg = StringId.Heartbeat
            });

            this.Slots.Add(new StatsSlot(StringId.InfinipuzzleStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.InfinipuzzleStats)
            {
                HiddenString = this.player.Stats.HasPlayed(ModeType.InfinitePuzzle) ? (StringId)138 : (StringId)595,
                HiddenStringArg = StringId.Infinipuzzle
            });

            // Story stats add one overall slot and then one slot for each of twelve worlds.
            if (this.settings.GameServiceSettings.ShowStoryStats)
            {
                this.Slots.Add(new StatsSlot(StringId.OverallStoryStats, this.HostController, this.player, this.player.Challenges, this.Slots.Count, StatGroups.StoryGeneralStats)
                {
                    HiddenString = this.player.Stats.HasPlayed(ModeType.StandardStoryPuzzle) ? (StringId)138 : (StringId)597
                });

                // The four arrays below run in parallel: position i holds the title, subtitle,
                // stat group and played flag for world i + 1.
                var storyLevelTitles = new[]
                {
                    StringId.World1Stats,
                    StringId.World2Stats,
                    StringId.World3Stats,
                    StringId.World4Stats,
                    StringId.World5Stats,
                    StringId.World6Stats,
                    StringId.World7Stats,
                    StringId.World8Stats,
                    StringId.World9Stats,
                    StringId.World10Stats,
                    StringId.World11Stats,
                    StringId.World12Stats
                };

                var storyLevelSubtitles = new[]
                {
                    StringId.World1SubTitle,
                    StringId.ConfigurationModifierTogglingBlockers,
                    StringId.ConfigurationModifierWildcards,
                    StringId.ConfigurationModifierRepeatedColorLock,
                    StringId.ConfigurationModifierSprouts,
                    StringId.ConfigurationModifierStaggeredBlockLock,
                    StringId.ConfigurationModifierRowShift,
                    StringId.ConfigurationModifierDoubleShot,
                    StringId.ConfigurationModifierColumnFlip,
                    StringId.ConfigurationModifierSecondShotPassThrough,
                    StringId.ConfigurationModifierNoRepeatedColumns3,
                    StringId.World12SubTitle
                };

                var storyLevelStatGroups = new[]
                {
                    StatGroups.StoryWorld1Stats,
                    StatGroups.StoryWorld2Stats,
                    StatGroups.StoryWorld3Stats,
                    StatGroups.StoryWorld4Stats,
                    StatGroups.StoryWorld5Stats,
                    StatGroups.StoryWorld6Stats,
                    StatGroups.StoryWorld7Stats,
                    StatGroups.StoryWorld8Stats,
                    StatGroups.StoryWorld9Stats,
                    StatGroups.StoryWorld10Stats,
                    StatGroups.StoryWorld11Stats,
                    StatGroups.StoryWorld12Stats
                };

                // HasPlayedStory is called with world numbers 1 to 12, which matches the loop's
                // worldNumber = i + 1.
                var hasPlayedStoryLevel = new[]
                {
                    this.player.Stats.HasPlayedStory(1),
                    this.player.Stats.HasPlayedStory(2),
                    this.player.Stats.HasPlayedStory(3),
                    this.player.Stats.HasPlayedStory(4),
                    this.player.Stats.HasPlayedStory(5),
                    this.player.Stats.HasPlayedStory(6),
                    this.player.Stats.HasPlayedStory(7),
                    this.player.Stats.HasPlayedStory(8),
                    this.player.Stats.HasPlayedStory(9),
                    this.player.Stats.HasPlayedStory(10),
                    this.player.Stats.HasPlayedStory(11),
                    this.player.Stats.HasPlayedStory(12)
                };

                // Add one for each story level.
                for (int i = 0; i < storyLevelTitles.Length; i++)
                {
                    var worldNumber = i + 1;

                    // For example i = 2 builds the World3Stats slot with the StoryWorld3Stats
                    // group, HiddenStringArg 3 and the subtitle used only if world 3 has been
                    // played.
                    this.Slots.Add(new StatsSlot(storyLevelTitles[i], this.HostController, this.player, this.player.Challenges, this.Slots.Count, storyLevelStatGroups[i])
                    {
                        HiddenString = hasPlayedStoryLevel[i] ? (StringId)138 : (StringId)596,
                        HiddenStringArg = worldNumber,
                        Subtitle = hasPlayedStoryLevel[i] ? storyLevelSubtitles[i] : (StringId)138,
                    });
                }
            }

            // Slot 0 is the overall stats slot, which is always added, so there is always a slot
            // at index 0 to select here.
            this.Slots[this.SelectedIndex].IsSelected = true;
        }

        private void ClearCurrentSlots()
        {
            for (int i = 0; i < this.Slots.Count; i++)
            {
                // Old slots are marked ShouldHide before the list is cleared, so they are told to
                // hide even though the list no longer holds them.
                this.Slots[i].ShouldHide = true;
            }

            this.Slots.Clear();
        }

        private void AddScoreboards(ScoreboardId scoreboardId)
        {
            // Wraps a single id in an array so that one-board and many-board slots are built the
            // same way.
            this.AddScoreboards(new[] { scoreboardId });
        }

        private void AddScoreboards(ScoreboardId[] scoreboardIds)
        {
            // With no scoreboard types set in the game service settings no slot is added, so every
            // leaderboard is left out.
            if (this.settings.GameServiceSettings.ScoreboardTypesToDisplay == null || this.settings.GameServiceSettings.ScoreboardTypesToDisplay.Length == 0)
            {
                return;
            }

            // The title uses only the first id and the first scoreboard type; the full id array
            // and type list are still handed to the Scoreboard.
            var title = Scoreboard.ScoreboardIdToTitle(scoreboardIds[0], this.settings.GameServiceSettings.ScoreboardTypesToDisplay[0]);
            var subtitle = Scoreboard.ScoreboardIdAndModifierToSubtitle(scoreboardIds[0]);

            var columnString = StringId.StatValue;
            // The value column is labelled by board: RankStat for overall XP, QuestStat for
            // quests, and StatValue for every other board.
            switch (scoreboardIds[0])
            {
                case ScoreboardId.OverallXp:
                    columnString = StringId.RankStat;
                    break;

                case ScoreboardId.Quests:
                    columnString = StringId.QuestStat;
                    break;

                default:
                    break;
            }

            // Slots.Count at this point becomes the new scoreboard's position in the row.
            this.Slots.Add(new Scoreboard(this.scoreboardService, title, scoreboardIds, this.settings.GameServiceSettings.ScoreboardTypesToDisplay, this.platformOverlay, this.HostController, this.player, this.player.Challenges, this.Slots.Count, columnString, this.settings, this.soundPlayer)
            {
                ModifierName = subtitle
            });
        }
    }
}
