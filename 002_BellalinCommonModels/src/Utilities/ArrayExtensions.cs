namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Slices of arrays.
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// The elements from startIndex to the end, as a new array: {0, 3, 5}.Sub(1) is {3, 5}.
        /// </summary>
        public static T[] Sub<T>(this T[] array, int startIndex)
        {
            var result = new T[array.Length - startIndex];
            System.Array.Copy(array, startIndex, result, 0, result.Length);
            return result;
        }
    }
}
