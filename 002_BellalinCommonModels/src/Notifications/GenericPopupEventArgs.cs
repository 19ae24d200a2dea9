/*
 * Event arguments that describe a generic popup to show: the user it is for, its type, a title id
 * and a message. Every property has a private setter, so only the constructors set them.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Notifications
{
    public sealed class GenericPopupEventArgs : EventArgs
    {
        public GenericPopupEventArgs(ulong userId, GenericPopupType genericPopupType, StringId title, ContentString message)
        {
            UserId = userId;
            GenericPopupType = genericPopupType;
            Title = title;
            Message = message;
        }

        /// <summary>
        /// Wraps a plain StringId message in a ContentString and delegates to the main constructor,
        /// so Message has the same type whichever overload is used.
        /// </summary>
        public GenericPopupEventArgs(ulong userId, GenericPopupType genericPopupType, StringId title, StringId message)
            : this(userId, genericPopupType, title, new ContentString(message)) { }

        public ulong UserId { get; private set; }

        public GenericPopupType GenericPopupType { get; private set; }

        public StringId Title { get; private set; }

        public ContentString Message { get; private set; }
    }
}
