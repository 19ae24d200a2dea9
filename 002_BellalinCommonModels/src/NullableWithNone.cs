namespace Bellalin.Common.Models
{
    /// <summary>
    /// An optional value that reads as default(T), the None of an enum, when it has none.
    /// </summary>
    public struct NullableWithNone<T>
        where T : struct
    {
        public NullableWithNone(T value)
            : this()
        {
            this.Value = value;
        }

        public T Value { get; private set; }

        public static implicit operator T(NullableWithNone<T> value)
        {
            return value.Value;
        }
    }
}
