/*
 * Runs a particle that moves down in Y at a quickly damped speed while fading from 0.7875 at 0.8
 * per second, so it turns inactive after about 0.98 seconds; ForceInactive ends it at once.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Simulations.Games
{
    internal class PatternCompleteParticle: IBoardParticle
    {
        private float velocity;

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
        public ParticleType ParticleType { get { return ParticleType.PatternComplete; } }
        public bool IsActive { get { return this.Opacity > 0; } }
        public byte ColorMask { get; private set; }
        public StringId Text { get { return StringId.Empty; } }

        public void Reset(uint id, float x, float y)
        {
            this.Id = id;
            this.X = x;
            this.Y = y;
            this.Z = 6;
            this.Opacity = 0.7875f;
            this.Scale = 1;
            this.velocity = -6.2f;
            this.ColorMask = 0xff;
        }

        public void Update(float elapsedTime)
        {
            this.Opacity = Math.Max(0, this.Opacity - 0.8f * (float)elapsedTime);

            this.Y += (float)(this.velocity * elapsedTime);

            // Damping is per call, not per second: at 60 calls a second the total drift is about
            // 6.2 / 0.175 / 60, near 0.59 units.
            this.velocity *= 0.825f;
        }

        public void ForceInactive()
        {
            this.Opacity = 0;
        }
    }
}
