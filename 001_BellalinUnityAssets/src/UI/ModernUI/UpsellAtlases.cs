namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using UnityEngine;

    [ExecuteInEditMode]
    [AddComponentMenu("Atlases")]
    public class UpsellAtlases : MonoBehaviour
    {
        private static UpsellAtlases instance;

        public Sprite DemoContainer;

        public Sprite DemoBuyButton;

        public Sprite DemoCancelButton;

        public Sprite DemoFrame;

        public Sprite[] UpsellSlides;

        public static UpsellAtlases Instance
        {
            get
            {
                if (instance == null)
                {
                    // The lookup runs again whenever the cached reference compares equal to null,
                    // including after its object is destroyed.
                    instance = GameObject.Find("UpsellAtlases").GetComponent<UpsellAtlases>();
                }

                return instance;
            }
        }
    }
}
