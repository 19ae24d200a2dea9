/*
 * Drives vibration at a RumbleLevel for a set time, with pausing and a flag that disables rumble
 * until the next input.
 */
namespace Bellalin.Common.Models.Input
{
    public interface IRumbler
    {
        bool CanRumble { get; }
        bool DisableRumbleUntilNextInput { get; set; }

        void Update(float elapsedTime);

        void Rumble(RumbleLevel level, float howLong);

        void PauseRumble(bool isPaused);
    }
}
