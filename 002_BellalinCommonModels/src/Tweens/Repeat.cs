namespace Bellalin.Common.Models.Tweens
{
    /// <summary>
    /// How many extra passes a tween runs after its first; Forever never stops. The default is no
    /// repetition.
    /// </summary>
    public struct Repeat
    {
        public static readonly Repeat Forever = new Repeat(-1);

        public Repeat(int numberOfRepetitions)
            : this()
        {
            this.NumberOfRepetitions = numberOfRepetitions;
        }

        public int NumberOfRepetitions { get; private set; }

        public static bool operator ==(Repeat left, Repeat right)
        {
            return left.NumberOfRepetitions == right.NumberOfRepetitions;
        }

        public static bool operator !=(Repeat left, Repeat right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is Repeat && this == (Repeat)obj;
        }

        public override int GetHashCode()
        {
            return this.NumberOfRepetitions;
        }
    }
}
