/*
 * Decides which tutorial hint a human player sees and posts it as a speech bubble through the
 * simulation message queue. The simulation calls Reset to start, Update each frame, and the Has
 * methods when the player acts. Those methods record the action on the player and dismiss the
 * matching hint. Update counts idle time while no hint is up and picks the next hint whose action
 * is not yet recorded; a short timed note follows a four-in-a-row attempt. Once every action is
 * recorded the state becomes NoHelpNeeded, which Update ignores until the next Reset.
 */
using Bellalin.Common.Models.BoardPieces;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations.Games;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Simulations
{
    public class HelpManager
    {
        // ReSharper disable ArrangeMethodOrOperatorBody
        // ReSharper disable RedundantNameQualifier
        private const float TimeTillHelpMove = 2.0f;
        private const float TimeTillHelpFire = 2.0f;
        private const float TimeTillHelpSnap = 15.0f;
        private const float TimeTillHelpRaiseMarathonGlass = 90.0f;
        private const float TimeToShowMatchExactlyThreeNote = 5.0f;

        private readonly ISoundPlayer soundPlayer;
        private readonly IPlayer player;
        private readonly SimulationMessageQueue messageQueue;
        /// <summary>
        /// Counts up idle time while the state is None, and counts down the note's remaining
        /// display time while it is MatchExactlyThree.
        /// </summary>
        private float helpTimer;
        private HelpState currentHelpState;
        /// <summary>
        /// Bubble currently posted, or null; kept so the next state change can mark it finished.
        /// </summary>
        private SpeechBubble speechBubble;
        private bool isWide;

        public HelpManager(ISoundPlayer soundPlayer, IPlayer player, SimulationMessageQueue messageQueue, bool isWide)
        {
            this.soundPlayer = soundPlayer;
            this.player = player;
            this.messageQueue = messageQueue;
            this.isWide = isWide;
        }

        public HelpState CurrentHelpState
        {
            get { return this.currentHelpState; }
            private set
            {
                // Assigning the current value does nothing, so one state never posts a second
                // bubble.
                if (this.currentHelpState != value)
                {
                    if (this.speechBubble != null)
                    {
                        // The old bubble is finished before the new state is set, so this manager
                        // keeps at most one unfinished bubble.
                        this.speechBubble.IsFinished = true;
                        this.speechBubble = null;
                    }

                    this.currentHelpState = value;

                    // None and NoHelpNeeded have nothing to show; every other state posts a bubble
                    // carrying its string id and the controller's input type.
                    if (this.currentHelpState != HelpState.None && this.currentHelpState != HelpState.NoHelpNeeded)
                    {
                        this.speechBubble = new SpeechBubble
                        {
                            Name = SimulationMessageType.SpeechBubble,
                            Argument = this.currentHelpState.ToStringId(),
                            PlatformInputType = this.player.LocalController.PlatformInputType,
                            IsWide = this.isWide
                        };
                        this.messageQueue.Show(this.speechBubble);
                    }
                }
            }
        }

        private bool IsTouch
        {
            get { return this.player.LocalController.PlatformInputType == PlatformType.Touch; }
        }

        public void HasMoved()
        {
            this.player.HasMoved = true;
            if (this.CurrentHelpState == HelpState.HowToMove)
            {
                // Moving clears only the move hint; the state becomes NoHelpNeeded if all five
                // actions are recorded, else None so idle timing resumes.
                this.CurrentHelpState = this.HasShown(true, true, true, true, true) ? HelpState.NoHelpNeeded : HelpState.None;
            }
        }

        public void HasFired()
        {
            this.player.HasFired = true;
            if (this.CurrentHelpState == HelpState.HowToFire)
            {
                this.CurrentHelpState = this.HasShown(true, true, true, true, true) ? HelpState.NoHelpNeeded : HelpState.None;
            }
        }

        public void HasSnapped()
        {
            this.player.HasSnapped = true;
            if (this.CurrentHelpState == HelpState.HowToSnap)
            {
                this.CurrentHelpState = this.HasShown(true, true, true, true, true) ? HelpState.NoHelpNeeded : HelpState.None;
            }
        }

        public void HasRaisedMarathonGlass()
        {
            this.player.HasRaisedMarathonGlass = true;
            if (this.CurrentHelpState == HelpState.HowToRaiseMarathonGlass)
            {
                this.CurrentHelpState = this.HasShown(true, true, true, true, true) ? HelpState.NoHelpNeeded : HelpState.None;
            }
        }

        public void HasAttemptedToConnectFour()
        {
            // The note is shown at most once per player.
            if (this.player.HasShownMatchExactlyThreeNote)
            {
                return;
            }
            // Players with more than 500 smashed blocks skip the note: it is only marked shown,
            // and the state is re-evaluated only if no hint is up.
            if (this.HasPlayedTooLongToUseMatchExactlyThreeHint())
            {
                this.player.HasShownMatchExactlyThreeNote = true;
                if (this.CurrentHelpState == HelpState.None)
                {
                    this.CurrentHelpState = this.HasShown(true, true, true, true, true) ? HelpState.NoHelpNeeded : HelpState.None;
                }
            }
            else if (this.CurrentHelpState == HelpState.None)
            {
                this.CurrentHelpState = HelpState.MatchExactlyThree;
                // This overwrites the idle time in helpTimer, so after the note ends the idle
                // count restarts from zero or just below it.
                this.helpTimer = TimeToShowMatchExactlyThreeNote;
            }
        }

        public void Reset(bool isHuman)
        {
            this.helpTimer = 0;
            // Non-human players go straight to NoHelpNeeded and never get hints.
            this.CurrentHelpState = isHuman ? HelpState.None : HelpState.NoHelpNeeded;
        }

        public void Update(float elapsedTime, MatchModeSettings matchModeSettings)
        {
            if (this.CurrentHelpState == HelpState.NoHelpNeeded)
            {
                return;
            }
            if (this.CurrentHelpState == HelpState.None)
            {
                this.helpTimer += elapsedTime;
                // Branch order sets priority: with move and fire both at 2 seconds, the move hint
                // comes first unless input is touch, which also skips the snap hint.
                if (this.helpTimer > TimeTillHelpMove && !this.HasShown(true, false, false, false, false) && !this.IsTouch)
                {
                    // Subtracting keeps the leftover time, and helpTimer does not change while a
                    // hint is up. Example: at 2.1 the move hint shows with 0.1 left; once the
                    // player moves, the fire hint can show about 1.9 seconds later.
                    this.helpTimer -= TimeTillHelpMove;
                    this.CurrentHelpState = HelpState.HowToMove;
                }
                else if (this.helpTimer > TimeTillHelpFire && !this.HasShown(false, true, false, false, false))
                {
                    this.helpTimer -= TimeTillHelpFire;
                    this.CurrentHelpState = HelpState.HowToFire;
                }
                else if (this.helpTimer > TimeTillHelpSnap && !this.HasShown(false, false, true, false, false) && !this.IsTouch)
                {
                    this.helpTimer -= TimeTillHelpSnap;
                    this.CurrentHelpState = HelpState.HowToSnap;
                }
                else if (matchModeSettings.ModeType == ModeType.Marathon && this.helpTimer > TimeTillHelpRaiseMarathonGlass && !this.HasShown(false, false, false, true, false))
                {
                    this.helpTimer -= TimeTillHelpRaiseMarathonGlass;
                    this.CurrentHelpState = HelpState.HowToRaiseMarathonGlass;
                }
            }
            else if (this.CurrentHelpState == HelpState.MatchExactlyThree)
            {
                this.helpTimer -= elapsedTime;
                // When the note's time runs out it is recorded as shown and the state is
                // re-evaluated as after any dismissed hint.
                if (this.helpTimer <= 0)
                {
                    this.player.HasShownMatchExactlyThreeNote = true;
                    this.CurrentHelpState = this.HasShown(true, true, true, true, true) ? HelpState.NoHelpNeeded : HelpState.None;
                }
            }
        }

        /// <summary>
        /// Returns true only if every flagged action is recorded on the player. The match-three
        /// check has a side effect: a player past the block limit gets the note marked shown here.
        /// </summary>
        private bool HasShown(bool howToMove, bool howToFire, bool howToSnap, bool howToRaiseMarathonGlass, bool matchExactlyThree)
        {
            if (howToMove && !this.player.HasMoved)
            {
                return false;
            }
            if (howToFire && !this.player.HasFired)
            {
                return false;
            }
            if (howToSnap && !this.player.HasSnapped)
            {
                return false;
            }
            if (howToRaiseMarathonGlass && !this.player.HasRaisedMarathonGlass)
            {
                return false;
            }
            if (matchExactlyThree && !this.player.HasShownMatchExactlyThreeNote)
            {
                if (this.HasPlayedTooLongToUseMatchExactlyThreeHint())
                {
                    this.player.HasShownMatchExactlyThreeNote = true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        private bool HasPlayedTooLongToUseMatchExactlyThreeHint()
        {
            // Strictly more than 500, so a player with exactly 500 still gets the note.
            return this.player.Stats.Get(StatType.TotalBlocksSmashed) > 500;
        }
    }
}
