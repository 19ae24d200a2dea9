/*
 * Owns the working list of input controllers, polls each one every frame, and passes their input
 * and connection changes on as events. The constructor takes a snapshot of the starting
 * controllers, so ResetControllers can restore that set after edits made with AddController or
 * RemoveController. ConnectedControllers is a cache that is rebuilt lazily. A dirty flag, set by
 * adds, removes, resets, a controller reporting a connection change, or more than five seconds of
 * polling time, makes the next read rebuild it. TestForInput must be called regularly for the
 * events and the timed refresh to happen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Bellalin.Common.Models.Input
{
	public sealed class InputManager : IInputManager
	{

		#region Fields (Private)

		/// <summary>
		/// Copy of the constructor's list, kept apart from later edits so ResetControllers always
		/// has the same set to restore.
		/// </summary>
		private readonly IController[] defaultControllers;
		private List<IController> controllers;
		private List<IController> connectedControllers;
		/// <summary>
		/// Dirty flag that ConnectedControllers reads and clears; any change to the list or to a
		/// controller's connection sets it.
		/// </summary>
		bool checkForConnectedControllers = false;

		/// <summary>
		/// Seconds of TestForInput time since the cache was last rebuilt; once past 5 it forces a
		/// rebuild even with no reported change, which at 0.016 per frame is about the 313th call.
		/// </summary>
		float timeSinceLastTestForConnected = 0f;

		#endregion

        #region ControllerConnectionEvent

		public event EventHandler<ControllerEventArgs> ControllerConnectionChanged;

        #endregion

        #region InputDetectedEvent

        public event EventHandler<InputEventArgs> InputDetected;

		#endregion

		#region Properties (Public)

		public List<IController> ConnectedControllers
		{
			get
			{
				// An empty cache is rebuilt on every read, so while nothing is connected each read
				// scans all controllers.
				if (connectedControllers.Count == 0|| checkForConnectedControllers)
				{
					connectedControllers.Clear();
					checkForConnectedControllers = false;
					timeSinceLastTestForConnected = 0f;

					for (int i = 0; i < controllers.Count; i++)
					{
						if (controllers[i].IsConnected)
						{
							connectedControllers.Add(controllers[i]);
						}
					}
				}

				return connectedControllers;
			}
		}

		public IController TouchController
		{
			get
			{
				// Reads the cached field rather than ConnectedControllers, so the fallback is the
				// first controller from the last rebuild, or NullController.Instance if there was
				// none; a touch-or-mouse controller in the full list wins whether or not it is
				// connected.
				IController returnValue = connectedControllers.Count > 0 ? connectedControllers[0] : NullController.Instance;
				for (int i = 0; i < controllers.Count; i++)
				{
					if (controllers[i].Id == ControllerId.TouchOrMouse)
					{
						returnValue = controllers[i];
						break;
					}
				}
				return returnValue;
			}
		}

		#endregion
		
		#region Constructors (Public)

		public InputManager(List<IController> controllers)
		{
			// Copies element by element, so later changes to the caller's list do not alter the
			// defaults.
			defaultControllers = new IController[controllers.Count];
			for (int i = 0; i < controllers.Count; i++)
			{
				defaultControllers[i] = controllers[i];
			}
			this.controllers = new List<IController>();
			this.connectedControllers = new List<IController>();
			// Fills controllers from the defaults and marks the cache dirty, so the first read of
			// ConnectedControllers scans them.
			ResetControllers();
		}

		#endregion

		#region Methods (Public)

		public void AddController(IController controller)
		{
			controllers.Add(controller);
			checkForConnectedControllers = true;
		}

		public void RemoveController(IController controller)
		{
			if (controllers.Contains(controller))
			{
				controllers.Remove(controller);
				checkForConnectedControllers = true;
			}
		}

		public void ResetControllers()
		{
			controllers.Clear();
			controllers.AddRange(defaultControllers);
			checkForConnectedControllers = true;
		}

		public void TestForInput(float elapsedTime)
		{
			for (int i = 0; i < controllers.Count; i++)
			{
				// Each controller is updated before it is asked for input or connection changes,
				// and all events for one controller are raised before the next one runs.
				IController controller = controllers[i];

				// Update
				controller.Update(elapsedTime);

				// Input
				List<InputEventArgs> inputs = controller.TestForInput();
				if (this.InputDetected != null)
				{
					for (int j = 0; j < inputs.Count; j++)
					{
						InputEventArgs inputEvent = inputs[j];
						this.InputDetected(this, inputEvent);
					}
				}

				// Controller Connections
				if (controller.TestForControllerConnected())
				{
					checkForConnectedControllers = true;
					if (this.ControllerConnectionChanged != null)
					{
						this.ControllerConnectionChanged(this, new ControllerEventArgs(controller.Id));
					}
				}
			}

			// The timer is reset only when ConnectedControllers rebuilds, so once past five
			// seconds the flag is set again on every call until the property is read.
			timeSinceLastTestForConnected += elapsedTime;
			if (timeSinceLastTestForConnected > 5.0f)
			{
				this.checkForConnectedControllers = true;
			}
		}

		#endregion

		#region Testing (Private)
		
		/// <summary>
		/// Calls to these checks are compiled only when DEBUG is defined.
		/// </summary>
		[Conditional("DEBUG")]
		private void AssertOnController(IController[] defaultControllers, IController controller)
		{
			bool onController = false;
			for (int i = 0; i < defaultControllers.Length; i++)
			{
				if (defaultControllers[i] == controller)
				{
					onController = true;
					break;
				}
			}
		}

		[Conditional("DEBUG")]
		private void AssertControllerNotAdded(List<IController> currentControllers, IController controller)
		{
			bool onController = false;
			for (int i = 0; i < currentControllers.Count; i++)
			{
				if (currentControllers[i] == controller)
				{
					onController = true;
					break;
				}
			}
		}

		#endregion
	}
}
