/*
 * Event arguments that carry the user id and popup type of a cancelled generic popup. Both values
 * are fixed in the constructor and read-only to callers.
 */
using System;

namespace Bellalin.Common.Models.Notifications
{
    public sealed class GenericPopupCancelledEventArgs : EventArgs
    {
        public GenericPopupCancelledEventArgs(ulong userId, GenericPopupType genericPopupType)
        {
            UserId = userId;
            GenericPopupType = genericPopupType;
        }

        public ulong UserId { get; private set; }

        public GenericPopupType GenericPopupType { get; private set; }
    }
}
