/*
 * Event data holding one controller's ID, which InputManager raises through
 * ControllerConnectionChanged when that controller reports a connection change.
 */
using System;

namespace Bellalin.Common.Models.Input
{
	public sealed class ControllerEventArgs : EventArgs
	{
		#region Properties (Public)

		public readonly ControllerId ControllerId;

		#endregion

		#region Constructors (Public)

		public ControllerEventArgs(ControllerId controllerId)
		{
			this.ControllerId = controllerId;
		}

		#endregion
	}
}
