/*
 * Shared base for popup menu views bound to any menu game state.
 */
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class PopupMenu : UnityMenuViewBase<Common.Models.Games.States.MenuGameStateBase>
    {
        public PopupMenu() : base()
        { }
    }
}
