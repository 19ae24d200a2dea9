/*
 * Adds a UI Mask to its GameObject in Awake when it has none, and leaves the masking graphic
 * visible.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.PuzzleMode
{
    public class AddMask : MonoBehaviour
    {
        public void Awake()
        {
            if (null == gameObject.GetComponent<Mask>())
            {
                var mask = gameObject.AddComponent<Mask>();
                mask.showMaskGraphic = true;
            }
        }
    }
}
