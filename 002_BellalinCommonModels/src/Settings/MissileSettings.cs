/*
 * Holds a single missile movement time, set at construction and changeable later.
 */
namespace Bellalin.Common.Models.Settings
{
	public sealed class MissileSettings
	{
		public MissileSettings(float movementTime)
		{
			this.MovementTime = movementTime;
		}

		public float MovementTime { get; set; }
	}
}
