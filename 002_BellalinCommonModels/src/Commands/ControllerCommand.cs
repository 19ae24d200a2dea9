/*
 * A command whose callbacks receive an IController. Controller is set from outside; if the given
 * controller has a LinkedController, the linked one is stored instead. The label comes either from
 * a fixed string id or from an IStringDescription, depending on which constructor was used.
 * Execute runs the handler only when the state is Enabled or Selected, and a command with no state
 * callback is always Enabled.
 */
using System;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public class ControllerCommand : IDynamicCommand
    {
        readonly Func<IController, CommandState> getCommandStateHandler;
        readonly Action<IController> executeHandler;
        readonly StringId id;
        readonly IStringDescription description;

        IController controller;

        public ControllerCommand(StringId id, Action<IController> executeHandler, Func<IController, CommandState> getCommandStateHandler)
        {
            this.id = id;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        public ControllerCommand(IStringDescription description, Action<IController> executeHandler, Func<IController, CommandState> getCommandStateHandler)
        {
            this.description = description;
            this.executeHandler = executeHandler;
            this.getCommandStateHandler = getCommandStateHandler;
        }

        public IController Controller
        {
            get
            {
                return controller;
            }

            set
            {
                this.controller = value; 
                // Follows only one level of linking; setting null clears the controller.
                if (value != null && value.LinkedController != null)
                {
                    this.controller = value.LinkedController;
                }
            }
        }

        public StringId Id
        {
            get
            {
                // When built from a description, the id is read from that description each time;
                // otherwise the fixed id is returned.
                if (description == null)
                {
                    return id;
                }

                return description.StringId;
            }
        }

        public IconId Icon { get; set; }

        public IStringDescription Description { get { return description; } }

        public object[] GetStringArg
        {
            get 
            {
                // Without a description there are no string arguments, so null is returned.
                if (description == null)
                {
                    return null;
                }

                return description.Arguments; 
            }
        }

        public CommandState GetCommandState()
        {
            if (getCommandStateHandler != null)
            {
                // The callback gets the current controller, which is null if none has been set
                // yet.
                return getCommandStateHandler(Controller);
            }

            return CommandState.Enabled;   
        }

        public void Execute()
        {
            CommandState state = GetCommandState();
            if (state == CommandState.Enabled || state == CommandState.Selected)
            {
                // The handler receives the same controller that the state check used.
                executeHandler(Controller);
            }
        }

        public void Update(float elapsedTime)
        {
            
        }
    }
}
