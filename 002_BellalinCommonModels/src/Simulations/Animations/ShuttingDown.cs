/*
 * Takes a simulation out of play. On entry it switches the simulation to WaitingToLeave, raises
 * Defeated unless it was already Defeated, and plays the disappear sound. It then fades opacity to
 * 0 and moves Y to -24 over runTime, and marks the simulation removed when the fade finishes.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.Simulations.Animations {
    internal class ShuttingDown : TweenBasedState {
        private Simulation simulation;
        private float runTime;
        private ISoundPlayer soundPlayer;

        public ShuttingDown(Simulation simulation, float runTime, ISoundPlayer soundPlayer) {
            this.simulation = simulation;
            this.runTime = runTime;
            this.soundPlayer = soundPlayer;
        }

        public override void GCFlush() {
            base.GCFlush();
            simulation = null;
        }

        protected override void OnEnter() {
            // The previous state is captured before it is overwritten, because the check below
            // needs it. A simulation that was already Defeated does not raise Defeated a second
            // time.
            var prevState = simulation.SimulationState;
            simulation.SimulationState = SimulationState.WaitingToLeave;
            if (prevState != SimulationState.Defeated) {
                simulation.RaiseDefeated();
            }
            soundPlayer.Play(SoundEffect.BoardDisappear);
        }

        protected override Tween[] CreateTween() {
            var opacityTween = TweenFactory.Tween(simulation.Opacity, 0, runTime);
            opacityTween.UpdateHandler = (float value) => {
                simulation.Opacity = value;
            };
            // Only the opacity tween has a finished handler, so MarkAsRemoved is tied to the end
            // of the fade.
            opacityTween.FinishedHandler = () => simulation.MarkAsRemoved();
            var positionTween = TweenFactory.Tween(simulation.Y, -24f, runTime);
            positionTween.UpdateHandler = (float value) => {
                simulation.Y = value;
            };
            return new [] { opacityTween, positionTween };
        }
    }
}
