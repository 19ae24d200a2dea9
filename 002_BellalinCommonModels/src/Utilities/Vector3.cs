/*
 * Mutable 3D float vector value type with component-wise add and subtract, scaling, length and
 * in-place normalizing. Normalize and Truncate change the variable they are called on, so calling
 * them on a copy, such as one returned by a property, leaves the original unchanged.
 */
using System;

namespace Bellalin.Common.Models.Utilities
{
    public struct Vector3
    {
        public static readonly Vector3 Zero = new Vector3(0, 0, 0);
        public static readonly Vector3 One = new Vector3(1, 1, 1);


        public Vector3(float x, float y, float z) : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public float Length
        {
            get { return (float)Math.Sqrt(X*X + Y*Y + Z*Z); }
        }

        public float Angle
        {
            // Uses only X and Y, giving the angle in radians between -π and π.
            get { return (float)Math.Atan2(Y, X); }
        }

        public static Vector3 operator +(Vector3 v1, Vector3 v2)
        {
            return new Vector3(v1.X+v2.X, v1.Y+v2.Y, v1.Z+v2.Z);
        }

        public static Vector3 operator -(Vector3 v1, Vector3 v2)
        {
            return new Vector3(v1.X-v2.X, v1.Y-v2.Y, v1.Z-v2.Z);
        }

        public static Vector3 operator *(Vector3 v1, float scalar)
        {
            return new Vector3(v1.X*scalar, v1.Y*scalar, v1.Z*scalar);
        }

        /// <summary>
        /// Scales to length scalar: (3, 4, 0) with scalar 10 becomes (6, 8, 0), and a zero vector
        /// is left as is.
        /// </summary>
        public void Normalize(float scalar = 1)
        {
            var length = Length;
            if (Length > 0)
            {
                X = X / length * scalar;
                Y = Y / length * scalar;
                Z = Z / length * scalar;
            }
        }

        /// <summary>
        /// Only longer vectors are shortened: length 5 with max 2 is scaled to length 2, keeping
        /// its direction.
        /// </summary>
        public void Truncate(float max)
        {
            if (Length > max)
            {
                Normalize(max);
            }
        }
    }

}
