/*
 * Keeps a lattice marker view in step with its RowMarker model. On initialization it shifts
 * children for staggered rows, and it rechecks clipping whenever X or the last-lattice flag
 * changes. It destroys its own GameObject once the model's opacity is zero or below.
 */
using Bellalin.Common.Models.Boards;
using UnityEngine;

namespace Bellalin.Unity.Assets.BoardPieces
{
	public class LatticeView : SpatialView<RowMarker>
	{
		private float x;

		private bool isLastLattice;

		protected override void OnUpdate()
		{
			base.OnUpdate();
			if (DataContext.Opacity <= 0f)
			{
				Object.Destroy(base.gameObject);
			}
			if (x != DataContext.X || isLastLattice != DataContext.IsLastLattice)
			{
				x = DataContext.X;
				isLastLattice = DataContext.IsLastLattice;
				UpdateClipping();
			}
		}

		protected override void OnInitialize()
		{
			for (int i = 0; i < base.transform.childCount; i++)
			{
				Transform child = base.transform.GetChild(i);
				if (DataContext.IsStaggered)
				{
					Vector3 localPosition = child.transform.localPosition;
					// Staggered rows shift every child 0.6 local units right, once per
					// initialization.
					localPosition.x += 0.6f;
					child.transform.localPosition = localPosition;
				}
			}
			x = DataContext.X;
			isLastLattice = DataContext.IsLastLattice;
			UpdateClipping();
		}

		private void UpdateClipping()
		{
		}
	}
}
