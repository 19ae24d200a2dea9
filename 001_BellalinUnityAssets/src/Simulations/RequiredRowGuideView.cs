/*
 * Places one shared strip of glass tiles as the required-row guide. CreateGlass builds the strip
 * inactive under the view pool root, and the strip is kept in the static Glass field. While the
 * data context is visible, a view reparents the strip under itself and hands it back to the pool
 * when hidden or soft-destroyed. The strip moves vertically only when the context's Y changes.
 */
using Bellalin.Common.Models.Simulations;
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class RequiredRowGuideView : ViewBase<IRequiredRowGuide>
    {
        /// <summary>
        /// A single object shared by every instance, so whichever view most recently became visible
        /// holds it.
        /// </summary>
        public static GameObject Glass;

        private GameObject requiredRowGuide;
        private bool? isVisible;
        private float previousY;
        private int previousSpriteIndex;
        private Vector3 startingGuidePosition;
        private SpriteRenderer spriteRenderer;

        public static GameObject CreateGlass(Sprite glassSprite, Material glassMaterial)
        {
            GameObject requiredRowGuide = new GameObject();
            requiredRowGuide.name = "RowGuide";

            float halfStripWidth = 2.4f;
            // Tiles sprites one sprite width apart, from -2.4 up to but not including 2.4. A
            // sprite 0.8 wide gives six tiles at -2.4, -1.6, -0.8, 0, 0.8 and 1.6. Each tile is
            // raised by half the sprite's height.
            for (float index = -halfStripWidth; index < halfStripWidth; index += glassSprite.bounds.extents.x*2)
            {
                GameObject spriteObject = new GameObject();
                spriteObject.name = "Sprite" + index;
                spriteObject.transform.SetParent(requiredRowGuide.transform, false);
                spriteObject.transform.localPosition = new Vector3(index, glassSprite.bounds.extents.y);
                SpriteRenderer spriteRenderer = spriteObject.AddComponent<SpriteRenderer>();
                spriteRenderer.sprite = glassSprite;
                spriteRenderer.sharedMaterial = glassMaterial;
                spriteRenderer.sortingLayerName = "Blocks1";
                spriteRenderer.sortingOrder = 100;
            }

            requiredRowGuide.transform.SetParent(ViewFactory.ViewPoolRoot);
            requiredRowGuide.SetActive(false);
            return requiredRowGuide;
        }

        public override void SoftDestroyChildren()
        {
            base.SoftDestroyChildren();
            // Returns the borrowed strip to the pool and drops this view's reference, so the strip
            // can be borrowed again.
            if (requiredRowGuide != null)
            {
                requiredRowGuide.transform.SetParent(ViewFactory.ViewPoolRoot);
                requiredRowGuide.SetActive(false);
                requiredRowGuide = null;
            }
        }

        public void Update()
        {
            if (isVisible != DataContext.IsVisible)
            {
                UpdateIsVisible();
            }

            // Repositions only when Y has moved by more than FloatEqualityDelta since the last
            // placement.
            if (DataContext.IsVisible && Mathf.Abs(previousY - DataContext.Y) > Constants.FloatEqualityDelta)
            {
                UpdateRequiredRowGuide();
            }
        }

        protected override void OnInitialize()
        {
            previousY = -1f;
            previousSpriteIndex = 0;
            UpdateIsVisible();
        }

        private void UpdateIsVisible()
        {
            isVisible = DataContext.IsVisible;

            if (isVisible.Value)
            {
                requiredRowGuide = Glass;
                requiredRowGuide.transform.SetParent(transform);
                requiredRowGuide.transform.localScale = Vector3.one;
                requiredRowGuide.transform.localPosition = Vector3.zero;
                startingGuidePosition = requiredRowGuide.transform.localPosition;
                // -1 forces the next visible Update to position the guide again.
                previousY = -1f;

                for (int i = 0; i < requiredRowGuide.transform.childCount; i++)
                {
                    SpriteRenderer spriteRenderer = requiredRowGuide.transform.GetChild(i).GetComponent<SpriteRenderer>();
                    // Each tile's tint is reset to white every time the strip is borrowed.
                    spriteRenderer.color = Color.white;
                }
                
                requiredRowGuide.SetActive(true);
            }
            else
            {
                if (requiredRowGuide != null)
                {
                    requiredRowGuide.transform.SetParent(ViewFactory.ViewPoolRoot);
                    requiredRowGuide.SetActive(false);
                    requiredRowGuide = null;
                }
            }
        }

        private void UpdateRequiredRowGuide()
        {
            // Returns without updating previousY, so placement is retried on each later frame
            // until Height is nonzero and the strip is held.
            if (DataContext.Height == 0 || requiredRowGuide == null)
            {
                return;
            }

            previousY = DataContext.Y;
            // Measures Y from a point 0.16 below half of Height. For example, Y = 3 with Height =
            // 10 gives 3 - (5 - 0.16) = -1.84. Since startingGuidePosition is zero and the
            // difference is negated, the local y becomes 1.84 × GameToScreenRatio.
            float heightDifference = DataContext.Y;
            heightDifference -= DataContext.Height / 2f - 0.16f;
            Vector3 position = requiredRowGuide.transform.localPosition;
            requiredRowGuide.transform.localPosition = new Vector3(position.x, startingGuidePosition.y - heightDifference * Constants.GameToScreenRatio, position.z);
        }
    }
}
