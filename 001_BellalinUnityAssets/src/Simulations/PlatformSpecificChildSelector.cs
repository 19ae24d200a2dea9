/*
 * Shows exactly one of the assigned child objects for a given input platform and hides the one
 * shown by the previous call. A platform without its own object falls back to Default.
 */
using Bellalin.Common.Models.Input;
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class PlatformSpecificChildSelector : MonoBehaviour
    {
        public GameObject Default;
        public GameObject XboxGame;
        public GameObject Keyboard;
        private GameObject activePlatform;

        public void SetPlatform(PlatformType platform)
        {
            // Default is used without a null check, so it must be set whenever the platform's own
            // field is empty.
            GameObject selectedPlatform = Default;

            if (XboxGame != null && platform == PlatformType.Xbox)
            {
                selectedPlatform = XboxGame;
            }
            else if (Keyboard != null && platform == PlatformType.Keyboard)
            {
                selectedPlatform = Keyboard;
            }

            if (activePlatform != null)
            {
                activePlatform.SetActive(false);
            }

            activePlatform = selectedPlatform;
            activePlatform.SetActive(true);
        }
    }
}
