namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using System;
    using System.Collections;
    using Common.Models.Games;
    using Common.Models.Resources;
    using Layout;
    using UnityEngine;

    public class TitleAvatarView : ViewBase<Game>
    {
        public Sprite[] Sprites;
        private SpriteRenderer sprite;
        private Vector3 position;
        private bool isHidden;
        /// <summary>
        /// Slide distance in world units: the scaled sprite width divided by
        /// Constants.PixelsPerUnit.
        /// </summary>
        private float width;

        public void Show()
        {
            if (this.sprite != null && this.gameObject.activeSelf)
            {
                if (this.isHidden)
                {
                    this.StartCoroutine(this.SlideIn());
                    this.isHidden = false;
                }
            }
        }

        public void Hide()
        {
            if (this.sprite != null && this.gameObject.activeSelf)
            {
                if (!this.isHidden)
                {
                    this.StartCoroutine(this.SlideOut());
                    this.isHidden = true;
                }
            }
        }

        private IEnumerator SlideOut()
        {
            this.transform.localPosition = this.position;
            Vector3 delta = new Vector3(this.width, 0f, 0f);
            // i grows by four times the frame time, so the slide lasts about 0.25 s; the
            // assignment after the loop snaps exactly to the end point.
            for (float i = 0.0f; i < 1.0f; i += Time.deltaTime * 4.0f)
            {
                this.transform.localPosition = this.position + (delta * i);
                yield return null;
            }

            this.transform.localPosition = this.position + delta;
        }

        private IEnumerator SlideIn()
        {
            Vector3 delta = new Vector3(this.width, 0f, 0f);
            this.transform.localPosition = this.position + delta;
            for (float i = 0.0f; i < 1.0f; i += Time.deltaTime * 4.0f)
            {
                // Same timing as SlideOut, but the offset shrinks from the full width back to the
                // resting position.
                this.transform.localPosition = this.position + (delta * (1f - i));
                yield return null;
            }

            this.transform.localPosition = this.position;
        }

        protected override void OnInitialize()
        {
            if (LayoutManager.Instance.IsInPortraitMode())
            {
                this.gameObject.SetActive(false);
                return;
            }

            this.sprite = this.GetComponent<SpriteRenderer>();
            if (this.sprite != null)
            {
                this.sprite.sprite = this.GetSprite();
                const float ScaleFactor = 0.6f;
                float actualScale = ScaleFactor;
                const int SpriteWidth = 1141;
                const int SpriteHeight = 953;
                float actualSpriteWidth = SpriteWidth * actualScale;
                float actualSpriteHeight = SpriteHeight * actualScale;
                float orthographicSize = Camera.main.orthographicSize;
                float cameraWidth = Camera.main.aspect * orthographicSize;
                this.transform.localScale = new Vector3(actualScale, actualScale, 1f);
                // With scale 0.6 the sprite is 684.6 by 571.8; divided by 200 these give 3.423 and
                // 2.859. The position is therefore the right camera edge minus 3.423 and the
                // bottom edge plus 2.859, keeping the current z.
                this.transform.localPosition = this.position = new Vector3(cameraWidth - (actualSpriteWidth / 200f), -orthographicSize + (actualSpriteHeight / 200f), this.transform.localPosition.z);
                this.width = actualSpriteWidth / Constants.PixelsPerUnit;
                this.isHidden = false;
            }
        }

        private Sprite GetSprite()
        {
            // Matching is case-insensitive: the first sprite whose name contains the avatar's enum
            // name wins, and no match throws an ArgumentException carrying the name.
            string name = this.DataContext.CurrentAvatar.ToString().ToLowerInvariant();
            for (int i = 0; i < this.Sprites.Length; i++)
            {
                string str = this.Sprites[i].name.ToLowerInvariant();
                if (str.Contains(name))
                {
                    return this.Sprites[i];
                }
            }

            throw new ArgumentException(name);
        }
    }
}
