/*
 * A value type holding either a literal string or a StringId key. A StringId key can carry one
 * string parameter or up to three StringId parameters. Each constructor assigns every field, using
 * StringId.Null for unused ids and null for an unused string. Equals compares all five fields.
 */
using System;

namespace Bellalin.Common.Models.Resources
{
    public struct ContentString : IEquatable<ContentString>
    {
        /// <summary>
        /// Holds literal text when built from a string alone, but holds the single string parameter
        /// when built from a StringId and a string.
        /// </summary>
        public string ValueString;

        public StringId AltValueString0;
        public StringId AltValueString1;
        public StringId AltValueString2;

        public StringId ValueId;

        public ContentString(String value)
        {
            ValueString = value;
            ValueId = StringId.Null;
            AltValueString0 = StringId.Null;
            AltValueString1 = StringId.Null;
            AltValueString2 = StringId.Null;
        }

        public ContentString(StringId value)
        {
            ValueString = null;
            ValueId = value;
            AltValueString0 = StringId.Null;
            AltValueString1 = StringId.Null;
            AltValueString2 = StringId.Null;
        }

        public ContentString(StringId value, String parameter0)
        {
            this.ValueId = value;
            this.ValueString = parameter0;
            AltValueString0 = StringId.Null;
            AltValueString1 = StringId.Null;
            AltValueString2 = StringId.Null;
        }

        public ContentString(StringId value, StringId parameter0)
        {
            this.ValueId = value;
            this.ValueString = null;
            this.AltValueString0 = parameter0;
            AltValueString1 = StringId.Null;
            AltValueString2 = StringId.Null;
        }

        public ContentString(StringId value, StringId parameter0, StringId parameter1)
        {
            this.ValueId = value;
            this.ValueString = null;
            this.AltValueString0 = parameter0;
            this.AltValueString1 = parameter1;
            AltValueString2 = StringId.Null;
        }

        public ContentString(StringId value, StringId parameter0, StringId parameter1, StringId parameter2)
        {
            this.ValueId = value;
            this.ValueString = null;
            this.AltValueString0 = parameter0;
            this.AltValueString1 = parameter1;
            this.AltValueString2 = parameter2;
        }

        #region IEquatable<ContentString> Members

        /// <summary>
        /// Equal only when all five fields match, so a literal "Play" never equals an id-based
        /// value, even one that resolves to the same text. Strings compare by value, not by
        /// reference.
        /// </summary>
        public bool Equals(ContentString other)
        {
            return (ValueId == other.ValueId) &&
                (ValueString == other.ValueString) &&
                (AltValueString0 == other.AltValueString0) &&
                (AltValueString1 == other.AltValueString1) &&
                (AltValueString2 == other.AltValueString2);
        }

        #endregion
    }
}
