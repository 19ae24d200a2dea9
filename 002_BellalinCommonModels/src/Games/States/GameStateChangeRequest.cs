using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// A state change to make later: the state to go to, how it enters the stack, and the
    /// controller the new state is created for.
    /// </summary>
    public struct GameStateChangeRequest
    {
        public GameStateChangeRequest(GameStateType nextStateType, GameStateChangeType changeType, IController controller = null)
            : this()
        {
            this.NextStateType = nextStateType;
            this.ChangeType = changeType;
            this.Controller = controller;
        }

        public GameStateType NextStateType { get; private set; }

        public GameStateChangeType ChangeType { get; private set; }

        public IController Controller { get; private set; }
    }
}
