/*
 * Sways the child arrows LeftArrow and RightArrow in opposite horizontal directions around their
 * starting positions, reversing the sway after each second.
 */
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class LeftRightArrowsAnimation : MonoBehaviour
    {
        private float tick;
        private int direction;
        private Vector3 startingLeftPosition;
        private Vector3 startingRightPosition;
        private GameObject leftArrow;
        private GameObject rightArrow;
        private float offset;

        public LeftRightArrowsAnimation() { }

        public void Start() {
            offset = 0f;
            direction = 1;
            tick = Time.time;
            leftArrow = this.transform.FindChild("LeftArrow").gameObject;
            rightArrow = this.transform.FindChild("RightArrow").gameObject;
            startingLeftPosition = leftArrow.transform.localPosition;
            startingRightPosition = rightArrow.transform.localPosition;
        }

        public void Update() {
            // Once more than a second has passed, the phase restarts and the direction flips; 1.02
            // s elapsed becomes 0.02 s into the new phase.
            float tickTime = Time.time - tick;
            if (tickTime > 1) {
                tickTime = tickTime - 1;
                tick = Time.time;
                direction *= -1;
            }

            // The per-frame increment ramps from 0 to 1 over the first quarter second of each
            // phase, then stays at 1; 0.1 s in adds 0.4. offset grows by this amount each frame,
            // so the sway distance depends on the frame count.
            float deltaTime = Mathf.Lerp(0, 1, tickTime * 4);
            offset += deltaTime * direction;
            MoveArrow(leftArrow, startingLeftPosition, -1);
            MoveArrow(rightArrow, startingRightPosition, 1);
        }

        private void MoveArrow(GameObject arrow, Vector3 startingPosition, float direction) {
            Vector3 position = startingPosition;
            // Each unit of offset moves the arrow 0.0125. The left arrow passes -1, so the two
            // arrows move apart or together.
            position.x += 0.0125f * offset * direction;
            arrow.transform.localPosition = position;
        }
    }
}
