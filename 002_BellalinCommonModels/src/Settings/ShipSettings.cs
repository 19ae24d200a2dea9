/*
 * Mutable set of ship timing values plus an integer step count, all filled by one constructor
 * call. Every property has a public setter and no validation, so values can be changed after
 * construction and any number, including a negative one, is kept as given.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class ShipSettings
    {
        public ShipSettings(float movementTime, float wrappingTime, float reloadTime, float fadeInTime, float destructionTime,
            float danceTime, int danceSteps, float dropOutTime)
        {
            this.MovementTime = movementTime;
            this.WrappingTime = wrappingTime;
            this.ReloadTime = reloadTime;
            this.FadeInTime = fadeInTime;
            this.DestructionTime = destructionTime;
            this.DanceTime = danceTime;
            this.DanceSteps = danceSteps;
            this.DropOutTime = dropOutTime;
        }

        public float MovementTime { get; set; }
        public float WrappingTime { get; set; }
        public float ReloadTime { get; set; }
        public float FadeInTime { get; set; }
        public float DestructionTime { get; set; }
        public float DanceTime { get; set; }
        public int DanceSteps { get; set; }
        public float DropOutTime { get; set; }
    }
}
