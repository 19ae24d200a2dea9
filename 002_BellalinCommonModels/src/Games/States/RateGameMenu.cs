/*
 * Prompts the player to rate the game. Selecting calls the platform services' ShowRatingUI and
 * then navigates back, while closing only navigates back. The profile and host controller are kept
 * to answer identity and platform questions through read-only properties, and the overlay flag
 * decides both IsOverlay and whether title music is requested.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Network;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Replays;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;

namespace Bellalin.Common.Models.Games.States
{
    /// <summary>
    /// Used to give the user a prompt to rate the game.
    /// </summary>
    public class RateGameMenu : GameStateBase
    {
        #region Fields

        IPlayerProfile profile;
        IController hostController;
        /// <summary>
        /// Kept so that OnInput can open the platform's rating interface when the player accepts.
        /// </summary>
        IPlatformServices platformServices;
        ForegroundType? foregroundType;

        bool isOverlay;

        #endregion

        #region Constructor

        public RateGameMenu(ISoundPlayer soundPlayer,
                    IPlayerProfile profile,
                    IController hostController,
                    IPlatformServices platformServices,
                    ForegroundType? foregroundType,
                    bool isOverlay)
            : base(GameStateType.RateGameMenu)
        {
            this.profile = profile;
            this.hostController = hostController;
            this.platformServices = platformServices;
            this.foregroundType = foregroundType;
            this.isOverlay = isOverlay;
        }

        #endregion

        #region Properties

        /// <summary>
        /// When shown as an overlay this state reports no music, so only a standalone instance asks
        /// for the title track.
        /// </summary>
        public override Music? Music => IsOverlay ? null : new Music?(Sounds.Music.Title);

        public override bool IsOverlay => isOverlay;

        public override bool IsGui => true;

        public override ForegroundType? ForegroundType => foregroundType;

        public ulong PlayerId => profile.PlayerId.NetworkId;

        public PlatformServicesType PlatformServiceType => profile.PlatformServicesType;

        public PlatformType PlatformType => hostController.PlatformInputType;

        #endregion

        #region GameState Overrides

        public override void Enter(IGameState previousGameState)
        {
            base.Enter(previousGameState);
        }

        public override void OnUpdate(ref float elapsedTime)
        {
        }

        /// <summary>
        /// Both handled actions leave this state, so the prompt never stays open after one
        /// response; unmatched input returns false.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (inputType.Matches(ActionType.SelectOption))
            {
                // The rating UI is requested before NavigateBack, so the request is made while
                // this state is still the current one.
                platformServices.ShowRatingUI();
                NavigateBack();
                return true;
            }
            else if (inputType.Matches(ActionType.CloseMenu))
            {
                NavigateBack();
                return true;
            }

            return false;
        }

        #endregion
    }
}
