using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// A page of the quests, stats and leaderboards screens: one panel showing the given local
    /// player's profile under a title, selected in turn with left and right.
    /// </summary>
    public abstract class LobbySlotBase : ILobbySlot
    {
        protected LobbySlotBase(LobbySlotType slotType, StringId title, IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot)
        {
            this.SlotType = slotType;
            this.Title = title;
            this.Controller = controller;
            this.Profile = profile;
            this.ChallengeMaker = challengeMaker;
            this.Slot = slot;
            // Pages start with no subtitle; it can be set later.
            this.Subtitle = StringId.Null;
        }

        public LobbySlotType SlotType { get; private set; }

        public IController Controller { get; private set; }

        public IChallengeMaker ChallengeMaker { get; private set; }

        public IPlayerProfile Profile { get; private set; }

        public bool CanSwap
        {
            get { return false; }
        }

        public bool IsSelected { get; set; }

        public int Slot { get; private set; }

        public bool ShowProgress
        {
            // Progress is shown only for a profile with a network profile.
            get { return this.Profile.HasNetworkProfile; }
        }

        public PlayerType PlayerTypeForDisplay
        {
            get { return PlayerType.Local; }
        }

        public OpenState OpenState
        {
            get { return OpenState.Used; }
        }

        public bool IsStoryMode
        {
            get { return false; }
        }

        public StringId PlayerName
        {
            get { return StringId.PlayerName; }
        }

        public int CharacterIndex
        {
            get { return this.Profile.CharacterIndex; }
        }

        public object[] PlayerNameArgs
        {
            // A new array on every read; the profile's name fills the PlayerName string.
            get { return new object[] { this.Profile.Name }; }
        }

        public StringId Title { get; private set; }

        public StringId Subtitle { get; set; }

        public bool IsTitleDirty { get; set; }

        public virtual bool ShowUpArrow
        {
            get { return false; }
        }

        public virtual bool ShowDownArrow
        {
            get { return false; }
        }

        public bool ShouldHide { get; set; }

        public bool TreatLocalAsClosed
        {
            get { return false; }
        }

        public bool SupportsLeaderboard
        {
            // Leaderboards are supported only when the entitlement has them unlocked.
            get { return this.Profile.Entitlement.CanViewLeaderboards == FeatureAvailability.Unlocked; }
        }

        /// <summary>
        /// Keeps the player's experience bar animating while the page is shown.
        /// </summary>
        public virtual void Update(float elapsedTime)
        {
            // The progress belongs to the challenge maker, so it advances only while a page is
            // being updated.
            this.ChallengeMaker.Progress.Update(elapsedTime);
        }

        public virtual bool OnInput(ActionType input)
        {
            // A plain page takes no input.
            return false;
        }
    }

    /// <summary>
    /// A page whose list scrolls one entry at a time with up and down, with the menu sound of the
    /// direction.
    /// </summary>
    public abstract class ScrollingLobbySlotBase : LobbySlotBase
    {
        private readonly ISoundPlayer soundPlayer;

        protected ScrollingLobbySlotBase(LobbySlotType slotType, StringId title, IController controller, IPlayerProfile profile, IChallengeMaker challengeMaker, int slot, ISoundPlayer soundPlayer)
            : base(slotType, title, controller, profile, challengeMaker, slot)
        {
            this.soundPlayer = soundPlayer;
        }

        /// <summary>
        /// The first entry shown.
        /// </summary>
        public int Offset { get; private set; }

        public override bool ShowUpArrow
        {
            // The offset never goes below 0, because up moves only while this is true.
            get { return this.Offset > 0; }
        }

        public override bool ShowDownArrow
        {
            // The offset stops at the last entry; for example, with 5 entries it stops at 4. With
            // no entries, the arrow never shows.
            get { return this.Offset < this.NumberOfEntries - 1; }
        }

        protected abstract int NumberOfEntries { get; }

        public override bool OnInput(ActionType input)
        {
            // Each move needs its arrow to be showing, which keeps the offset in range.
            if (input.Matches(ActionType.MenuUp) && this.ShowUpArrow)
            {
                this.Offset--;
                this.soundPlayer.Play(SoundEffect.MenuUp);
                return true;
            }

            if (input.Matches(ActionType.MenuDown) && this.ShowDownArrow)
            {
                this.Offset++;
                this.soundPlayer.Play(SoundEffect.MenuDown);
                return true;
            }

            return false;
        }
    }
}
