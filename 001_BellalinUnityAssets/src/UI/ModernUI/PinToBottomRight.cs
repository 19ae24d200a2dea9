/*
 * At start, moves the object near the bottom-right of the view. It converts the screen point at
 * the layout's width and at minus half its height to world space, then shifts it 3 units left and
 * 2.5 up, with z set to 0.
 */
using Bellalin.Unity.Assets.Layout;
using UnityEngine;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    internal class PinToBottomRight : MonoBehaviour
    {
        public void Start()
        {
            LayoutManager layoutManager = LayoutManager.Instance;
            Vector3 position = Camera.main.ScreenToWorldPoint(new Vector2(layoutManager.Width, -layoutManager.Height / 2f));
            position.x -= 3f;
            position.y += 2.5f;
            position.z = 0f;
            transform.localPosition = position;
        }
    }
}
