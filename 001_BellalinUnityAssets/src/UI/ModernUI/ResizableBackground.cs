/*
 * Animates a background panel's height toward a target height and fades, shows or hides it to
 * match. Show and Hide set the target, with Hide returning to the resting height of 100, and both
 * resize the parent at once. Update, called every frame, moves the child named "Background" toward
 * the target at a fixed speed and adjusts its alpha. Start must run first, since it looks up that
 * child and sets the resting height.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Bellalin.Unity.Assets.UI.ModernUI
{
    public class ResizableBackground : MonoBehaviour
    {
        public bool IsShowing { get; private set; }

        public bool UseTargetAlpha;
        public float TargetAlpha = 1f;
        public float Padding = 20f;
        public GameObject Overlay;

        /// <summary>
        /// Goes up by one for each Show call and down by one for each Hide call.
        /// </summary>
        private int stack;
        private float targetHeight;
        private float height;
        private RectTransform rectTransform;
        private Image image;
        private RectTransform parentTransform;

        public void Start()
        {
            this.parentTransform = GetComponent<RectTransform>();
            this.height = 100f;
            this.targetHeight = 100f;
            Transform t = transform.FindChild("Background");
            this.rectTransform = t.GetComponent<RectTransform>();
            // The height includes Padding above and below, so the resting size is 100 plus twice
            // Padding, which is 140 with the default of 20.
            this.rectTransform.sizeDelta = new Vector2(0f, this.targetHeight + 2f * Padding);
            this.image = t.GetComponent<Image>();

            if (this.image != null)
            {
                this.image.gameObject.SetActive(false);
            }
        }

        public void Show(int targetWidth, int targetHeight, bool animate)
        {
            stack++;
            SetBackgroundHeight(targetWidth, targetHeight, animate, false);
            IsShowing = true;
            Overlay.SetActive(true);
        }

        public void Hide(bool animate)
        {
            stack--;
            SetBackgroundHeight(-1, 100, animate, true);
            IsShowing = false;
        }

        public void Update()
        {
            if (this.targetHeight != this.height)
            {
                // Moves 3200 units per second toward the target; clamping to the span between the
                // old height and the target stops overshoot, so going from 100 toward 300 it lands
                // exactly on 300.
                var delta = Mathf.Sign(targetHeight - height) * Time.deltaTime * 3200;
                var max = this.targetHeight > this.height ? this.targetHeight : this.height;
                var min = this.targetHeight > this.height ? this.height : this.targetHeight;

                this.height = Mathf.Min(max, Mathf.Max(min, this.height + delta));

                this.rectTransform.sizeDelta = new Vector2(0f, this.height + 2f * Padding);

                if (this.image != null)
                {
                    var alpha = TargetAlpha;

                    if (!UseTargetAlpha)
                    {
                        // Without a fixed alpha, opacity grows with height above 100: 0 at 100,
                        // 0.375 at 125, capped at 0.75 from 150 up.
                        alpha = 0.75f * Mathf.Min(1f, (this.height-100f) / 50f);
                    }

                    this.image.CrossFadeAlpha(alpha, 0f, true);

                    // The equality test can succeed because the clamp places height exactly on the
                    // target; reaching rest hides the image and the overlay that Show turned on.
                    if (this.height == 100f && this.image.gameObject.activeSelf)
                    {
                        this.image.gameObject.SetActive(false);
                        Overlay.SetActive(false);
                    }
                    else if (this.height > 100f && !this.image.gameObject.activeSelf)
                    {
                        this.image.gameObject.SetActive(true);
                    }
                }
            }
        }

        private void SetBackgroundHeight(int targetWidth, int targetHeight, bool animate, bool hideWhenFinished)
        {
            this.targetHeight = targetHeight;
            // The parent is resized immediately, while Update animates only the child background.
            parentTransform.sizeDelta = new Vector2(0f, targetHeight);
        }
    }
}
