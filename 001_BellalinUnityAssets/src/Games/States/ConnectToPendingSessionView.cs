/*
 * A popup menu view with no behavior of its own; its initialization only defers to the PopupMenu
 * base.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.Resources;
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.Games.States
{
    public class ConnectToPendingSessionView : PopupMenu
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();
        }
    }
}
