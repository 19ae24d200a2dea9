/*
 * Polls the LayoutManager's layout height and width every frame and, when either value changes or
 * a layout has been forced, stores them and calls the overridable Scale hook and then the Position
 * hook. Subclasses do their sizing in Scale, so it is finished before Position runs.
 */
using Bellalin.Unity.Assets;
using UnityEngine;

namespace Bellalin.Unity.Assets.Layout
{
    public class RelativeControl : MonoBehaviour
    {
        float height;

        float width;

        bool forceUpdate;

        public void Layout()
        {
            // The flag stays set while LayoutManager.Instance is null, so a forced layout still
            // runs on the first later frame that has an instance.
            this.forceUpdate = true;
            this.Update();
        }

        public void Start()
        {
            this.Update();
        }

        public void Update()
        {
            if (null == LayoutManager.Instance)
            {
                return;
            }

            float newHeight = LayoutManager.Instance.Height;
            float newWidth = LayoutManager.Instance.Width;

            if ((newWidth != width || newHeight != height) || forceUpdate)
            {
                forceUpdate = false;
                height = newHeight;
                width = newWidth;

                this.Scale(newHeight, newWidth);

                this.Position(newHeight, newWidth);
            }
        }

        public virtual void Scale(float newHeight, float newWidth) { }

        public virtual void Position(float newHeight, float newWidth) { }
    }
}
