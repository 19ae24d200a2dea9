using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Stats
{
    /// <summary>
    /// A leaderboard page: the scores of one of its boards (several for the infinipuzzle
    /// modifiers, switched with page up and down) in one of the configured views (me, friends,
    /// global, switched with ChangeHandicap). FetchScores asks the scoreboard service; the scores
    /// show once the result has succeeded. Up and down move through the scores, Change opens the
    /// selected player's profile.
    /// </summary>
    public sealed class Scoreboard : LobbySlotBase, IScoreboard
    {
        /// <summary>
        /// The number of scores requested per fetch. The result holds whatever count the service
        /// returns.
        /// </summary>
        private const int PageSize = 10;

        /// <summary>
        /// This list is shared by every instance and returned whenever there is no successful
        /// result, so callers must never add to it.
        /// </summary>
        private static readonly List<IScore> NoScores = new List<IScore>();

        private readonly IScoreboardService scoreboardService;
        private readonly ScoreboardId[] scoreboardIds;
        private readonly ScoreboardType[] scoreboardTypes;
        private readonly IPlatformOverlay platformOverlay;
        private readonly ISettings settings;
        private readonly ISoundPlayer soundPlayer;
        private IScoreboardGetResult result;
        /// <summary>
        /// Both this index and SelectedScoreboardIndex start at 0. scoreboardTypes and
        /// scoreboardIds must be non-empty, or the Selected properties throw.
        /// </summary>
        private int selectedScoreboardTypeIndex;
        /// <summary>
        /// Set by each fetch and cleared once a successful result has been searched. The jump to
        /// the player's own score happens at most once per fetch, and later Up/Down moves are not
        /// overridden.
        /// </summary>
        private bool ownScorePending;

        public Scoreboard(IScoreboardService scoreboardService, StringId title, ScoreboardId[] scoreboardIds, ScoreboardType[] scoreboardTypes, IPlatformOverlay platformOverlay, IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, ISettings settings, ISoundPlayer soundPlayer)
            : this(scoreboardService, title, scoreboardIds, scoreboardTypes, platformOverlay, controller, profile, challengeMaker, slot, StringId.StatValue, settings, soundPlayer)
        {
        }

        public Scoreboard(IScoreboardService scoreboardService, StringId title, ScoreboardId[] scoreboardIds, ScoreboardType[] scoreboardTypes, IPlatformOverlay platformOverlay, IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, StringId scoreValue, ISettings settings, ISoundPlayer soundPlayer)
            : base(LobbySlotType.Leaderboard, title, controller, profile, challengeMaker, slot)
        {
            this.scoreboardService = scoreboardService;
            this.scoreboardIds = scoreboardIds;
            this.scoreboardTypes = scoreboardTypes;
            this.platformOverlay = platformOverlay;
            this.settings = settings;
            this.soundPlayer = soundPlayer;
            this.ScoreValue = scoreValue;
            this.CurrentMode = title;
        }

        public StringId CurrentMode { get; set; }

        public StringId ModifierName { get; set; }

        /// <summary>
        /// Whether the page was reached moving right, so the view can slide it in from the left.
        /// </summary>
        public bool SelectedFromLeft { get; set; }

        public StringId ScoreValue { get; private set; }

        public int NumberOfScoreboards
        {
            get { return this.scoreboardIds.Length; }
        }

        public int SelectedScoreboardIndex { get; private set; }

        public ScoreboardId SelectedScoreboardId
        {
            get { return this.scoreboardIds[this.SelectedScoreboardIndex]; }
        }

        public ScoreboardType SelectedScoreboardType
        {
            get { return this.scoreboardTypes[this.selectedScoreboardTypeIndex]; }
        }

        public ScoreboardResultState State
        {
            // Before the first fetch, and after Dispose, the null result reads as Pending.
            get { return this.result == null ? ScoreboardResultState.Pending : this.result.ScoreboardResultState; }
        }

        public List<IScore> Scores
        {
            get { return this.State == ScoreboardResultState.Success ? this.result.Scores : NoScores; }
        }

        public int SelectedScoreIndex { get; set; }

        /// <summary>
        /// The rank the fetched page starts at.
        /// </summary>
        public int ViewportOffset
        {
            get { return this.State == ScoreboardResultState.Success ? this.result.Offset : 0; }
        }

        public static StringId ScoreboardIdToTitle(ScoreboardId scoreboardId, ScoreboardType scoreboardType)
        {
            switch (scoreboardId)
            {
                case ScoreboardId.OverallXp:
                    return StringId.Rank;
                case ScoreboardId.Quests:
                    return StringId.ViewQuests;
                case ScoreboardId.Marathon:
                    return scoreboardType == ScoreboardType.PersonalBest ? StringId.PersonalBestInMarathon : StringId.Marathon;
                case ScoreboardId.Heartbeat:
                    return scoreboardType == ScoreboardType.PersonalBest ? StringId.PersonalBestInHeartbeat : StringId.Heartbeat;
                // Every other id, including the infinipuzzle modifier boards, gets an infinipuzzle
                // title.
                default:
                    return scoreboardType == ScoreboardType.PersonalBest ? StringId.PersonalBestInInfinipuzzle : StringId.Infinipuzzle;
            }
        }

        /// <summary>
        /// The modifier of an infinipuzzle modifier board; other boards have no subtitle.
        /// </summary>
        public static StringId ScoreboardIdAndModifierToSubtitle(ScoreboardId scoreboardId)
        {
            if (scoreboardId < ScoreboardId.InfinipuzzleWildcards || scoreboardId > ScoreboardId.InfinipuzzleRowShift)
            {
                return StringId.Null;
            }

            // The ids from InfinipuzzleWildcards to InfinipuzzleRowShift must be consecutive and
            // follow the order of the ConfigurationModifier flag bits. InfinipuzzleWildcards maps
            // to 1 << 0 = 1, and the third id maps to 1 << 2 = 4.
            return ((ConfigurationModifier)(1 << (scoreboardId - ScoreboardId.InfinipuzzleWildcards))).ToStringId();
        }

        /// <summary>
        /// Replaces any earlier request with one for the selected board and view, selecting the
        /// first score until the player's own is found.
        /// </summary>
        public void FetchScores()
        {
            // Cancels and drops the previous request, so a late answer for the old board or view
            // cannot show. State reads Pending until the new result succeeds.
            this.Dispose();
            this.SelectedScoreIndex = 0;
            this.result = this.scoreboardService.FetchScores(this.SelectedScoreboardId, this.SelectedScoreboardType, PageSize, this.Profile);
            // The flag is set before the call, so a result that has already succeeded selects the
            // own score at once. Otherwise Update retries every frame.
            this.ownScorePending = true;
            this.SelectOwnScore();
        }

        public void OpenSelectedProfile()
        {
            // When the result has not succeeded, Scores is empty and nothing opens.
            if (this.SelectedScoreIndex < this.Scores.Count)
            {
                this.platformOverlay.ShowProfileUX(this.Controller, this.Profile, this.Scores[this.SelectedScoreIndex].PlayerProfile);
            }
        }

        public override void Update(float elapsedTime)
        {
            base.Update(elapsedTime);
            this.SelectOwnScore();
        }

        public override bool OnInput(ActionType input)
        {
            // The selection stops at the top without wrapping. At the edge the input falls through
            // and can end up not consumed.
            if (input.Matches(ActionType.MenuUp) && this.SelectedScoreIndex > 0)
            {
                this.SelectedScoreIndex--;
                this.soundPlayer.Play(SoundEffect.MenuUp);
                return true;
            }

            // With no scores, Count - 1 is -1, so the selection never moves.
            if (input.Matches(ActionType.MenuDown) && this.SelectedScoreIndex < this.Scores.Count - 1)
            {
                this.SelectedScoreIndex++;
                this.soundPlayer.Play(SoundEffect.MenuDown);
                return true;
            }

            // With a single view, ChangeHandicap is not consumed. With three views, index 2 wraps
            // to 0.
            if (input.Matches(ActionType.ChangeHandicap) && this.scoreboardTypes.Length > 1)
            {
                this.selectedScoreboardTypeIndex = (this.selectedScoreboardTypeIndex + 1) % this.scoreboardTypes.Length;
                this.soundPlayer.Play(SoundEffect.ChangePlayer);
                this.FetchScores();
                return true;
            }

            if ((input.Matches(ActionType.PageUp) || input.Matches(ActionType.PageDown)) && this.NumberOfScoreboards > 1)
            {
                int step = input.Matches(ActionType.PageUp) ? -1 : 1;
                // Adding the count keeps the value non-negative, because C# % keeps the sign of
                // the dividend. With 4 boards, paging up from 0 gives (0 - 1 + 4) % 4 = 3.
                this.SelectedScoreboardIndex = (this.SelectedScoreboardIndex + step + this.NumberOfScoreboards) % this.NumberOfScoreboards;
                this.soundPlayer.Play(SoundEffect.ChangePlayer);
                this.FetchScores();
                return true;
            }

            // Consumed whenever viewing is allowed, even when there is no score to open.
            if (input.Matches(ActionType.Change) && this.settings.GameServiceSettings.AllowRemotePlayerProfileViewing)
            {
                this.OpenSelectedProfile();
                return true;
            }

            return false;
        }

        public void Dispose()
        {
            if (this.result != null)
            {
                // The request is cancelled before it is released. Clearing the field makes State
                // read Pending and makes repeated calls do nothing.
                this.result.TryCancel();
                this.result.Dispose();
                this.result = null;
            }
        }

        private void SelectOwnScore()
        {
            if (!this.ownScorePending || this.State != ScoreboardResultState.Success)
            {
                return;
            }

            // Cleared before the search, so if the player is not on the page the selection stays
            // at 0 and no further search is made.
            this.ownScorePending = false;
            for (int i = 0; i < this.Scores.Count; i++)
            {
                // Entries without a profile are skipped.
                if (this.Scores[i].PlayerProfile != null && this.Scores[i].PlayerProfile.PlayerId == this.Profile.PlayerId)
                {
                    this.SelectedScoreIndex = i;
                    return;
                }
            }
        }
    }
}
