using Bellalin.Common.Core;
using Bellalin.Common.Logging;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Cutscenes;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Services;
using Bellalin.Common.UI.Components.Buttons;
using Bellalin.Common.UI.Components.Buttons.Columns;
using Bellalin.Common.UI.Events;
using Bellalin.Common.UI.Menus;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Input.Rewired;
using Bellalin.Common.Extensions;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.UI.Adapters;
using Bellalin.Common.UI.Components;
using Bellalin.Common.UI.Components.Lists;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Scripting.Commands.UI;
using Bellalin.Unity.Scripting.Commands.UI.Scripts;
using Bellalin.Unity.Scripting.Commands;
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
