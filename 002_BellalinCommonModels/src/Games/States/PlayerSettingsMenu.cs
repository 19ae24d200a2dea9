/*
 * Runs the settings submenu for one session player and offers voice muting, removing the player,
 * making the player host and viewing the player's profile. Each option appears only when the
 * session type, the local host role, the player's type and the game-service settings allow it. The
 * static HasOptionsForPlayer applies the same tests, and the player list uses it to disable rows
 * that would lead to an empty menu. The host flag is checked again on every update so the title
 * can follow changes of host.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class PlayerSettingsMenu : VersusMenuGameStateBase
    {
        #region Fields

        private readonly IPlatformOverlay platformOverlay;
        private readonly ISettings settings;
        private readonly IPlayer player;
        private readonly IVersus versus;
        /// <summary>
        /// Cached host status, compared in OnUpdate to detect a change of host.
        /// </summary>
        private bool isHost;

        #endregion Fields

        public PlayerSettingsMenu(
            IController hostController,
            IPlatformOverlay platformOverlay,
            ISoundPlayer soundPlayer,
            IVersus versus,
            ISettings settings,
            IPlayer player)
            : base(
                GameStateType.PlayerSettingsMenu,
                hostController,
                settings,
                soundPlayer,
                versus,
                StringId.Null)
        {
            this.platformOverlay = platformOverlay;
            this.settings = settings;
            this.player = player;
            this.versus = versus;

            TitleChanged = true;
            // The constructor reads the current session through GetIsHost, so a session must
            // already exist.
            this.isHost = GetIsHost();
            Title = this.isHost
                ? StringId.HostFormat
                : (GuestId > 0 ? StringId.GuestName : StringId.PlayerName);

            // These arguments are the player's name and guest id, the same pair the player list
            // passes for this player's row.
            AdditionalTitleInfo = new object[] { PlayerName, GuestId };
        }

        #region Properties

        public uint GuestId
        {
            get
            {
                return player.Profile.GuestId;
            }
        }

        public bool IsHost
        {
            get
            {
                return isHost;
            }
        }

        public string PlayerName
        {
            get
            {
                return player.Name;
            }
        }

        protected override StringId BackStringId
        {
            get { return StringId.BackKeyPrompt; }
        }

        #endregion Properties

        #region Public Methods

        /// <summary>
        /// Returns true exactly when GetOptions would add at least one option, so changes to either
        /// method must be matched in the other.
        /// </summary>
        public static bool HasOptionsForPlayer(IPlatformOverlay platformOverlay, ISession currentSession, IPlayer player, ISettings settings)
        {
            if (settings.GameServiceSettings.AllowRemotePlayerVoice)
            {
                return true;
            }

            bool hasNetworkProfile = player.Profile.HasNetworkProfile;
            // In a local session only the voice setting can produce an option, so the method
            // returns false at this point if that setting is off.
            if (!currentSession.IsLocal)
            {
                if (currentSession.IsLocalPlayerHost)
                {
                    if (player.PlayerType == PlayerType.Network)
                    {
                        if (settings.GameServiceSettings.AllowRemotePlayerBooting)
                        {
                            return true;
                        }

                        // Host migration is offered only for network players whose PlayerId has
                        // SecondaryId 0, as in GetOptions.
                        if (player.Profile.PlayerId.SecondaryId == 0 && settings.GameServiceSettings.AllowHostMigration)
                        {
                            return true;
                        }
                    }
                }

                if (platformOverlay != null && hasNetworkProfile && settings.GameServiceSettings.AllowRemotePlayerProfileViewing)
                {
                    return true;
                }
            }

            return false;
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // Compared on every update because hosting can move to another player while this menu
            // is open.
            bool nowHost = GetIsHost();
            if (nowHost != this.isHost)
            {
                this.isHost = nowHost;
                TitleChanged = true;
            }

            base.OnUpdate(ref elapsedTime);
        }

        #endregion Public Methods

        #region Protected Methods

        protected override ICommand[] GetOptions()
        {
            List<ICommand> options = new List<ICommand>();
            bool isNetworkSession = !versus.SessionManager.CurrentSession.IsLocal;
            bool isLocalPrimary = player.PlayerType == PlayerType.Local && player.Profile.PlayerId.SecondaryId == 0;
            bool isRemotePrimary = player.PlayerType == PlayerType.Network && player.Profile.PlayerId.SecondaryId == 0;
            // The state is computed once here and captured by the lambda below, so it does not
            // change until the options are rebuilt.
            CommandState mutedState = isNetworkSession && (isLocalPrimary || isRemotePrimary) ? CommandState.Enabled : CommandState.Disabled;

            bool hasNetworkProfile = player.Profile.HasNetworkProfile;
            if (settings.GameServiceSettings.AllowRemotePlayerVoice)
            {
                options.Add(
                    new ArgumentCommand<VoiceState>(
                        mutedState == CommandState.Enabled ? (isLocalPrimary ? StringId.LocalPlayerVoice : StringId.PlayerVoice) : StringId.PlayerMuted,
                        StringId.Null,
                        ToggleMute,
                        (VoiceState voiceState) =>
                        {
                            return mutedState;
                        },
                        player.VoiceState,
                        VoiceState.Quiet,
                        VoiceState.Muted));
            }

            if (isNetworkSession)
            {
                if (versus.SessionManager.CurrentSession.IsLocalPlayerHost)
                {
                    if (player.PlayerType == PlayerType.Network)
                    {
                        if (settings.GameServiceSettings.AllowRemotePlayerBooting)
                        {
                            options.Add(
                                new SimpleCommand(
                                    StringId.BootPlayer,
                                    BootPlayer,
                                    () =>
                                    {
                                        return CommandState.Enabled;
                                    }));
                        }

                        if (isRemotePrimary && settings.GameServiceSettings.AllowHostMigration)
                        {
                            options.Add(
                                new SimpleCommand(
                                    StringId.MakePlayerHost,
                                    MakePlayerHost,
                                    () =>
                                    {
                                        return CommandState.Enabled;
                                    }));
                        }
                    }
                }

                if (platformOverlay != null && hasNetworkProfile && settings.GameServiceSettings.AllowRemotePlayerProfileViewing)
                {
                    options.Add(
                        new ControllerCommand(
                            StringId.ViewPlayerProfile,
                            ViewPlayerProfile,
                            (IController c) =>
                            {
                                return CommandState.Enabled;
                            }));
                }
            }

            return options.ToArray();
        }

        #endregion Protected Methods

        #region Private Methods

        private bool GetIsHost()
        {
            var currentSession = versus.SessionManager.CurrentSession;
            var hostPlayerId = currentSession.Host.Profile.PlayerId;
            return player.Profile.PlayerId == hostPlayerId;
        }

        private void BootPlayer()
        {
            // Back.Execute then returns to the list, which rebuilds its rows from the session on
            // its next update.
            versus.SessionManager.CurrentSession.RemoveNetworkPlayer(player);
            this.Back.Execute();
        }

        private void MakePlayerHost()
        {
            // Once hosting moves to the other player, the local player is no longer host, so the
            // menu goes back instead of keeping host-only options on screen.
            versus.SessionManager.CurrentSession.Host = player;
            this.Back.Execute();
        }

        private void ToggleMute(ArgumentCommand<VoiceState> sender, VoiceState voiceState)
        {
            this.player.VoiceState = voiceState;
        }

        private void ViewPlayerProfile(IController controller)
        {
            // The viewer is the local human player using this controller. It stays null when no
            // player matches or there is no session.
            IPlayerProfile senderProfile = null;
            if (versus.SessionManager.CurrentSession != null)
            {
                // This loop variable hides the player field, which is why the profile call below
                // uses this.player.
                foreach (var player in versus.SessionManager.CurrentSession.Players)
                {
                    if (player.PlayerType.IsHuman() && player.LocalController.Equals(controller))
                    {
                        senderProfile = player.Profile;
                        break;
                    }
                }
            }

            platformOverlay.ShowProfileUX(controller, senderProfile, this.player.Profile);
        }

        #endregion Private Methods
    }
}
