/*
 * Holds a fixed string id and its arguments; only IsDirty can change after construction, and
 * nothing here sets it.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public class StringDescription : IStringDescription
    {
        public StringDescription(StringId stringId, params object[] arguments)
        {
            StringId = stringId;
            Arguments = arguments;
        }

        public StringId StringId { get; private set; }
        
        public object[] Arguments { get; private set; }
        
        public bool IsDirty { get; set; }
    }
}
