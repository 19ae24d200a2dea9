/*
 * Base for full-screen story notices that take their scenery from the profile's selected world.
 * The world's music plays, and a Puzzle background type is swapped for its plain counterpart. The
 * screen does nothing per frame. Selecting or closing dismisses it: a queued cutscene plays in its
 * place if there is one, otherwise it returns to the overworld. Entering also hides avatars and
 * turns fireworks off on the versus view.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;

namespace Bellalin.Common.Models.Games.States
{
    public abstract class StoryUnlockedMenu : GameStateBase
    {
        private BackgroundType? backgroundType;
        private Music? music;

        protected StoryUnlockedMenu(GameStateType gameState, IPlayerProfile profile)
            : base(gameState)
        {
            // The trial flag passed to GetWorld is true only when this profile's entitlement makes
            // story play TrialOnly.
            var world = Overworld.GetWorld(profile.SelectedWorld, profile.Entitlement.CanPlayStory == Entitlements.FeatureAvailability.TrialOnly);
            // The background is resolved once here, so a later change to the profile's selected
            // world does not alter this screen.
            backgroundType = ToBackground(world.Background);
            this.music = world.Music;

            Profile = profile;
        }

        /// <summary>
        /// Maps each Puzzle background to its plain one; for example, SnowQueenPuzzle becomes
        /// SnowQueen. Any other value yields null, so the BackgroundType property then reports
        /// none.
        /// </summary>
        private BackgroundType? ToBackground(BackgroundType backgroundType)
        {
            switch (backgroundType)
            {
                case Games.BackgroundType.GoblinKingPuzzle:
                    return Games.BackgroundType.GoblinKing;
                case Games.BackgroundType.LichKingPuzzle:
                    return Games.BackgroundType.LichKing;
                case Games.BackgroundType.JungleKingPuzzle:
                    return Games.BackgroundType.JungleKing;
                case Games.BackgroundType.SausageKingPuzzle:
                    return Games.BackgroundType.SausageKing;
                case Games.BackgroundType.QueenBeePuzzle:
                    return Games.BackgroundType.QueenBee;
                case Games.BackgroundType.QueenOfTheNilePuzzle:
                    return Games.BackgroundType.QueenOfTheNile;
                case Games.BackgroundType.SeaQueenPuzzle:
                    return Games.BackgroundType.SeaQueen;
                case Games.BackgroundType.SnowQueenPuzzle:
                    return Games.BackgroundType.SnowQueen;
                case Games.BackgroundType.DancingQueenPuzzle:
                    return Games.BackgroundType.DancingQueen;
                case Games.BackgroundType.HomecomingKingPuzzle:
                    return Games.BackgroundType.HomecomingKing;
                case Games.BackgroundType.QueenOfHeartsPuzzle:
                    return Games.BackgroundType.QueenOfHearts;
                case Games.BackgroundType.TheKingPuzzle:
                    return Games.BackgroundType.TheKing;
                default:
                    return null;
            }
        }

        public IPlayerProfile Profile { get; private set; }

        public override BackgroundType? BackgroundType
        {
            get
            {
                return backgroundType;
            }
        }

        public override ForegroundType? ForegroundType
        {
            get
            {
                return Games.ForegroundType.None;
            }
        }

        public override Music? Music
        {
            get
            {
                return this.music;
            }
        }

        /// <summary>
        /// Fireworks and avatars are switched off after base.Enter so nothing from the previous
        /// screen shows over this notice.
        /// </summary>
        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
            Versus.CanShowFireworks = false;
            Versus.HideAvatars();
        }

        public override void OnUpdate(ref float elapsedTime)
        {
        }

        /// <summary>
        /// Either select or close dismisses the screen and counts as handled; all other input is
        /// reported as unhandled.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (inputType.Matches(ActionType.SelectOption) ||
                inputType.Matches(ActionType.CloseMenu))
            {
                GoBack();
                return true;
            }

            return false;
        }

        private void GoBack()
        {
            // A cutscene queued while this screen was up is consumed only once, cleared before
            // navigating so it cannot play twice. Otherwise NavigateBack returns to the
            // overworld.
            if (NotificationStateManager.PendingCutscene != null)
            {
                var cutscene = NotificationStateManager.PendingCutscene;
                NotificationStateManager.PendingCutscene = null;
                NavigateTo(cutscene, GameStateChangeType.ReplaceNonOverlay);
                return;
            }

            NavigateBack(Games.GameStateType.Overworld);
        }
    }
}
