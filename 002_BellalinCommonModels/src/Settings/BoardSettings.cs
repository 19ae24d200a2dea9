/*
 * Holds six float values for board timing, shaking, ground height and the press-start fade. All
 * are stored unchanged and can be reassigned through public setters.
 */
namespace Bellalin.Common.Models.Settings {
    public sealed class BoardSettings {
        public BoardSettings(float timeToAddRow, float shakeDistance, float groundY, float targetArrowDisplayTimeInSeconds, float pressStartFadeStartTime, float pressStartFadeDuration) {
            TimeToAddRow = timeToAddRow;
            ShakeDistance = shakeDistance;
            GroundY = groundY;
            TargetArrowDisplayTimeInSeconds = targetArrowDisplayTimeInSeconds;
            PressStartFadeStartTime = pressStartFadeStartTime;
            PressStartFadeDuration = pressStartFadeDuration;
        }

        public float TimeToAddRow { get; set; }
        public float ShakeDistance { get; set; }
        public float GroundY { get; set; }
        public float TargetArrowDisplayTimeInSeconds { get; set; }
        /// <summary>
        /// The fade start and the fade duration are kept as separate values. Nothing here adds them
        /// together or checks that either is positive.
        /// </summary>
        public float PressStartFadeStartTime { get; set; }
        public float PressStartFadeDuration { get; set; }
    }
}
