using System;

namespace Bellalin.Common.Models.Utilities
{
    /// <summary>
    /// Plane rotations used to pose the dancing avatars. Angles are in radians.
    /// </summary>
    public static class Trigonometry
    {
        /// <summary>
        /// Turns position about center by angle, counter-clockwise for a positive angle.
        /// </summary>
        public static Vector2 RotateAroundPosition(float angle, Vector2 position, Vector2 center)
        {
            float cos = (float)Math.Cos(angle);
            float sin = (float)Math.Sin(angle);
            Vector2 offset = position - center;
            return new Vector2(center.X + offset.X * cos - offset.Y * sin, center.Y + offset.X * sin + offset.Y * cos);
        }
    }
}
