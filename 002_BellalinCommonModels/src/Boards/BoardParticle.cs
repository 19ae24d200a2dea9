/*
 * Simulates a short-lived explosion particle that drifts, spins and fades out. Reset seeds its
 * position, velocity, spin, color, scale and opacity strength, and each Update moves it, slows its
 * motion and spin, and advances its clock. Opacity is computed from that clock and IsActive
 * follows from Opacity, so a container can drop the particle once it has faded; ForceInactive
 * jumps the clock past the lifetime to end it at once.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Boards
{
    /// <summary>
    /// Generic board particle that is used for explosions
    /// </summary>
    public class BoardParticle : IBoardParticle, ISpatial
    {
        /// <summary>
        /// Seconds after which Opacity reaches zero and the particle becomes inactive.
        /// </summary>
        const float PARTICLE_LIFETIME = 0.5f;
        /// <summary>
        /// Per-Update decay factor: after 10 updates a velocity keeps about 0.98^10 ≈ 0.82 of its
        /// starting value.
        /// </summary>
        const float VELOCITY_MINIMIZATION_CONSTANT = 0.98f;

        public uint Id { get; private set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public float YOffset
        {
            get;
            set;
        }

        public float ZOffset
        {
            get;
            set;
        }

        public float XRotation { get; set; }
        public float YRotation { get; set; }
        public float ZRotation { get; set; }
        public byte ColorMask { get; private set; }
        public float Scale { get; private set; }

        public float Opacity
        {
            get
            {
                // a is the fraction of the lifetime used. At a = 0.2 the curve a*(1-a)^4 equals
                // 0.08192, and 0.08192 * 12.207031 ≈ 1.0, so the brightest point of the fade
                // equals opacityMultiplier.
                float a = totalTimeSinceParticleCreation / PARTICLE_LIFETIME;
                if ( a >= 1.0f )
                {
                    return 0;
                }
                else
                {
                    float c = 1 - a;
                    c *= c;
                    c *= c;
                    // Example: 0.3 s in, a = 0.6 and c = 0.4^4 = 0.0256, giving 0.6 * 0.0256 *
                    // 12.207031 ≈ 0.19 times opacityMultiplier.
                    return a * c * 12.207031f * opacityMultiplier;
                }
            }
            set
            {
                // Opacity is derived only from elapsed time, so writes through the interface are
                // rejected.
                throw new System.NotSupportedException( "Opacity for BoardParticle cannot be set directly." );
            }
        }

        public ParticleType ParticleType
        {
            get { return ParticleType.Missile; }
        }

        public bool IsActive
        {
            // Turns false once the clock reaches 0.5 s or after ForceInactive;
            // BoardParticleContainer.Update removes inactive particles.
            get { return Opacity > 0; }
        }

        public StringId Text
        {
            get { return StringId.Empty; }
        }

        float velocityX;
        float velocityY;
        float velocityZ;
        float rotationalVelocity;
        float totalTimeSinceParticleCreation;
        float opacityMultiplier;

        public void Reset( uint id, float x, float y, float z,
            float vx, float vy, float vz,
            float rotation, float rotationalVelocity,
            byte colorMask,
            float scale,
            float opacityMultiplier )
        {
            this.Id = id;
            this.X = x;
            this.Y = y;
            this.Z = z;
            this.velocityX = vx;
            this.velocityY = vy;
            this.velocityZ = vz;
            this.YRotation = rotation;
            this.rotationalVelocity = rotationalVelocity;
            this.ColorMask = colorMask;
            this.XRotation = 0;
            this.YRotation = 0;
            this.Scale = scale;
            this.opacityMultiplier = opacityMultiplier;
            // Starting the clock at 0.1 s gives a = 0.2, the peak of the fade curve, so the
            // particle appears at full opacity and only fades from there.
            this.totalTimeSinceParticleCreation = 0.1f;
        }

        /// <summary>
        /// Update() from IBoardParticle
        /// </summary>
        public void Update( float elapsedTime )
        {
            // Velocities are applied as per-call steps, not per-second rates; elapsedTime only
            // advances the fade clock, so travel distance depends on how often Update runs.
            X += velocityX;
            Y += velocityY;
            Z += velocityZ;

            velocityX *= VELOCITY_MINIMIZATION_CONSTANT;
            velocityY *= VELOCITY_MINIMIZATION_CONSTANT;
            velocityZ *= VELOCITY_MINIMIZATION_CONSTANT;

            YRotation += rotationalVelocity;
            rotationalVelocity *= VELOCITY_MINIMIZATION_CONSTANT;

            totalTimeSinceParticleCreation += elapsedTime;
        }

        public void ForceInactive()
        {
            // Any clock value at or above PARTICLE_LIFETIME zeroes Opacity; a value this large
            // keeps the particle inactive even if Update is called again.
            totalTimeSinceParticleCreation = 10000f;
        }
    }
}
