using System;
using Bellalin.Unity.Assets;
using UnityEngine;

namespace Bellalin.Unity.Assets.Layout
{
    /// <summary>
    /// Scales the object so its rendered width covers DesiredWidth of the screen width, but never
    /// above a local scale of 1.
    /// </summary>
    public class RelativeScale : RelativeControl
    {
        public float DesiredWidth = 1;

        public override void Scale(float newHeight, float newWidth)
        {
            var bounds = new Bounds(this.transform.position, Vector3.zero);
            foreach (var renderer in this.GetComponentsInChildren<Renderer>())
            {
                bounds.Encapsulate(renderer.bounds);
            }

            var startTranslated = LayoutManager.Instance.WorldToScreenPoint(bounds.min);
            var endTranslated = LayoutManager.Instance.WorldToScreenPoint(bounds.max);
            var scale = this.transform.localScale;

            var multiplier = 1.0f;
            
            var screenWidth = newWidth * DesiredWidth;
            var boundsWidthOnScreen = Math.Abs(endTranslated.x - startTranslated.x);
            // A zero on-screen width or a zero local scale leaves the multiplier at 1, which
            // avoids dividing by zero.
            if (boundsWidthOnScreen != 0 && scale.x != 0)
            {
                multiplier = screenWidth / boundsWidthOnScreen;

                // Ratio of world scale to local scale, meaning the scale inherited from the
                // parents. Dividing by it turns the target into a local-scale factor.
                var multiplierFromDefaultLocalScale = this.transform.lossyScale.x / scale.x;

                // First, divide the scale by our multiplier from the default local scale
                multiplier /= multiplierFromDefaultLocalScale;
            }

            // Do not scale the Transform above a local scale of 1.0
            // The transform may previously have been scaled/stretched out before initialization,
            // in which case scaling it down to its normal size is fine, but we should never make it larger
            if (scale.x * multiplier <= 1.0f)
            {
                scale.x *= multiplier;
                scale.y *= multiplier;
                scale.z *= multiplier;
            }
            else
            {
                // The cap resets all three axes to 1, so any non-uniform local scale is lost once
                // the cap is hit.
                scale = new Vector3(1f, 1f, 1f);
            }

            this.transform.localScale = scale;
        }
    }
}
