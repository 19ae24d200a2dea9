/*
 * Layers drifting, fading texture overlays on top of this object's sprite. Start creates one child
 * sprite per texture in Overlays and a matching TextureProperties record. LateUpdate steps each
 * record's opacity and offset and applies them to the child at the same index. This relies on the
 * children being exactly those overlays, in creation order. Each value moves at a random rate, and
 * when the next step would cross its range, the rate is re-randomised in the opposite direction.
 */
using UnityEngine;



namespace Bellalin.Unity.Assets
{
    public class PainterEffect : MonoBehaviour
    {
        public Texture2D[] Overlays;
        /// <summary>
        /// A mutable struct kept in an array. It is updated in place through the array index, so
        /// copying an element out would update only the copy.
        /// </summary>
        private struct TextureProperties
        {
            private const float MinOpacity = 0;
            private const float MaxOpacity = 1;
            private const float MinOffset = -0.06f;
            private const float MaxOffset = 0.06f;

            public float Opacity;
            public float OpacityChangeRate;

            public Vector2 Offset;
            public Vector2 OffsetChangeRate;

            public void Initialize()
            {
                this.Opacity = Common.Models.Utilities.RandomHelper.RandomBetween(MinOpacity, MaxOpacity);
                // Starts moving up or down with even odds.
                this.OpacityChangeRate = TextureProperties.GetRandomOpacityChangeRate(Common.Models.Utilities.RandomHelper.SharedRandom.Next(2) == 0);

                this.Offset = new Vector2(Common.Models.Utilities.RandomHelper.RandomBetween(MinOffset, MaxOffset), Common.Models.Utilities.RandomHelper.RandomBetween(MinOffset, MaxOffset));
                this.OffsetChangeRate = new Vector2(TextureProperties.GetRandomPositionChangeRate(Common.Models.Utilities.RandomHelper.SharedRandom.Next(2) == 0), TextureProperties.GetRandomPositionChangeRate(Common.Models.Utilities.RandomHelper.SharedRandom.Next(2) == 0));
            }

            public void Update()
            {
                float nextOpacity = this.Opacity + (this.OpacityChangeRate * Time.deltaTime);
                // At a bound the value isn't stepped. Instead the direction flips: a negative rate
                // asks for a positive one and the reverse. For example, with Opacity 0.98, a rate
                // of 0.3 and deltaTime 0.1, the next value is 1.01. Opacity stays at 0.98 and the
                // rate becomes a value between -0.375 and -0.275.
                if((nextOpacity <= MinOpacity) || (nextOpacity >= MaxOpacity))
                {
                    this.OpacityChangeRate = TextureProperties.GetRandomOpacityChangeRate(this.OpacityChangeRate < 0);
                }
                else
                {
                    this.Opacity = nextOpacity;
                }

                float nextX = this.Offset.x + (this.OffsetChangeRate.x * Time.deltaTime);
                if((nextX <= MinOffset) || (nextX >= MaxOffset))
                {
                    this.OffsetChangeRate.x = TextureProperties.GetRandomPositionChangeRate(this.OffsetChangeRate.x < 0);
                }
                else
                {
                    this.Offset.x = nextX;
                }

                float nextY = this.Offset.y + (this.OffsetChangeRate.y * Time.deltaTime);
                if((nextY <= MinOffset) || (nextY >= MaxOffset))
                {
                    this.OffsetChangeRate.y = TextureProperties.GetRandomPositionChangeRate(this.OffsetChangeRate.y < 0);
                }
                else
                {
                    this.Offset.y = nextY;
                }
            }

            private static float GetRandomOpacityChangeRate(bool positive)
            {
                // Returns a magnitude between 0.275 and 0.375 opacity per second, signed by
                // positive.
                return Common.Models.Utilities.RandomHelper.RandomBetween(0.275f, 0.375f) * ((positive) ? 1 : -1);
            }

            private static float GetRandomPositionChangeRate(bool positive)
            {
                // Drift speed is 0.01 to 0.015 units per second, which is slow compared with the
                // ±0.06 offset range.
                return Common.Models.Utilities.RandomHelper.RandomBetween(0.01f, 0.015f) * ((positive) ? 1 : -1);
            }
        }

        private SpriteRenderer spriteRenderer;
        private TextureProperties[] textureProperties;



        public void LateUpdate()
        {
            for(int overlayIndex = 0; overlayIndex < this.textureProperties.Length; ++overlayIndex)
            {
                this.textureProperties[overlayIndex].Update();
            }

            Vector3 position = Vector3.zero;
            position.z = -0.1f;

            // Child i is driven by textureProperties[i], so the children must match the Overlays
            // created in Start, one for one and in order.
            for(int overlayIndex = 0; overlayIndex < this.transform.childCount; ++overlayIndex)
            {
                Transform overlayTransform = this.transform.GetChild(overlayIndex);

                position.x = this.textureProperties[overlayIndex].Offset.x;
                position.y = this.textureProperties[overlayIndex].Offset.y;

                overlayTransform.transform.localPosition = position;
                // Each later overlay sits 0.01 further along z: the first at -0.1, the second at
                // -0.09.
                position.z += 0.01f;

                SpriteRenderer overlaySpriteRenderer = overlayTransform.GetComponent<SpriteRenderer>();
                // The sorting layer is copied every frame, so the overlays follow any change to
                // the base sprite's layer.
                overlaySpriteRenderer.sortingLayerID = this.spriteRenderer.sortingLayerID;
                overlaySpriteRenderer.sortingLayerName = this.spriteRenderer.sortingLayerName;

                // Keeps the overlay's material RGB and replaces only the alpha with the animated
                // opacity.
                overlaySpriteRenderer.material.color = new Color(overlaySpriteRenderer.material.color.r, overlaySpriteRenderer.material.color.g, overlaySpriteRenderer.material.color.b, this.textureProperties[overlayIndex].Opacity);
            }
        }

        public void Start()
        {
            this.spriteRenderer = this.GetComponent<SpriteRenderer>();

            for(int textureIndex = 0; textureIndex < this.Overlays.Length; ++textureIndex)
            {
                GameObject clone = new GameObject("overlay", typeof(SpriteRenderer));
                clone.layer = this.gameObject.layer;
                // Parents the overlay without keeping world position, so its local transform is
                // set relative to this object.
                clone.transform.SetParent(this.transform, false);

                clone.transform.localScale = this.transform.localScale;
                clone.transform.localRotation = this.transform.localRotation;

                SpriteRenderer cloneRenderer = clone.GetComponent<SpriteRenderer>();
                // Builds a sprite from the whole texture with a centred pivot.
                cloneRenderer.sprite = Sprite.Create(this.Overlays[textureIndex], Rect.MinMaxRect(0, 0, this.Overlays[textureIndex].width, this.Overlays[textureIndex].height), Vector2.one * 0.5f);
                cloneRenderer.material.color = this.spriteRenderer.material.color;
                cloneRenderer.transform.localScale = Vector3.one * 4;

                cloneRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                cloneRenderer.receiveShadows = false;

                cloneRenderer.sortingLayerID = this.spriteRenderer.sortingLayerID;
                cloneRenderer.sortingLayerName = this.spriteRenderer.sortingLayerName; 
            }

            // The records are created after the children but within the same Start, so both exist
            // before the first LateUpdate.
            this.textureProperties = new TextureProperties[this.Overlays.Length];
            for(int overlayIndex = 0; overlayIndex < this.textureProperties.Length; ++overlayIndex)
            {
                this.textureProperties[overlayIndex] = new TextureProperties();
                this.textureProperties[overlayIndex].Initialize();
            }
        }
    }
}
