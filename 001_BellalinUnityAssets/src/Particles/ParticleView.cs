/*
 * Animates one sprite particle from a ParticleDescription. Setup draws the random start values for
 * velocity, scale, color, position and fade speed. It may also hold the particle off-screen for a
 * delay through WaitToStart. Update then moves, spins, damps, fades and shrinks the particle each
 * frame until its lifetime runs out and SoftDestroy is called. Fading is shown by setting the x
 * and y scale to the opacity value, not by changing alpha. The isSetup, isWaiting and
 * hasBeenSoftDestroyed flags together decide whether Update does anything.
 */
using Bellalin.Common.Models.Particles;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets.Games;
using Bellalin.Unity.Assets.UI.ModernUI;
using System.Collections;
using UnityEngine;
using Vector3 = UnityEngine.Vector3;

namespace Bellalin.Unity.Assets.Particles
{
    public class ParticleView : ViewBase<object>
    {
        /// <summary>
        /// Seconds left before the particle soft-destroys; Update counts it down.
        /// </summary>
        private float lifetime;
        private Vector3 velocity;
        private Vector3 acceleration;
        private Vector3 torque;
        /// <summary>
        /// Current fade value, shown through the x/y scale rather than the sprite alpha;
        /// opacityVelocity is how much it drops per second.
        /// </summary>
        private float opacity;
        private float opacityVelocity;
        private SpriteRenderer spriteRenderer;
        private bool isSetup;
        private float damping;
        /// <summary>
        /// True while WaitToStart holds the particle off-screen; Update skips all motion meanwhile.
        /// </summary>
        private bool isWaiting;
        /// <summary>
        /// Per-second shrink of the x and y scale; 0 turns shrinking off.
        /// </summary>
        private float scaleRate;
        /// <summary>
        /// Lets SoftDestroy reach its base call once; OnInitialize clears it again.
        /// </summary>
        private bool hasBeenSoftDestroyed;

        /// <summary>
        /// Does nothing while the game is paused, after soft destroy, before Setup has finished, or
        /// during the start delay.
        /// </summary>
        public void Update()
        {
            if(GameView.IsPaused)
            {
                return;
            }

            if(this.hasBeenSoftDestroyed)
            {
                return;
            }

            if(!this.isSetup || this.isWaiting)
            {
                return;
            }

            var position = this.transform.localPosition;
            // Position moves by velocity scaled by frame time, while acceleration is added to
            // velocity as a whole amount each frame, not scaled by frame time.
            position += this.velocity * Time.deltaTime;
            this.velocity += this.acceleration;

            var eulerAngles = this.transform.localEulerAngles;
            // The angles grow by 2π × torque × deltaTime; with torque (0, 0, 1) and a 0.016 s
            // frame that adds about 0.1 to z.
            eulerAngles += Mathf.PI * 2f * this.torque * Time.deltaTime;

            this.transform.localPosition = position;
            this.transform.eulerAngles = eulerAngles;


            if(damping > 0)
            {
                // Velocity is multiplied by 1 − damping × deltaTime × 100, so damping 0.01 over a
                // 0.016 s frame keeps 98.4% of it. Once the squared speed drops below 0.1 (speed
                // about 0.32), motion stops and damping is switched off so this block no longer
                // runs.
                this.velocity = this.velocity * (1f - damping * Time.deltaTime * 100);

                if(this.velocity.sqrMagnitude < .1)
                {
                    this.velocity = Vector3.zero;
                    this.damping = 0;
                }
            }

            if(opacityVelocity > 0)
            {
                // Opacity falls linearly, is clamped at 0, and the x/y scale follows it; at
                // opacityVelocity 2, a particle starting at 1 vanishes after 0.5 s. Reaching 0
                // turns the fade off.
                this.opacity = Mathf.Max(0, this.opacity - opacityVelocity * Time.deltaTime);
                var scale = new Vector3(opacity, opacity, 1);
                this.transform.localScale = scale;

                if(this.opacity == 0)
                {
                    this.opacityVelocity = 0;
                }
            }

            this.lifetime -= Time.deltaTime;

            // Expiry clears isSetup and soft-destroys; the shrink step below still runs this
            // frame, and later frames return early.
            if(this.lifetime <= 0)
            {
                this.isSetup = false;
                this.SoftDestroy();
            }

            // Shrinks x and y by scaleRate per second, each floored at 0, while the scale vector's
            // squared length (z included) is above 0.1.
            if(this.scaleRate > 0f)
            {
                var scale = this.transform.localScale;
                if(scale.sqrMagnitude > .1f)
                {
                    scale.x = Mathf.Max(0f, scale.x - this.scaleRate * Time.deltaTime);
                    scale.y = Mathf.Max(0f, scale.y - this.scaleRate * Time.deltaTime);
                    this.transform.localScale = scale;
                }
            }         
        }

        /// <summary>
        /// The guard means repeated calls, whether from expiry or from outside, reach
        /// base.SoftDestroy only once until OnInitialize resets the flag.
        /// </summary>
        public override void SoftDestroy()
        {
            if(this.hasBeenSoftDestroyed)
            {
                return;
            }

            base.SoftDestroy();

            this.hasBeenSoftDestroyed = true;
        }

        protected override void OnInitialize()
        {
            this.hasBeenSoftDestroyed = false;
        }

        /// <summary>
        /// Picks the sprite by using the ParticleName enum's integer value as an index into the
        /// standard particle atlas. It then sets motion, fade, scale, position and color, each
        /// drawn from the description's ranges. isSetup is set last, so Update leaves the particle
        /// alone until every value is in place.
        /// </summary>
        public void Setup(ParticleDescription description)
        {
            this.gameObject.SetActive(true);

            this.lifetime = description.Lifetime;

            this.spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();

            this.spriteRenderer.sprite = Atlases.Instance.StandardParticles[(int)description.ParticleName];

            var sortingLayerId = SortingLayer.NameToID("Default");

            this.spriteRenderer.sortingLayerID = sortingLayerId;

            float velocityMagnitude;
            // velocityMagnitude is non-zero only when a theta range is given; it feeds
            // ScaleWithVelocityFunction below.
            this.velocity = this.GetVelocityFor(description, out velocityMagnitude);
            this.acceleration = description.Acceleration.ToUnityVector();
            this.torque = new Vector3(0, 0, description.Torque);

            opacity = description.StartingOpacity;
            // An empty OpacityVelocityRange means the fixed OpacityVelocity is used; otherwise a
            // random value between X and Y is taken.
            opacityVelocity = description.OpacityVelocityRange.Length == 0 ? description.OpacityVelocity : RandomHelper.RandomBetween(description.OpacityVelocityRange.X, description.OpacityVelocityRange.Y);

            float scale = 1;

            // A ScaleWithVelocityFunction takes precedence over ScaleRange.
            if(description.ScaleWithVelocityFunction != null)
            {
                scale = description.ScaleWithVelocityFunction(velocityMagnitude);
            }
            else
            {
                scale = RandomHelper.RandomBetween(description.ScaleRange.X, description.ScaleRange.Y);
            }

            this.transform.localScale = new Vector3(scale, scale, 1);

            this.damping = description.Damping;

            // Position starts at the parent's origin; logical-space coordinates are then set
            // locally, and other coordinates as a world position.
            this.transform.localPosition = Vector3.zero;
            if(description.CoordinatesAreInLogicalSpace)
            {
                this.transform.localPosition = this.GetPositionFor(description);
            }
            else
            {
                this.transform.position = this.GetPositionFor(description);

                // When the description gives Z 0, local z is forced to 0 after the world
                // placement, since a parent's transform can leave a non-zero local z.
                if(description.Z == 0)
                {
                    var newPosition = this.transform.localPosition;
                    newPosition.z = 0;
                    this.transform.localPosition = newPosition;
                }
            }
            this.gameObject.SetActive(true);

            // A mask of 255 tints the description's RGB by a random 0.5–1 factor at full alpha,
            // e.g. (1, 0.5, 0) × 0.8 gives (0.8, 0.4, 0). Any other mask lets ColorFactory pick a
            // random color.
            if(description.RandomizedColorMask == 255)
            {
                var multiplyColor = RandomHelper.RandomBetween(.5f, 1f);
                var color = new Color(description.ColorRGB.X, description.ColorRGB.Y, description.ColorRGB.Z) * multiplyColor;
                color.a = 1;
                spriteRenderer.color = color;
            }
            else
            {
                this.spriteRenderer.color = ColorFactory.GetRandomColor(description.RandomizedColorMask);
            }

            // A starting opacity below 1 replaces the scale chosen above, so the x/y scale matches
            // the opacity from the start.
            if(description.StartingOpacity < 1)
            {
                var scale2 = new Vector3(description.StartingOpacity, description.StartingOpacity, 1);
                this.transform.localScale = scale2;
            }

            if(description.CreateOverTime > 0 || description.Delay > 0)
            {
                this.isWaiting = true;

                // The wait is Delay plus a random share of CreateOverTime: Delay 0.2 and
                // CreateOverTime 1 give a start between 0.2 and 1.2 s.
                var waitTime = description.Delay + RandomHelper.SharedRandom.RandomBetween(0f, description.CreateOverTime);
                StartCoroutine(this.WaitToStart(waitTime));
            }
            else
            {
                this.isWaiting = false;
            }

            // Reset on each call so a rate from an earlier Setup does not carry over when the
            // description has none.
            this.scaleRate = 0;
            if(description.ScaleRate > 0)
            {
                this.scaleRate = description.ScaleRate;
            }

            this.isSetup = true;
        }

        /// <summary>
        /// Parks the particle at (1000, 1000) for the wait, then puts it back. The saved position
        /// is restored even if the view was destroyed meanwhile, but activation, scale and clearing
        /// isWaiting happen only when it was not.
        /// </summary>
        private IEnumerator WaitToStart(float howLong)
        {
            var position = this.transform.localPosition;

            this.transform.localPosition = new Vector3(1000, 1000);

            yield return new WaitForSeconds(howLong);

            this.transform.localPosition = position;

            if(!this.IsDestroyed)
            {
                this.gameObject.SetActive(true);

                // When the wait ends, scale is set from the current opacity, the same rule the
                // fade uses.
                var scale = new Vector3(this.opacity, this.opacity, 1);
                this.transform.localScale = scale;

                this.isWaiting = false;
            }
        }

        /// <summary>
        /// In logical space both ranges are scaled by 0.6 and the vertical one is negated:
        /// horizontal (−10, 10) gives x in −6..6, and vertical (0, 5) gives y between 0 and −3.
        /// Otherwise the ranges are used as given. Z always comes from the description.
        /// </summary>
        private Vector3 GetPositionFor(ParticleDescription description)
        {
            float x;
            float y;
            if(description.CoordinatesAreInLogicalSpace)
            {
                x = RandomHelper.RandomBetween(description.HorizontalPositionRange.X * .6f, description.HorizontalPositionRange.Y * .6f);
                y = RandomHelper.RandomBetween(-description.VerticalPositionRange.X * .6f, -description.VerticalPositionRange.Y * .6f);
            }
            else
            {
                x = RandomHelper.RandomBetween(description.HorizontalPositionRange.X, description.HorizontalPositionRange.Y);
                y = RandomHelper.RandomBetween(description.VerticalPositionRange.X, description.VerticalPositionRange.Y);
            }

            return new Vector3(x, y, description.Z);
        }

        private Vector3 GetVelocityFor(ParticleDescription description, out float velocityMagnitude)
        {
            // A non-empty VelocityTheta range selects polar velocity; otherwise x and y come from
            // separate ranges and the reported magnitude is 0.
            if (description.VelocityTheta.Length != 0)
            {
                return this.GetVelocityWithTheta(description, out velocityMagnitude);
            }

            velocityMagnitude = 0;
            var x = RandomHelper.RandomBetween(description.HorizontalVelocityRange.X, description.HorizontalVelocityRange.Y);
            var y = RandomHelper.RandomBetween(description.VerticalVelocityRange.X, description.VerticalVelocityRange.Y);
            return new Vector3(x, y, 0);
        }

        private Vector3 GetVelocityWithTheta(ParticleDescription description, out float magnitude)
        {
            var theta = RandomHelper.RandomBetween(description.VelocityTheta.X, description.VelocityTheta.Y);

            magnitude = RandomHelper.RandomBetween(description.VelocityMagnitude.X, description.VelocityMagnitude.Y);

            // Theta is in degrees and is converted to radians; theta 90 with magnitude 2 gives
            // roughly (0, 2, 0). The result has no z component.
            var thetaInRadians = Mathf.PI * theta / 180f;
            return new Vector3(Mathf.Cos(thetaInRadians), Mathf.Sin(thetaInRadians)) * magnitude;
        }
    }
}
