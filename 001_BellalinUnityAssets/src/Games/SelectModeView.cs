/*
 * Menu view for the mode-selection state; UnityMenuViewBase builds, labels and tracks the option
 * list.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Unity.Assets.Games.States;
using Bellalin.Common.Models.Commands;

namespace Bellalin.Unity.Assets.Games
{
	public class SelectModeView : UnityMenuViewBase<MenuGameStateBase>
	{
		protected override void OnInitialize()
		{
			base.OnInitialize();
		}
	}
}
