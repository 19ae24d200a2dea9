/*
 * Animates a sprite by stepping through Frames and reversing direction at either end, so the
 * sequence plays forward and back. Start resets the index, direction and timer; Update advances
 * one frame whenever more than TimePerFrame seconds have passed.
 */
using UnityEngine;

namespace Bellalin.Unity.Assets.Simulations
{
    public class ThumbstickAnimation : MonoBehaviour
    {
        public Sprite[] Frames;
        public float FramesPerSecond = 48f;
        public bool YoYos = false;

        private float tick;
        private int frameIndex;
        private int direction;

        private SpriteRenderer spriteRenderer;

        public float TimePerFrame
        {
            // Equals Frames.Length / FramesPerSecond; for example, 24 frames at 48 give 0.5
            // seconds between advances.
            get { return 1f / FramesPerSecond * Frames.Length; }
        }

        public void Start()
        {
            direction = 1;
            frameIndex = 0;
            tick = Time.time;
            spriteRenderer = (SpriteRenderer)GetComponent<Renderer>();
        }

        public void Update()
        {
            if ((Time.time - tick) > TimePerFrame)
            {
                tick = Time.time;
                AdvanceFrame();
            }
        }

        private void AdvanceFrame()
        {
            int tryframeIndex = frameIndex + direction;
            // At an end the direction flips; with a single frame the clamp keeps the index at 0.
            if (tryframeIndex < 0 || tryframeIndex > (Frames.Length - 1))
            {
                direction *= -1;
                tryframeIndex = Mathf.Clamp(frameIndex + direction, 0, Frames.Length - 1);
            }

            frameIndex = tryframeIndex;
            spriteRenderer.sprite = Frames[frameIndex];
        }
    }
}
