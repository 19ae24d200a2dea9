namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using UnityEngine;
    using UnityEngine.UI;

    internal class SelectableMenuOption : MonoBehaviour
    {
        private Image background;

        public bool IsSelected { get; set; }

        public void Update()
        {
            if (this.IsSelected && !this.background.gameObject.activeSelf)
            {
                this.background.gameObject.SetActive(true);
            }

            if (!this.IsSelected && this.background.gameObject.activeSelf)
            {
                this.background.gameObject.SetActive(false);
            }
        }

        public void Setup(int depth, Sprite spriteToUse, Vector2 sizeDelta)
        {
            GameObject cursor = new GameObject();
            cursor.name = "Cursor";
            cursor.transform.SetParent(this.transform, false);
            Image image = cursor.AddComponent<Image>();
            image.sprite = spriteToUse;
            image.color = MenuOption.NormalFontColor;
            image.color = Color.white;
            this.background = image;
            RectTransform rectTransform = cursor.GetComponent<RectTransform>();
            rectTransform.pivot = new Vector2(0.5f, 0.5f);
            rectTransform.anchorMin = new Vector2(0.5f, 0.5f);
            rectTransform.anchorMax = new Vector2(0.5f, 0.5f);
            rectTransform.sizeDelta = sizeDelta;
            // The first sibling is drawn first, so the cursor sits behind the option's other
            // children.
            rectTransform.SetAsFirstSibling();
            cursor.SetActive(false);
            GameObjectPlus.SetLayerRecursively(this.background.gameObject, this.gameObject.layer);
        }

        public void SetDimensions(float x, float y)
        {
        }
    }
}
