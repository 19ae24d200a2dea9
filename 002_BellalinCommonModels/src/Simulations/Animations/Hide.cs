/*
 * Fades a simulation to zero opacity while moving its Y to -24, both over runTime, and plays the
 * board-disappear sound on entry. The tweens start from the Opacity and Y read when CreateTween
 * runs, and TweenBasedState drives them.
 */
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.Simulations.Animations {
    internal class Hide : TweenBasedState {
        private Simulation simulation;
        private float runTime;
        private ISoundPlayer soundPlayer;

        public Hide(Simulation simulation, float runTime, ISoundPlayer soundPlayer) {
            this.simulation = simulation;
            this.runTime = runTime;
            this.soundPlayer = soundPlayer;
        }

        public override void GCFlush() {
            base.GCFlush();
            simulation = null;
        }

        protected override void OnEnter() {
            soundPlayer.Play(SoundEffect.BoardDisappear);
        }

        /// <summary>
        /// Both tweens share runTime, so the fade and the move end together. Unlike ShuttingDown,
        /// nothing here marks the simulation removed or changes its SimulationState.
        /// </summary>
        protected override Tween[] CreateTween() {
            var opacityTween = TweenFactory.Tween(simulation.Opacity, 0, runTime);
            opacityTween.UpdateHandler = (float value) => {
                simulation.Opacity = value;
            };
            var positionTween = TweenFactory.Tween(simulation.Y, -24f, runTime);
            positionTween.UpdateHandler = (float value) => {
                simulation.Y = value;
            };
            return new[] { opacityTween, positionTween };
        }
    }
}
