/*
 * Builds players by handing each new Player the brain factory's CreateBrain method and this
 * factory's shared profile factory. Reset only delegates to that profile factory's ResetProfiles.
 */
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Brains;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Players
{
	public sealed class PlayerFactory : IPlayerFactory
	{
		private readonly PlayerBrainFactory brainFactory;
		private readonly IPlayerProfileFactory profileFactory;

		public PlayerFactory(PlayerBrainFactory brainFactory, IPlayerProfileFactory profileFactory)
		{
			this.brainFactory = brainFactory;
			this.profileFactory = profileFactory;
		}

		public IPlayer Create(IPlayerProfile profile, PlayerType playerType, IController controller, int? position)
		{
			// CreateBrain is passed as a delegate rather than called, so any brain is created
			// later inside Player, not here.
			return new Player(brainFactory.CreateBrain, profileFactory, profile, playerType, controller, position);
		}

		public void Reset()
		{
			profileFactory.ResetProfiles();
		}
	}
}
