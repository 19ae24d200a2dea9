/*
 * Celebration particle that waits a short random delay, then drifts along a random velocity while
 * fading out. Reset sets the start position, a fixed depth, the velocity and the delay. Update
 * counts the delay down and then moves and fades the particle. The particle stays active while its
 * opacity is above zero, and ForceInactive ends it at once.
 */
namespace Bellalin.Common.Models.Simulations
{
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.BoardPieces;
    using Bellalin.Common.Models.Resources;
    using Bellalin.Common.Models.Utilities;
    using System;

    internal class CelebrationParticle : IBoardParticle, ISpatial
    {
        private float velocityX;
        private float velocityY;
        /// <summary>
        /// Seconds left before motion and fading begin; Reset sets it to between 0 and 0.2.
        /// </summary>
        private float timeUntilStart;

        public uint Id
        {
            get;
            private set;
        }

        public float X
        {
            get;
            set;
        }

        public float Y
        {
            get;
            set;
        }

        public float Z
        {
            get;
            set;
        }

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

        public float XRotation
        {
            get;
            set;
        }

        public float YRotation
        {
            get;
            set;
        }

        public float ZRotation
        {
            get;
            set;
        }

        public float Opacity
        {
            get;
            set;
        }

        public float Scale
        {
            get;
            private set;
        }

        public ParticleType ParticleType
        {
            get
            {
                return ParticleType.Celebration;
            }
        }

        public bool IsActive
        {
            get
            {
                // Activity depends only on opacity, so a particle that is still waiting to start
                // counts as active.
                return (Opacity > 0f);
            }
        }

        public byte ColorMask
        {
            get;
            private set;
        }

        public StringId Text
        {
            get
            {
                return StringId.Empty;
            }
        }

        public void Reset(uint id, byte colorMask, float x, float y)
        {
            Id = id;
            X = x;
            Y = y;
            // Depth is fixed at -0.4 for every celebration particle.
            Z = -0.4f;
            // Starts at 0.75, not full opacity, which with the fade rate sets the particle's
            // lifetime.
            Opacity = 0.75f;
            XRotation = 0f;
            YRotation = 0f;
            // Horizontal speed ranges from -2 to 2 and vertical speed from -6 to -4, so Y always
            // decreases while the particle moves.
            velocityX = RandomHelper.RandomBetween(-1f, 1f) * 2f;
            velocityY = RandomHelper.RandomBetween(-3f, -2f) * 2f;
            ColorMask = colorMask;
            Scale = 1f;
            timeUntilStart = RandomHelper.RandomBetween(0f, 0.2f);
        }

        public void ForceInactive()
        {
            Opacity = 0f;
        }

        public void Update(float elapsedTime)
        {
            timeUntilStart -= elapsedTime;
            // After the delay expires, the whole frame's elapsed time is applied, including the
            // part of the frame that came before the delay ran out.
            if (timeUntilStart <= 0f)
            {
                float delta = elapsedTime;
                X += velocityX * delta;
                Y += velocityY * delta;
                // Fades at 2.25 per second and is clamped at zero, so the initial 0.75 is gone
                // about 0.33 seconds after motion starts.
                Opacity = Math.Max(0f, Opacity - 2.25f * delta);
            }
        }
    }
}
