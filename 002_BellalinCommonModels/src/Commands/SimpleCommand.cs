/*
 * A command built from a plain Action, with an optional state callback and either a fixed string
 * id or an IStringDescription as its label. Execute checks the state first and runs the action
 * only when the state is Enabled or Selected.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public class SimpleCommand : IDynamicCommand
    {
        readonly Func<CommandState> getCommandStateHandler;
        readonly Action executeHandler;
        readonly StringId id;
        readonly IStringDescription description;

        /// <summary>
        /// With no state callback the command reports Enabled, so Execute always runs the action.
        /// </summary>
        public SimpleCommand(StringId id, Action executeHandler) : this(id, executeHandler, null) {}
        public SimpleCommand(StringId id, Action executeHandler, Func<CommandState> getCommandStateHandler)
        {
            this.id = id;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        public SimpleCommand(IStringDescription description, Action executeHandler, Func<CommandState> getCommandStateHandler)
        {
            this.description = description;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        public StringId Id
        {
            get
            {
                if (description == null)
                {
                    return id;
                }

                // The description is asked for its id on every read, so a DynamicStringDescription
                // can change the label over time.
                return description.StringId;
            }
        }

        public IconId Icon { get; set; }

        public IStringDescription Description { get { return description; } }

        public object[] GetStringArg
        {
            get 
            {
                if (description == null)
                {
                    return null;
                }

                // Arguments come from the description; with a fixed id there are none, and null is
                // returned.
                return description.Arguments; 
            }
        }

        public CommandState GetCommandState()
        {
            if (getCommandStateHandler != null)
            {
                return getCommandStateHandler();
            }

            // This default is what lets a command built without a state callback run on every
            // Execute.
            return CommandState.Enabled;   
        }

        public void Execute()
        {
            CommandState state = GetCommandState();
            if (state == CommandState.Enabled || state == CommandState.Selected)
            {
                executeHandler();
            }
        }

        public void Update(float elapsedTime)
        {
            
        }
    }
}
