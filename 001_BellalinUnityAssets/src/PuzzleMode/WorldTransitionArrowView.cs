/*
 * A view bound to an Overworld model that does nothing extra when initialized.
 */
using Bellalin.Common.Models.Games.States;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	public class WorldTransitionArrowView : ViewBase<Overworld>
	{
		public WorldTransitionArrowView()
		{
		}

		protected override void OnInitialize()
		{

		}
	}
}
