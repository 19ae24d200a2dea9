/*
 * Do-nothing IRumbler for controllers that cannot rumble: CanRumble is false, and Update, Rumble
 * and PauseRumble ignore their arguments, so the one shared Instance can serve any caller.
 */
using Bellalin.Common.Models.Input;

namespace Bellalin.Common.Models.Input
{
    public sealed class NullRumbler : IRumbler
    {
        public static readonly NullRumbler Instance = new NullRumbler();

        #region IRumbler

		public bool CanRumble { get { return false; } }

        /// <summary>
        /// Plain stored flag that nothing in this class reads.
        /// </summary>
        public bool DisableRumbleUntilNextInput
        {
            get;
            set;
        }

        public void Update(float elapsedTime)
        {
        }

        public void Rumble(RumbleLevel level, float howLong)
        {
        }

        public void PauseRumble(bool isPaused)
        {
        }

        #endregion
    }
}
