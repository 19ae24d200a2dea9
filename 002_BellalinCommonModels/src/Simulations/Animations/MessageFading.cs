/*
 * Tweens a single value from fadeFrom to fadeTo over runTime, after a pre-delay, and passes each
 * value to the supplied callback. It has no knowledge of what that value controls.
 */
using System;
using Bellalin.Common.Models.States;
using Bellalin.Common.Models.Tweens;

namespace Bellalin.Common.Models.Simulations.Animations {
    public class MessageFading : TweenBasedState {
        private Action<float> opacityUpdate;
        private float fadeFrom;
        private float fadeTo;
        private float delayTime;
        private float runTime;
        
        public MessageFading(float fadeFrom, float fadeTo, Action<float> opacityUpdate, float delayTime, float runTime) {
            this.fadeFrom = fadeFrom;
            this.fadeTo = fadeTo;
            this.opacityUpdate = opacityUpdate;
            this.delayTime = delayTime;
            this.runTime = runTime;
        }

        public override void GCFlush() {
            base.GCFlush();
            opacityUpdate = null;
        }

        protected override Tween[] CreateTween() {
            var tween = TweenFactory.Tween(fadeFrom, fadeTo, runTime);
            // The delay is carried by the tween's own PreDelay rather than counted down by this
            // state.
            tween.PreDelay = delayTime;
            tween.UpdateHandler = (float value) => opacityUpdate(value);
            return new [] { tween };
        }
    }
}
