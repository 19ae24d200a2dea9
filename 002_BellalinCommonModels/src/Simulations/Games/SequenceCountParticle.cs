/*
 * Runs a stationary text particle placed 0.25 above the given y. It fades from full opacity at 2.1
 * per second, so it stays active for about 0.48 seconds. Reset restores full opacity along with
 * the given text and color mask.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Simulations.Games
{
    internal class SequenceCountParticle: IBoardParticle
    {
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
        public ParticleType ParticleType { get { return ParticleType.SequenceCount; } }
        public bool IsActive { get { return this.Opacity > 0; } }
        public byte ColorMask { get; private set; }
        public StringId Text { get; private set; }

        public void Reset(uint id, byte colorMask, float x, float y, StringId text)
        {
            y += 0.25f;
            this.Id = id;
            this.X = x;
            this.Y = y;
            this.Z = 6;
            this.Opacity = 1;
            this.Scale = 1;
            this.ColorMask = colorMask;
            this.Text = text;
        }

        public void Update(float elapsedTime)
        {
            // Clamped at 0 so IsActive stays false once faded, however large elapsedTime is.
            this.Opacity = Math.Max(0, this.Opacity - (2.1f * (float)elapsedTime));
        }

        public void ForceInactive()
        {
            this.Opacity = 0;
        }
    }
}
