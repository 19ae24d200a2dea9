namespace Bellalin.Common.Models.Players
{
	using Bellalin.Common.Models.Input;
	using Bellalin.Common.Models.Players.Profiles;
	/// <summary>
	/// Contract that builds an IPlayer from a profile, player type, controller and optional
	/// position, and can be reset.
	/// </summary>
	public interface IPlayerFactory
	{
		IPlayer Create(IPlayerProfile profile, PlayerType playerType, IController controller, int? position = null);
		void Reset();
	}
}
