/*
 * Provides a single do-nothing controller with Id None that is never connected, reports no
 * connection changes and returns the same empty input list on every poll. The constructor is
 * private, so Instance is the only object, and its settable properties just store whatever callers
 * assign.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Input
{
    public sealed class NullController : IController
    {
        public static readonly NullController Instance = new NullController();
        /// <summary>
        /// Shared and never filled; callers receive this same list every time.
        /// </summary>
        private static readonly List<InputEventArgs> Input = new List<InputEventArgs>();

        private NullController()
        {
            this.Rumbler = NullRumbler.Instance;
            // Default platform type, which callers may overwrite.
            this.PlatformInputType = PlatformType.Keyboard;
        }

        #region IController Members

        public ControllerId Id
        {
            get { return ControllerId.None; }
        }

        public bool IsConnected
        {
            get { return false; }
        }

        public PlatformType PlatformInputType
        {
            get; 
            set;
        }

        public bool IsHost
        {
            get;
            set;
        }

        public bool IsJoining
        {
            get;
            set;
        }

        public float TimeSinceLastInput
        {
            get; 
            set;
        }

        public IRumbler Rumbler
        {
            get;
            set;
        }

        public IControllerConnection ControllerConnection
        {
            get; 
            set;
        }

        public IController LinkedController
        {
            get; 
            private set;
        }

        public bool TestForControllerConnected()
        {
            return false;
        }

        public void Update(float elapsedTime)
        {
            
        }

        public List<InputEventArgs> TestForInput()
        {
            return Input;
        }

        public bool Equals(IController other)
        {
            if (other == null)
            {
                return false;
            }

            // Any controller whose Id is None counts as equal to this one.
            return this.Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            var other = obj as IController;
            return other != null && this.Equals(other);
        }

        public override int GetHashCode()
        {
            return this.Id.GetHashCode();
        }

        #endregion
    }
}
