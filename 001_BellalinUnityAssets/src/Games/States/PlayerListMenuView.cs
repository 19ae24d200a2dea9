/*
 * Player list popup view that adds nothing to PopupMenu and relies entirely on its menu handling.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Sounds;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class PlayerListMenuView : PopupMenu
    {
        public PlayerListMenuView() : base()
        {
        }
    }
}
