using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// The online session's settings: who may join (public, friends only, private, as the
    /// platform allows). Only the host can change them.
    /// </summary>
    public sealed class OnlineSettingsMenu : VersusMenuGameStateBase
    {
        private readonly IVersus versus;
        private readonly ISettings settings;

        public OnlineSettingsMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings)
            : base(GameStateType.OnlineSettingsMenu, hostController, settings, soundPlayer, versus, StringId.OnlineSettings)
        {
            this.versus = versus;
            this.settings = settings;
        }

        protected override ICommand[] GetOptions()
        {
            // The session is read once, when the options are built; the lambdas below keep that
            // session.
            var session = this.versus.SessionManager.CurrentSession;
            // Public is always offered; friends only and private follow in that order, each only
            // when the settings allow it.
            var privacies = new List<SessionPrivacy> { SessionPrivacy.Public };
            if (this.settings.GameServiceSettings.AllowFriendOnlyPrivacy)
            {
                privacies.Add(SessionPrivacy.FriendsOnly);
            }

            if (this.settings.GameServiceSettings.AllowPrivatePrivacy)
            {
                privacies.Add(SessionPrivacy.Private);
            }

            // Every player sees the current privacy, but only the host's command is enabled, so
            // only the host can change it.
            return new ICommand[]
            {
                new ArgumentCommand<SessionPrivacy>(
                    StringId.SessionPrivacy,
                    StringId.Null,
                    (c, privacy) => session.SessionPrivacy = privacy,
                    p => session.IsLocalPlayerHost ? CommandState.Enabled : CommandState.Disabled,
                    session.SessionPrivacy,
                    privacies.ToArray())
            };
        }
    }
}
