/*
 * A popup menu view that adds only a parameterless constructor to PopupMenu, so all of its
 * behaviour and layout come from that base class.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Unity.Assets.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.UI;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class LobbySettingsView : PopupMenu
    {
        public LobbySettingsView()
            : base()
        {
        }
    }
}
