/*
 * The engagement (start) screen state, which waits for two things: a signed-in primary profile and
 * the end of loading. Enter resets the shared versus view and works out whether loading is still
 * in progress, using puzzle-mode readiness and culture changes. OnUpdate polls each frame until
 * loading has cleared and a primary profile exists. It then flags Title as a first run and
 * navigates to the title state. While it waits, OnInput can open the platform sign-in overlay when
 * the player presses the select action.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public class Engagement : GameStateBase
    {
        private readonly IPlatformOverlay platformOverlay;
        private readonly IPlayerProfileManager profileManager;
        private readonly ISettings settings;
        private readonly IGameState title;
        private readonly IPuzzleModeFactory puzzleModeFactory;
        private readonly IVersus versus;
        private bool loading;

        public Engagement(IVersus versus, IPlatformOverlay platformOverlay, IPlayerProfileManager profileManager, IPuzzleModeFactory puzzleModeFactory, ISettings settings, IGameState title)
            : base(GameStateType.Engagement)
        {
            this.platformOverlay = platformOverlay;
            this.profileManager = profileManager;
            this.puzzleModeFactory = puzzleModeFactory;
            this.settings = settings;
            this.title = title;
            this.versus = versus;

            this.PlatformInputType = this.settings.GameServiceSettings.PlatformType;
            this.PlatformSystemType = this.settings.GameServiceSettings.PlatformServicesType;
        }

        private IVersus Versus { get { return this.versus; } }
        public PlatformType PlatformInputType { get; private set; }
        public PlatformServicesType PlatformSystemType { get; private set; }
        public bool IsSigningIn { get; private set; }
        public bool ShowPressAUI { get { return this.settings.GameServiceSettings.ShowPressAUIOnEngagementScreen; } }
        public override Music? Music { get { return Sounds.Music.Title; } }

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);

            if (this.versus != null)
            {
                this.versus.XOffset = 0f;
                this.versus.ClearMatch();
            }

            // Loading is true while the puzzle mode factory is not ready or a culture change is in
            // progress. For example, a ready factory during a culture change still gives true.
            loading = !puzzleModeFactory.IsReady || ChangingCulture;
            // This is true when any of three things holds: a profile already exists, the overlay
            // reports a sign-in in progress, or loading is still going on. OnUpdate recalculates
            // it on every frame spent waiting.
            IsSigningIn = (this.profileManager.PrimaryProfile != null) || ((this.platformOverlay != null) && this.platformOverlay.IsUserSigningIn) || loading;
            // Uses the versus field, with the same null check as above.
            if (this.versus != null)
            {
                this.versus.HideAvatars();
                this.versus.CanShowFireworks = false;
            }
        }

        public override void Exit(IGameState nextGameState)
        {
            base.Exit(nextGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            // Loading only switches from true to false here, and only once both conditions have
            // cleared. Nothing sets it back to true until the next Enter.
            if (loading && this.puzzleModeFactory.IsReady && !ChangingCulture)
            {
                loading = false;
            }

            if ((this.profileManager.PrimaryProfile != null) && !loading)
            {
                // This branch needs both a profile and finished loading. A profile that arrives
                // during loading keeps the state waiting.
                Title.IsFirstRun = true;
                this.NavigateTo(this.title, GameStateChangeType.Push);
            }
            else
            {
                // elapsedTime is passed by reference, so zeroing it means the caller's code after
                // this call sees no time passing while the screen waits.
                elapsedTime = 0f;
                IsSigningIn = this.profileManager.PrimaryProfile != null || this.platformOverlay != null && this.platformOverlay.IsUserSigningIn || loading;
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // Sign-in opens only when all six conditions hold: no primary profile, an overlay
            // exists, no sign-in is already running, the state isn't complete, the press-A prompt
            // is enabled, and the input matches SelectOption.
            if (this.profileManager.PrimaryProfile == null && this.platformOverlay != null &&
                (!this.platformOverlay.IsUserSigningIn && !this.IsComplete && (this.settings.GameServiceSettings.ShowPressAUIOnEngagementScreen && inputType.Matches(ActionType.SelectOption))))
            {
                this.platformOverlay.ShowSignInUX(controller, this.profileManager.PrimaryProfile, false, OnSignInComplete);
            }
            // Returns false whether or not the sign-in overlay was shown.
            return false;
        }

        /// <summary>
        /// The callback does nothing. OnUpdate picks up the result by polling PrimaryProfile
        /// instead.
        /// </summary>
        private void OnSignInComplete(IController controller, IPlayerProfile profile) { }
    }
}
