/*
 * Gives the host player the list of multiplayer choices, reusing the shared multiplayer-mode menu.
 * The constructor passes this state's type and every dependency straight to the base class.
 * GetOptions returns four commands in display order: a public online match, a friends-only online
 * game, a modifier-of-the-day lobby, and back. The two online entries both go through the base
 * class's permission check, differing only in the session privacy they pass.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Matches;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.PlatformServices;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Represents the menu a 'host' player sees when selecting a
    /// multiplayer game type.
    /// </summary>
    public class SelectHostMultiplayer : SelectMultiplayerMode
    {
        #region Constructor

        public SelectHostMultiplayer(IVersus versus,
                            IController hostController,
                            ISettings settings,
                            ISoundPlayer soundPlayer,
                            IPlatformServices platformServices,
                            IPlayerProfileManager profileManager)
                : base(GameStateType.SelectHostMultiplayer, versus, hostController, settings, soundPlayer, platformServices, profileManager)
        {
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// A fresh array is built on every call, so each command's state delegate is evaluated
        /// whenever the menu asks, not once at construction.
        /// </summary>
        protected override ICommand[] GetOptions()
        {
            // The friends-only entry is hidden rather than disabled when AllowPrivateMatch returns
            // false, so it takes no slot in the list; the other three are always enabled.
            return new[]{
                new ControllerCommand(StringId.CreatePublicMatch, c => CheckOnlinePermissionsAndPossiblyExecuteOnlineLobby(c, SessionPrivacy.Public), c => CommandState.Enabled),
                new ControllerCommand(StringId.CreateOnlineGame, c => CheckOnlinePermissionsAndPossiblyExecuteOnlineLobby(c, SessionPrivacy.FriendsOnly), c => AllowPrivateMatch() ? CommandState.Enabled : CommandState.Hidden),
                new ControllerCommand(StringId.ModifierOfTheDay, c => CreateModifierOfTheDayLobby(c), c => CommandState.Enabled),
                GetBack()
            };
        }

        #endregion
    }
}
