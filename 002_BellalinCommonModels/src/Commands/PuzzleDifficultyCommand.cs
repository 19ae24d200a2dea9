/*
 * A command with the Null string id that always reports Enabled, does nothing on Execute or
 * Update, and handles no input. SelectedOption is always 0, and Options is left null.
 */
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Commands
{
    public class PuzzleDifficultyCommand : ICommand
    {
        public PuzzleDifficultyCommand()
        {
            Id = StringId.Null;
        }

        public StringId Id { get; private set; }
        public object[] GetStringArg { get; private set; }
        public int SelectedIndex { get; set; }
        public int SelectedOption { get { return 0; } }
        public int[] Options { get; private set; }

        public CommandState GetCommandState()
        {
            return CommandState.Enabled;
        }

        public void Execute() 
        {
            
        }

        public void Update(float elapsedTime) 
        {
            
        }

        public bool OnInput(ActionType inputType)
        {
            return false;
        }
    }
}
