namespace Bellalin.Unity.Assets.Input
{
    using System.Collections.Generic;
    using Bellalin.Common.Models.Input;

    /// <summary>
    /// Base for controllers that raise their actions themselves: each poll runs OnTestForInput,
    /// which calls AddInput once per action; TestForInput returns the actions of that poll.
    /// </summary>
    public abstract class ControllerBase : IController
    {
        /// <summary>
        /// Reused on every poll. TestForInput hands back this same list, so a caller must finish
        /// with it before the next poll clears it.
        /// </summary>
        private readonly List<InputEventArgs> input = new List<InputEventArgs>();

        protected ControllerBase(ControllerId id, PlatformType platformType)
        {
            this.Id = id;
            this.PlatformInputType = platformType;
            // Starts as the no-op rumbler, so Rumbler is not null until a caller sets it.
            this.Rumbler = NullRumbler.Instance;
        }

        public ControllerId Id { get; private set; }
        public bool IsConnected { get; protected set; }
        public PlatformType PlatformInputType { get; private set; }
        public bool IsHost { get; set; }
        public bool IsJoining { get; set; }
        public float TimeSinceLastInput { get; private set; }
        public IRumbler Rumbler { get; set; }
        public IControllerConnection ControllerConnection { get; set; }
        public IController LinkedController { get; protected set; }

        public abstract bool TestForControllerConnected();

        public virtual void Update(float elapsedTime)
        {
            this.TimeSinceLastInput += elapsedTime;
        }

        public List<InputEventArgs> TestForInput()
        {
            this.input.Clear();
            this.OnTestForInput();
            return this.input;
        }

        public bool Equals(IController other)
        {
            // Equality and the hash use only Id, so two controller objects with the same id count
            // as one.
            return other != null && this.Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            return this.Equals(obj as IController);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        protected abstract void OnTestForInput();

        protected void AddInput(ActionType actionType)
        {
            // Any raised action resets the idle timer that Update keeps growing.
            this.TimeSinceLastInput = 0;
            this.input.Add(new InputEventArgs(this, 0, actionType, InputConstraint.None));
        }
    }
}
