/*
 * Animates one shock-wave dust particle. Reset sets its position, velocities, spin and starting
 * opacity, and each Update moves it, damps its velocity and spin, and fades it until it is no
 * longer active. The damping values come from the ShockWaveSettings passed to Reset, so Reset must
 * run before Update.
 */
using System;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Boards
{
	internal class ShockWaveDust : IShockWaveDust
	{
		private ShockWaveSettings shockWaveSettings;
		private float velocityX;
		private float velocityY;
		private float velocityZ;
		private float rotationalVelocity;

		public uint Id { get; private set; }

		public ParticleType ParticleType { get; private set; }

		public byte ColorMask { get; private set; }

		public StringId Text
		{
			get { return StringId.Empty; }
		}

		public float X { get; set; }

		public float Y { get; set; }

		public float Z { get; set; }


		public float YOffset { get; set; }

		public float ZOffset { get; set; }


		public float XRotation { get; set; }

		public float YRotation { get; set; }

		public float ZRotation { get; set; }

		public float Opacity { get; set; }


		public float Scale { get; private set; }

		public bool IsActive
		{
			// Counts as inactive once opacity is at or below 0.01, before it reaches 0.
			get { return Opacity > 0.01; }
		}


		public bool IsFront { get; private set; }

		public void Reset(uint id, ParticleType particleType, ShockWaveSettings shockWaveSettings, float x, float y, float z, float vx, float vy, float vz, float rotation, float rotationalVelocity, bool isFront)
		{
			Id = id;
			this.shockWaveSettings = shockWaveSettings;
			Opacity = 0.25f;
			
			this.X = x;
			this.Y = y;
			this.Z = z;
			this.velocityX = vx;
			this.velocityY = vy;
			this.velocityZ = vz;
			this.YRotation = rotation;
			
			this.ParticleType = particleType;
			this.rotationalVelocity = rotationalVelocity;
			IsFront = isFront;
		}


		public void Update(float elapsedTime)
		{
			X += (float)(velocityX * elapsedTime);
			Y += (float)(velocityY * elapsedTime);
			Z += (float)(velocityZ * elapsedTime);

			// Raising the per-frame damping to the power elapsedTime × 60 makes it independent of
			// frame rate: with damping 0.9, one 1/30 s step scales velocity by 0.81, the same as
			// two 1/60 s steps.
			float velocityScalar = (float)Math.Pow(shockWaveSettings.VelocityDamping, elapsedTime * 60);
			velocityX *= velocityScalar;
			velocityY *= velocityScalar;
			velocityZ *= velocityScalar;

			ZRotation += (float)(rotationalVelocity * elapsedTime);
			rotationalVelocity *= (float)Math.Pow(shockWaveSettings.RotationalDamping, elapsedTime * 60);

			// Opacity starts at 0.25 and drops by TransparencyDamping per second, stopping at 0.
			Opacity = Math.Max(0, Opacity - shockWaveSettings.TransparencyDamping * (float)elapsedTime);
		}

		public void ForceInactive()
		{
			Opacity = 0.0f;
		}


		public ShockWaveDust()
		{
		}
	}
}
