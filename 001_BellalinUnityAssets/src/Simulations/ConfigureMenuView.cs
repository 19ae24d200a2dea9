/*
 * Moves a configuration panel. It jitters while the shared shake timer is running, eases up by 0.1
 * when selected and eases back down when deselected.
 */
namespace Bellalin.Unity.Assets.Simulations
{
    using Common.Models.Lobby;
    using Common.Models.Utilities;
    using UnityEngine;
    using Vector3 = UnityEngine.Vector3;

    public class ConfigureMenuView : ViewBase<SimulationToConfigure>
    {
        private Vector3 offset;
        private Vector3 originalPosition;
        private Vector3 selectedPosition;

        public void Update()
        {
            if (this.DataContext.TimeToShake > 0f)
            {
                // The timer lives on the shared data and is counted down here. On the frame it
                // reaches zero, the panel snaps back to its start position with no jitter.
                this.DataContext.TimeToShake -= Time.deltaTime;

                Vector3 shakeDelta = Vector3.zero;
                if (this.DataContext.TimeToShake > 0f)
                {
                    float amplitude = 0.1f;
                    shakeDelta = new Vector3(
                        RandomHelper.SharedRandom.RandomBetween(-amplitude, amplitude),
                        RandomHelper.SharedRandom.RandomBetween(-amplitude, amplitude),
                        0f);
                }

                this.transform.localPosition = this.offset + shakeDelta;
            }

            var position = this.DataContext.IsSelected ? this.selectedPosition : this.originalPosition;
            if (this.transform.localPosition != position)
            {
                var localPosition = this.transform.localPosition;
                float absDelta = System.Math.Abs(position.y - localPosition.y);
                // The step is the gap times deltaTime times 10, capped at the gap so it never
                // overshoots; at 60 fps this covers about a sixth of the remaining gap per frame.
                // Only y is eased.
                float delta = System.Math.Min(absDelta, absDelta * Time.deltaTime * 10f);

                localPosition.y += delta * System.Math.Sign(position.y - localPosition.y);
                this.transform.localPosition = localPosition;
            }
        }

        protected override void OnInitialize()
        {
            // offset and originalPosition hold the same start point, so the shake also resets x
            // and z to it.
            this.offset = this.transform.localPosition;
            this.originalPosition = this.transform.localPosition;
            this.selectedPosition = this.originalPosition + new Vector3(0f, 0.1f);
        }
    }
}
