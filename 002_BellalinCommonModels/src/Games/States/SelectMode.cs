/*
 * Title-area menu that offers an upgrade entry, the Marathon, Heartbeat and Infinipuzzle modes,
 * and Back. A mode is listed only when it appears in the modeTypes passed in, and the mode labels
 * and the upgrade entry depend on the primary profile's entitlement. Picking a mode writes the
 * match settings, builds a local session and match, and pushes the playing state; Infinipuzzle
 * first goes to a modifier flow when the entitlement allows it. On each update, the entitlement
 * name is compared with a snapshot, and a change replaces this state with a fresh instance so the
 * options are rebuilt.
 */
using System;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States {
    public class SelectMode : MenuGameStateBase {
        private readonly ISettings settings;
        private readonly IVersus versus;
        private readonly ModeType[] modeTypes;
        private readonly IPlatformServices platformServices;
        private readonly IPlayerProfileManager profileManager;
        /// <summary>
        /// Snapshot taken in Enter. OnUpdate compares its Name with the live profile's entitlement
        /// to detect a change.
        /// </summary>
        private Entitlement currentEntitlement;
        private EntitlementRequest pendingRequest;

        /// <summary>
        /// SuppressBackOnTouch is set because GetOptions already ends with Back; otherwise touch
        /// and keyboard players would see Back twice.
        /// </summary>
        public SelectMode(ModeType[] modeTypes, IVersus versus, IController hostController, ISettings settings, ISoundPlayer soundPlayer, IPlatformServices platformServices, IPlayerProfileManager profileManager)
            : base(GameStateType.SelectMode, hostController, soundPlayer, settings.GameServiceSettings.PlatformServicesType, StringId.Null) {
            this.modeTypes = modeTypes;
            this.settings = settings;
            this.versus = versus;
            this.platformServices = platformServices;
            SuppressBackOnTouch = true;
            this.profileManager = profileManager;
        }

        public override AttractModeType AttractModeType {
            get {return AttractModeType.Title;}
        }

        public override Music? Music {
            get { return global::Bellalin.Common.Models.Sounds.Music.Title; }
        }

        /// <summary>
        /// Platform services can veto any title-menu input; a false answer returns false before any
        /// menu handler runs.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType) {
            if (!platformServices.OnTitleMenuAction(controller)) {
                return false;
            }
            return base.OnInput(controller, inputType);
        }

        public override void Enter(IGameState previousGameState) {
            base.Enter(previousGameState);

            if (versus != null)
            {
                versus.XOffset = 0.0f;
                versus.ClearMatch();
            }

            Versus.HideAvatars();
            Versus.CanShowFireworks = false;

            // A story-mode selection left over from earlier is replaced with entry 1 of
            // MatchModesAvailable, and the puzzle settings are reset.
            if (settings.MatchModeSettings.ModeType.IsStoryMode()) {
                settings.MatchModeSettings = settings.MatchModesAvailable[1];
                settings.PuzzleSettings = new PuzzleSettings();
            }

            currentEntitlement = profileManager.PrimaryProfile.Entitlement;
        }

        /// <summary>
        /// base.OnUpdate zeroes elapsedTime first; this check does not use it. Entitlements are
        /// compared by Name only.
        /// </summary>
        public override void OnUpdate(ref float elapsedTime) {
            base.OnUpdate(ref elapsedTime);

            var profileEntitlement = profileManager.PrimaryProfile.Entitlement;
            if (profileEntitlement.Name != currentEntitlement.Name) {
                currentEntitlement = profileEntitlement;
                RefreshSelf();
            }
        }

        /// <summary>
        /// canUpgradeArcade is read once and captured by the state lambdas, so the upgrade entry's
        /// visibility stays fixed until the next rebuild, which OnUpdate triggers on an entitlement
        /// change. When the player can upgrade for arcade but not for story, the upgrade entry uses
        /// the arcade-and-multiplayer label; otherwise it uses the general upgrade label.
        /// </summary>
        protected override ICommand[] GetOptions() {
            var canUpgradeArcade = profileManager.PrimaryProfile.Entitlement.CanUpgradeForArcade;
            var upgradeOption = canUpgradeArcade && !profileManager.PrimaryProfile.Entitlement.CanUpgradeForStory ? StringId.UpgradeToArcadeModeAndPlayMultiplayer : StringId.ModeUpgrade;
            var marathonOption = canUpgradeArcade ? StringId.TryMarathon : StringId.Marathon;
            var heartbeatOption = canUpgradeArcade ? StringId.TryHeartbeat : StringId.Heartbeat;
            var infinipuzzleOption = canUpgradeArcade ? StringId.TryInfinipuzzle : StringId.Infinipuzzle;

            // The numbered markers give positions in this array. Enter drops hidden entries, so
            // the on-screen positions can differ.
            return new ICommand[] {
                /* 0 */
                // Only shows if player can not play arcade
                new ControllerCommand(
                    upgradeOption,
                    StartUpgradeFlow,
                    c => canUpgradeArcade ? CommandState.Enabled : CommandState.Hidden),
                // Marathon or Marathon excitement
                new ControllerCommand(
                    marathonOption,
                    c => SetMode(c, ModeType.Marathon),
                    c => GetModeState(ModeType.Marathon)),
                // Heartbeat or Heartbeat excitement
                new ControllerCommand(
                    heartbeatOption,
                    c => SetMode(c, ModeType.Heartbeat),
                    c => GetModeState(ModeType.Heartbeat)),
                // Infinipuzzle or Infinipuzzle excitement
                new ControllerCommand(
                    infinipuzzleOption,
                    c => SetInfinipuzzleModifier(c, ModeType.InfinitePuzzle),
                    c => GetModeState(ModeType.InfinitePuzzle)),
                /* 4 */
                GetBack()
            };
        }

        /// <summary>
        /// Unlike the base Back, this one stays enabled even after the state completes.
        /// </summary>
        protected override ICommand GetBack() {
            return new SimpleCommand(
                StringId.GoBack,
                () => NavigateBack(),
                () => CommandState.Enabled);
        }

        /// <summary>
        /// The cast to int requires MatchModesAvailable to be ordered by ModeType value. The
        /// profile's Infinipuzzle settings are applied to entry 7's match-limit setting whichever
        /// mode was picked. StartGame goes through CurrentSession after CreateLocalSession and
        /// CreateMatch. Push keeps this menu beneath the playing state.
        /// </summary>
        private void SetMode(IController hostController, ModeType modeType) {
            hostController.IsHost = true;
            settings.MatchModeSettings = settings.MatchModesAvailable[(int)modeType];
            settings.PuzzleSettings = new PuzzleSettings();
            LimitSettings.UpdateMatchModeLimitSettings(profileManager.PrimaryProfile.InfinipuzzleSettings, settings.MatchModesAvailable[7].MatchLimitSetting);

            versus.SessionManager.CreateLocalSession(hostController);
            Versus.CanShowFireworks = true;
            versus.XOffset = 0.0f;
            versus.CreateMatch();
            versus.SessionManager.CurrentSession.StartGame();

            IGameState playingState = versus.CreateGameState(GameStateType.Playing, hostController);
            NavigateTo(playingState, GameStateChangeType.Push);
        }

        /// <summary>
        /// Without the modifier entitlement, Infinipuzzle starts directly through SetMode with
        /// default puzzle settings and skips the modifier flow.
        /// </summary>
        private void SetInfinipuzzleModifier(IController hostController, ModeType modeType) {
            if (profileManager.PrimaryProfile.Entitlement.CanUseInfinipuzzleModifiers) {
                hostController.IsHost = true;
                settings.MatchModeSettings = settings.MatchModesAvailable[(int)modeType];
                settings.PuzzleSettings = new PuzzleSettings();
                IGameState selectGamemodeState = versus.CreateGameState(GameStateType.SelectModifierFlow, hostController);
                NavigateTo(selectGamemodeState, GameStateChangeType.Push);
            } else {
                SetMode(hostController, modeType);
            }
        }

        /// <summary>
        /// Enabled if modeType appears anywhere in modeTypes, otherwise Hidden, which makes Enter
        /// leave the entry out.
        /// </summary>
        private CommandState GetModeState(ModeType modeType) {
            for (int index = 0; index < modeTypes.Length; index++) {
                var layoutModeType = modeTypes[index];
                if (layoutModeType == modeType) {
                    return CommandState.Enabled;
                }
            }
            return CommandState.Hidden;
        }

        #region Entitlement Shenanigans.. 

        /// <summary>
        /// The returned request is only stored. This menu reacts to an upgrade only through
        /// OnUpdate, when the primary profile's entitlement name changes.
        /// </summary>
        private void StartUpgradeFlow(IController argument) {
            pendingRequest = platformServices.EntitlementManager.AttemptToUpgrade(profileManager.PrimaryProfile.PlayerId);
        }

        /// <summary>
        /// Replace swaps in a new instance with the same dependencies. Its Enter calls GetOptions
        /// again under the new entitlement, and its cursor starts at -1, so selection returns to
        /// the first selectable option.
        /// </summary>
        private void RefreshSelf() {
            NavigateTo(new SelectMode(modeTypes, versus, HostController, settings, SoundPlayer, platformServices, profileManager), GameStateChangeType.Replace);
        }

        #endregion
    }

}
