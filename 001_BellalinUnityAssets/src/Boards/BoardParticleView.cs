/*
 * Shows one board particle as a tinted sprite or text, and keeps its color and scale in step with
 * the model on every update. When the model goes inactive, the view soft-destroys itself.
 * OnInitialize sets the text from the particle's string id, caches the first child's sprite
 * renderer and forces a first recolor. After that, UpdateColor does no work for a single-color
 * mask that has not changed.
 */
using Bellalin.Common.Models;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Simulations;
using Bellalin.Unity.Assets;
using Bellalin.Unity.Assets.BoardPieces;
using UnityEngine;
using Bellalin.Unity.Assets.Resources;

namespace Bellalin.Unity.Assets.Boards
{
    public class BoardParticleView : SpatialView<IBoardParticle>
    {
        /// <summary>
        /// The last mask applied. OnInitialize writes 255 so the first comparison usually differs,
        /// and its forced UpdateColor call covers a mask that really is 255.
        /// </summary>
        private byte previousMissileColorMask;
        private float previousScale;
        private SpriteRenderer childRenderer;

        /// <summary>
        /// Blocks both SoftDestroy and OnUpdate after teardown; OnInitialize clears it when the
        /// view is reused.
        /// </summary>
        private bool hasSoftDestroyed = false;

        public override void SoftDestroy()
        {
            if (hasSoftDestroyed)
                return;

            this.childRenderer = null;

            base.SoftDestroy();
            this.hasSoftDestroyed = true;
            // Setting -1 makes the first OnUpdate after reuse apply the model's scale, provided no
            // model scale is -1.
            this.previousScale = -1;
            
        }

        protected override void OnUpdate()
        {
            if (hasSoftDestroyed)
                return;

            base.OnUpdate();

            // An inactive model ends the view here, and nothing else is updated that frame.
            if (!this.DataContext.IsActive)
            {
                SoftDestroy();
                return;
            }

            UpdateColor();

            if (this.previousScale != this.DataContext.Scale)
            {
                this.previousScale = this.DataContext.Scale;
                this.transform.localScale = new Vector3(DataContext.Scale, DataContext.Scale, DataContext.Scale);
            }
        }


        protected override void OnInitialize()
        {
            base.OnInitialize();

            this.previousMissileColorMask = 255;
            this.hasSoftDestroyed = false;

            // An empty string id clears any text. Match3 text is localized with the match value as
            // its argument, and other ids are localized without arguments. The last two branches
            // expect a TextMeshPro to be present.
            if (this.DataContext.Text == StringId.Empty)
            {
                if (this.GameObjectPlus.TextMeshPro != null)
                {
                    this.GameObjectPlus.TextMeshPro.text = string.Empty;
                }
            }
            else if (this.DataContext.ParticleType == ParticleType.Match3)
            {
                // A Match3 particle must be a Match3Particle instance, or this cast throws.
                var match = (Match3Particle)this.DataContext;
                this.GameObjectPlus.TextMeshPro.text = Strings.Localize(this.DataContext.Text, match.Value);
            }
            else
            {
                this.GameObjectPlus.TextMeshPro.text = Strings.Localize(this.DataContext.Text);
            }

            if (this.transform.childCount > 0)
            {
                childRenderer = this.transform.GetChild(0).GetComponent<SpriteRenderer>();
            }

            UpdateColor(true);
        }

        private void UpdateColor(bool forceUpdate = false)
        {
            // Recolors when the mask has changed, when it has not exactly one color bit, or when
            // forced. A multi-color or empty mask is therefore recomputed, with its opacity, on
            // every update.
            if (this.DataContext.ColorMask != this.previousMissileColorMask ||
                (!BlockTypeCollisionMaskHelper.CollidesWithExactlyOneColor(this.DataContext.ColorMask) || forceUpdate))
            {
                Color color = ColorFactory.BlockTypeMaskToColor(this.DataContext.ColorMask, DataContext.Opacity);

                if (this.GameObjectPlus.TextMeshPro != null)
                {
                    // Channels are 0–1 floats scaled to bytes with truncation, so 0.5 becomes 127
                    // and 1.0 becomes 255.
                    this.GameObjectPlus.TextMeshPro.color = new Color32((byte)(color.r * 255),
                        (byte)(color.g * 255), (byte)(color.b * 255), (byte)(color.a * 255));
                }
                else
                {
                    // Without text, the sprite renderer gets the color instead. The optional first
                    // child is tinted the same color in either case.
                    this.GameObjectPlus.SpriteRenderer.color = color;
                }

                if (childRenderer != null)
                {
                    childRenderer.color = color;
                }

                this.previousMissileColorMask = this.DataContext.ColorMask;
            }
        }
    }
}
