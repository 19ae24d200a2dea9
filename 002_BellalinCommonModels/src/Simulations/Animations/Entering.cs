/*
 * Drops a simulation onto a target Y with a bouncing motion, after an optional delay. Reset must
 * run before Enter, because it supplies the simulation, the sound player and the delay, and it
 * reads the starting Y. Each Update first uses up the delay, then advances velocity under constant
 * acceleration. Each landing reverses the velocity at a third of its size, until the bounce is
 * small enough to stop.
 */
using System;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Simulations.Animations {
    internal class Entering : IState {
        public bool IsComplete { get; private set; }
        public bool SkipFlush { get; set; }
        private const float YAcceleration = 59.999996f;
        private const float StartingYVelocity = 16f;
        
        private ISimulation simulation;
        private float delayTime;
        private float yPosition;
        private float yVelocity;
        private float targetY;
        private ISoundPlayer soundPlayer;

        public void GCFlush() {
            simulation = null;
            soundPlayer = null;
        }

        public void Reset(ISimulation simulation, float targetY, float delayTime, ISoundPlayer soundPlayer) {
            this.simulation = simulation;
            this.delayTime = delayTime;
            yVelocity = StartingYVelocity;
            yPosition = this.simulation.Y;
            this.targetY = targetY;
            IsComplete = false;
            this.soundPlayer = soundPlayer;
        }

        public void Enter() {
            // With no delay, the bounce sound plays on entry. Otherwise Update plays it when the
            // delay runs out.
            if (delayTime == 0) {
                soundPlayer.Play(SoundEffect.SimulationBounce);
            }
        }

        public void Update(ref float elapsedTime) {
            if (delayTime > 0) {
                // When the frame's time covers the remaining delay, the leftover time is discarded
                // and motion begins on the next Update.
                if (elapsedTime > delayTime) {
                    delayTime = 0;
                    soundPlayer.Play(SoundEffect.SimulationBounce);
                    return;
                } else {
                    delayTime -= elapsedTime;
                    return;
                }
            }
            
            yPosition = yPosition + yVelocity * elapsedTime;
            yVelocity = yVelocity + YAcceleration * elapsedTime;
            simulation.Y = yPosition;
            
            // A landing counts only while the velocity is positive, so the upward leg of a bounce
            // that passes targetY is not caught. Example: landing at 30 gives -10. The next
            // landing at about 10 gives -3.33, which is below 6, so the state completes.
            if (simulation.Y >= targetY && yVelocity > 0) {
                simulation.Y = targetY;
                yPosition = targetY;
                yVelocity = -Math.Abs(yVelocity / 3);
                if (Math.Abs(yVelocity) < 6) {
                    yVelocity = 0;
                    IsComplete = true;
                }
            }
            
            // Zeroes the caller's elapsedTime once motion runs, so this state consumes the whole
            // frame. The delay branches leave it untouched.
            elapsedTime = 0;
        }
    }
}
