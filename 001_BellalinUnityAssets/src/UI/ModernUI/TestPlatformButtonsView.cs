namespace Bellalin.Unity.Assets.UI.ModernUI
{
    using Common.Models.Input;
    using Common.Models.PlatformServices;
    using Common.Models.Resources;
    using System.Text;
    using TMPro;
    using UnityEngine;

    public class TestPlatformButtonsView : MonoBehaviour
    {
        private PlatformType[] platformTypes = { 
                PlatformType.XboxOne, 
                PlatformType.PlayStation4, 
                PlatformType.Keyboard, 
                PlatformType.PlayStation3 };
        private PlatformServicesType platformServiceType = PlatformServicesType.SteamWindows;

        private StringId[] stringIds = {
            };

        /// <summary>
        /// Index into platformTypes; starts at the first entry, XboxOne.
        /// </summary>
        private int currentPlatform;

        private TextMeshPro label;

        public void Start()
        {
            // Needs a TextMeshPro on the same object, because BuildLabel writes to it.
            this.label = this.GetComponent<TextMeshPro>();
            this.BuildLabel();
        }

        public void Update()
        {
            if (Input.GetKeyDown(KeyCode.Q))
            {
                // Wraps to the first platform after the last one. With 4 entries, index 3 goes
                // back to 0.
                this.currentPlatform = (this.currentPlatform + 1) % this.platformTypes.Length;
                this.BuildLabel();
            }
        }

        private void BuildLabel()
        {
            StringBuilder sb = new StringBuilder();
            // The first line is the platform's enum name, and each string id adds one more line.
            sb.AppendLine(this.platformTypes[this.currentPlatform].ToString());
            foreach (var item in this.stringIds)
            {
                sb.AppendLine(Assets.Resources.Strings.Localize(item, this.platformTypes[this.currentPlatform], this.platformServiceType));
            }

            label.text = sb.ToString();
        }
    }
}
