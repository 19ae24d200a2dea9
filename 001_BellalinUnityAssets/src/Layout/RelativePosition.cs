/*
 * Places an object at a screen point given as fractions of the layout width and height, then
 * nudges it back inside margins if its rendered bounds spill past them. It inherits RelativeScale,
 * so RelativeControl runs the scaling before this positioning, and the bounds checked here are the
 * rescaled ones.
 */
using Bellalin.Unity.Assets;
using UnityEngine;

namespace Bellalin.Unity.Assets.Layout
{
    public class RelativePosition : RelativeScale
    {
        /// <summary>
        /// Fractions of the layout size; with width 800, a DesiredX of 0.25 targets screen x 200.
        /// </summary>
        public float DesiredX;

        public float DesiredY;

        /// <summary>
        /// Margins as fractions of the layout size; with width 1000 and MinX 0.05, the bounds must
        /// stay between x 50 and x 950.
        /// </summary>
        public float MinX;

        public float MinY;

        public override void Position(float newHeight, float newWidth)
        {
            var localPos = this.transform.localPosition;
            var worldPos = this.transform.position;

            var desiredPos = new Vector3(newWidth * DesiredX, newHeight * DesiredY);

            var newScreenPos = LayoutManager.Instance.ScreenToWorldPoint(desiredPos.x, desiredPos.y);

            // Subtracting the current world-minus-local offset turns the world target into a local
            // position, and z is kept unchanged.
            var newLocalPos = new Vector3(newScreenPos.x - (worldPos.x - localPos.x), newScreenPos.y - (worldPos.y - localPos.y), localPos.z);

            this.transform.localPosition = newLocalPos;
            var bounds = new Bounds(this.transform.position, Vector3.zero);
            foreach (var renderer in this.GetComponentsInChildren<Renderer>())
            {
                bounds.Encapsulate(renderer.bounds);
            }

            var boundsMinInScreenCoords = LayoutManager.Instance.WorldToScreenPoint(bounds.min);
            var boundsMaxInScreenCoords = LayoutManager.Instance.WorldToScreenPoint(bounds.max);

            var needsAdjustment = false;
            var minXMargin = newWidth * MinX;
            // Only one side of each axis is corrected. For example, if the bounds start at x 30
            // with a margin of 50, desiredPos.x grows by 20 and the right edge is not checked.
            if (boundsMinInScreenCoords.x < minXMargin)
            {
                desiredPos.x += minXMargin - boundsMinInScreenCoords.x;
                needsAdjustment = true;
            }
            else if (boundsMaxInScreenCoords.x > (newWidth - minXMargin))
            {
                desiredPos.x -= boundsMaxInScreenCoords.x - (newWidth - minXMargin);
                needsAdjustment = true;
            }

            var minYMargin = newHeight * MinY;
            if (boundsMinInScreenCoords.y < minYMargin)
            {
                desiredPos.y += (minYMargin - boundsMinInScreenCoords.y);
                needsAdjustment = true;
            }
            else if (boundsMaxInScreenCoords.y > (newHeight - minYMargin))
            {
                desiredPos.y -= boundsMaxInScreenCoords.y - (newHeight - minYMargin);
                needsAdjustment = true;
            }

            if (needsAdjustment)
            {
                var adjustedScreenPos = LayoutManager.Instance.ScreenToWorldPoint(desiredPos.x, desiredPos.y);
                
                var adjustedLocalPos = new Vector3(adjustedScreenPos.x - (worldPos.x - localPos.x), adjustedScreenPos.y - (worldPos.y - localPos.y), localPos.z);
                
                this.transform.localPosition = adjustedLocalPos;
            }
        }
    }
}
