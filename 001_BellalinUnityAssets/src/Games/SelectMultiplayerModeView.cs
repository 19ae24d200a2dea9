/*
 * Menu view bound to SelectMultiplayerMode; UnityMenuViewBase supplies option building, labels and
 * selection.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Commands;
using Bellalin.Unity.Assets.Games.States;

namespace Bellalin.Unity.Assets.Games
{
	public class SelectMultiplayerModeView : UnityMenuViewBase<SelectMultiplayerMode>
	{
		protected override void OnInitialize()
		{
			base.OnInitialize();
		}
	}
}
