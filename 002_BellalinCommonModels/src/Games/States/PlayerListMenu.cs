/*
 * Drives a versus-menu screen that lists the human players of the current session, one selectable
 * row per seat up to the match's maximum player count. UpdatePlayers copies the session's human
 * players into the front of the players array, records which row holds the host, and keeps the
 * selection on the same player as rows shift. Each row's label, label arguments, enabled state and
 * action read that shared array when they run, so labels change without rebuilding the commands.
 * Choosing a player row pushes a PlayerSettingsMenu. The first empty row can instead offer an
 * invite when the session and settings allow it.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public sealed class PlayerListMenu : VersusMenuGameStateBase
    {
        #region Fields

        /// <summary>
        /// May be null, and then the invite row never appears.
        /// </summary>
        private readonly IPlatformOverlay platformOverlay;
        private readonly ISettings settings;
        private readonly IVersus versus;
        /// <summary>
        /// Holds the human players, packed from index 0 with no gaps; entries from
        /// enabledPlayersLength onward are null once UpdatePlayers has run.
        /// </summary>
        private IPlayer[] players;
        /// <summary>
        /// One label per row, kept so UpdatePlayers can ask each to re-check its text after the
        /// players change.
        /// </summary>
        private DynamicStringDescription[] descriptions;
        /// <summary>
        /// Row index of the session host; it falls back to 0 when no human player matches the
        /// host's PlayerId.
        /// </summary>
        private int hostSlot;
        /// <summary>
        /// Number of human players found; this is also the index of the row that may show the
        /// invite option.
        /// </summary>
        private int enabledPlayersLength;

        #endregion Fields

        public PlayerListMenu(
            IController hostController,
            IPlatformOverlay platformOverlay,
            ISoundPlayer soundPlayer,
            IVersus versus,
            ISettings settings)
            : base(
                GameStateType.PlayerListMenu,
                hostController,
                settings,
                soundPlayer,
                versus,
                StringId.PlayerList)
        {
            this.platformOverlay = platformOverlay;
            this.settings = settings;
            this.versus = versus;

            // Both arrays are sized once here, so the row count stays fixed even as players join
            // or leave.
            int maxPlayers = settings.MatchPlayerSettings.MaxPlayers;
            players = new IPlayer[maxPlayers];
            descriptions = new DynamicStringDescription[maxPlayers];
        }

        protected override StringId BackStringId
        {
            get { return StringId.BackKeyPrompt; }
        }

        #region Public Methods

        public override void Enter(IGameState previousGameState)
        {
            // Passing false fills the rows without the selection tracking and label refresh that
            // OnUpdate does, and this reads CurrentSession without a null check.
            UpdatePlayers(false);
            base.Enter(previousGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // Rows are refreshed every update, but only while a session exists.
            if (this.versus.SessionManager.CurrentSession != null)
            {
                UpdatePlayers(true);
            }

            base.OnUpdate(ref elapsedTime);
        }

        #endregion Public Methods

        #region Protected Methods

        protected override ICommand[] GetOptions()
        {
            List<ICommand> options = new List<ICommand>();
            for (int index = 0; index < players.Length; ++index)
            {
                // Copies the loop index so each lambda keeps its own row number instead of sharing
                // the loop variable.
                int slot = index;
                DynamicStringDescription description = new DynamicStringDescription(
                    () =>
                    {
                        return GetNameFormat(slot);
                    },
                    (object[] previousArgs) =>
                    {
                        return GetNameFormatArgs(slot, previousArgs);
                    },
                    true);

                descriptions[slot] = description;
                options.Add(
                    new ControllerCommand(
                        description,
                        (IController c) =>
                        {
                            GoToPlayer(slot, c);
                        },
                        (IController c) =>
                        {
                            return GetStateForPlayerSlot(slot);
                        })
                    { Icon = IconId.DrillDown });
            }

            return options.ToArray();
        }

        #endregion Protected Methods

        #region Private Methods

        private StringId GetNameFormat(int slot)
        {
            // Host is checked before guest, so a host with a nonzero GuestId still gets the host
            // label.
            if (players[slot] != null && players[slot].PlayerTypeForDisplay.IsHuman())
            {
                bool isHost = slot == hostSlot;
                IPlayer player = players[slot];
                if (isHost)
                {
                    return StringId.HostFormat;
                }

                if (player.Profile.GuestId > 0)
                {
                    return StringId.GuestName;
                }

                return StringId.PlayerName;
            }

            // Example: with three human players and four seats, rows 0 to 2 show names, row 3 can
            // show the invite text, and any later rows are blank.
            if (slot == enabledPlayersLength && IsInvitePlayersEnabled())
            {
                return StringId.InvitePlayers;
            }

            return StringId.Empty;
        }

        /// <summary>
        /// Reuses the caller's array and returns it only when its contents changed; a null return
        /// means the name and guest id are unchanged.
        /// </summary>
        private object[] GetNameFormatArgs(int slot, object[] previousArgs)
        {
            if (players[slot] != null && players[slot].PlayerTypeForDisplay.IsHuman())
            {
                IPlayer player = players[slot];

                bool createArgs = false;
                if (previousArgs == null || previousArgs.Length < 2)
                {
                    createArgs = true;
                    previousArgs = new object[2];
                }

                if (createArgs || (string)previousArgs[0] != player.Name || (uint)previousArgs[1] != player.Profile.GuestId)
                {
                    previousArgs[0] = player.Name;
                    previousArgs[1] = player.Profile.GuestId;
                    return previousArgs;
                }
            }
            else
            {
                // A row that has become empty clears its old arguments once; after that, later
                // calls return null.
                if (previousArgs != null && previousArgs.Length == 2)
                {
                    if (previousArgs[0] != null || previousArgs[1] != null)
                    {
                        previousArgs[0] = null;
                        previousArgs[1] = null;

                        return previousArgs;
                    }
                }
            }

            return null;
        }

        private CommandState GetStateForPlayerSlot(int slot)
        {
            // A player row is enabled only when the settings menu would have at least one option
            // for that player, so the list never opens an empty submenu.
            if (players[slot] != null && players[slot].PlayerTypeForDisplay.IsHuman())
            {
                IPlayer player = players[slot];
                bool hasOptions = PlayerSettingsMenu.HasOptionsForPlayer(
                        platformOverlay,
                        versus.SessionManager.CurrentSession,
                        player,
                        settings);
                if (hasOptions)
                {
                    return CommandState.Enabled;
                }
                else
                {
                    return CommandState.Disabled;
                }
            }
            else if (slot == enabledPlayersLength && IsInvitePlayersEnabled())
            {
                return CommandState.Enabled;
            }
            else
            {
                return CommandState.Disabled;
            }
        }

        private bool IsInvitePlayersEnabled()
        {
            // These checks run in order and stop at the first false one, so a full list or a local
            // session never reaches the host's entitlement.
            return enabledPlayersLength != players.Length
                && !versus.SessionManager.CurrentSession.IsLocal
                && platformOverlay != null
                && settings.GameServiceSettings.AllowPlayerInvites
                && versus.SessionManager.CurrentSession.Host.Profile.Entitlement.CanHostMultiplayer == FeatureAvailability.Unlocked;
        }

        private void InvitePlayers(IController controller)
        {
            IPlayerProfile senderProfile = null;
            for (int index = 0; index < players.Length; ++index)
            {
                // Uses the profile of the local player holding the controller that made the
                // choice; if none matches, a null sender is passed.
                if (players[index] != null && players[index].PlayerType.IsHuman() && players[index].LocalController.Equals(controller))
                {
                    senderProfile = players[index].Profile;
                    break;
                }
            }

            platformOverlay.ShowInviteUX(controller, senderProfile, versus.SessionManager.CurrentSession);
        }

        private void GoToPlayer(int slot, IController controller)
        {
            // Rows with a player are always human, because UpdatePlayers stores only human
            // players.
            if (players[slot] != null)
            {
                IPlayer player = players[slot];
                var playerSettingsMenu = new PlayerSettingsMenu(
                    HostController,
                    platformOverlay,
                    SoundPlayer,
                    versus,
                    settings,
                    player);

                NavigateTo(playerSettingsMenu, GameStateChangeType.Push);
            }
            else if (slot == enabledPlayersLength && IsInvitePlayersEnabled())
            {
                InvitePlayers(controller);
            }
        }

        private void UpdatePlayers(bool updateOptions)
        {
            this.hostSlot = 0;
            int currentSelectedIndex = SelectedOptionsIndex;
            PlayerId previouslySelectedId = PlayerId.Empty;
            int previousLength = enabledPlayersLength;
            // The selected player's id is read before the array is overwritten, so the selection
            // can follow that player to a new row.
            if (updateOptions && currentSelectedIndex >= 0 && currentSelectedIndex < enabledPlayersLength)
            {
                previouslySelectedId = players[currentSelectedIndex].Profile.PlayerId;
            }

            PlayerId hostPlayerId = versus.SessionManager.CurrentSession.Host.Profile.PlayerId;
            int playerIndex = 0;
            foreach (var player in versus.SessionManager.CurrentSession.Players)
            {
                if (player.PlayerTypeForDisplay.IsHuman())
                {
                    players[playerIndex] = player;
                    if (player.Profile.PlayerId == hostPlayerId)
                    {
                        this.hostSlot = playerIndex;
                    }

                    // Example: if the player selected on row 2 is now at row 1 because someone
                    // earlier left, the selection moves to row 1.
                    if (updateOptions && previouslySelectedId != PlayerId.Empty && player.Profile.PlayerId == previouslySelectedId && currentSelectedIndex != playerIndex)
                    {
                        SelectedOptionsIndex = playerIndex;
                    }

                    ++playerIndex;
                }
            }

            this.enabledPlayersLength = playerIndex;
            if (currentSelectedIndex >= previousLength && previousLength != enabledPlayersLength)
            {
                SelectedOptionsIndex += previousLength - enabledPlayersLength;
            }

            // The selection can sit at most on the row just past the last player, which is the
            // invite row.
            if (SelectedOptionsIndex > enabledPlayersLength)
            {
                SelectedOptionsIndex = enabledPlayersLength;
            }

            // If invites are not allowed, that row is blank, so the selection moves up one row,
            // but never below 0.
            if (SelectedOptionsIndex == enabledPlayersLength && !IsInvitePlayersEnabled())
            {
                SelectedOptionsIndex = Math.Max(0, SelectedOptionsIndex - 1);
            }

            // Clears rows left over from players who are gone, so their names and actions no
            // longer appear.
            while (playerIndex < players.Length)
            {
                players[playerIndex] = null;
                ++playerIndex;
            }

            if (updateOptions)
            {
                for (int i = 0; i < this.descriptions.Length; ++i)
                {
                    this.descriptions[i].CheckDirty();
                }
            }
        }

        #endregion Private Methods
    }
}
