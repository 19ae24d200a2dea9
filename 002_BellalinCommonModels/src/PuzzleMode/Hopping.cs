/*
 * Animates the player's hop on the selected level. After a half-second wait and the hop sound, the
 * avatar's Y offset follows a ballistic arc, bounces once at height 0, then settles at a landing
 * height that depends on the level type. A half-second post-hop delay follows, after which the
 * overworld auto-moves to the next level. If the overworld says to wait, the state locks and polls
 * each frame until it may proceed. The selected level's IsPendingHop and TimesSquashed are set
 * during the hop and reset at the end.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.PuzzleMode
{
    class Hopping : IOverworldState
    {
        const float TimeToRun = 0.1f;
        const float Offset = 0.5f;
        /// <summary>
        /// Launch speed for every hop. With gravity of 20 per second squared, the arc peaks 4² / (2
        /// · 20) = 0.4 above its start.
        /// </summary>
        const float StartVelocity = 4;

        readonly OverworldAvatar avatar;

        float delay = 0;
        float postHopDelay = 0;
        float timeRemaining = 0;
        /// <summary>
        /// Bounces left. A landing with pingPong above zero launches again, and it goes negative
        /// once the final landing is done.
        /// </summary>
        int pingPong = 0;

        float offset = 0;
        bool automaticallyStartNextMatch;
        Bellalin.Common.Models.Games.States.Overworld overworld;
        float yVelocity;
        bool isLocked;
        float deltaPosition;
        private ISoundPlayer soundPlayer;

        public Hopping(OverworldAvatar avatar, Bellalin.Common.Models.Games.States.Overworld overworld, bool automaticallyStartNextMatch, ISoundPlayer soundPlayer) : this(avatar, overworld, automaticallyStartNextMatch, false, soundPlayer)
        { }

        public Hopping(OverworldAvatar avatar, Bellalin.Common.Models.Games.States.Overworld overworld, bool automaticallyStartNextMatch, bool hopOnce, ISoundPlayer soundPlayer)
        {
            this.avatar = avatar;
            this.overworld = overworld;
            this.automaticallyStartNextMatch = automaticallyStartNextMatch;
            this.pingPong = hopOnce ? 1 : 1;
            this.soundPlayer = soundPlayer;
        }

        public OverworldState Id { get { return OverworldState.Hopping; } }

        public bool IsComplete { get; set; }

        public bool SkipFlush { get; set; }

        public void GCFlush()
        {
        }

        public void Enter()
        {
            IsComplete = false;
            delay = 0.5f;
            timeRemaining = TimeToRun;
            offset = Offset;
            overworld.ShouldHighlightLevel = false;
            overworld.SelectedLevel.IsPendingHop = true;

            if (pingPong == 1)
                offset /= 2;

            yVelocity = StartVelocity;
            // -1 means the post-hop countdown has not started. Update sets it to 0.5 after the
            // final landing.
            postHopDelay = -1;
            isLocked = false;

            deltaPosition = 0;
            // Final resting height: 0 on boss-battle levels and 0.1 lower on every other type.
            switch (overworld.SelectedLevel.LevelType)
            {
                case LevelType.BossBattle: deltaPosition = 0; break;
                case LevelType.Standard:
                default: deltaPosition = -0.1f; break;
            }
        }

        public void Update(ref float elapsedTime)
        {
            if (IsComplete)
                return;

            // During the opening delay the method returns before clearing elapsedTime, so the
            // caller's time is not consumed. The sound plays on the frame the delay runs out.
            if (delay > 0)
            {
                delay -= elapsedTime;
                if (delay <= 0)
                {
                    soundPlayer.Play(SoundEffect.HopInOverworld);
                }

                return;
            }

            // Post-hop phase: when the countdown runs out, either finish and auto-move now or lock
            // if the overworld asks to wait.
            if (postHopDelay >= 0)
            {
                postHopDelay -= elapsedTime;
                if (postHopDelay <= 0)
                {
                    if (!overworld.ShouldWaitToAutoMove)
                    {
                        postHopDelay = 0;
                        overworld.SelectedLevel.IsPendingHop = false;
                        overworld.SelectedLevel.TimesSquashed = 0;
                        overworld.AutomaticallyMoveToNextLevel(automaticallyStartNextMatch);
                        overworld.PlayerAvatar.AvatarPosition = overworld.GetPositionForCurrentLevel();
                        overworld.PlayerAvatar.AvatarYOffset = 0;
                        IsComplete = true;
                    }
                    else
                    {
                        isLocked = true;
                    }
                }
                return;
            }

            // Locked: checked every frame until ShouldWaitToAutoMove clears, then runs the same
            // reset and auto-move as the post-hop branch.
            if (isLocked)
            {
                if (!overworld.ShouldWaitToAutoMove)
                {
                    overworld.SelectedLevel.IsPendingHop = false;
                    overworld.SelectedLevel.TimesSquashed = 0;
                    overworld.PlayerAvatar.AvatarPosition = overworld.GetPositionForCurrentLevel();
                    overworld.PlayerAvatar.AvatarYOffset = 0;
                    overworld.AutomaticallyMoveToNextLevel(automaticallyStartNextMatch);
                    IsComplete = true;
                }

                return;
            }

            // Gravity is applied to the velocity before this frame's step is computed.
            yVelocity -= 20 * elapsedTime;
            float deltaYOffset = yVelocity * elapsedTime;

            bool pinging = false;
            // The first landing targets 0. Once bounces are used up, the landing target is
            // deltaPosition.
            float targetY = pingPong > 0 ? 0 : deltaPosition;

            // A landing is detected only while falling, when this frame's step would pass below
            // the target.
            if ((avatar.AvatarYOffset + deltaYOffset) < targetY && yVelocity < 0)
            {
                deltaYOffset = avatar.AvatarYOffset;
                pinging = pingPong > 0;
                pingPong--;

                // Each landing counts a squash, starts a TimeToRun-long shake and snaps the player
                // to the current level's position.
                overworld.SelectedLevel.TimesSquashed++;
                overworld.ShakeTimer = TimeToRun;
                overworld.PlayerAvatar.AvatarPosition = overworld.GetPositionForCurrentLevel();
            }

            avatar.AvatarYOffset += deltaYOffset;

            // Trace with pingPong 1. The first landing sets pinging and drops pingPong to 0,
            // relaunching at StartVelocity. The second landing drops it to -1, pins the offset to
            // targetY and starts the 0.5 s post-hop delay.
            if (pinging)
                yVelocity = StartVelocity;
            else if (pingPong < 0)
            {
                avatar.AvatarYOffset = targetY;
                postHopDelay = 0.5f;
            }

            elapsedTime = 0;
        }

        public void Refresh()
        {
        }
    }
}
