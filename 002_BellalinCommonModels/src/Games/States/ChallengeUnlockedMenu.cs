/*
 * Shows the quests local players completed in a match, one screen per quest, through a static
 * queue shared by every instance. TrackCompletedChallenges fills the queue when the match is left.
 * NotificationStateManager checks CanUnlockChallenge to decide whether this screen comes next.
 * Each Enter with no quest yet takes one from the queue, so showing a screen consumes it.
 */
using System.Collections.Generic;
using System.Linq;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Announces one quest completed by a local player during the match, one screen per quest.
    /// TrackCompletedChallenges collects them when the match is left.
    /// </summary>
    public sealed class ChallengeUnlockedMenu : UnlockedMenuBase
    {
        /// <summary>
        /// Static, so the queue outlives the match and the menu instances; tracked quests wait here
        /// until a screen takes them.
        /// </summary>
        private static readonly Queue<Challenge> PendingChallenges = new Queue<Challenge>();

        public ChallengeUnlockedMenu(IController hostController, ISoundPlayer soundPlayer, IVersus versus, ISettings settings, IPlatformServices platformServices, IRecordingRepository recordingRepository)
            : base(GameStateType.ChallengeUnlockedMenu, hostController, settings, soundPlayer, versus, StringId.QuestComplete, platformServices, recordingRepository)
        {
            this.IsHorizontal = true;
        }

        public Challenge Challenge { get; private set; }

        public static bool CanUnlockChallenge(IVersus versus)
        {
            // True while any tracked quest is still unshown; the answer comes only from the shared
            // queue.
            return PendingChallenges.Count > 0;
        }

        /// <summary>
        /// Moves the quests the local players completed in the current match to the queue of
        /// screens to show.
        /// </summary>
        public static void TrackCompletedChallenges(IVersus versus)
        {
            if (versus.Match == null)
            {
                return;
            }

            foreach (IPlayer player in versus.Match.Players)
            {
                if (player.PlayerType == PlayerType.Local && player.Challenges != null)
                {
                    foreach (Challenge challenge in player.Challenges.NewlyCompletedChallenges)
                    {
                        PendingChallenges.Enqueue(challenge);
                    }

                    // Cleared after copying, so tracking the same match again queues nothing
                    // twice.
                    player.Challenges.NewlyCompletedChallenges.Clear();
                }
            }
        }

        public override void Enter(IGameState previousGameState)
        {
            // Coming back from an alert keeps the quest already shown.
            if (this.Challenge == null)
            {
                // Dequeue throws on an empty queue, so this screen must only be entered after
                // CanUnlockChallenge returned true.
                this.Challenge = PendingChallenges.Dequeue();
                var contents = new[] { this.Challenge.DescriptionContent0, this.Challenge.DescriptionContent1, this.Challenge.DescriptionContent2, this.Challenge.DescriptionContent3, this.Challenge.DescriptionContent4 };
                // Empty description contents are dropped and the rest close up in order: with
                // contents 0 and 2 set and 1 empty, the arguments are content 0 then content 2.
                this.Header = new StringDescription(this.Challenge.Description, contents.Where(c => c.HasValue).Select(c => (object)c.Value).ToArray());
                this.Subheader = new StringDescription(StringId.QuestXp, this.Challenge.Xp);
            }

            base.Enter(previousGameState);
        }
    }
}
