/*
 * Holds three attract-mode timings, stored from the constructor and settable afterwards; nothing
 * checks their sign or order.
 */
namespace Bellalin.Common.Models.Settings {
    public sealed class AttractSettings {
        public AttractSettings(float startTime, float matchTime, float delayTime) {
            StartTime = startTime;
            MatchTime = matchTime;
            DelayTime = delayTime;
        }

        public float StartTime { get; set; }
        public float MatchTime { get; set; }
        public float DelayTime { get; set; }
    }
}
