/*
 * Defines a command with a string id and format arguments, a queried CommandState, Execute and a
 * time-stepped Update.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public interface ICommand
    {
        StringId Id { get; }
        object[] GetStringArg { get; }

        CommandState GetCommandState();
        void Execute();
        void Update(float elapsedTime);
    }
}
