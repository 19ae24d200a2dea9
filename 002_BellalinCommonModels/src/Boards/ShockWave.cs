/*
 * Spreads NumberOfParticles shock-wave particle launches along a vertical band at the given x and
 * hands each launch to LaunchParticle.
 */
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Boards
{
	internal class ShockWave : IShockWave
	{
		private readonly ShockWaveSettings shockWaveSettings;
		private readonly IBoardParticleContainer particles;

		public ShockWave(ShockWaveSettings shockWaveSettings, IBoardParticleContainer particles)
		{
			this.shockWaveSettings = shockWaveSettings;
			this.particles = particles;
		}
		

		public void LaunchParticle(float xPosition, float yPosition, float vX, float vY, bool isFront)
		{
		}

		public void LaunchParticles(float centerX)
		{
			for (int i = 0; i < shockWaveSettings.NumberOfParticles; i++)
			{
				float angle = (float) RandomHelper.SharedRandom.NextDouble();
				// Particle i starts at TopPosition + SmokeLength × i/N, so N = 4 gives 0, ¼, ½ and
				// ¾ of the length. Even indices push right and odd ones left, with speed angle² ×
				// VelocityScalar for a random angle in [0, 1). A coin flip sets isFront.
				LaunchParticle(centerX, shockWaveSettings.TopPosition + shockWaveSettings.SmokeLength * ((float) i / shockWaveSettings.NumberOfParticles), (i % 2 == 0 ? 1 : -1) * angle * angle * shockWaveSettings.VelocityScalar, 0, RandomHelper.SharedRandom.Next(2) == 0);
			}
		}
	}
}
