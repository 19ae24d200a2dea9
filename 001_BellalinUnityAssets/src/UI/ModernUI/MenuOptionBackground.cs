/*
 * Builds the backing image of a menu option: Setup creates a child object named Background holding
 * an Image tinted black at 60% opacity and keeps that Image in a field. Each call to Setup adds a
 * further child.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    /// <summary>
    /// Background image for a menu option
    /// </summary>
    internal class MenuOptionBackground : MonoBehaviour
    {
        private Image background;

        public void Setup(int depth)
        {
            // Background for the option
            var backgroundObject = new GameObject();
            backgroundObject.name = @"Background";
            backgroundObject.transform.SetParent(transform, false);

            var background = backgroundObject.AddComponent<Image>();
            background.color = MenuOption.NormalFontColor;
            background.transform.localScale = Vector3.one;

            var color = Color.black;
            color.a = 0.6f;
            background.color = color;
            this.background = background;

            // The image sits offset by (-4, 8) from this object's origin, not centred on it.
            backgroundObject.transform.localPosition = new Vector3(-4, 8);
        }

        public void SetDimensions(float x, float y)
        {
        }
    }
}
