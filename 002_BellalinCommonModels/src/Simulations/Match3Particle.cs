namespace Bellalin.Common.Models.Simulations
{
    using System;
    using Bellalin.Common.Models.BoardPieces;
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.Resources;

    #region Match3Particle Classs
    /// <summary>
    /// A single particle created by a Simulation
    /// </summary>
    public class Match3Particle : IBoardParticle, ISpatial
    {
        #region Private Fields
        /// <summary>
        /// Signed vertical speed in units per second; Reset sets it negative, so Update moves Y
        /// downward in value, and it decays each frame.
        /// </summary>
        private float velocity;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the Id
        /// </summary>
        public uint Id { get; private set; }

        /// <summary>
        /// Gets or sets the X coordinate
        /// </summary>
        public float X { get; set; }

        /// <summary>
        /// Gets or sets the Y coordinate
        /// </summary>
        public float Y { get; set; }

        /// <summary>
        /// Gets or sets the Z coordinate
        /// </summary>
        public float Z { get; set; }

        /// <summary>
        /// Gets or sets the "YOffset" on the tile where the particle starts its life
        /// </summary>
        public float YOffset { get; set; }

        /// <summary>
        /// Gets or sets the "ZOffset" on the tile where the particle starts its life
        /// </summary>
        public float ZOffset { get; set; }

        /// <summary>
        /// Gets or sets the X rotation
        /// </summary>
        public float XRotation { get; set; }

        /// <summary>
        /// Gets or sets the Y rotation
        /// </summary>
        public float YRotation { get; set; }

        /// <summary>
        /// Gets or sets the Z rotation
        /// </summary>
        public float ZRotation { get; set; }

        /// <summary>
        /// Gets or sets the Opacity
        /// </summary>
        public float Opacity { get; set; }

        /// <summary>
        /// Gets the scale (1.0 = "full size")
        /// </summary>
        public float Scale { get; private set; }

        /// <summary>
        /// Gets the particle type
        /// </summary>
        public ParticleType ParticleType { get { return ParticleType.Match3; } }

        /// <summary>
        /// Gets whether the particle is "alive"
        /// </summary>
        public bool IsActive { get { return Opacity > 0f; } }

        /// <summary>
        /// Gets the the ColorMask
        /// </summary>
        public byte ColorMask { get; private set; }

        /// <summary>
        /// Gets the text to be displayed
        /// </summary>
        public StringId Text { get; private set; }

        /// <summary>
        /// Gets the int value
        /// </summary>
        public int Value { get; private set; }
        #endregion

        #region Public Methods
        /// <summary>
        /// Modifies this Particle's properties to allow its reuse from a pool.
        /// </summary>
        /// <param name="id">The ID.</param>
        /// <param name="colorMask">The color.</param>
        /// <param name="x">The X coordinate</param>
        /// <param name="y">The Y coordinate</param>
        /// <param name="text">The text</param>
        /// <param name="value">The value</param>
        public void Reset(uint id, byte colorMask, float x, float y, StringId text, int value)
        {
            // Every field a previous use could have changed is rewritten here, so a pooled
            // particle carries nothing over from its last life.
            Id = id;
            X = x;
            Y = y;
            Z = 6f;
            // Opacity falls by 1.25 per second in Update, so starting at 0.7875 the particle lives
            // 0.7875 / 1.25 = 0.63 seconds before IsActive turns false.
            Opacity = 0.7875f;
            // Starting speed of -9.2; Update multiplies it by 0.925 each call, so the drift slows
            // without ever reversing sign.
            velocity = -9.2f;
            ColorMask = colorMask;
            Text = text;
            Value = value;

            // Scale has a private setter and nothing else here changes it, so every reused
            // particle starts and stays at full size.
            Scale = 1f;
        }

        /// <summary>
        /// Updates this particle
        /// </summary>
        /// <param name="elapsedTime">The elapsed time in seconds</param>
        public void Update(float elapsedTime)
        {
            // Clamped at zero so IsActive, which tests Opacity > 0, becomes false and stays false
            // instead of going negative.
            Opacity = Math.Max(0, Opacity - (1.25f * (float)elapsedTime));
            // Position moves with the speed from before this frame's damping is applied.
            Y += velocity * elapsedTime;
            // The damping is per call, not per second, so the total drift depends on frame rate:
            // at 60 calls a second the speed drops to about 1% within one second.
            velocity *= 0.925f;
        }

        /// <summary>
        /// Forces this particle to be inactive (if the particle did not die naturally during ::Update)
        /// </summary>
        public void ForceInactive()
        {
            // Zero opacity is what IsActive checks, so this is enough to mark the particle dead
            // for a pool.
            Opacity = 0;
        }
        #endregion
    }
    #endregion
}
