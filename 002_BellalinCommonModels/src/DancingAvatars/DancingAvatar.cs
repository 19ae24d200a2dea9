/*
 * Animates one player's avatar as a set of separately placed parts by evaluating DanceMotion
 * objects against an accumulated clock. Event methods set a default motion that plays
 * indefinitely, plus a FIFO queue of timed moves. Update advances the clock, starts the next
 * queued move or the default when the mixer has no previous motion and the switch time has passed,
 * and then composes the active motion's offsets into the public pose properties. Create maps a
 * player's state onto the event methods. Update does nothing unless IsEnabled and IsLoaded are
 * both set.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Lobby;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.DancingAvatars
{
    public class DancingAvatar : IPlayerHost
    {
        // The minimum we want to allow transition to be, to prevent any weirdness where the avatars
        // snap to a new animation too close to the end of an old one or something.
        private const float MinimumTransitionTime = 0.1f;

        // These just cycle through to make sure that we see each celebration in a reasonably regular
        // pattern.
        private static int celebrationAnimationSpinner = 0;

        /// <summary>
        /// The switch time starts at float.MaxValue, so nothing is scheduled until a move is queued
        /// or the default changes. The mixer is built with the same default type.
        /// </summary>
        public DancingAvatar()
        {
            this.defaultDanceMotionType = DanceMotionType.MarchStandard;
            this.danceQueue = new Queue<DanceMotionTiming>();
            this.totalTime = 0;
            this.nextQueuedSwitchTime = float.MaxValue;
            this.defaultTransitionTime = 1;
            this.danceMotionMixer = new DanceMotionMixer(this.defaultDanceMotionType);
        }

        public bool IsEnabled { get; set; }

        public bool IsLoaded { get; set; }

        public int Slot { get; set; }

        public bool BringAvatarToForeground { get; set; }

        public bool CanChangeAvatar { get; set; }

        public Vector2 TorsoPosition { get; private set; }

        public float TorsoRotation { get; private set; }

        public Vector2 HeadPosition { get; private set; }

        public float HeadRotation { get; private set; }

        public Vector2 LeftFootPosition { get; private set; }

        public float LeftFootRotation { get; private set; }

        public Vector2 RightFootPosition { get; private set; }

        public float RightFootRotation { get; private set; }

        public Vector2 LeftHandPosition { get; private set; }

        public float LeftHandRotation { get; private set; }

        public float LeftHandScale { get; private set; }

        public Vector2 RightHandPosition { get; private set; }

        public float RightHandRotation { get; private set; }

        public float RightHandScale { get; private set; }

        public HandType LeftHandType { get; private set; }

        public HandType RightHandType { get; private set; }

        public float ShadowOpacity { get; private set; }

        /// <summary>
        /// Starts at -1, so assigning any real index counts as a change.
        /// </summary>
        private int characterIndex = -1;

        public int CharacterIndex
        {
            get
            {
                return this.characterIndex;
            }

            set
            {
                // Changing the index clears IsLoaded, which makes Update return early and freezes
                // the clock until IsLoaded is set again. Setting the same value leaves IsLoaded
                // untouched.
                if (this.characterIndex != value)
                {
                    this.characterIndex = value;
                    this.IsLoaded = false;
                }
            }
        }

        public EmotionType EmotionType { get; set; }

        public bool ShouldHide { get; set; }

        public PedestalType? PedestalType { get; set; }

        public float Delay { get; set; }

        public IPlayer Player { get; private set; }

        /// <summary>
        /// Robots never take the unready path: unless they are reacting to a first-run result, they
        /// get OnReady. Humans with an achievement clap or dance regardless of isFirstRun. Other
        /// humans react to a pedestal result or a solo win only on the first run and otherwise
        /// follow PlayerState.
        /// </summary>
        public static DancingAvatar Create(IPlayer player, bool isFirstRun)
        {
            DancingAvatar avatar = new DancingAvatar();
            avatar.CanChangeAvatar = true;
            avatar.CharacterIndex = player.CharacterIndex;
            avatar.IsEnabled = true;
            avatar.Slot = player.Slot;
            avatar.PedestalType = player.GamePerformance.PedestalType;
            avatar.Player = player;

            // Apply the dancing state from the player
            if (player.IsRobot)
            {
                // A null PedestalType becomes the enum's default value here rather than failing.
                if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsWinner())
                {
                    avatar.OnVictory(true);
                }
                else if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsDefeated())
                {
                    avatar.OnDefeated(true, player.GamePerformance.IsInLastPlace);
                }
                else
                {
                    avatar.OnReady();
                }
            }
            else if (player.GamePerformance.IsAchievement)
            {
                if (player.GamePerformance.IsClappingAchievement)
                {
                    avatar.Clap();
                }
                else
                {
                    avatar.Dance();
                }
            }
            else
            {
                if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsWinner())
                {
                    avatar.OnVictory(false);
                }
                else if (isFirstRun && player.GamePerformance.PedestalType.GetValueOrDefault().IsDefeated())
                {
                    avatar.OnDefeated(false, player.GamePerformance.IsInLastPlace);
                }
                else if (isFirstRun && player.GamePerformance.IsSoloWinner)
                {
                    avatar.OnVictory(false);
                }
                else if (player.PlayerState == PlayerState.Ready)
                {
                    avatar.OnReady();
                }
                else
                {
                    avatar.OnUnready();
                }
            }

            return avatar;
        }

        /// <summary>
        /// Transition times below 0.1 are raised to 0.1, and the time is stored even when the type
        /// is unchanged. A new type switches immediately only when no timed move is pending;
        /// otherwise it takes effect once the queue drains.
        /// </summary>
        public void SetDefaultDanceMotion(DanceMotionType danceMotionType, float transitionTime)
        {
            if (transitionTime < DancingAvatar.MinimumTransitionTime)
            {
                transitionTime = DancingAvatar.MinimumTransitionTime;
            }

            this.defaultTransitionTime = transitionTime;
            if (this.defaultDanceMotionType != danceMotionType)
            {
                this.defaultDanceMotionType = danceMotionType;

                // If we are not currently in a timed dance move .. update the timing to start a new dance move now
                if (this.nextQueuedSwitchTime == float.MaxValue)
                {
                    this.nextQueuedSwitchTime = 0;
                }
            }
        }

        /// <summary>
        /// When nothing is scheduled, the switch time is set to 0 so the next Update dequeues this
        /// move. When a move is already timed, the new one waits its turn.
        /// </summary>
        public void AddDanceMotionToQueue(DanceMotionType danceMotionType, float duration, float transitionInTime)
        {
            if (transitionInTime < DancingAvatar.MinimumTransitionTime)
            {
                transitionInTime = DancingAvatar.MinimumTransitionTime;
            }

            this.danceQueue.Enqueue(new DanceMotionTiming(danceMotionType, duration, transitionInTime));
            if (this.nextQueuedSwitchTime == float.MaxValue)
            {
                this.nextQueuedSwitchTime = 0;
            }
        }

        /// <summary>
        /// Installs the chosen celebration as the default motion rather than queuing it, so it
        /// repeats until the default changes.
        /// </summary>
        public void AddCelebrationToQueue()
        {
            this.SetDefaultDanceMotion(this.GetRandomCelebration(), DancingAvatar.MinimumTransitionTime);
        }

        /// <summary>
        /// The celebration plays for duration seconds after its blend, and then the avatar returns
        /// to the default.
        /// </summary>
        public void AddCelebrationToQueue(float duration, float transitionInTime)
        {
            this.AddDanceMotionToQueue(this.GetRandomCelebration(), duration, transitionInTime);
        }

        /// <summary>
        /// Setting the switch time to 0 rather than float.MaxValue makes the next Update switch at
        /// once: to a move queued after this call if there is one, otherwise to the default.
        /// </summary>
        public void ClearAndStopDanceQueue()
        {
            this.danceQueue.Clear();
            this.nextQueuedSwitchTime = 0;
        }

        /// <summary>
        /// EmotionType is set first because GetDefaultMotion reads it. After clearing, the queue
        /// holds only MatchPointDance, which starts on the next Update. About 5.1 s later (5 s plus
        /// the 0.1 s transition) the avatar blends into the new default over 0.5 s.
        /// </summary>
        public void OnDefeated(bool isReady, bool lastPlace)
        {
            this.EmotionType = lastPlace ? EmotionType.Upset : EmotionType.Neutral;
            this.SetDefaultDanceMotion(this.GetDefaultMotion(isReady), 0.5f);
            this.ClearAndStopDanceQueue();
            this.AddDanceMotionToQueue(DanceMotionType.MatchPointDance, 5, DancingAvatar.MinimumTransitionTime);
        }

        /// <summary>
        /// Follows the same sequence as OnDefeated, with a Happy emotion and a timed celebration in
        /// place of MatchPointDance.
        /// </summary>
        public void OnVictory(bool isReady)
        {
            this.EmotionType = EmotionType.Happy;
            this.SetDefaultDanceMotion(this.GetDefaultMotion(isReady), 0.5f);
            this.ClearAndStopDanceQueue();
            this.AddCelebrationToQueue(5, DancingAvatar.MinimumTransitionTime);
        }

        /// <summary>
        /// The celebration becomes the default, and the clear forces an immediate switch to it, so
        /// it plays indefinitely.
        /// </summary>
        public void Dance()
        {
            this.AddCelebrationToQueue();
            this.ClearAndStopDanceQueue();
        }

        /// <summary>
        /// Clapping becomes the default and starts on the next Update, replacing any queued moves.
        /// </summary>
        public void Clap()
        {
            this.SetDefaultDanceMotion(DanceMotionType.Clap, DancingAvatar.MinimumTransitionTime);
            this.ClearAndStopDanceQueue();
        }

        public void StopDancing(bool isReady)
        {
            this.SetDefaultDanceMotion(this.GetDefaultMotion(isReady), 0.5f);
            this.ClearAndStopDanceQueue();
        }

        /// <summary>
        /// Appends without clearing, so the short clap and march play after any moves already
        /// queued, and then the default resumes.
        /// </summary>
        public void OnHumanOverrideRobot()
        {
            this.AddDanceMotionToQueue(DanceMotionType.Clap, 0.45f, DancingAvatar.MinimumTransitionTime);
            this.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.25f, DancingAvatar.MinimumTransitionTime);
        }

        /// <summary>
        /// From the next Update: a hop for 0.45 s with a 0.2 s blend in, a march for 0.25 s with a
        /// 0.4 s blend, and then MarchWithBobble as the default with a 0.5 s blend.
        /// </summary>
        public void OnReady()
        {
            this.SetDefaultDanceMotion(DanceMotionType.MarchWithBobble, 0.5f);
            this.ClearAndStopDanceQueue();
            this.AddDanceMotionToQueue(DanceMotionType.Hop, 0.45f, 0.2f);
            this.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.25f, 0.4f);
        }

        public void OnUnready()
        {
            // Only the default changes, so any queued moves still finish first.
            this.SetDefaultDanceMotion(DanceMotionType.MarchStandard, 1f);
        }

        public void WalkImmediately()
        {
            // Clearing first leaves the switch time at 0, so the walk starts on the next Update
            // even if MarchStandard was already the default. The 0 transition is raised to 0.1.
            this.ClearAndStopDanceQueue();
            this.SetDefaultDanceMotion(DanceMotionType.MarchStandard, 0);
        }

        public float HelpXOffset { get; private set; }

        public void Update(float elapsedTime)
        {
            // Disabled or unloaded avatars keep their clock and pose frozen.
            if (!this.IsEnabled 
                || !this.IsLoaded)
            {
                return;
            }

            this.totalTime += elapsedTime;
            // The mixer sees the new time before its PreviousDanceMotion is checked below.
            this.danceMotionMixer.Update(this.totalTime);

            // Switches are considered only while the mixer has no previous motion, so a switch
            // whose time has passed during a blend waits until the blend's previous motion is
            // gone.
            if (this.danceMotionMixer.PreviousDanceMotion == null)
            {
                if (this.totalTime >= this.nextQueuedSwitchTime)
                {
                    if (this.danceQueue.Count > 0)
                    {
                        DanceMotionTiming currentDanceMove = this.danceQueue.Dequeue();
                        this.TransitionTo(currentDanceMove.DanceMotionType, currentDanceMove.TransitionDuration);
                        // The next switch falls after this move's duration plus its blend, counted
                        // from now. For example, a move dequeued at t = 3 with a duration of 5 and
                        // a transition of 0.1 switches next at 8.1.
                        this.nextQueuedSwitchTime = this.totalTime + currentDanceMove.DanceDuration + currentDanceMove.TransitionDuration;
                    }
                    else
                    {
                        this.TransitionTo(this.defaultDanceMotionType, this.defaultTransitionTime);
                        // float.MaxValue marks the default as playing with nothing scheduled.
                        this.nextQueuedSwitchTime = float.MaxValue;
                    }
                }
            }

            // During a blend the mixer itself is evaluated as the motion; otherwise the current
            // motion is used directly.
            DanceMotion danceMotion = this.danceMotionMixer.PreviousDanceMotion == null ? this.danceMotionMixer.CurrentDanceMotion : this.danceMotionMixer;
            // This must run before the getters below so that motions caching per-frame values see
            // this frame's time.
            danceMotion.SetLocals(this.totalTime);

            float baseRotationOffset = danceMotion.GetBaseRotationOffset(this.totalTime);
            Vector2 basePositionOffset = danceMotion.GetBasePositionOffset(this.totalTime);
            // The base point is 0.25 above the origin plus the motion's offset, with the base
            // rotation applied about the origin.
            Vector2 basePosition = Trigonometry.RotateAroundPosition(baseRotationOffset, new Vector2(0, 0.25f) + basePositionOffset, Vector2.Zero);
            // Torso rotation is the base rotation plus the motion's torso offset. The head and
            // hand rotations below are added on top of it.
            this.TorsoRotation = baseRotationOffset + danceMotion.GetTorsoRotationOffset(this.totalTime);
            // The torso sits 0.39 above the base point and is turned by the full torso rotation
            // about the origin.
            this.TorsoPosition = Trigonometry.RotateAroundPosition(
                this.TorsoRotation,
                basePosition + new Vector2(0.00f, 0.39f) + danceMotion.GetTorsoPositionOffset(this.totalTime),
                Vector2.Zero);
            this.HeadRotation = this.TorsoRotation + danceMotion.GetHeadRotationOffset(this.totalTime);
            // The head and hands use the torso position as their pivot, so they turn with the
            // torso.
            this.HeadPosition = Trigonometry.RotateAroundPosition(this.TorsoRotation, this.TorsoPosition + danceMotion.GetHeadPositionOffset(this.totalTime), this.TorsoPosition);

            this.LeftHandRotation = this.TorsoRotation + danceMotion.GetLeftHandRotationOffset(this.totalTime);
            // The left hand rests at (+0.93, -0.83) from the torso and the right at (-0.93,
            // -0.83), before motion offsets are added.
            this.LeftHandPosition = Trigonometry.RotateAroundPosition(
                this.TorsoRotation,
                this.TorsoPosition + new Vector2(0.93f, -0.83f) + danceMotion.GetLeftHandPositionOffset(this.totalTime),
                this.TorsoPosition);
            this.LeftHandScale = danceMotion.GetLeftHandScaleMultiplier(this.totalTime);
            this.RightHandRotation = this.TorsoRotation + danceMotion.GetRightHandRotationOffset(this.totalTime);
            this.RightHandPosition = Trigonometry.RotateAroundPosition(
                this.TorsoRotation,
                this.TorsoPosition + new Vector2(-0.93f, -0.83f) + danceMotion.GetRightHandPositionOffset(this.totalTime),
                this.TorsoPosition);
            this.RightHandScale = danceMotion.GetRightHandScaleMultiplier(this.totalTime);
            this.LeftHandType = danceMotion.GetLeftHandType(this.totalTime);
            this.RightHandType = danceMotion.GetRightHandType(this.totalTime);

            // SeaQueen's feet are moved far off to (10000, 10000) instead of being posed, and
            // their rotations keep their last values.
            if (this.CharacterIndex == (int)AvatarType.SeaQueen)
            {
                this.LeftFootPosition = Vector2.One * 10000;
                this.RightFootPosition = Vector2.One * 10000;
            }
            else
            {
                // The feet turn only with the base rotation, about the base point, and rest at
                // (±0.45, -0.71) from it.
                this.LeftFootRotation = baseRotationOffset + danceMotion.GetLeftFootRotationOffset(this.totalTime);
                this.LeftFootPosition = Trigonometry.RotateAroundPosition(
                    baseRotationOffset,
                    basePosition + new Vector2(0.45f, -0.71f) + danceMotion.GetLeftFootPositionOffset(this.totalTime),
                    basePosition);
                this.RightFootRotation = baseRotationOffset + danceMotion.GetRightFootRotationOffset(this.totalTime);
                this.RightFootPosition = Trigonometry.RotateAroundPosition(
                    baseRotationOffset,
                    basePosition + new Vector2(-0.45f, -0.71f) + danceMotion.GetRightFootPositionOffset(this.totalTime),
                    basePosition);
            }

            // Opacity falls with distance from the base rest point, with X counted at half weight:
            // 1 - 2·sqrt(0.25x² + y²), clamped to [0, 1]. A Hop peak of (0, 0.4) gives 0.2, while
            // BigHop's 0.8 or a SeaQueen swing of x = 1 gives 0.
            this.ShadowOpacity = Math.Max(0, Math.Min(1, 1 - (float)Math.Sqrt(0.25f * basePositionOffset.X * basePositionOffset.X + basePositionOffset.Y * basePositionOffset.Y) * 2));
        }

        /// <summary>
        /// Starts a blend lasting transitionTime seconds from now, from the current motion to a new
        /// one taken from DanceMotionPool. The outgoing motion becomes PreviousDanceMotion, which
        /// Update checks before allowing further switches.
        /// </summary>
        private void TransitionTo(DanceMotionType danceMotionType, float transitionTime)
        {
            this.danceMotionMixer.TransitionStartTime = this.totalTime;
            this.danceMotionMixer.TransitionEndTime = this.totalTime + transitionTime;
            this.danceMotionMixer.PreviousDanceMotion = this.danceMotionMixer.CurrentDanceMotion;
            this.danceMotionMixer.CurrentDanceMotion = DanceMotionPool.GetDanceMotion(danceMotionType);
        }

        /// <summary>
        /// SeaQueen always swims and leaves the shared spinner untouched. Other characters cycle
        /// through Hop, RaiseDaRoof, BigHop and ButterchurnDance, counted across all avatars.
        /// </summary>
        private DanceMotionType GetRandomCelebration()
        {
            AvatarType avatarType = (AvatarType)this.CharacterIndex;
            if (avatarType == AvatarType.SeaQueen)
            {
                return DanceMotionType.SeaQueenSwim;
            }

            DancingAvatar.celebrationAnimationSpinner++;
            DancingAvatar.celebrationAnimationSpinner %= 4;

            switch (DancingAvatar.celebrationAnimationSpinner)
            {
                case 0:
                    return DanceMotionType.ButterchurnDance;
                case 1:
                    return DanceMotionType.Hop;
                case 2:
                    return DanceMotionType.RaiseDaRoof;
                case 3:
                    return DanceMotionType.BigHop;
                default:
                    return DanceMotionType.Hop;
            }
        }

        /// <summary>
        /// Only SausageKing with a Happy or Upset emotion gets its own march variants. Every other
        /// case uses MarchWithBobble when ready and MarchStandard otherwise.
        /// </summary>
        private DanceMotionType GetDefaultMotion(bool isReady)
        {
            if ((AvatarType)this.CharacterIndex == AvatarType.SausageKing && this.EmotionType != EmotionType.Neutral)
            {
                switch (this.EmotionType)
                {
                    case EmotionType.Happy:
                        return isReady ? DanceMotionType.SausageMarchWithBobbleHappy : DanceMotionType.SausageMarchStandardHappy;
                    case EmotionType.Upset:
                        return isReady ? DanceMotionType.SausageMarchWithBobbleUpset : DanceMotionType.SausageMarchStandardUpset;
                }
            }

            return isReady ? DanceMotionType.MarchWithBobble : DanceMotionType.MarchStandard;
        }

        /// <summary>
        /// Used to determine timings.
        /// </summary>
        private float totalTime;

        /// <summary>
        /// Clock time at which Update may switch motion: 0 means switch on the next Update, and
        /// float.MaxValue means nothing is scheduled.
        /// </summary>
        private float nextQueuedSwitchTime;

        /// <summary>
        /// Blend length used when Update falls back to the default motion. It stays at least 0.1,
        /// since it starts at 1 and SetDefaultDanceMotion clamps it.
        /// </summary>
        private float defaultTransitionTime;

        private DanceMotionType defaultDanceMotionType;

        private DanceMotionMixer danceMotionMixer;
        /// <summary>
        /// Timed moves played in order before the default resumes.
        /// </summary>
        private Queue<DanceMotionTiming> danceQueue;
    }
}
