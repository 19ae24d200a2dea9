/*
 * Value type for a width and height pair that compares and hashes on those two sizes only and
 * builds its text form once.
 */
using System;

namespace Bellalin.Common.Models.Input
{
	public struct ScreenResolution: IEquatable<ScreenResolution>
	{
		public int Width;
		public int Height;
		/// <summary>
		/// Cache for ToString, ignored by Equals and GetHashCode.
		/// </summary>
		private string stringValue;

		public bool Equals(ScreenResolution other)
		{
			return this.Width == other.Width && this.Height == other.Height;
		}

		public override bool Equals(object obj)
		{
			if (obj is ScreenResolution)
			{
				ScreenResolution other = (ScreenResolution) obj;
				return Equals(other);
			}

			return false;
		}

		public override int GetHashCode()
		{
			// For 1920x1080 this gives (23*31+1920)*31+1080 = 82703, because an int hashes to
			// itself.
			int result = 23;
			result = result * 31 + Width.GetHashCode();
			result = result * 31 + Height.GetHashCode();
			return result;
		}

		public override string ToString()
		{
			if (stringValue == null)
			{
				stringValue = String.Format("{0}x{1}", Width, Height);
			}
			return stringValue;
		}
	}
}
