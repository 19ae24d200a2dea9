/*
 * A command for picking one ConfigurationModifier from a list. OnInput moves SelectedIndex left or
 * right and wraps around at either end. Supplied callbacks turn the selected option into a command
 * state, a status description and an availability. Execute calls its handler only when that
 * availability is neither NotCompatible nor Locked. The description it exposes is the general one
 * passed to the constructor, not one for each option.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Commands
{
    public class ConfigurationModifierCommand : ICommand
    {
        public delegate void ExecuteHandler(ConfigurationModifierCommand sender, ConfigurationModifier argument);
        public delegate CommandState GetCommandStateHandler(ConfigurationModifier argument);

        readonly GetCommandStateHandler getCommandStateHandler;
        readonly Func<ConfigurationModifier, IStringDescription> getStatusDescription; 
        readonly ExecuteHandler executeHandler;
        readonly bool shouldCycle;

        readonly ConfigurationModifierDescription generalDescription;

        public ConfigurationModifierCommand(StringId id, ExecuteHandler executeHandler, GetCommandStateHandler getCommandStateHandler, Func<ConfigurationModifier, ConfigurationModifierAvailability> getStatusHandler, Func<ConfigurationModifier, IStringDescription> getStatusDescription, ConfigurationModifierDescription generalDescription, bool shouldCycle, params ConfigurationModifier[] options) {
            Id = id;
            this.GetStatusHandler = getStatusHandler;
            this.getCommandStateHandler = getCommandStateHandler;
            this.getStatusDescription = getStatusDescription;
            this.executeHandler = executeHandler;
            this.shouldCycle = shouldCycle;
            this.generalDescription = generalDescription;
            // Copies the params array, so later changes to the caller's array do not reach
            // Options.
            Options = new ConfigurationModifier[options.Length];
            for (int i = 0; i < options.Length; i++)
            {
                Options[i] = options[i];
            }
        }

        public StringId Id { get; private set; }
        public Func<ConfigurationModifier, ConfigurationModifierAvailability> GetStatusHandler { get; private set; }
        public object[] GetStringArg { get; private set; }
        public int SelectedIndex { get; set; }
        /// <summary>
        /// Indexes Options directly, so SelectedIndex must stay between 0 and Options.Length-1.
        /// </summary>
        public ConfigurationModifier SelectedOption { get { return Options[SelectedIndex]; } }
        public ConfigurationModifier[] Options { get; private set; }
        public ConfigurationModifierDescription ActiveDescription { get { return generalDescription; } }

        public CommandState GetCommandState()
        {
            return getCommandStateHandler(SelectedOption);
        }


        public IStringDescription GetCommandDescription()
        {
            return getStatusDescription(SelectedOption);
        }
        
        public void Execute()
        {
            // Execution is gated by the availability callback, not by GetCommandState, so the two
            // can disagree about whether the command runs.
            ConfigurationModifierAvailability availability = GetStatusHandler(SelectedOption);
            bool enabled = availability != ConfigurationModifierAvailability.NotCompatible && availability != ConfigurationModifierAvailability.Locked;

            if (enabled)
            {
                executeHandler(this, SelectedOption);
            }
        }
    
        public void Update(float elapsedTime)
        {
            
        }

        public bool OnInput(ActionType inputType)
        {
            // With one row and SelectedIndex in range, column is 0, so all options form one row
            // that wraps.
            int optionsLength = Options.Length;
            int numberOfRows = 1;
            int max = optionsLength * numberOfRows;

            int row = SelectedIndex % optionsLength;
            int column = SelectedIndex / optionsLength;

            // In column 0 the whole list wraps. A later column with a count other than ten wraps
            // one option short.
            int wrapLength = column == 0 || Options.Length == 10 ? optionsLength : optionsLength - 1;
            if (inputType.Matches(ActionType.MenuLeft))
            {
                int offsetColumn = SelectedIndex - column * optionsLength;
                // Adding wrapLength before the modulo keeps the result non-negative. Example: 4
                // options at index 0 gives (0-1+4)%4 = 3, the last option.
                offsetColumn = (offsetColumn - 1 + wrapLength) % wrapLength;
                SelectedIndex = column * optionsLength + offsetColumn;
                return true;
            }
            else if (inputType.Matches(ActionType.MenuRight))
            {
                int offsetColumn = SelectedIndex - column * optionsLength;
                // Example: 4 options at index 3 gives (3+1+4)%4 = 0, wrapping to the first option.
                offsetColumn = (offsetColumn + 1 + wrapLength) % wrapLength;
                SelectedIndex = column * optionsLength + offsetColumn;
                return true;
            }

            // Returns false for any other action, meaning the input was not handled.
            return false;
        }
    }
}
