/*
 * Extension methods that set only the alpha of a UI Image, legacy Text or TextMeshPro component,
 * leaving its red, green and blue unchanged.
 */
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Bellalin.Unity.Assets.PuzzleMode
{
	public static class ImageHelper
	{

		public static void SetOpacity(this Image image, float opacity)
		{
			// Color is a struct, so the alpha is changed on a local copy and the whole value is
			// written back; every overload repeats this.
			Color imageColor = image.color;
			imageColor.a = opacity;
			image.color = imageColor;
		}

		public static void SetOpacity(this Text text, float opacity)
		{
			Color textColor = text.color;
			textColor.a = opacity;
			text.color = textColor;
		}

		public static void SetOpacity(this TextMeshPro text, float opacity)
		{
			Color textColor = text.color;
			textColor.a = opacity;
			text.color = textColor;
		}

		public static void SetOpacity(this TextMeshProUGUI text, float opacity)
		{
			Color textColor = text.color;
			textColor.a = opacity;
			text.color = textColor;
		}
	}
}
