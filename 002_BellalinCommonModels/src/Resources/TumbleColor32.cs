/*
 * Value type of four public byte fields, each 0 to 255; assigning it copies all four.
 */
namespace Bellalin.Common.Models.Resources
{
    public struct TumbleColor32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;
    }
}
