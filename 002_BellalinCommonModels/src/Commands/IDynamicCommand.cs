/*
 * Extends ICommand with a settable icon and a description whose string id and arguments are paired
 * with a settable IsDirty flag.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public interface IDynamicCommand: ICommand
    {
        IconId Icon { get; set; }

        IStringDescription Description { get; }
    }

    public interface IStringDescription
    {
        StringId StringId { get; }
        object[] Arguments { get; }
        bool IsDirty { get; set; }
    }
}
