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
    /// <summary>
    /// Online settings popup relying wholly on PopupMenu; the separate type exists so the view can
    /// be identified and attached.
    /// </summary>
    public class OnlineSettingsMenuView : PopupMenu
    {
        public OnlineSettingsMenuView()
            : base()
        {
        }
    }
}
