/*
 * Personal best menu view; all of its behaviour comes from UnlockedMenuViewBase bound to the
 * PersonalBestMenu state.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Resources;
using Bellalin.Unity.Assets.Sounds;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
    public class PersonalBestMenuView : UnlockedMenuViewBase<PersonalBestMenu>
    {
        public PersonalBestMenuView() : base()
        {
        }
    }
}
