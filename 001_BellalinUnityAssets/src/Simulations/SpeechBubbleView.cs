/*
 * Shows a localized text bubble for a simulation message, sizing its text box and reporting the
 * label's bounds as the height and centre used by the message base class. OnInitialize picks the
 * text from either a string description or a plain string id. OnUpdate reapplies opacity whenever
 * the data context's value changes.
 */
using UnityEngine;

using Bellalin.Common.Models.Resources;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.Resources;

using TMPro;

namespace Bellalin.Unity.Assets.Simulations
{
    public class SpeechBubbleView : SimulationMessageViewBase
    {
        private TextMeshPro label;
        /// <summary>
        /// Starts at -1 so the first OnUpdate applies the context's opacity unless that is itself
        /// -1.
        /// </summary>
        private float opacity = -1;

        protected override float Height
        {
            get { return label.bounds.extents.y * 2; }
        }

        protected override float YOffset
        {
            get { return 0.1f; }
        }

        protected override Vector3 Center
        {
            get { return label.bounds.center; }
        }

        protected override void OnUpdate()
        {
            if (opacity != DataContext.Opacity)
            {
                opacity = DataContext.Opacity;
                GameObjectPlus.SetOpacity(opacity);
            }
        }

        protected override void OnInitialize()
        {
            label = transform.FindChild("Label").GetComponent<TextMeshPro>();
            TextContainer container = transform.FindChild("Label").GetComponent<TextContainer>();
            // Wide messages get a 3.25 text box instead of 2.6.
            container.width = DataContext.IsWide ? 3.25f : 2.6f;

            var desc = DataContext.Argument as Common.Models.Commands.IStringDescription;
            if (desc != null)
            {
                label.text = Strings.Localize(desc.StringId, desc.Arguments);
            }
            else
            {
                // Any argument that is neither a string description nor a StringId makes this
                // unboxing cast throw.
                var stringId = (StringId) DataContext.Argument;
                label.text = Strings.Localize(stringId, DataContext.PlatformInputType, DataContext.PlatformSystemType);
            }
            // Forces the mesh rebuild so label.bounds, read by Height and Center, reflect the new
            // text before base initialization.
            label.ForceMeshUpdate();

            base.OnInitialize();
        }
    }
}
