using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Games.States
{
    /// <summary>
    /// Menu view of an unlocked menu: the options, with the menu's header and subheader above them.
    /// </summary>
    public class UnlockedMenuViewBase<T> : UnityMenuViewBase<T> where T : UnlockedMenuBase
    {
        protected override void OnInitialize()
        {
            base.OnInitialize();

            this.transform.FindChild("Header").GetComponent<TMPro.TextMeshPro>().text = Strings.Localize(this.DataContext.Header.StringId, this.DataContext.Header.Arguments);
            this.transform.FindChild("Subheader").GetComponent<TMPro.TextMeshPro>().text = Strings.Localize(this.DataContext.Subheader.StringId, this.DataContext.Subheader.Arguments);
        }
    }
}
