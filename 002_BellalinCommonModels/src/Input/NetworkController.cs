/*
 * Queues actions received for a remote player and hands them to the game loop as if they came from
 * a local device. ScheduleAction appends events with their tick. TestForInput returns the queue
 * itself and marks it to be emptied by whichever of the two methods runs next, so a returned list
 * is only valid until then. Disconnect drops the queue and marks the controller disconnected,
 * which TestForControllerConnected then reports once.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Input
{
    public sealed class NetworkController : INetworkController
    {
        /// <summary>
        /// Shared result while input is paused; the pending queue is left untouched.
        /// </summary>
        private static readonly List<InputEventArgs> EmptyList = new List<InputEventArgs>();

        /// <summary>
        /// Set after a batch has been handed out; the next ScheduleAction or TestForInput empties
        /// the queue before doing anything else.
        /// </summary>
        private bool clearPendingInputs;
        private bool wasConnected;
        private readonly List<InputEventArgs> pendingInputs;

        public NetworkController(PlayerId playerId)
        {
            this.pendingInputs = new List<InputEventArgs>();
            // Starts connected, so no change is reported until Disconnect.
            this.wasConnected = true;
            this.IsConnected = true;
            this.PlayerId = playerId;
            this.Rumbler = NullRumbler.Instance;
        }

        #region IController Members

        public ControllerId Id
        {
            get { return ControllerId.Network; }
        }

        public bool IsConnected
        {
            get;
            private set;
        }

        public PlayerId PlayerId
        {
            get;
            private set;
        }

        public PlatformType PlatformInputType
        {
            get { return PlatformType.Network; }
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
            private set;
        }

        public bool PauseInput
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

        /// <summary>
        /// Empties the queue, keeps the flag set so the next batch starts empty, and resumes input.
        /// </summary>
        public void Clear()
        {
            this.pendingInputs.Clear();
            this.clearPendingInputs = true;
            this.PauseInput = false;
        }

        public void Disconnect()
        {
            this.IsConnected = false;
            this.pendingInputs.Clear();
        }

        public void ScheduleAction(uint tick, ActionType action, InputConstraint inputConstraint)
        {
            if (this.clearPendingInputs)
            {
                this.pendingInputs.Clear();
                this.clearPendingInputs = false;
            }

            this.pendingInputs.Add(new InputEventArgs(this, tick, action, inputConstraint));
        }

        public void Update(float elapsedTime)
        {
            // Nothing to do
        }

        public List<InputEventArgs> TestForInput()
        {
            // While paused, scheduled actions keep accumulating and are delivered together on the
            // first poll after PauseInput is turned off.
            if (this.PauseInput)
            {
                return EmptyList;
            }

            if (this.clearPendingInputs)
            {
                this.pendingInputs.Clear();
                this.clearPendingInputs = false;
            }

            this.clearPendingInputs = true;
            return this.pendingInputs;
        }

        public void Rumble(RumbleLevel level, float howLong)
        {
            //Nothing to do
        }

        public void PauseRumble(bool isPaused)
        {
            //Nothing to do
        }

        /// <summary>
        /// Compares IsConnected with the state seen on the previous call, so a Disconnect is
        /// reported exactly once.
        /// </summary>
        public bool TestForControllerConnected()
        {
            bool oldValue = this.wasConnected;
            this.wasConnected = this.IsConnected;
            return oldValue != this.wasConnected;
        }

        public bool Equals(IController other)
        {
            if (other == null)
            {
                return false;
            }

            // All network controllers share the Network Id, so two are equal only when they serve
            // the same player.
            return this.Id == other.Id && this.PlayerId == (other as INetworkController).PlayerId;
        }

        public override bool Equals(object obj)
        {
            var other = obj as IController;
            return other != null && this.Equals(other);   
        }

        public override int GetHashCode()
        {
            // Hashing on the Id alone stays consistent with Equals, because equal controllers
            // share an Id.
            return this.Id.GetHashCode();
        }

        #endregion
    }
}
