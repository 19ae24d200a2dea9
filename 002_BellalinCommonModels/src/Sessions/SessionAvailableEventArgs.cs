/*
 * Event data holding a single UserChanged flag, fixed at construction and read-only afterward.
 */
using System;

namespace Bellalin.Common.Models.Sessions
{
    public sealed class SessionAvailableEventArgs : EventArgs
    {
        public readonly bool UserChanged;

        public SessionAvailableEventArgs(bool userChanged)
        {
            this.UserChanged = userChanged;
        }
    }
}
