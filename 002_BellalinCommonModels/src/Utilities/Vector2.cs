using System;

namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// A point or offset in the plane; the two-axis sibling of Vector3.
    /// </summary>
    public struct Vector2
    {
        public static readonly Vector2 Zero = new Vector2(0, 0);
        public static readonly Vector2 One = new Vector2(1, 1);

        /// <summary>
        /// this() zeroes the backing fields, which older C# needs before a struct constructor sets
        /// auto-properties.
        /// </summary>
        public Vector2(float x, float y) : this()
        {
            X = x;
            Y = y;
        }

        public float X { get; set; }
        public float Y { get; set; }

        public float Length
        {
            // (3, 4) gives 5.
            get { return (float)Math.Sqrt(X*X + Y*Y); }
        }

        public static Vector2 operator +(Vector2 v1, Vector2 v2)
        {
            return new Vector2(v1.X+v2.X, v1.Y+v2.Y);
        }

        public static Vector2 operator -(Vector2 v1, Vector2 v2)
        {
            return new Vector2(v1.X-v2.X, v1.Y-v2.Y);
        }

        /// <summary>
        /// Only v * scalar is defined; 2 * v does not compile.
        /// </summary>
        public static Vector2 operator *(Vector2 v1, float scalar)
        {
            return new Vector2(v1.X*scalar, v1.Y*scalar);
        }
    }

}
