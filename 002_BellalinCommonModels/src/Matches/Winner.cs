/*
 * Models the winner avatar shown after a match. Setting AvatarType sets the DancingAvatar's
 * character and turns it on or off. Celebrate shows and positions the winner and queues a taunting
 * state, and Clear hides the winner and drops the queued states. Update must be called each frame
 * to advance both the avatar animation and the states.
 */
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Matches.States;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Matches
{
    internal class Winner : IWinner
    {
        private readonly StateManager<IState> states;

        private readonly ISoundPlayer soundPlayer;

        private DancingAvatar dancingAvatar;
        private AvatarType? avatarType;
        
        public Winner(ISoundPlayer soundPlayer)
        {
            this.soundPlayer = soundPlayer;

            this.states = new StateManager<IState>();

            this.IsVisible = false;
            this.IsLeftAligned = true;
            this.dancingAvatar = new DancingAvatar();

            this.IsLoaded = true;
        }

        public AvatarType? AvatarType
        {
            get
            {
                return this.avatarType;
            }

            set
            {
                // The avatar is changed only when the value changes, so assigning the same avatar
                // again does not reset its emotion or its enabled flag.
                if (this.avatarType != value)
                {
                    this.avatarType = value;

                    if (this.avatarType.HasValue)
                    {
                        // The character index is the enum's numeric value, and every newly set
                        // winner is shown as happy.
                        this.dancingAvatar.CharacterIndex = (int)this.avatarType.Value;
                        this.dancingAvatar.EmotionType = EmotionType.Happy;
                        this.dancingAvatar.IsEnabled = true;
                    }
                    else
                    {
                        this.dancingAvatar.IsEnabled = false;
                    }
                }
            }
        }

        public HandType HandType { get; set; }

        public bool IsVisible { get; set; }

        public bool IsLeftAligned { get; set; }

        public float XOffset { get; set; }

        public float YOffset { get; set; }

        public SoundEffect TauntSound
        {
            get
            {
                // With no avatar set, GetValueOrDefault falls back to the enum's zero value, so a
                // speech sound is still returned.
                return this.AvatarType.GetValueOrDefault().ToSpeechSound();
            }
        }

        public DancingAvatar DancingAvatar
        {
            get
            {
                return this.dancingAvatar;
            }
        }

        public bool IsLoaded { get; set; }

        public void Update(float elapsedTime)
        {
            // The avatar animates on every update, but the states advance only while IsLoaded is
            // true, which the constructor sets.
            this.dancingAvatar.Update(elapsedTime);

            if (this.IsLoaded)
            {
                this.states.Update(elapsedTime);
            }
        }

        public void MarkLastWinner(AvatarType? lastWinner)
        {
            this.AvatarType = lastWinner;
        }

        public void MarkNewWinner(AvatarType newWinner, bool shouldLaugh)
        {
            this.AvatarType = newWinner;
        }

        public void Celebrate(AvatarType newWinner, HandType handType, bool isOnLeftSide)
        {
            this.MarkNewWinner(newWinner, true);

            this.HandType = handType;
            this.IsLeftAligned = isOnLeftSide;
            this.IsVisible = true;
            // The offsets are reset so that an offset from an earlier celebration does not carry
            // over into this one.
            this.XOffset = 0.0f;
            this.YOffset = 0.0f;
            // Taunting is enqueued rather than run at once, and it is given this winner and the
            // sound player.
            this.states.Enqueue(new Taunting(this, this.soundPlayer));
        }

        public void Clear()
        {
            // Setting the property to null also disables the dancing avatar.
            this.AvatarType = null;
            this.states.Clear();
            this.XOffset = 0.0f;
            this.YOffset = 0.0f;
            this.IsVisible = false;
        }
    }
}
