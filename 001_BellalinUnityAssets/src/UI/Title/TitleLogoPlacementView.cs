/*
 * Shows and hides the title logo with its edition label and block display. Show finds the child
 * objects by name and caches them, then starts the AnimateIn coroutine. On its first run,
 * AnimateIn waits out any culture change, loads the logo sprite, and scales it to the camera view.
 * It then drops the logo into place with an eased bounce. While the view is visible, Update checks
 * the entitlement every frame and rewrites the label only when the entitlement changes. Hide moves
 * the container off screen and stops any running animation.
 */
namespace Bellalin.Unity.Assets.UI.Title
{
    using System.Collections;
    using Bellalin.Common.Models.Entitlements;
    using Bellalin.Common.Models.Games.States;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Tweens.Easings;
    using Bellalin.Unity.Assets.Layout;
    using Bellalin.Unity.Assets.Resources;
    using TMPro;
    using UnityEngine;

    public class TitleLogoPlacementView : MonoBehaviour
    {
        public bool IsVisible
        {
            get;
            set;
        }

        public void Update()
        {
            if (!this.IsVisible)
            {
                return;
            }

            StringId entitlementSku = this.GetSkuName();
            // The label is not changed while the culture is changing, and skuName stays stale, so
            // the first frame after the change ends applies the new label.
            if (this.skuName != entitlementSku && !GameStateBase.ChangingCulture)
            {
                this.skuName = entitlementSku;
                this.UpdateSku();
            }
        }

        public void Show()
        {
            this.transform.localPosition = Vector3.zero;
            this.IsVisible = true;

            // The first call resolves the children by path and caches them. Later calls only undo
            // Hide's offset and deactivation of the container.
            if (this.container == null)
            {
                this.container = this.transform.FindChild("Container").gameObject;
                this.logo = this.container.transform.FindChild("Logo").GetComponent<SpriteRenderer>();
                this.skuLabel = this.container.transform.FindChild("Logo").FindChild("SubLogo").FindChild("Label").GetComponent<TextMeshPro>();
                this.blocks = this.container.transform.FindChild("Blocks").GetComponent<TitleBlocksContainerView>();
            }
            else
            {
                this.container.transform.localPosition = Vector3.zero;
                this.container.SetActive(true);
            }

            // During a culture change the label is left alone, and Update applies it once the
            // change finishes.
            if (!GameStateBase.ChangingCulture)
            {
                this.skuName = this.GetSkuName();
                this.UpdateSku();
            }

            // The logo stays hidden until AnimateIn has set its sprite, scale and position.
            this.logo.gameObject.SetActive(false);
            this.StartCoroutine(this.AnimateIn());
        }

        public void Hide()
        {
            this.IsVisible = false;

            if (this.container != null)
            {
                this.container.transform.localPosition = new Vector3(1000.0f, 1000.0f);
                this.container.SetActive(false);
            }

            if (this.blocks != null)
            {
                this.blocks.Hide();
            }

            // Stopping AnimateIn partway can leave the logo offset and tilted, but the next Show
            // recomputes both.
            this.StopAllCoroutines();
        }

        private IEnumerator AnimateIn()
        {
            float waitTime;

            // titleLoaded belongs to this instance, and the loaded sprite stays assigned, so later
            // shows skip loading and wait a fixed half second.
            if(titleLoaded)
            {
                waitTime = 0.5f;
            }
            else
            {
                float startTime = Time.timeSinceLevelLoad;
                while(GameStateBase.ChangingCulture)
                {
                    yield return null;
                }

                ResourceRequest resourceLoader = Icons.LocalizeAsync(IconId.TumblestoneLogo, false);
                yield return resourceLoader;

                // If the first load returns no asset, the load is retried with the other flag
                // value.
                if(resourceLoader.asset == null)
                {
                    resourceLoader = Icons.LocalizeAsync(IconId.TumblestoneLogo, true);
                    yield return resourceLoader;
                }
                
                this.logo.sprite = (Sprite)resourceLoader.asset;

                titleLoaded = true;
                // This aims for half a second in total from coroutine start, with a floor of 0.1.
                // For example, a 0.3 s load gives 0.2, and a 0.7 s load gives 0.1.
                waitTime = Mathf.Max(0.5f - (Time.timeSinceLevelLoad - startTime), 0.1f);
            }

            float delta = (Screen.height - Camera.main.pixelHeight) / 2.0f;
            // Screen point (0,0) is the bottom-left corner in Unity. So topLeft holds the
            // lower-left world corner, and bottomRight holds the upper-right corner, lowered by
            // half the screen/camera height gap.
            Vector3 topLeft = Camera.main.ScreenToWorldPoint(new Vector2(0.0f, 0.0f));
            Vector3 bottomRight = Camera.main.ScreenToWorldPoint(new Vector2(LayoutManager.Instance.Width, LayoutManager.Instance.Height - delta));

            // The scale makes the sprite's unscaled width fill the view width minus 3 units. For
            // example, a 20-unit view and a 10-unit sprite give 17/10 = 1.7.
            float screenWidth = bottomRight.x - topLeft.x - 3.0f;
            Vector3 logoSize = this.logo.sprite.bounds.size;
            float logoWidth = logoSize.x;
            float targetScale = screenWidth / logoWidth;
            this.logo.transform.localScale = new Vector3(targetScale, targetScale, 1.0f);

            // The logo centre sits half its scaled height below the upper edge, and then half a
            // unit lower.
            float y = bottomRight.y - (logoSize.y * targetScale / 2.0f);
            y -= 0.5f;

            Vector3 p = this.logo.transform.localPosition;
            p.y = y;
            this.logo.transform.localPosition = p;

            this.logo.gameObject.SetActive(true);
            this.blocks.Show(waitTime);

            Transform logo = this.logo.transform;
            Vector3 targetPosition = logo.localPosition;
            // The logo starts 5 units above its target and tilted 7 degrees about z.
            Vector3 startPosition = targetPosition + new Vector3(0.0f, 5.0f);
            Vector3 targetRotation = Vector3.zero;
            Vector3 startRotation = new Vector3(0.0f, 0.0f, 7.0f);
            logo.localPosition = startPosition;
            logo.localEulerAngles = startRotation;

            yield return new WaitForSeconds(waitTime);

            float runtime = 0.5f;
            float t = 0.0f;

            // t advances after the yield, so the first frame uses t = 0. The loop can end short of
            // runtime, which is why the logo snaps to the target afterwards.
            while (t < runtime)
            {
                Vector3 position = startPosition;
                position.y = ElasticEasing.BackOut(startPosition.y, targetPosition.y, runtime, t);
                logo.localPosition = position;
                logo.localEulerAngles = Vector3.Lerp(startRotation, targetRotation, t / runtime);

                yield return null;
                t += Time.deltaTime;
            }

            logo.localPosition = targetPosition;
            logo.localEulerAngles = targetRotation;
        }

        /// <summary>
        /// The viral and starter editions show their own localized name, and party mode shows a
        /// description. Any other name hides the label's parent sub-logo.
        /// </summary>
        private void UpdateSku()
        {
            switch (this.skuName)
            {
                case StringId.ViralSku:
                case StringId.StarterSku:
                {
                    this.skuLabel.text = Strings.Localize(this.skuName);
                    this.skuLabel.transform.parent.gameObject.SetActive(true);

                    break;
                }
                case StringId.PartyModeSku:
                {
                    this.skuLabel.text = Strings.Localize(StringId.PartyModeDescription);
                    this.skuLabel.transform.parent.gameObject.SetActive(true);
                    break;
                }
                case StringId.FullSku:
                {
                    this.skuLabel.text = Strings.Localize(StringId.FullSku);
                    this.skuLabel.transform.parent.gameObject.SetActive(true);
                    break;
                }
                default:
                {
                    this.skuLabel.transform.parent.gameObject.SetActive(false);
                    break;
                }
            }
        }

        private StringId GetSkuName()
        {
            // Party mode overrides the current entitlement.
            if(EntitlementManager.PartyModeEnabled)
            {
                return Entitlement.PartyModeEntitlement.Name;
            }

            return EntitlementManager.CurrentEntitlement.Name;
        }

        private GameObject container;
        private SpriteRenderer logo;
        private TitleBlocksContainerView blocks;
        private TextMeshPro skuLabel;
        /// <summary>
        /// This holds the name last applied to the label, and Update compares it each frame.
        /// </summary>
        private StringId skuName;
        private bool titleLoaded;
    }
}
