/*
 * Draws a ship's aiming guide: a tinted sprite plus a mask sized to the targeted block's height,
 * placed in the ship's column. Start finds the Guide and Mask children and applies the initial
 * color, opacity and mask. Each Update compares model values with cached copies (column, targeted
 * block Y, color mask, opacity, scale) and touches the transform or renderer only on a change.
 * SetSimulation needs a non-null simulation to pick the sorting layer, and SoftDestroy runs only
 * once until OnInitialize clears the flag.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Simulations;

namespace Bellalin.Unity.Assets.BoardPieces
{
    using Common.Models.BoardPieces;
    using UnityEngine;

    public class ShipGuideView : ViewBase<IShip>
    {
        private GameObjectPlus guide;
        private ISimulation simulation;
        private SpriteRenderer guideRenderer;
        private float targetedBlockY;
        private bool hasSoftDestroyed;
        private float previousGuideOpacity;
        private Transform mask;
        private int column = -1;
        private float y = -1;
        private float scale = -1;
        private byte previousGuideColorMask;

        public ShipGuideView()
        {
        }

        public void Start()
        {
            var name = "Guide";
            this.guide = new GameObjectPlus(this.transform.FindChild(name).gameObject);
            this.guideRenderer = this.guide.GameObject.GetComponent<SpriteRenderer>();
            this.previousGuideColorMask = 128;
            // The -1 sentinel makes the first Update apply the model's opacity.
            this.previousGuideOpacity = -1;
            this.mask = this.transform.FindChild("Mask");

            var localPosition = this.guideRenderer.transform.localPosition;
            localPosition.y = 4f;
            this.guideRenderer.transform.localPosition = localPosition;
            this.SetGuideColor();
            this.SetGuideOpacity();
            this.UpdateMask();
        }

        public void Update()
        {
            if (this.hasSoftDestroyed)
                return;

            if (!this.DataContext.IsAlive)
            {
                this.SoftDestroy();
                return;
            }

            // OnInitialize parks the guide at (1000, 1000), so x >= 1000 forces the first
            // placement; after that only a column change moves it.
            if (column != DataContext.Column || transform.localPosition.x >= 1000)
                this.UpdatePosition();

            bool wantsToShow = this.DataContext.ShipGuide.ShowGuide && this.DataContext.IsActive
                && !this.DataContext.HideGuide;
            if (wantsToShow != this.guide.GameObject.activeSelf)
            {
                guide.GameObject.SetActive(wantsToShow);
            }

            if (wantsToShow && targetedBlockY != DataContext.TargetedBlockY)
            {
                this.targetedBlockY = DataContext.TargetedBlockY;
                this.SetGuideColor();
                this.UpdateMask();
            }

            // A mask of 255 is refreshed only when it changes; any other mask for which
            // CollidesWithExactlyOneColor returns false is recolored every frame.
            if (this.DataContext.ShipGuide.GuideColorMask != this.previousGuideColorMask
                || (this.DataContext.ShipGuide.GuideColorMask != 255
                && !BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(this.DataContext.ShipGuide.GuideColorMask)))
            {
                this.previousGuideColorMask = this.DataContext.ShipGuide.GuideColorMask;
                this.SetGuideColor();
            }

            if (this.DataContext.ShipGuide.Opacity != this.previousGuideOpacity)
            {
                this.previousGuideOpacity = this.DataContext.ShipGuide.Opacity;
                this.SetGuideOpacity();
            }

            if (this.scale != this.DataContext.ShipGuide.Scale)
            {
                this.scale = this.DataContext.ShipGuide.Scale;
                // Only the horizontal axis follows ShipGuide.Scale; y stays 1 and z is 0.
                this.transform.localScale = new Vector3(this.scale, 1);
            }
        }

        public override void SoftDestroy()
        {
            if (this.hasSoftDestroyed)
                return;

            this.simulation = null;
            base.SoftDestroy();
            this.hasSoftDestroyed = true;
        }

        public void SetSimulation(ISimulation simulation)
        {
            this.simulation = simulation;
            // The layer name is "GuideMask" followed by the slot plus one, so slot 0 gives
            // "GuideMask1"; the mask and the guide use the same layer.
            this.transform.FindChild("Mask").GetComponent<SpriteRenderer>().sortingLayerName
                = "GuideMask" + (1 + this.simulation.Slot);
            this.transform.FindChild("Guide").GetComponent<SpriteRenderer>().sortingLayerName
                = "GuideMask" + (1 + this.simulation.Slot);
        }

        protected override void OnInitialize()
        {
            this.hasSoftDestroyed = false;
            this.transform.localPosition = new Vector3(1000, 1000);
            this.SetGuideOpacity();
        }

        private void UpdateMask()
        {
            var height = DataContext.TargetedBlockY + 1f;
            // Height counts the targeted row plus one: with TargetedBlockY 2 the mask is 4/3.2 =
            // 1.25 wide and (3×6 + 2.2)/3.2 = 6.3125 tall, and it is shifted down by 0.3 per row,
            // here 0.9.
            this.mask.transform.localScale = new Vector3(4, height*6 + 2.2f) * (1f/3.2f);
            this.mask.transform.localPosition = new Vector3(0, -this.transform.localPosition.y + 0.1f)
                - new Vector3(0, height * 0.3f);
            y = this.transform.position.y;
        }

        private void UpdatePosition()
        {
            // Same mapping as SpatialView but with x taken from Column: cell centers at +0.5, y
            // and z negated, scaled by Constants.GameToScreenRatio.
            this.transform.localPosition =
                new Vector3(this.DataContext.Column + .5f,
                    -this.DataContext.Y - this.DataContext.YOffset - .5f,
                    -this.DataContext.Z - this.DataContext.ZOffset - .5f)*Constants.GameToScreenRatio;

            this.column = this.DataContext.Column;
        }

        private void SetGuideColor()
        {
            // Blends 75% of the way from white to the mask color; this replaces the whole color,
            // alpha included, so Start applies opacity after it.
            this.guideRenderer.color = Color.Lerp(
                Color.white,
                ColorFactory.BlockTypeMaskToColor(this.DataContext.ShipGuide.GuideColorMask, 1f),
                .75f);
        }

        private void SetGuideOpacity()
        {
            // guideRenderer is only assigned in Start, so a call before Start does nothing.
            if (this.guideRenderer != null)
            {
                Color c = this.guideRenderer.color;
                c.a = this.DataContext.ShipGuide.Opacity;
                this.guideRenderer.color = c;
            }
        }
    }
}
