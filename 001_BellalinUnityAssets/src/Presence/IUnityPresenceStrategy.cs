using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Sessions;

namespace Bellalin.Unity.Assets.Presence
{
	/// <summary>
	/// Turns the application state into a presence type and its localized text.
	/// </summary>
	public interface IUnityPresenceStrategy
	{
		void DeterminePresence(
			ModeType modeType,
			int currentScore,
			SessionState sessionState,
			GameStateType gameStateType,
			int levelId,
			int starRating,
			SessionPrivacy sessionPrivacy,
			int numberOfOpenSlots,
			ref PresenceType? presenceType,
			out string localizedString);
	}
}
