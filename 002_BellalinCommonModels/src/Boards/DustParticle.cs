/*
 * Simulates a short-lived dust puff. Reset places it and picks a random sideways launch. Each
 * Update then moves it, lets drag pull its horizontal speed back toward zero and gravity pull it
 * down, and fades it until it stops being active at zero opacity. Reset must run before Update,
 * because the velocities and accelerations are set only there.
 */
using System;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Boards
{
	internal class DustParticle : IBoardParticle
	{
		#region Private Variables

		private uint id;
		private float accelerationX;
		private float accelerationY;
		private float velocityX;
		private float velocityY;
		private float xPosition;
		private float yPosition;
		private float zPosition;
		private float yOffset;
		private float zOffset;
		private float xRotation;
		private float yRotation;
		private float zRotation;
		private float alpha;

		#endregion Private Variables


		#region IBoardParticle Members

		#region Public Properties

		public uint Id
		{
			get { return id; }
			private set { id = value; }
		}

		public float X
		{
			get { return xPosition; }
			set { xPosition = value; }
		}

		public float Y
		{
			get { return yPosition; }
			set { yPosition = value; }
		}

		public float Z
		{
			get { return zPosition; }
			set { zPosition = value; }
		}

		public float YOffset
		{
			get { return yOffset; }
			set { yOffset = value; }
		}

		public float ZOffset
		{
			get { return zOffset; }
			set { zOffset = value; }
		}

		public float XRotation
		{
			get { return xRotation; }
			set { xRotation = value; }
		}

		public float YRotation
		{
			get { return yRotation; }
			set { yRotation = value; }
		}

		public float ZRotation
		{
			get { return zRotation; }
			set { zRotation = value; }
		}

		public float Opacity
		{
			get { return alpha; }
			set { alpha = value; }
		}

		public float Scale { get; private set; }

		public ParticleType ParticleType
		{
			// Fixed value that Reset does not change.
			get { return ParticleType.Celebration; }
		}

		public bool IsActive
		{
			get { return alpha > 0; }
		}

		public byte ColorMask { get; private set; }

		public StringId Text
		{
			get { return StringId.Empty; }
		}

		#endregion Public Properties


		#region Public Methods

		public void Reset(uint id, float x, float y, bool fireLeft)
		{
			Id = id;

			xPosition = x;
			yPosition = y;
			zPosition = 7;
			// Starts at half opacity, and Update subtracts 3 per second, so a puff lasts about 0.5
			// / 3 ≈ 0.17 s.
			alpha = .5f;

			xRotation = 0;
			yRotation = 0;

			// Left launches draw a horizontal speed between -6 and -1, right launches between 1
			// and 6, so the puff always leaves in the chosen direction.
			float minVelocity = fireLeft ? -6 : 1;
			float maxVelocity = fireLeft ? -1 : 6;

			Scale = 1f;
			velocityX = RandomHelper.RandomBetween(minVelocity, maxVelocity);
			velocityY = RandomHelper.RandomBetween(0, 1);

			// This is 0.1 per sixtieth of a second, or 6 units/s², always opposite to the launch
			// direction, so it slows the sideways motion; a right launch at 6 loses 6 per second.
			accelerationX = (fireLeft ? 0.1f : -0.1f) / 0.016666668f;
			accelerationY = -18;
		}

		public void Update(float elapsedTime)
		{
			xPosition += velocityX * elapsedTime;
			yPosition += velocityY * elapsedTime;
			alpha = Math.Max(0, alpha - elapsedTime * 3);

			// Drag is applied only while the sideways speed exceeds 0.005, so it stops once the
			// puff has nearly halted.
			if (Math.Abs(velocityX) > 0.005f)
			{
				velocityX += accelerationX * elapsedTime;
			}
			velocityY += accelerationY * elapsedTime;
		}

		public void ForceInactive()
		{
			alpha = 0;
		}

		#endregion Public Methods

		#endregion IBoardParticle Members
	}
}
