/*
 * Groups a label id, a stat and a format id into one value. The constructor chains to this() so
 * the struct is fully initialised before the three fields are assigned.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Lobby
{
    public struct StatValuePair
    {
        public StringId Label;
        public StatType Stat;
        public StringId StatFormat;

        public StatValuePair(StringId label, StatType stat, StringId format)
            : this()
        {
            Label = label;
            Stat = stat;
            StatFormat = format;
        }
    }
}
