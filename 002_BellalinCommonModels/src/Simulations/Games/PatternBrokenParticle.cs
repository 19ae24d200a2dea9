/*
 * Runs a particle that rocks about its Z axis while fading out over one second. Reset places it
 * and starts the swing in the positive direction. Update lowers Opacity and advances the rotation
 * in time slices so the swing turns back at the ±MaxTheta limit. ForceInactive ends it at once.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Simulations.Games
{
    internal class PatternBrokenParticle: IBoardParticle
    {
        public const float MaxTheta = 20;
        /// <summary>
        /// Longest slice Update advances in one step; together with MaxTheta it sets the swing
        /// speed to 200 per second.
        /// </summary>
        public static readonly float TimeToTurn = 0.1f;

        private float thetaPerSecond;

        public uint Id { get; private set; }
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
        public ParticleType ParticleType { get { return ParticleType.PatternBroken; } }
        public bool IsActive { get { return this.Opacity > 0; } }
        public byte ColorMask { get; private set; }
        public StringId Text { get { return StringId.Empty; } }

        public void Reset(uint id, float x, float y)
        {
            this.Id = id;
            this.X = x;
            this.Y = y;
            this.Z = 6;
            this.Opacity = 1;
            this.Scale = 1;
            this.thetaPerSecond = MaxTheta / TimeToTurn;
            this.ColorMask = 0xff;
        }

        public void Update(float elapsedTime)
        {
            // Opacity falls by 1 per second from 1, so the particle becomes inactive after one
            // second of elapsed time.
            this.Opacity = Math.Max(0, this.Opacity - 1 * (float)elapsedTime);

            float timeLeft = elapsedTime;
            float timeToTurn = TimeToTurn;
            // Example: from ZRotation 0 with elapsedTime 0.25, slices of 0.1, 0.1 and 0.05 give 20
            // (turn back), then 0, then -10.
            while (timeLeft > 0)
            {
                float thisiterationTime = Math.Min(timeLeft, timeToTurn);
                timeLeft -= thisiterationTime;
                this.ZRotation += (float)(this.thetaPerSecond * thisiterationTime);

                // The sign test turns back only while moving outward, so a particle still past the
                // limit just after turning is not flipped again.
                if (Math.Abs(this.ZRotation) >= PatternBrokenParticle.MaxTheta && Math.Sign(this.thetaPerSecond) == Math.Sign(this.ZRotation))
                {
                    this.thetaPerSecond = -this.thetaPerSecond;
                }
            }
        }

        public void ForceInactive()
        {
            this.Opacity = 0;
        }
    }
}
