/*
 * Holds two timing values set through the constructor plus ShouldRevertToRobot, which the
 * constructor leaves false; all three have public setters and can change later.
 */
namespace Bellalin.Common.Models.Settings
{
    public sealed class LocalPlayerSettings
    {
        public float TimeTillRevertToRobot { get; set; }

        public float TimeTillHint { get; set; }

        public bool ShouldRevertToRobot { get; set; }

        public LocalPlayerSettings(float timeTillRevertToRobot, float timeTillHint)
        {
            this.TimeTillRevertToRobot = timeTillRevertToRobot;
            this.TimeTillHint = timeTillHint;
        }
    }
}
