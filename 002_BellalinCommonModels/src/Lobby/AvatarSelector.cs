using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Lobby
{
    /// <summary>
    /// A lobby slot's avatar picker. MenuUp and MenuDown step through the avatars on offer; the
    /// choice is only kept by CommitChanges, which refuses an avatar the host has not unlocked or
    /// another human already holds.
    /// </summary>
    public class AvatarSelector
    {
        private readonly IPlayerProfile hostProfile;
        private readonly IPlayer player;
        private readonly List<IPlayer> players;
        private readonly ISoundPlayer soundPlayer;

        public AvatarSelector(IPlayerProfile hostProfile, IPlayer player, List<IPlayer> players, AvatarType[] avatarsAvailable, ISoundPlayer soundPlayer)
        {
            this.hostProfile = hostProfile;
            this.player = player;
            this.players = players;
            this.AvatarsToShow = avatarsAvailable;
            this.soundPlayer = soundPlayer;
            this.CurrentAvatar = player.AvatarType;
        }

        public AvatarType CurrentAvatar { get; private set; }

        public AvatarType[] AvatarsToShow { get; private set; }

        public IPlayer[] OtherPlayers
        {
            get { return this.players.FindAll(other => other != this.player).ToArray(); }
        }

        public PlayerType PlayerTypeForDisplay
        {
            get { return this.player.PlayerTypeForDisplay; }
        }

        /// <summary>
        /// Only a player at this machine picks an avatar here.
        /// </summary>
        public bool IsReadOnly
        {
            get { return this.player.PlayerType != PlayerType.Local; }
        }

        public StringId CurrentTooltip
        {
            get { return this.CurrentAvatar.ToStringId(); }
        }

        public bool IsAvatarUnlocked(AvatarType avatarType)
        {
            return this.hostProfile.UnlockableSettings.IsAvatarUnlocked(avatarType);
        }

        /// <summary>
        /// Steps wrap round the list: down from the last avatar comes back to the first.
        /// </summary>
        public void OnInput(ActionType inputType)
        {
            int step = inputType.Matches(ActionType.MenuDown) ? 1 : inputType.Matches(ActionType.MenuUp) ? -1 : 0;
            if (step == 0 || this.IsReadOnly || this.AvatarsToShow.Length == 0)
            {
                return;
            }

            int index = Math.Max(Array.IndexOf(this.AvatarsToShow, this.CurrentAvatar), 0);
            this.CurrentAvatar = this.AvatarsToShow[(index + step + this.AvatarsToShow.Length) % this.AvatarsToShow.Length];
            this.soundPlayer.Play(SoundEffect.AvatarSelectionChanged);
        }

        /// <summary>
        /// On refusal for a held avatar, the holder and its index in the player list come back;
        /// a locked avatar gives no holder and index -1.
        /// </summary>
        public bool CommitChanges(out IPlayer conflictingPlayer, out int conflictingIndex)
        {
            conflictingIndex = this.players.FindIndex(other => other != this.player && other.PlayerTypeForDisplay.IsHuman() && other.AvatarType == this.CurrentAvatar);
            conflictingPlayer = conflictingIndex >= 0 ? this.players[conflictingIndex] : null;
            if (conflictingPlayer != null || !this.IsAvatarUnlocked(this.CurrentAvatar))
            {
                this.soundPlayer.Play(SoundEffect.AvatarSelectionFailed);
                return false;
            }

            this.soundPlayer.Play(SoundEffect.AvatarSelected);
            return true;
        }

        public void DiscardChanges()
        {
            this.CurrentAvatar = this.player.AvatarType;
        }
    }
}
