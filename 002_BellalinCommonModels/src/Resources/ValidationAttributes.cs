/*
 * Two marker attributes with no data, each limited by AttributeUsage to fields; applying one is
 * the whole signal.
 */
using System;

namespace Bellalin.Common.Models.Resources
{
    [AttributeUsage(AttributeTargets.Field)]
    public class DoNotValidate :  Attribute
    {
        public DoNotValidate()
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class UsesTitleFont : Attribute
    {
        public UsesTitleFont()
        {
        }
    }

}
