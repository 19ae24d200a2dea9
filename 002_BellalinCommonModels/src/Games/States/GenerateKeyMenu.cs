/*
 * Holds the first menu in the flow for getting a key to give to friends. It keeps the player's
 * profile, the host controller and the display options, and shows them through read-only
 * properties. On input, selecting sets a confetti flag and closing the menu navigates back.
 */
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
    /// The first step in the flow to get a key to give to your friends
    /// </summary>
    public class GenerateKeyMenu : GameStateBase
    {
        #region Fields

        /// <summary>
        /// Profile and host controller are kept only to answer the PlayerId, PlatformServiceType
        /// and PlatformType properties on each read.
        /// </summary>
        IPlayerProfile profile;
        IController hostController;
        ForegroundType? foregroundType;

        bool isOverlay;

        #endregion

        #region Constructor

        public GenerateKeyMenu(ISoundPlayer soundPlayer,
                    IPlayerProfile profile,
                    IController hostController,
                    ForegroundType? foregroundType,
                    bool isOverlay)
            : base(GameStateType.GiveSteamKeyTitleMenu)
        {
            this.profile = profile;
            this.hostController = hostController;
            this.foregroundType = foregroundType;
            this.isOverlay = isOverlay;
        }

        #endregion

        #region Properties

        /// <summary>
        /// An overlay supplies no music of its own; a full-screen instance asks for the title
        /// track.
        /// </summary>
        public override Music? Music => IsOverlay ? null : new Music?(Sounds.Music.Title);

        public override bool IsOverlay => isOverlay;

        public override bool IsGui => true;

        public override ForegroundType? ForegroundType => foregroundType;

        public ulong PlayerId => profile.PlayerId.NetworkId;

        public PlatformServicesType PlatformServiceType => profile.PlatformServicesType;

        public PlatformType PlatformType => hostController.PlatformInputType;

        /// <summary>
        /// Set to true on select, and nothing in this class sets it back to false, so whoever reads
        /// it is left to reset it.
        /// </summary>
        public bool FireConfetti { get; set; }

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
        /// Returns true only for the two actions handled here; every other action returns false,
        /// unconsumed.
        /// </summary>
        public override bool OnInput(IController controller, ActionType inputType)
        {
            if (inputType.Matches(ActionType.SelectOption))
            {
                FireConfetti = true;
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
