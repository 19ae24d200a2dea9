/*
 * Shows a pulsing prompt for an Engagement model on the child transform named Status. OnInitialize
 * sets up that TextMeshPro label and wraps it for opacity control. Each frame, Update fills in the
 * localized text once it is allowed, then fades the prompt in and out, keeping it hidden while
 * sign-in is in progress.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Unity.Assets.UI;
using Bellalin.Unity.Assets.UI.ModernUI;
using TMPro;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games
{
    public class EngagementView : ViewBase<Engagement>
    {
        private GameObjectPlus promptGameObject;
        private TextMeshPro label;
        private float startTime = 0f;
        private bool loadedText = false;

        public EngagementView()
            : base()
        {
        }

        protected override void OnInitialize()
        {
            var trans = transform.FindChild("Status");
            TextMeshPro label = trans.GetComponent<TextMeshPro>();
            label.font = Fonts.Instance.MainTMPFont;
            this.promptGameObject = new GameObjectPlus(trans.gameObject);
            label.text = string.Empty;
            this.label = label;

            UpdateLabel();

            // Hides the prompt at once, so it does not show at full opacity before the first
            // Update.
            if (this.DataContext.IsSigningIn)
            {
                this.promptGameObject.SetOpacity(0f);
            }
        }

        public void Update()
        {
            UpdateLabel();

            this.startTime += Time.deltaTime;
            // The sine term swings between -0.4 and 0.4, so opacity pulses between 0.2 and 1.0: at
            // startTime 0 it is 0.6, and at about 1.57 seconds it peaks at 1.0.
            float opacity = this.DataContext.IsSigningIn ? 0f : Mathf.Sin(this.startTime) * 0.4f + 0.6f;
            this.promptGameObject.SetOpacity(opacity);
        }

        private void UpdateLabel()
        {
            // loadedText makes this run once, so the text is not refreshed if the platform input
            // type changes later.
            if (!this.DataContext.IsSigningIn && this.DataContext.ShowPressAUI && !loadedText)
            {
                loadedText = true;
                label.text = Resources.Strings.Localize(
                     StringId.Continue,
                     this.DataContext.PlatformInputType,
                     this.DataContext.PlatformSystemType);
            }
        }
    }
}
