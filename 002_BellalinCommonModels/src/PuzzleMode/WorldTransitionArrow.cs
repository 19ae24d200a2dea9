/*
 * Marks a point on the world map, at a fractional column and row, where an arrow leads to the next
 * or previous world, and turns its facing direction into a rotation angle.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.PuzzleMode
{
    public class WorldTransitionArrow
    {
        public enum Direction
        {
            Up,
            Right,
            Down,
            Left
        }

        public const float TileOffset = 0.7f;

        public WorldTransitionArrow(float column, float row, Direction orientation, bool leadsToNextWorld)
        {
            Column = column;
            Row = row;
            Orientation = orientation;
            LeadsToNextWorld = leadsToNextWorld;

            // Position mirrors Column and Row as a vector.
            Position = new Vector2(column, row);
        }

        public float Column { get; private set; }

        public float Row { get; private set; }

        public Direction Orientation { get; private set; }

        public bool LeadsToNextWorld { get; private set; }

        public Vector2 Position { get; private set; }

        /// <summary>
        /// Rotation in steps of 90 starting from Up at 0: Left is 90, Down 180 and Right 270. A
        /// value outside the four named directions, such as one cast from an integer, throws.
        /// </summary>
        public float Rotation
        {
            get
            {
                switch (Orientation)
                {
                    case Direction.Up:
                        return 0;
                    case Direction.Left:
                        return 90;
                    case Direction.Down:
                        return 180;
                    case Direction.Right:
                        return 270;
                    default:
                        throw new NotImplementedException("WorldTransitionArrow.Rotation does not implement " + Orientation);
                }
            }
        }

    }
}
