using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;
using Bellalin.Unity.Assets.Resources;
using TMPro;

namespace Bellalin.Unity.Assets.Stats
{
    public class StatView : ViewBase<IStatTracker>
    {
        public string StringName;
        public string StatName;

        protected override void OnInitialize()
        {
            // Both names must match enum member names exactly. Enum.Parse here is case-sensitive
            // and throws ArgumentException on a mismatch.
            var name = (StringId)System.Enum.Parse(typeof(StringId), StringName);
            var stat = (StatType)System.Enum.Parse(typeof(StatType), StatName);
            // Get the TextMeshPro on this gameobject.
            var txt = GetComponent<TextMeshPro>();
            // Set the text to what it needs to be.
            txt.text = Strings.Localize(name, DataContext.Get(stat));
        }
    }
}
