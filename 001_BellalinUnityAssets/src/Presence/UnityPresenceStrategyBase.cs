using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Network.Presence;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sessions;
using Bellalin.Unity.Assets.Resources;
using System;

namespace Bellalin.Unity.Assets.Presence
{
	/// <summary>
	/// Base presence strategy. It maps screen, session stage, mode and lobby privacy to a
	/// PresenceType and leaves the display text to LocalizePresenceType. Both steps get the same
	/// inputs.
	/// </summary>
	public class UnityPresenceStrategyBase : IUnityPresenceStrategy
	{
		#region Interface

		/// <inheritdoc/>
		public void DeterminePresence(
			ModeType modeType,
			int currentScore,
			SessionState sessionState,
			GameStateType gameStateType,
			int levelId,
			int starRating,
			SessionPrivacy sessionPrivacy,
			int numberOfOpenSlots,
			ref System.Nullable<PresenceType> presenceType,
			out string localizedString)
		{
			// Must run before localization, which reads the chosen type. Because presenceType is
			// passed by ref, a value the caller already set survives both steps.
			this.DeterminePresenceType(modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots, ref presenceType);
			this.LocalizePresenceType(modeType, currentScore, sessionState, gameStateType, levelId, starRating, sessionPrivacy, numberOfOpenSlots, ref presenceType, out localizedString);
		}

		#endregion

		#region Overrides

		/// <summary>
		/// Determines the presence type for the given application state.
		/// Derived classes can override this method to modify the presence value prior to localization.
		/// If presenceType is already assigned by the originating class when this is called that value can be modified or assigned an alternate value and will be used for localization.
		/// </summary>
		/// <param name="modeType"></param>
		/// <param name="currentScore"></param>
		/// <param name="sessionState"></param>
		/// <param name="gameStateType"></param>
		/// <param name="levelId"></param>
		/// <param name="starRating"></param>
		/// <param name="sessionPrivacy"></param>
		/// <param name="numberOfOpenSlots"></param>
		/// <param name="presenceType"></param>
		protected virtual void DeterminePresenceType(
			ModeType modeType,
			int currentScore,
			SessionState sessionState,
			GameStateType gameStateType,
			int levelId,
			int starRating,
			SessionPrivacy sessionPrivacy,
			int numberOfOpenSlots,
			ref Nullable<PresenceType> presenceType)
		{
			bool isPaused = gameStateType == GameStateType.Pausing;
			// A paused game counts as in-game, so pausing keeps the game or lobby presence rather
			// than dropping to the title.
			bool isGame = gameStateType == GameStateType.Playing ||
						  isPaused;

			if (gameStateType == GameStateType.SigningIn)
			{
				this.SetIfValueless(ref presenceType, PresenceType.Inactive);
				return;
			}

			// The mode checks run before privacy, so an arcade or story mode never shows a
			// multiplayer presence.
			if (isGame && sessionState != SessionState.InLobby)
			{
				if (modeType.IsStoryMode())
				{
					this.SetIfValueless(ref presenceType, PresenceType.PlayingStory);
					return;
				}
				if (modeType.IsArcade())
				{
					this.SetIfValueless(ref presenceType, PresenceType.PlayingArcade);
					return;
				}

				// Any privacy other than Private or FriendsOnly, including values added later, is
				// shown as a public multiplayer game.
				switch (sessionPrivacy)
				{
					case SessionPrivacy.Private:
						this.SetIfValueless(ref presenceType, PresenceType.PlayingLocalMultiplayer);
						return;
					case SessionPrivacy.FriendsOnly:
						this.SetIfValueless(ref presenceType, PresenceType.PlayingFriendOnlyMultiplayer);
						return;
					default:
						this.SetIfValueless(ref presenceType, PresenceType.PlayingPublicMultiplayer);
						return;
				}
			}

			if (modeType.IsMultiplayer() && sessionPrivacy != SessionPrivacy.Private ||
				isGame && sessionState == SessionState.InLobby)
			{
				if (modeType.IsStoryMode())
				{
					this.SetIfValueless(ref presenceType, PresenceType.InLobbyStory);
					return;
				}
				if (modeType.IsArcade())
				{
					this.SetIfValueless(ref presenceType, PresenceType.InLobbyArcade);
					return;
				}

				switch (sessionPrivacy)
				{
					case SessionPrivacy.Private:
						this.SetIfValueless(ref presenceType, PresenceType.InLobbyLocalMultiplayer);
						return;
					case SessionPrivacy.FriendsOnly:
						this.SetIfValueless(ref presenceType, PresenceType.InLobbyFriendOnlyMultiplayer);
						return;
					default:
						this.SetIfValueless(ref presenceType, PresenceType.InLobbyPublicMultiplayer);
						return;
				}
			}

			// Default: 1: Main Menu
			this.SetIfValueless(ref presenceType, PresenceType.OnTitle);
			return;
		}

		/// <summary>
		/// Determines the string to be used for presence based on assigned presenceType.
		/// Derived classes can override this method to modify the appearance of the presence value, 
		/// while still relying on the datafetch of the base class logic.
		/// </summary>
		/// <param name="modeType"></param>
		/// <param name="currentScore"></param>
		/// <param name="sessionState"></param>
		/// <param name="gameStateType"></param>
		/// <param name="levelId"></param>
		/// <param name="starRating"></param>
		/// <param name="sessionPrivacy"></param>
		/// <param name="numberOfOpenSlots"></param>
		/// <param name="presenceType"></param>
		/// <param name="localizedString"></param>
		protected virtual void LocalizePresenceType(
			ModeType modeType,
			int currentScore,
			SessionState sessionState,
			GameStateType gameStateType,
			int levelId,
			int starRating,
			SessionPrivacy sessionPrivacy,
			int numberOfOpenSlots,
			ref Nullable<PresenceType> presenceType,
			out string localizedString)
		{
			// The base class produces no text. Derived classes supply the wording from the
			// resolved presenceType.
			localizedString = string.Empty;
		}		
		#endregion

		#region Protected Members

		/// <summary>
		/// Only the listed modes have a name. Any other mode, Quest_Arcade included, throws
		/// NotImplementedException, so callers must pass one of these.
		/// </summary>
		protected string GetLocalizedGameModeName(ModeType modeType)
		{
			switch (modeType)
			{
				default:
					throw new NotImplementedException("ModeType " + modeType + " not implemented in UnityPresenceFactory.GetLocalizedGameModeName");
			}
		}

		/// <summary>
		/// Assigns only while presenceType has no value. So a type set by the caller, or by an
		/// override before calling the base, is never replaced, and within one pass the first
		/// matching rule wins.
		/// </summary>
		protected void SetIfValueless(ref Nullable<PresenceType> presenceType, PresenceType value)
		{
			if (!presenceType.HasValue)
			{
				presenceType = value;
			}
		}

		protected int GetWorldNumber(int levelId)
		{
			// Integer division, for example levelId 305 gives world 3, and ids 0 to 99 give world
			// 0.
			return levelId / 100;
		}

		protected int GetLevelNumber(int levelId)
		{
			// The level number is 1-based within its world, for example 305 gives level 6 and 99
			// gives level 100.
			return levelId % 100 + 1;
		}
		#endregion
	}
}
