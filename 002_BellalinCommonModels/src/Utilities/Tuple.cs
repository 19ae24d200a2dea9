namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// A pair of values read as One and Two.
    /// </summary>
    public class Tuple<T1, T2>
    {
        public Tuple(T1 one, T2 two)
        {
            this.One = one;
            this.Two = two;
        }

        public T1 One { get; private set; }

        public T2 Two { get; private set; }
    }

    /// <summary>
    /// A triple of values read as One, Two and Three.
    /// </summary>
    public class Tuple<T1, T2, T3>
    {
        public Tuple(T1 one, T2 two, T3 three)
        {
            this.One = one;
            this.Two = two;
            this.Three = three;
        }

        public T1 One { get; private set; }

        public T2 Two { get; private set; }

        public T3 Three { get; private set; }
    }

    /// <summary>
    /// The plain name that Game's alias imports; the tuples themselves are the generic classes.
    /// </summary>
    public static class Tuple
    {
    }
}
