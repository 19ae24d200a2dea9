/*
 * Animates a missile by cycling its Sprites and tints it from the model's color mask, and
 * soft-destroys the view once the missile is no longer alive. OnInitialize picks the screen scale
 * before the base class positions the object, then forces a first tint; each Update checks
 * liveness, refreshes the tint and steps the sprite loop.
 */
namespace Bellalin.Unity.Assets.BoardPieces
{
    using Bellalin.Common.Models;
    using Bellalin.Common.Models.BoardPieces;
    using UnityEngine;

    public class MissileView : SpatialView<IMissile>
    {
        public Sprite[] Sprites;

        private int currentSprite;
        private float spriteTimer;
        private SpriteRenderer spriteRenderer;

        private byte previousMissileColorMask;

        public MissileView()
        {
        }

        protected override void OnUpdate()
        {
            if (!DataContext.IsAlive)
            {
                this.SoftDestroy();
                return;
            }

            this.UpdateColor(false);

            this.spriteTimer += Time.deltaTime;
            // Advances at most one frame per Update and resets the timer to zero, so a slow frame
            // does not skip sprites; an empty Sprites array makes the modulo throw.
            if (this.spriteTimer > 0.025f)
            {
                this.currentSprite = (this.currentSprite + 1) % this.Sprites.Length;
                this.spriteRenderer.sprite = this.Sprites[this.currentSprite];
                this.spriteTimer = 0;
            }
        }

        protected override void OnInitialize()
        {
            this.spriteRenderer = this.GetComponent<SpriteRenderer>();

            // Must be set before base.OnInitialize, which positions the object with this scale:
            // 0.6 normally, 0.6 × 0.25 = 0.15 for a thumbnail.
            this.gameToScreenScale = .6f * (DataContext.IsThumbnail ? .25f : 1);

            if (DataContext.IsThumbnail)
                this.transform.localScale = new Vector3(.25f, .25f, 1);
            else
                this.transform.localScale = Vector3.one;

            base.OnInitialize();

            this.previousMissileColorMask = 255;
            this.UpdateColor(true);
        }

        private void UpdateColor(bool forceUpdate)
        {
            // Besides real changes, a mask for which CollidesWithExactlyOneColor returns false is
            // reapplied every frame.
            if (this.DataContext.MissileColorMask != this.previousMissileColorMask 
                || !BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(this.DataContext.MissileColorMask)
                || forceUpdate)
            {
                this.GameObjectPlus.SpriteRenderer.color = ColorFactory.BlockTypeMaskToColor(this.DataContext.MissileColorMask, 1f);
                this.previousMissileColorMask = DataContext.MissileColorMask;
            }
        }
    }
}
