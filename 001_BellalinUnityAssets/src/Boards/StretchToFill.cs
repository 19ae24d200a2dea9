using Bellalin.Common.Models.Boards;
using UnityEngine;

namespace Bellalin.Unity.Assets.Boards
{
	/// <summary>
	/// Used to update a back buffer sprite image to fit the size of a board
	/// </summary>
	public class StretchToFill : ViewBase<IBoard>
	{
	    public Sprite WideSprite;
	    public Sprite WideSpriteForChild;

	    public void Start()
		{
			// Only seven column boards use the wide sprites; every other width keeps the prefab's
			// own sprite.
			if (DataContext != null && DataContext.NumberOfColumns == 7)
			{
				transform.GetComponent<SpriteRenderer>().sprite = WideSprite;
                if (transform.childCount > 0)
                {
                    // Only the first child gets the wide sprite.
                    transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = WideSpriteForChild;
                }
			}
		}

		protected override void OnInitialize()
		{
		}
	}
}
