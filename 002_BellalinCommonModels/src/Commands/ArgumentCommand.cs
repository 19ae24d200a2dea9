/*
 * A command that holds a fixed list of options of type T and a selected index. Its state and its
 * execution are handed to callbacks, which receive the selected option cast back to T.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    internal class ArgumentCommand<T> : IArgumentCommand
    {
        public delegate void ExecuteHandler(ArgumentCommand<T> sender, T argument);
        public delegate CommandState GetCommandStateHandler(T argument);

        readonly GetCommandStateHandler getCommandStateHandler;
        readonly ExecuteHandler executeHandler;

        public ArgumentCommand(StringId id, StringId optionId, ExecuteHandler executeHandler, GetCommandStateHandler getCommandStateHandler, T selectedOption, params T[] options)
        {
            Id = id;
            OptionId = optionId;
            this.getCommandStateHandler = getCommandStateHandler;
            this.executeHandler = executeHandler;
            // Options are stored as objects. SelectedIndex is set to the last option equal to
            // selectedOption, or stays 0 when no option matches.
            Options = new object[options.Length];
            for (int i = 0; i < options.Length; i++)
            {
                Options[i] = options[i];
                if (options[i].Equals(selectedOption))
                {
                    this.SelectedIndex = i;
                }
            }
        }

        public StringId Id { get; private set; }
        public object[] GetStringArg { get; private set; }
        public StringId OptionId { get; private set; }

        public int SelectedIndex { get; set; }
        public bool IsInline { get; set; }
        public bool ForceRadioButton { get; set; }
        /// <summary>
        /// Indexes Options directly, so this throws if the list is empty or SelectedIndex is out of
        /// range.
        /// </summary>
        public object SelectedOption { get { return Options[SelectedIndex]; } }
        public object[] Options { get; private set; }

        public CommandState GetCommandState()
        {
            return getCommandStateHandler((T)SelectedOption);
        }

        public void Execute()
        {
            CommandState state = GetCommandState();
            // The execute handler runs only when the state is Enabled or Selected; any other state
            // makes Execute do nothing.
            if (state == CommandState.Enabled || state == CommandState.Selected)
            {
                executeHandler(this, (T)SelectedOption);
            }
        }

        public void Update(float elapsedTime)
        {
            
        }
    }
}
