/*
 * Animates one handicap weight that either drops into place from above or shrinks away, counting
 * each running animation in the model's HandicapLocks. FallTo and RemoveWeight start the
 * animations. Update advances the active one each frame and releases its lock when it completes.
 * SoftDestroy releases the lock if the view is torn down mid-animation. A fall in progress ignores
 * RemoveWeight, while FallTo takes over from a shrink and hands back the shrink's lock.
 */
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Tweens.Easings;
using Bellalin.Unity.Assets.Resources;
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class HandicapWeightView : ViewBase<SimulationToConfigure>
    {
        /// <summary>
        /// Caps the downward speed and is also the gravity FallTo sets.
        /// </summary>
        private const float maxVelocity = 60.0f;
        private bool isFalling = false;
        private bool isFlying = false;

        private Vector3 startingPosition;
        private Vector3 targetPosition;
        private Vector3 position;
        private Vector3 velocity;
        private Vector3 acceleration;
        private int bounce;

        private float timer;

        private GameObjectPlus shadow;
        private float flyTimer;

        public HandicapWeightView() { }

        public void Update() {

            if (isFalling) {
                Vector3 remaining = targetPosition - position;
                // While distance remains, acceleration feeds velocity, fall speed is clamped at
                // 60, and the weight moves; once it sits on the target, the fall ends and its lock
                // is released.
                if (remaining.sqrMagnitude > 0) {
                    velocity += acceleration * Time.deltaTime;
                    velocity.y = Mathf.Max(-maxVelocity, velocity.y);

                    Vector3 step = velocity * Time.deltaTime;
                    // A downward step longer than the remaining height is cut so the weight lands
                    // exactly on the target, e.g. 0.4 left with a 0.6 step lands after 0.4.
                    if (step.y < 0 && Mathf.Abs(step.y) > Mathf.Abs(remaining.y)) {
                        step = remaining;
                    }

                    position += step;
                    Vector3 difference2 = targetPosition - position;

                    // On landing with a bounce left, the weight launches upward at 5 per remaining
                    // bounce and is lifted by 0.01, so the next frame still sees distance left;
                    // FallTo allows one bounce.
                    if (difference2.sqrMagnitude == 0 && bounce > 0) {
                        velocity = new Vector3(0, 5 * bounce);
                        position.y += 0.01f;
                        bounce--;
                    }
                    this.transform.localPosition = position;
                }
                else {
                    isFalling = false;
                    DataContext.HandicapLocks -= 1;
                }

                // The shadow fades in over the last 0.5 units: 0.3 away gives squared distance
                // 0.09 and opacity (0.25 - 0.09) / 0.25 = 0.64.
                if (remaining.sqrMagnitude > 0.25f) {
                    shadow.SetOpacity(0);
                }
                else {
                    shadow.SetOpacity((0.25f - remaining.sqrMagnitude) / 0.25f);
                }
            }
            else if (isFlying) {
                // Shrinks from full size to a quarter in x and y over 0.5 seconds, shaped by the
                // BackIn easing, then hides the object and releases its lock.
                flyTimer += Time.deltaTime;
                Vector3 initialScale = Vector3.one;

                Vector3 finalScale = new Vector3(.25f, .25f, 1f);
                Vector3 delta = finalScale - initialScale;
                float duration = .5f;
                this.transform.localScale = initialScale + (ElasticEasing.BackIn(0, 1, duration, flyTimer) * delta);

                if (duration <= flyTimer) {
                    isFlying = false;
                    this.gameObject.SetActive(false);
                    DataContext.HandicapLocks -= 1;
                }
            }
        }

        /// <summary>
        /// Starts the drop at height 11 straight above the target, moving downward at 10, and
        /// resets scale and rotation that a shrink may have changed.
        /// </summary>
        public void FallTo(Vector3 position) {
            shadow = new GameObjectPlus(this.transform.FindChild("Shadow").gameObject);
            DataContext.HandicapLocks += 1;
            shadow.SetOpacity(0f);

            // A running shrink holds its own lock; it is released because the fall replaces it.
            if (isFlying) {
                DataContext.HandicapLocks -= 1;
            }
            isFlying = false;
            isFalling = true;
            startingPosition = this.position = new Vector3(position.x, 11);
            targetPosition = position;
            bounce = 1;

            velocity = new Vector3(0, -10);
            acceleration = new Vector3(0, -maxVelocity);
            this.transform.localPosition = startingPosition;
            this.transform.localScale = Vector3.one;
            this.transform.eulerAngles = Vector3.zero;

        }

        public void RemoveWeight(int i) {
            // Ignored while either animation runs or the object is hidden; otherwise starts the
            // shrink from the current position and takes a lock.
            if (isFalling || isFlying || !this.gameObject.activeSelf) {
                return;
            }

            isFlying = true;
            flyTimer = 0f;
            velocity = new Vector3(-2 * (4 - i), 8 * (i + 1));
            timer = 0.5f;
            acceleration = new Vector3(0, -2);
            position = this.transform.localPosition;
            DataContext.HandicapLocks += 1;
        }

        public override void SoftDestroy() {
            // Releases the lock held by a running animation, if any.
            if (isFalling || isFlying) {
                isFalling = false;
                isFlying = false;
                DataContext.HandicapLocks -= 1;
            }
            base.SoftDestroy();
        }

        protected override void OnInitialize() {

        }
    }
}
