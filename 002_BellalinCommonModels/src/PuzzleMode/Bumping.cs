/*
 * Plays a short bump animation after the cannot-change-level sound. The avatar's offset slides a
 * little toward the given column/row direction and then back. Enter arms a countdown, Update
 * drives it out and back, and pingPong counts the legs still to run.
 */
using System;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode
{
    internal class Bumping : IOverworldState
    {
        const float TimeToRun = 0.1f;
        /// <summary>
        /// Peak displacement. With col 1 and row 0, the X offset peaks at 0.2 while the Y offset
        /// stays 0.
        /// </summary>
        const float Offset = 0.2f;

        readonly OverworldAvatar avatar;

        float timeRemaining = 0;
        /// <summary>
        /// Legs left after the current one. Odd values move outward and even values move back.
        /// </summary>
        int pingPong = 0;
        readonly int col, row;
        private ISoundPlayer soundPlayer;

        public Bumping(OverworldAvatar avatar, int col, int row, ISoundPlayer soundPlayer)
        {
            this.soundPlayer = soundPlayer;
            this.avatar = avatar;
            this.col = col;
            this.row = row;
        }

        public OverworldState Id { get { return OverworldState.Bumping; } }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
            // Drops the sound player reference, which Enter uses to play the bump sound.
            this.soundPlayer = null;
        }

        public void Enter()
        {
            this.soundPlayer.Play(SoundEffect.CannotChangeLevel);
            IsComplete = false;
            timeRemaining = TimeToRun;
            pingPong = 1;
        }

        public void Update(ref float elapsedTime)
        {
            if (IsComplete) return;
            // Odd pingPong runs the timer down, so the interpolant rises toward 1 and the avatar
            // moves out. Even pingPong runs it back up, so the avatar returns.
            float toSubtract = pingPong % 2 == 1 ? (elapsedTime) : (-elapsedTime);
            timeRemaining = Math.Min(TimeToRun, Math.Max(0, timeRemaining - toSubtract));
            float interpolant = 1 - (timeRemaining / TimeToRun);

            avatar.AvatarXOffset = col * Offset * interpolant;
            avatar.AvatarYOffset = -row * Offset * interpolant;

            // A leg ends each time the timer hits either clamp. pingPong goes from 1 to 0 at the
            // far point, and reaching TimeToRun again with pingPong 0 completes the state.
            if (timeRemaining <= 0 || timeRemaining >= TimeToRun)
            {
                if (pingPong > 0)
                    pingPong--;
                else
                    IsComplete = true;
            }

            // Consumes the caller's frame time through the ref parameter.
            elapsedTime = 0;
        }

        public void Refresh()
        {
        }
    }
}
