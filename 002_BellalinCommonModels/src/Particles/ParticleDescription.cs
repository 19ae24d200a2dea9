/*
 * A fluent, mutable description of a particle emission. The constructor calls Reset to set
 * defaults, and each setter-style method changes one group of properties and returns the same
 * instance so calls can be chained. Reset leaves VelocityTheta, VelocityMagnitude,
 * OpacityVelocityRange, Damping, Delay and ScaleWithVelocityFunction unchanged, so a reused
 * instance keeps those from its previous use.
 */
using System;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Particles
{
	public sealed class ParticleDescription
	{
		public ParticleDescription(ParticleName particleName, bool coordinatesAreInLogicalSpace)
		{
			Reset(particleName, coordinatesAreInLogicalSpace);
		}

		public ParticleName ParticleName {get; private set;}
		public float Lifetime {get; private set;}
		/// <summary>
		/// The position and velocity ranges are (min, max) pairs, one for each axis.
		/// </summary>
		public Vector2 HorizontalPositionRange {get; private set;}
		public Vector2 VerticalPositionRange {get; private set;}
		public float Torque {get; private set;}
		public Vector2 HorizontalVelocityRange {get; private set;}
		public Vector2 VerticalVelocityRange {get; private set;}
        public Vector2 VelocityTheta { get; private set; }
        public Vector2 VelocityMagnitude { get; private set; }
		public Vector2 Acceleration {get; private set;}
		public float OpacityVelocity {get; private set;}
		public Vector2 OpacityVelocityRange {get; private set;}
		public float Damping {get; private set;}
		public int NumberOfParticles {get; private set;}
		public float CreateOverTime {get; private set;}
		public float Z {get; private set;}
		public bool CoordinatesAreInLogicalSpace {get; private set;}
		public Vector3 ColorRGB {get; private set;}
		/// <summary>
		/// Defaults to 255, the value WithStartingColor also restores.
		/// </summary>
		public byte RandomizedColorMask {get; private set;}
		public float StartingOpacity {get; private set;}
		public Vector2 ScaleRange {get; private set;}
		/// <summary>
		/// The only property with a public setter; Shrink sets the same value.
		/// </summary>
		public float ScaleRate {get; set;}
        public float Delay { get; private set; }
        public Func<float, float> ScaleWithVelocityFunction { get; private set; }

		/// <summary>
		/// Restores defaults: one particle, a lifetime of zero, a Z of -5, white colour at full
		/// opacity, unit scale, and all motion zeroed.
		/// </summary>
		public void Reset(ParticleName particleName, bool coordinatesAreInLogicalSpace)
		{
			ParticleName = particleName;
			Lifetime = 0.0f;
			Torque = 0.0f;
			HorizontalVelocityRange = Vector2.Zero;
			VerticalVelocityRange = Vector2.Zero;
			HorizontalPositionRange = Vector2.Zero;
			VerticalPositionRange = Vector2.Zero;
			Acceleration = Vector2.Zero;
			OpacityVelocity = 0.0f;
			NumberOfParticles = 1;
			CreateOverTime = 0.0f;
			Z = -5.0f;
			CoordinatesAreInLogicalSpace = coordinatesAreInLogicalSpace;
			ColorRGB = Vector3.One;
			RandomizedColorMask = 255;
			StartingOpacity = 1.0f;
			ScaleRange = new Vector2(1.0f, 1.0f);
			ScaleRate = 0.0f;
		}

		public ParticleDescription StartingAt(float x, float y)
		{
			// Collapses both ranges to a single point, so every particle starts at (x, y).
			HorizontalPositionRange = new Vector2(x, x);
			VerticalPositionRange = new Vector2(y, y);
			return this;
		}

		public ParticleDescription WithRandomStartingColor(byte colorMask)
		{
			RandomizedColorMask = colorMask;
			return this;
		}

		public ParticleDescription WithStartingColor(float r, float g, float b)
		{
			ColorRGB = new Vector3(r, g, b);
			// Resets the mask, so WithRandomStartingColor must be chained after this call for its
			// mask to survive.
			RandomizedColorMask = 255;
			return this;
		}

		public ParticleDescription WithStartingOpacity(float opacity)
		{
			StartingOpacity = opacity;
			return this;
		}

		public ParticleDescription Shrink(float scaleRate)
		{
			ScaleRate = scaleRate;
			return this;
		}

		public ParticleDescription WithGravity(float g)
		{
			// Replaces any earlier acceleration with a purely vertical one.
			Acceleration = new Vector2(0.0f, g);
			return this;
		}

		public ParticleDescription Over(float seconds)
		{
			CreateOverTime = seconds;
			return this;
		}

		public ParticleDescription StartingBetween(float x1, float y1, float x2, float y2)
		{
			HorizontalPositionRange = new Vector2(x1, x2);
			VerticalPositionRange = new Vector2(y1, y2);
			return this;
		}

		public ParticleDescription ScaleBetween(
			float minScale,
			float maxScale)
		{
			ScaleRange = new Vector2(minScale, maxScale);
			return this;
		}

        public ParticleDescription ScaleWithVelocity(Func<float, float> scaleFunction)
        {
            ScaleWithVelocityFunction = scaleFunction;
            return this;
        }

		public ParticleDescription AtZ(float z)
		{
			Z = z;
			return this;
		}
		
		public ParticleDescription Emit(int howMany)
		{
			NumberOfParticles = howMany;
			return this;
		}
		
		public ParticleDescription RunFor(float seconds)
		{
			Lifetime = seconds;
			return this;
		}
		
		public ParticleDescription Spin(float degreesPerSecond)
		{
			Torque = degreesPerSecond;
			return this;
		}

		/// <summary>
		/// Sets per-axis velocity ranges; StartingSpeedUsingTheta instead sets angle and magnitude
		/// ranges, and the two leave each other's properties untouched.
		/// </summary>
		public ParticleDescription StartingSpeedsBetween(float minX, float maxX, float minY, float maxY)
		{
			HorizontalVelocityRange = new Vector2(minX, maxX);
			VerticalVelocityRange = new Vector2(minY, maxY);
			return this;
		}

        public ParticleDescription StartingSpeedUsingTheta(float minTheta, float maxTheta, float minMag, float maxMag)
        {
            VelocityTheta = new Vector2(minTheta, maxTheta);
            VelocityMagnitude = new Vector2(minMag, maxMag);
            return this;
        }
		
		public ParticleDescription WithFriction(float velocityLost)
		{
			Damping = velocityLost;
			return this;
		}
		
		public ParticleDescription FadeOut(float duration)
		{
			// Stored as opacity lost per second; for example, a duration of 0.5 gives 2. A
			// duration of 0 gives float infinity.
			OpacityVelocity = 1.0f / duration;
			return this;
		}

		public ParticleDescription FadeOutBetween(float minDuration, float maxDuration)
		{
			// The order is swapped because a longer duration means a slower fade: durations of 0.5
			// and 2 give the range (0.5, 2).
			OpacityVelocityRange = new Vector2(1.0f / maxDuration, 1.0f / minDuration);
			return this;
		}

        public ParticleDescription WaitFor(float seconds)
        {
			Delay = seconds;
            return this;
        }
	}
}
