/*
 * Holds the tuning values for a shock wave particle effect: particle count, scaling and damping
 * for velocity and rotation, transparency damping, a top position and a smoke length. The
 * constructor sets them in parameter order, and all stay publicly settable. Nothing here checks
 * ranges or applies the values; other code reads them.
 */
namespace Bellalin.Common.Models.Settings
{
	public sealed class ShockWaveSettings
	{
		public ShockWaveSettings(int numberOfParticles, float transparencyDamping, float velocityScalar, float velocityDamping, float rotationalScalar, float rotationalDamping, float topPosition, float smokeLength)
		{
			this.NumberOfParticles = numberOfParticles;
			this.TransparencyDamping = transparencyDamping;
			this.VelocityScalar = velocityScalar;
			this.VelocityDamping = velocityDamping;
			this.RotationalScalar = rotationalScalar;
			this.RotationalDamping = rotationalDamping;
			this.TopPosition = topPosition;
			this.SmokeLength = smokeLength;
		}

		public int NumberOfParticles { get; set; }
		public float TransparencyDamping { get; set; }
		public float VelocityScalar { get; set; }
		public float VelocityDamping { get; set; }
		public float RotationalScalar { get; set; }
		public float RotationalDamping { get; set; }
		public float TopPosition { get; set; }
		public float SmokeLength { get; set; }
	}
}
