/*
 * An overlay that stops play when a trial runs out and offers an upgrade or a way out. Each frame
 * it keeps the paused match updating, counts down a short input delay, and tests isValidUpgrade
 * against the profile's entitlement. Once that test passes, it moves on to ConfirmState or the
 * onUpgrade request. Select asks the EntitlementManager to upgrade, and close plays a cancel sound
 * and dismisses. Dismissing quits the app when there is no dismiss request and App is set.
 * Otherwise it may detour through a notification alert, shuts down the match, hides its
 * simulations and then navigates. Three constructors differ only in how the strings and requests
 * are supplied.
 */
using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Games.States
{
    public class TrialExpired : GameStateBase
    {
        private readonly IVersus versus;
        private readonly IPlayerProfile profile;
        private readonly IController hostController;
        /// <summary>
        /// Tested every frame against the profile's current entitlement; a true result is what
        /// moves the screen on the upgrade path.
        /// </summary>
        private readonly Func<Entitlement, bool> isValidUpgrade;
        /// <summary>
        /// Followed after a valid upgrade only when no ConfirmState has been assigned.
        /// </summary>
        private readonly GameStateChangeRequest? onUpgrade;
        /// <summary>
        /// Followed on dismissal; when it is null and App is set, dismissing quits the application
        /// instead.
        /// </summary>
        private readonly GameStateChangeRequest? onDismiss;
        private readonly EntitlementManager entitlementManager;
        private EntitlementRequest pendingRequest;
        /// <summary>
        /// Time left before input is accepted. It is set to 0.5 on Enter and reduced by each
        /// update's elapsed time.
        /// </summary>
        private float delayOnInput;

        /// <summary>
        /// Short form: supplies the arcade-trial upgrade label, the three starter-pack bullets and
        /// StringId.Null as the fourth bullet, then forwards to the full constructor.
        /// </summary>
        public TrialExpired(
            ISoundPlayer soundPlayer,
            IVersus versus,
            IPlayerProfile profile,
            IController hostController,
            Func<Entitlement, bool> isValidUpgrade,
            GameStateChangeRequest? onUpgrade,
            GameStateChangeRequest? onDismiss,
            EntitlementManager entitlementManager,
            StringId title,
            StringId description,
            StringId cancel,
            IconId[] slides,
            StringId[] slideLabels,
            bool showUpgradingText,
            UpsellReason reason
            )
            : this(
                   soundPlayer,
                   versus,
                   profile,
                   hostController,
                   isValidUpgrade,
                   onUpgrade,
                   onDismiss,
                   entitlementManager,
                   title,
                   description,
                   cancel,
                   StringId.TrialArcadeUpgrade,
                   StringId.StarterPackerUpgradeBullet1,
                   StringId.StarterPackerUpgradeBullet2,
                   StringId.StarterPackerUpgradeBullet3,
                  StringId.Null, slides,
            slideLabels,
            showUpgradingText,
            reason)
        {
        }

        /// <summary>
        /// The form the match's trial checks name their arguments in: the request followed on
        /// dismissing (configuring, as the viral upsell's Pop back to play) and, when given, the one
        /// followed after upgrading (cancel).
        /// </summary>
        public TrialExpired(
            ISoundPlayer soundPlayer,
            IVersus versus,
            IPlayerProfile profile,
            IController hostController,
            Func<Entitlement, bool> isValidUpgrade,
            GameStateChangeRequest? configuringChangeRequest,
            EntitlementManager entitlementManager,
            StringId title,
            StringId explanation,
            StringId continuePlaying,
            StringId upsellTitle,
            StringId upsellBullet1,
            StringId upsellBullet2,
            StringId upsellBullet3,
            StringId upsellBullet4,
            IconId[] upsellIcons,
            StringId[] upsellBlurbs,
            bool isSongs,
            UpsellReason upsellReason,
            GameStateChangeRequest? cancelChangeRequest = null)
            : this(soundPlayer, versus, profile, hostController, isValidUpgrade, cancelChangeRequest, configuringChangeRequest, entitlementManager, title, explanation, continuePlaying, upsellTitle, upsellBullet1, upsellBullet2, upsellBullet3, upsellBullet4, upsellIcons, upsellBlurbs, isSongs, upsellReason)
        {
        }

        /// <summary>
        /// Full constructor. SkuName is read from the profile's entitlement here, so it names the
        /// entitlement held when the screen was built. IsRootState starts false and
        /// ShutdownMatchOnCancel starts true; both can be changed by the caller.
        /// </summary>
        public TrialExpired(
            ISoundPlayer soundPlayer,
            IVersus versus,
            IPlayerProfile profile,
            IController hostController,
            Func<Entitlement, bool> isValidUpgrade,
            GameStateChangeRequest? onUpgrade,
            GameStateChangeRequest? onDismiss,
            EntitlementManager entitlementManager,
            StringId title,
            StringId description,
            StringId cancel,
            StringId upgrade,
            StringId bullet1,
            StringId bullet2,
            StringId bullet3,
            StringId bullet4,
            IconId[] slides,
            StringId[] slideLabels,
            bool showUpgradingText,
            UpsellReason reason
            )
            : base(GameStateType.ArcadeTrialExpired)
        {
            this.soundPlayer = soundPlayer;
            this.versus = versus;
            this.profile = profile;
            this.hostController = hostController;
            this.isValidUpgrade = isValidUpgrade;
            this.onUpgrade = onUpgrade;
            this.onDismiss = onDismiss;
            this.entitlementManager = entitlementManager;

            Title = title;
            Description = description;
            Cancel = cancel;
            Upgrade = upgrade;
            Bullet1 = bullet1;
            Bullet2 = bullet2;
            Bullet3 = bullet3;
            Bullet4 = bullet4;
            SkuName = profile.Entitlement.Name;
            Slides = slides;
            SlideLabels = slideLabels;
            IsRootState = false;
            ShowUpgradingText = showUpgradingText;
            Reason = reason;
            ShutdownMatchOnCancel = true;
        }

        public bool ShowUpgradingText { get; private set; }

        public StringId Title { get; private set; }

        public IStringDescription Subheader { get; set; }

        public StringId Description { get; private set; }

        public StringId Cancel { get; private set; }

        public StringId Upgrade { get; private set; }

        public StringId Bullet1 { get; private set; }

        public StringId Bullet2 { get; private set; }

        public StringId Bullet3 { get; private set; }

        public StringId Bullet4 { get; private set; }

        public IconId[] Slides { get; private set; }

        public StringId[] SlideLabels { get; private set; }

        public StringId SkuName { get; private set; }

        public override bool IsOverlay
        {
            get
            {
                return true;
            }
        }

        #region SignInUpsell
        public bool IsRootState { get; set; }
        #endregion

        #region IQuitDialog Members

        public IApplication App { get; set; }

        #endregion

        #region IConfirmDialog Members

        public IGameState ConfirmState { get; set; }
        #endregion

        #region IInGameMenu

        public IPlatformOverlay PlatformOverlay { get; set; }

        public ISettings Settings { get; set; }
        #endregion

        public bool ShutdownMatchOnCancel { get; set; }

        /// <summary>
        /// Depends only on PlatformOverlay, whereas the Pause handler in OnInput also requires
        /// Settings.
        /// </summary>
        public bool ShowSettings
        {
            get { return PlatformOverlay != null; }
        }

        public override bool IsGui
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// As a root state it shows no foreground. Otherwise it keeps the versus view's current
        /// foreground behind the overlay.
        /// </summary>
        public override ForegroundType? ForegroundType
        {
            get { return IsRootState ? Games.ForegroundType.None : versus.CurrentForeground; }
        }

        #region IGameState Members
        public bool IsMultiplayer
        {
            get { return false; /* Not Multiplayer Match. We can't use the match here. */ }
        }

        public PlatformServicesType PlatformServiceType
        {
            get
            {
                return profile.PlatformServicesType;
            }
        }

        public PlatformType PlatformType
        {
            get
            {
                return hostController.PlatformInputType;
            }
        }

        public PlayerId PlayerId
        {
            get
            {
                return profile.PlayerId;
            }
        }

        public UpsellReason Reason
        {
            get;
            private set;
        }

        private ISoundPlayer soundPlayer;

        public override void Enter(IGameState previousGameState)
        {
            // Reset before base.Enter on every entry. With 0.25 elapsed per update, the second
            // update brings it to 0 and input is accepted from then on.
            delayOnInput = 0.5f;
            base.Enter(previousGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
            if (versus.Match != null)
            {
                // While this overlay is up, any match gets UpdateWhenPaused each frame instead of
                // a normal update.
                versus.Match.UpdateWhenPaused(elapsedTime);
            }

            if (delayOnInput > 0f)
            {
                delayOnInput -= elapsedTime;
            }

            // Tested every update regardless of input, so an entitlement change from any source
            // moves the screen on.
            if (isValidUpgrade(profile.Entitlement))
            {
                GoToConfirmState();
            }
        }

        public override bool OnInput(IController controller, ActionType inputType)
        {
            // During the delay nothing is handled, not even close.
            if (delayOnInput > 0f)
            {
                return false;
            }

            if (inputType.Matches(ActionType.CloseMenu))
            {
                soundPlayer.Play(SoundEffect.CancelOption);
                CancelUpgrade();
                return true;
            }
            // The label switches to the upgrading text only when ShowUpgradingText was requested.
            // The reason is stored in Game.LastUpsellReason before the attempt. A request that is
            // already finished when returned is treated as a dismissal. A null or unfinished
            // request leaves the screen up for OnUpdate to detect a valid entitlement.
            if (inputType.Matches(ActionType.SelectOption))
            {
                if (ShowUpgradingText)
                {
                    Upgrade = StringId.Upgrading;
                }
                soundPlayer.Play(SoundEffect.SelectOption);
                Game.LastUpsellReason = Reason;
                EntitlementRequest request = entitlementManager.AttemptToUpgrade(profile.PlayerId);
                if (request != null && request.IsFinished)
                {
                    CancelUpgrade();
                }
                return true;
            }
            // Opens the options only when both Settings and PlatformOverlay are assigned, and
            // still reports the input as unhandled.
            if (inputType.Matches(ActionType.Pause) && Settings != null && PlatformOverlay != null)
            {
                NavigateTo(new OptionsMenu(profile, hostController, PlatformOverlay, Settings, soundPlayer, OptionsMenu.OptionsMenuState.General, versus, false), GameStateChangeType.Push);
            }

            return false;
        }

        /// <summary>
        /// Dismissal path shared by close and by an upgrade request that finished at once.
        /// </summary>
        private void CancelUpgrade()
        {
            if (!onDismiss.HasValue && App != null)
            {
                App.Quit();
            }
            else
            {
                // The navigation target starts as the dismiss request and may be replaced below by
                // an alert state.
                GameStateChangeRequest change = onDismiss.GetValueOrDefault();
                GameStateChangeRequest request = change;

                GameStateType alertState;
                // When the notification manager has an alert for this state, the original dismiss
                // target is kept in PendingState. The alert is then shown first, replacing the
                // non-overlay state.
                if (NotificationStateManager.CanShowState(this.GameStateType, versus, profile.Entitlement.CanPlayStory == FeatureAvailability.TrialOnly, out alertState))
                {
                    NotificationStateManager.PendingState = change;
                    request = new GameStateChangeRequest(alertState, GameStateChangeType.ReplaceNonOverlay);
                }

                // Only when ShutdownMatchOnCancel is set is the match shut down and each
                // still-visible simulation hidden before navigating; already hidden simulations
                // are left alone.
                if (versus.Match != null && ShutdownMatchOnCancel)
                {
                    versus.Match.Shutdown();

                    foreach (var sim in versus.Match.Simulations)
                    {
                        if (!sim.IsHidden)
                        {
                            sim.Hide();
                        }
                    }
                }

                NavigateUsing(request, versus);
            }
        }

        /// <summary>
        /// An assigned ConfirmState takes precedence; onUpgrade is followed only when ConfirmState
        /// is null.
        /// </summary>
        private void GoToConfirmState()
        {
            if (ConfirmState == null && onUpgrade.HasValue)
            {
                NavigateUsing(onUpgrade.Value, versus);
                return;
            }
            NavigateTo(ConfirmState, GameStateChangeType.ReplaceNonOverlay);
        }

        #endregion
        /// <summary>
        /// Why the upsell was shown. It is kept in Reason and copied to Game.LastUpsellReason when
        /// the player selects upgrade.
        /// </summary>
        public enum UpsellReason
        {
            Unknown,
            OutOfMultiplayerGames,
            LocalGuestJoined,
            AchievementUnlocked,
            ViralPackStarted,
            MultiplayerLocked,
            ArcadeTimeOut,
            ChangeCharacter,
            StoryModeComplete
        }
    }


}
