/*
 * A string description whose id and arguments come from callbacks. Without checkDirty, every read
 * of StringId or Arguments calls the callbacks again. With checkDirty, the values are captured
 * once in the constructor and change only through CheckDirty. CheckDirty sets IsDirty when the id
 * differs or when the arguments callback returns a non-null array.
 */
using System;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Commands
{
    public class DynamicStringDescription : IStringDescription
    {
        readonly Func<StringId> getStringId;
        readonly Func<object[], object[]> getArguments;

        StringId stringId;
        object[] arguments;

        bool checkDirty;

        public DynamicStringDescription(Func<StringId> getStringId, Func<object[], object[]> getArguments, bool checkDirty)
        {
            this.getStringId = getStringId;
            this.getArguments = getArguments;
            this.checkDirty = checkDirty;
            if (this.checkDirty)
            {
                this.stringId = this.getStringId();
                // The callback receives the current arguments, which are still null on this first
                // call.
                this.arguments = this.getArguments(arguments);
            }
        }

        public StringId StringId
        {
            get
            {
                if (!checkDirty)
                {
                    stringId = getStringId();
                }
                return stringId;
            }
        }

        /// <summary>
        /// Nothing in this class sets it back to false.
        /// </summary>
        public bool IsDirty { get; set; }

        public object[] Arguments
        {
            get
            {
                if (!checkDirty)
                {
                    object[] newArguments = getArguments(arguments);
                    // A null result keeps the previous arguments.
                    if (newArguments != null)
                    {
                        this.arguments = newArguments;
                    }
                }
                return arguments;
            }
        }

        public void CheckDirty()
        {
            StringId currentStringId = getStringId();
            if (currentStringId != stringId)
            {
                IsDirty = true;
                stringId = currentStringId;
            }

            // Any non-null result marks the description dirty, even when its contents equal the
            // old ones.
            object[] newArguments = getArguments(arguments);
            if (newArguments != null)
            {
                IsDirty = true;
                this.arguments = newArguments;
            }
        }
    }
}
