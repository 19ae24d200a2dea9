/*
 * Converts shared model values into Unity values: a model 2D vector becomes a Unity Vector3 with
 * zero Z, and an arrow direction becomes a Z-axis Euler rotation.
 */
using System;
using Bellalin.Common.Models.PuzzleMode;
using Bellalin.Common.Models.Utilities;
using UnityEngine;
using Vector2 = Bellalin.Common.Models.Utilities.Vector2;
using Vector3 = UnityEngine.Vector3;

namespace Bellalin.Unity.Assets
{
	public static class Extensions
	{
		public static Vector3 ToUnityVector(this Vector2 crushVector)
		{
			return new Vector3(crushVector.X, crushVector.Y);
		}

		public static Vector3 ToEulerAngles(this WorldTransitionArrow.Direction direction)
		{
			// Up is 0 degrees, and each step through Left, Down and Right adds 90 degrees around
			// Z, ending at 270. Any other enum value throws.
			switch (direction)
			{
				case WorldTransitionArrow.Direction.Up:
					return Vector3.zero;
				case WorldTransitionArrow.Direction.Left:
					return new Vector3(0f, 0f, 90f);
				case WorldTransitionArrow.Direction.Down:
					return new Vector3(0f, 0f, 180f);
				case WorldTransitionArrow.Direction.Right:
					return new Vector3(0f, 0f, 270f);
				default:
					throw new NotImplementedException($"WorldTransitionArrow.Rotation does not implement {direction}");
			}
		}
	}
}
