/*
 * Fades a promo logo and its website text in and out alongside a countdown shown by this object's
 * own TextMeshPro. Start expects child 0 to hold the promo, with a Renderer on its child 0 and a
 * TextMeshPro on its child 1, and switches the promo on. Each frame, Update moves an opacity value
 * toward 1 or 0 based on the countdown text. It copies that value into the alpha of both promo
 * pieces and keeps their RGB.
 */
using UnityEngine;
using TMPro;
using Bellalin.Unity.Assets.Layout;

namespace Bellalin.Unity.Assets
{
    public class CountdownPromoFader : MonoBehaviour {

        private Renderer logoRenderer;
        private TextMeshPro websiteTMP;

        private TextMeshPro textMeshPro;

        private float opacity;
        private float previousOpacity;

        private bool hasActivatedPromo;

        // Use this for initialization
        public void Start() {
            Transform promoTransform = transform.GetChild(0);
            promoTransform.gameObject.SetActive(true);
            logoRenderer = promoTransform.GetChild(0).GetComponent<Renderer>();
            websiteTMP = promoTransform.GetChild(1).GetComponent<TextMeshPro>();
            textMeshPro = GetComponent<TextMeshPro>();

            opacity = 0;
            previousOpacity = -1;

            hasActivatedPromo = false;
        }
	
        // Update is called once per frame
        public void Update()
        {
            // The promo stays hidden in portrait layout and until T and Y are held together once.
            // That unlock is never cleared afterwards.
            if (LayoutManager.Instance.IsInPortraitMode() || !hasActivatedPromo)
            {
                opacity = 0;
                if (!hasActivatedPromo && UnityEngine.Input.GetKey(KeyCode.T) && UnityEngine.Input.GetKey(KeyCode.Y))
                {
                    hasActivatedPromo = true;
                }
            }
            else if (textMeshPro.text.Equals("3"))
            {
                // At 4 per second, the promo reaches full opacity 0.25 s after the text reads "3".
                // While the text reads "2" opacity holds, and any other text fades it out at the
                // same rate.
                opacity += Time.deltaTime * 4f;
                if (opacity > 1)
                {
                    opacity = 1;
                }
            }
            else if (!textMeshPro.text.Equals("2"))
            {
                opacity -= Time.deltaTime * 4f;
                if (opacity < 0)
                {
                    opacity = 0;
                }
            }
            // previousOpacity starts at -1, so the first frame always writes alpha 0; after that,
            // colors are written only when opacity changes.
            if (previousOpacity != opacity)
            {
                previousOpacity = opacity;
                logoRenderer.material.color = new Color(logoRenderer.material.color.r, logoRenderer.material.color.g, logoRenderer.material.color.b, opacity);
                websiteTMP.color = new Color(websiteTMP.color.r, websiteTMP.color.g, websiteTMP.color.b, opacity);
            }
        }
    }
}
