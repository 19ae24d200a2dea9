/*
 * Drives vibration on every connected, vibration-capable joystick of one Rewired player, using a
 * fixed force per RumbleLevel. Rumble sets force and duration, and the per-frame Update counts the
 * duration down. Update also caps continuous rumbling at half a second. PauseRumble silences the
 * pads and later replays the stored level with the remaining time.
 */
namespace Bellalin.Unity.Assets.Input
{
    using System;
    using Bellalin.Common.Models.Input;
    using Rewired;




    public class RewiredRumbler : IRumbler
    {

        private const float MaxRumbleForce = 1.0f;
        private const float MaxRumbleTime = 0.5f;

        private float rumbleTimer;
        /// <summary>
        /// Summed across Rumble calls and reset only by RumbleLevel.None, so back-to-back rumbles
        /// share one 0.5 s cap.
        /// </summary>
        private float elapsedRumbleTime;
        private bool isRumblePaused;
        private RumbleLevel rumbleLevel;
        private Player player;
        private float timeSinceLastRumbleAutoClear;

        public RewiredRumbler(Player player)
        {
            this.player = player;
            this.timeSinceLastRumbleAutoClear = 0f;
        }

        public bool CanRumble
        {
            get
            {
                int joyStickCount = player.controllers.joystickCount;
                for (int i = 0; i < joyStickCount; ++i)
                    if (player.controllers.Joysticks[i].supportsVibration && player.controllers.Joysticks[i].isConnected)
                        return true;

                return false;
            }
        }

        public bool DisableRumbleUntilNextInput { get; set; }

        public void Update(float elapsedTime)
        {
            if (!isRumblePaused && rumbleTimer > 0)
            {
                rumbleTimer -= elapsedTime;
                elapsedRumbleTime += elapsedTime;
                // Example: Rumble(Small, 2) with 0.1 s frames stops after the sixth update, since
                // 0.6 exceeds MaxRumbleTime while 1.4 s of the timer remain.
                if (rumbleTimer <= 0 || elapsedRumbleTime > MaxRumbleTime)
                    Rumble(RumbleLevel.None, 0f);
            }
            else
            {
                // While idle or paused, a zero-force Rumble is reissued whenever more than 0.5 s
                // have passed since the last Rumble call. That also resets the stored level and
                // timer, so unpausing after a longer pause replays nothing.
                timeSinceLastRumbleAutoClear += elapsedTime;
                if (timeSinceLastRumbleAutoClear > MaxRumbleTime)
                    Rumble(RumbleLevel.None, 0f);
            }
        }

        public void Rumble(RumbleLevel level, float howLong)
        {
            float force = 0;
            switch (level)
            {
                case RumbleLevel.None:
                    elapsedRumbleTime = 0f;
                    force = 0.0f;
                    break;
                case RumbleLevel.Small:
                    force = 0.5f;
                    break;
                case RumbleLevel.Medium:
                    force = 0.75f;
                    break;
                case RumbleLevel.WhoaNelly:
                    force = MaxRumbleForce;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("level");
            }

            rumbleTimer = howLong;
            timeSinceLastRumbleAutoClear = 0f;
            rumbleLevel = level;

            SetVibration(force);
        }

        public void PauseRumble(bool isPaused)
        {
            isRumblePaused = isPaused;
            if (isRumblePaused)
            {
                SetVibration(0f);
            }
            else
            {
                Rumble(rumbleLevel, rumbleTimer);
            }
        }

        private void SetVibration(float force)
        {
            var joyStickCount = player.controllers.joystickCount;
            for (int i = 0; i < joyStickCount; ++i)
            {
                if (player.controllers.Joysticks[i].supportsVibration && player.controllers.Joysticks[i].isConnected)
                    player.controllers.Joysticks[i].SetVibration(force, force);
            }
        }
    }
}
