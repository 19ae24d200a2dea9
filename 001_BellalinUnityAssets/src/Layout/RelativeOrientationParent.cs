/*
 * Keeps one child instance for each screen orientation under this object and swaps them when the
 * layout flips between portrait and landscape. The work happens in the Scale hook, which
 * RelativeControl calls whenever the layout size changes. Each prefab is instantiated the first
 * time its orientation is needed, then cached and toggled active. When a new instance completes
 * the pair, the parent chain is messaged so that objects above can initialize the new children.
 */
using Bellalin.Unity.Assets;
using UnityEngine;

namespace Bellalin.Unity.Assets.Layout
{
    public class RelativeOrientationParent : RelativeControl
    {
        public GameObject LandscapePrefab;

        public GameObject PortraitPrefab;

        /// <summary>
        /// Null until the first Scale call, so that call always builds or activates a child even
        /// though no orientation has been seen yet.
        /// </summary>
        bool? isPortrait;

        Transform landscapeInstance;

        Transform portraitInstance;

        public override void Scale(float newHeight, float newWidth)
        {
            // Equal width and height count as landscape.
            var isPortrait = newWidth < newHeight;
            if ((!this.isPortrait.HasValue) || this.isPortrait != isPortrait)
            {
                this.isPortrait = isPortrait;

                Transform oldInstance;
                Transform newInstance;
                GameObject newPrefab;

                if (this.isPortrait.Value)
                {
                    oldInstance = landscapeInstance;
                    newInstance = portraitInstance;
                    newPrefab = PortraitPrefab;
                }
                else
                {
                    oldInstance = portraitInstance;
                    newInstance = landscapeInstance;
                    newPrefab = LandscapePrefab;
                }

                if (null != oldInstance)
                {
                    oldInstance.gameObject.SetActive(false);
                }

                if (null != newInstance)
                {
                    newInstance.gameObject.SetActive(true);
                }
                else
                {
                    newInstance = Instantiate(newPrefab).transform;
                    // Passing false keeps the prefab's own local position, rotation and scale, now
                    // relative to this object.
                    newInstance.SetParent(this.transform, false);
                    newInstance.gameObject.SetActive(true);

                    if (this.isPortrait.Value)
                    {
                        portraitInstance = newInstance;
                    }
                    else
                    {
                        landscapeInstance = newInstance;
                    }

                    if (portraitInstance != null && landscapeInstance != null)
                    {
                        this.transform.parent.SendMessageUpwards("NewChildrenRequireInitialization");
                    }
                }
            }
        }
    }
}
