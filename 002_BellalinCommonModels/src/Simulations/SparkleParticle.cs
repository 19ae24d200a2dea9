/*
 * Sparkle that bursts out in a given direction, slows down, spins and shrinks away. Reset turns an
 * angle in degrees into a velocity of length 7 and sets depth, full opacity, full scale and a full
 * color mask. Update shrinks Scale by 2 per second, moves the sparkle and damps its velocity, and
 * advances ZRotation at a fixed rate. IsActive depends only on scale, so a sparkle lasts about
 * half a second after Reset.
 */
namespace Bellalin.Common.Models.Simulations
{
    using Bellalin.Common.Models.Boards;
    using Bellalin.Common.Models.BoardPieces;
    using Bellalin.Common.Models.Resources;
    using System;

    internal class SparkleParticle : IBoardParticle, ISpatial
    {
        public const float MaxTheta = 20f;
        /// <summary>
        /// Together with MaxTheta, this sets the spin rate: 20 degrees per 0.1 seconds.
        /// </summary>
        public static readonly float TimeToTurn = 0.1f;
        private float thetaPerSecond;
        private float xVelocity;
        private float yVelocity;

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
                return ParticleType.Sparkle;
            }
        }

        public bool IsActive
        {
            get
            {
                return (this.Scale > 0.01f);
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

        public void Reset(uint id, float x, float y, float theta)
        {
            Id = id;
            X = x;
            Y = y;
            Z = 6f;
            // Degrees are converted to radians; theta 0 gives velocity (7, 0), and theta 90 gives
            // roughly (0, 7).
            double radians = (theta * 3.1415926535897931) / 180.0;
            xVelocity = (float)(Math.Cos(radians) * 7.0);
            yVelocity = (float)(Math.Sin(radians) * 7.0);
            Opacity = 1f;
            Scale = 1f;
            // 20 divided by 0.1 gives 200 degrees of ZRotation per second.
            thetaPerSecond = MaxTheta / TimeToTurn;
            ColorMask = 0xff;
        }

        public void ForceInactive()
        {
            Opacity = 0f;
        }

        public void Update(float elapsedTime)
        {
            // Scale drops from 1 to 0 in 0.5 seconds, and IsActive turns false just before that
            // point, below 0.01.
            Scale = Math.Max(0f, Scale - (2f * elapsedTime));
            float remaining = elapsedTime;
            float timeToTurn = TimeToTurn;
            // The frame is split into slices of at most TimeToTurn. Each slice moves the sparkle
            // by the full elapsedTime and damps the velocity once. For example, 0.25 seconds gives
            // three slices (0.1, 0.1, 0.05), three moves and three dampings. Zero or negative time
            // skips the loop.
            while (remaining > 0f)
            {
                this.X += this.xVelocity * elapsedTime;
                Y += yVelocity * elapsedTime;
                // Damping by 0.875 per slice never reaches zero on its own, so speeds of 0.05 or
                // less are snapped to zero.
                if (Math.Abs(xVelocity) > 0.05f)
                {
                    xVelocity *= 0.875f;
                }
                else
                {
                    xVelocity = 0f;
                }
                if (Math.Abs(yVelocity) > 0.05f)
                {
                    yVelocity *= 0.875f;
                }
                else
                {
                    yVelocity = 0f;
                }
                float step = Math.Min(remaining, timeToTurn);
                remaining -= step;
                // Rotation is added per slice, so the total over a frame is always 200 times
                // elapsedTime, whatever the slice count.
                ZRotation += thetaPerSecond * step;
            }
        }
    }
}
