using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    /// <summary>
    /// A command that cycles through a fixed list of options.
    /// </summary>
    public interface IArgumentCommand : ICommand
    {
        StringId OptionId { get; }
        /// <summary>
        /// Indexes Options; SelectedOption is the entry at this index.
        /// </summary>
        int SelectedIndex { get; set; }
        object SelectedOption { get; }
        object[] Options { get; }
        bool IsInline { get; set; } // Usually an argument command shows in-place, instead of triggering to some other place
        bool ForceRadioButton { get; set; } // Should be used when the value of an argument command is entirely handled by the consuming object (i.e. menu)
    }
}
