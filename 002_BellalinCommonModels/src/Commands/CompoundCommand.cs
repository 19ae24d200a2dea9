/*
 * Pairs two argument commands under one id. Command1 is active unless it reports Hidden, in which
 * case Command2 is active. The state comes from the active command, while Execute and Update run
 * on both commands, Command1 first.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public sealed class CompoundCommand : ICommand
    {
        public CompoundCommand(StringId id, IArgumentCommand command1, IArgumentCommand command2)
        {
            Id = id;

            this.Command1 = command1;
            this.Command2 = command2;
        }

        public IArgumentCommand Command1 { get; private set; }
        public IArgumentCommand Command2 { get; private set; }
        public IArgumentCommand ActiveCommand
        {
            get
            {
                // Command2 is returned even when it is Hidden as well.
                if (Command1.GetCommandState() != CommandState.Hidden)
                {
                    return Command1;
                }

                return Command2;
            }
        }

        public StringId Id { get; private set; }
        public object[] GetStringArg
        {
            // The combined command offers no string arguments of its own.
            get { return null; }
        }

        public CommandState GetCommandState()
        {
            return ActiveCommand.GetCommandState();
        }

        public void Execute()
        {
            Command1.Execute();
            Command2.Execute();
        }

        public void Update(float elapsedTime)
        {
            Command1.Update(elapsedTime);
            Command2.Update(elapsedTime);
        }
    }
}
