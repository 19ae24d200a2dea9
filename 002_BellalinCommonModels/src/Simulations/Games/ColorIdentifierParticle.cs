/*
 * Drives a text-bearing particle that drops from above onto a resting height, holds full opacity
 * briefly, then fades. Reset places it and fixes the landing line. Update moves it down until it
 * lands, then runs the fade. IsActive turns false once Opacity reaches zero, and ForceInactive
 * gets there at once.
 */
using System;
using Bellalin.Common.Models.Boards;
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Simulations.Games
{
    internal class ColorIdentifierParticle: IBoardParticle
    {
        private float velocity;
        private float minY;
        /// <summary>
        /// Fade source that starts above 1; Opacity is this value capped at 1, which gives a hold
        /// at full opacity before the visible fade.
        /// </summary>
        private float appliedOpacity;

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
        public ParticleType ParticleType { get { return ParticleType.ColorIdentifier; } }
        public bool IsActive { get { return this.Opacity > 0; } }
        public byte ColorMask { get; private set; }
        public StringId Text { get; private set; }

        public void Reset(uint id, byte colorMask, float x, float y, StringId text)
        {
            // Example: given y = 2, minY becomes 3.5 and the particle starts at Y = 7, so it falls
            // 3.5 units from a starting speed of 8 per second.
            y += 1.5f;
            x += 0.05f;
            this.Id = id;
            this.X = x;
            this.Y = y + 3.5f;
            this.Z = 6.0f;
            this.ZRotation = 270.0f;
            this.Opacity = 1.0f;
            this.appliedOpacity = 1.35f;
            this.velocity = -8.0f;
            this.ColorMask = colorMask;
            this.Text = text;
            this.minY = y;
            this.Scale = 1.0f;
        }

        public void Update(float elapsedTime)
        {
            if (this.Y > this.minY)
            {
                this.Y += (float)(this.velocity * elapsedTime);
            }
            if (this.Y <= this.minY)
            {
                this.Y = this.minY;
                this.velocity = 0;
                // Fading from 1.35 at 1.1 per second, Opacity stays 1 for about 0.32 seconds after
                // landing and reaches 0 after about 1.23 seconds.
                this.appliedOpacity = Math.Max(0, this.appliedOpacity - (1.1f * (float)elapsedTime));
                this.Opacity = Math.Min(1, this.appliedOpacity);
            }
            else
            {
                // Speed grows by 0.5% per call whatever elapsedTime is, so the acceleration
                // depends on how often Update runs.
                this.velocity *= 1.005f;
            }
        }

        public void ForceInactive()
        {
            this.Opacity = 0;
        }
    }
}
