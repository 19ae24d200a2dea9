namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using Common.Models.Games.States;
    using Common.Models.Input;
    using Common.Models.PlatformServices;
    using Common.Models.Resources;
    using Layout;
    using UnityEngine;

    public abstract class TumbleLabel : MonoBehaviour, IMenuControl
    {
        protected TumbleLabel()
        {
            this.Icon = IconId.None;
        }

        public bool IsSelected { get; set; }

        public PlatformType PlatformInputType { get; set; }

        public PlatformServicesType PlatformSystemType { get; set; }

        public Vector3 Dimensions { get; protected set; }

        public float Padding { get { return 16f; } }

        public IconId Icon { get; protected set; }

        protected MenuGameStateBase Menu { get; private set; }

        protected virtual float Height
        {
            get
            {
                return 32.0f;
            }
        }

        protected virtual float Offset
        {
            get
            {
                return 0f;
            }
        }

        public void Update()
        {
            if (this.Menu == null)
            {
                return;
            }

            this.OnUpdate();
        }

        public void Setup(MenuGameStateBase menu, float x, float y, float width)
        {
            this.Menu = menu;
            // Dimensions is computed after Menu is set because CalculateDimensions reads
            // Menu.UsesStrip.
            this.Dimensions = this.CalculateDimensions(width);

            this.OnSetPosition();

            RectTransform rectTransform = this.gameObject.GetComponent<RectTransform>();
            this.SetupTransform(rectTransform, x, y, width, this.Height);
        }

        public void Initialize(object dataContext)
        {
            // Do nothing, a control with no datacontext.
        }

        public void SelectOption()
        {
        }

        public virtual void OnLanguageChanged()
        {
        }

        protected abstract void OnSetPosition();

        protected virtual void SetupTransform(RectTransform rectTransform, float x, float y, float width, float height)
        {
            rectTransform.sizeDelta = new Vector2(width, this.Height);
            rectTransform.pivot = new Vector2(0.5f, 1.0f);
            rectTransform.anchorMin = new Vector2(0.5f, 1.0f);
            rectTransform.anchorMax = new Vector2(0.5f, 1.0f);
            // The vertical span ends at y and starts Height below it; for example y = -100 with
            // Height 32 gives offsets of -132 and -100.
            rectTransform.offsetMin = new Vector2(0, y - this.Height);
            rectTransform.offsetMax = new Vector2(0, y);
        }

        protected virtual Vector3 CalculateDimensions(float parentSize)
        {
            float actualWidth = 0f;

            // Portrait mode uses the parent's width. Landscape uses a fixed 600 when the menu uses
            // a strip and 400 otherwise, including when Menu is null.
            if (LayoutManager.Instance.IsInPortraitMode())
            {
                actualWidth = parentSize;
            }
            else
            {
                actualWidth = this.Menu != null && this.Menu.UsesStrip ? 600 : 400;
            }

            return new Vector3(actualWidth, this.Height);
        }

        protected virtual void OnUpdate()
        {
        }
    }
}
