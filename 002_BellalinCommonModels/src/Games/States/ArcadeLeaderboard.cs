/*
 * Shows the arcade scoreboard as a GUI state. Enter clears the input delay and asks the scoreboard
 * to fetch scores, then runs the base entry. Each update advances any match behind the screen
 * through its paused update and counts the delay down. OnInput drops every action while the delay
 * is positive. Cancel pops this state and plays a cancel sound; any other action goes to the
 * scoreboard, whose answer says whether the input was consumed.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Games.States
{
    public class ArcadeLeaderboard : GameStateBase
    {
        private IVersus versus;
        private IPlayerProfile profile;
        private IController hostController;
        /// <summary>
        /// Input lockout counter: Enter sets it to zero, OnUpdate subtracts elapsed time, and
        /// OnInput ignores all actions while it is above zero.
        /// </summary>
        private float delayOnInput;
        private IScoreboard scoreboard;
        private ISoundPlayer soundPlayer;

        public ArcadeLeaderboard(IVersus versus, IPlayerProfile profile, IController hostController, IScoreboard scoreboard, ISoundPlayer soundPlayer) : base(GameStateType.ArcadeLeaderboard)
        {
            this.versus = versus;
            this.profile = profile;
            this.hostController = hostController;
            this.scoreboard = scoreboard;
            this.soundPlayer = soundPlayer;
        }

        public override Music? Music => Sounds.Music.Default;

        public IScoreboard Scoreboard => scoreboard;

        public override bool BringAvatarToForeground => true;
        public override bool IsOverlay => false;
        public override bool IsGui => true;
        public override ForegroundType? ForegroundType => versus.CurrentForeground;
        /// <summary>
        /// The profile's character index is cast straight to AvatarType, which picks the
        /// background.
        /// </summary>
        public override BackgroundType? BackgroundType => ((AvatarType)profile.CharacterIndex).GetBackgroundForAvatar();

        public bool IsMultiplayer => false;
        public PlatformServicesType PlatformServiceType => profile.PlatformServicesType;
        public PlatformType PlatformType => hostController.PlatformInputType;

        public override void Enter(IGameState previousGameState)
        {
            delayOnInput = 0;
            ((Bellalin.Common.Models.Stats.Scoreboard)scoreboard).FetchScores();
            base.Enter(previousGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            if (versus.Match != null)
            {
                // A match left behind this screen is advanced only through UpdateWhenPaused, not a
                // normal update.
                versus.Match.UpdateWhenPaused(elapsedTime);
            }

            if (delayOnInput > 0)
            {
                delayOnInput -= elapsedTime;
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (delayOnInput > 0)
            {
                return false;
            }

            if (inputType.Matches(ActionType.CloseMenu))
            {
                // Cancel asks the versus object to pop this state, passing 0.25 with the request,
                // and only then plays the cancel sound.
                NavigateUsing(new GameStateChangeRequest(GameStateType.None, GameStateChangeType.Pop), versus, 0.25f);
                soundPlayer.Play(SoundEffect.CancelOption);
                return true;
            }

            // The scoreboard's return value decides whether the input counts as handled.
            if (scoreboard.OnInput(inputType))
            {
                return true;
            }

            return false;
        }
    }
}
