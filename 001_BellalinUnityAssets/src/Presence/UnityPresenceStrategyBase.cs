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
			bool isPaused = gameStateType == GameStateType.Game_Paused;
			// A paused game counts as in-game, so pausing keeps the Game_ or lobby presence rather
			// than dropping to the main menu.
			bool isGame = gameStateType == GameStateType.Game_PuzzleJumble_Game ||
						  gameStateType == GameStateType.Game_Bonus_Game ||
						  gameStateType == GameStateType.Game_Standard_Game ||
						  gameStateType == GameStateType.Game_Multiplayer ||
						  gameStateType == GameStateType.Game_FocusZone_Game ||
						  gameStateType == GameStateType.Game_FocusZone_Resolution ||
						  gameStateType == GameStateType.Game_SurpriseRow_Game ||
						  isPaused;

			// Checked first so these screens always report Unknown. This includes a pause taken
			// before any session exists, which would otherwise count as a game below.
			if (gameStateType == GameStateType.Snowflake ||
				gameStateType == GameStateType.Timeline ||
				gameStateType == GameStateType.Matchmaking_Active ||
				gameStateType == GameStateType.Map_RK ||
				gameStateType == GameStateType.Map_PZ ||
				gameStateType == GameStateType.Map_Bonus ||
				gameStateType == GameStateType.LevelComplete ||
				gameStateType == GameStateType.End ||
				gameStateType == GameStateType.JumbleArcade_NoChance ||
				gameStateType == GameStateType.MyGameMenu ||
				gameStateType == GameStateType.FocusZoneArcade_NoChance ||
				gameStateType == GameStateType.FocusZoneArcade_Game ||
				gameStateType == GameStateType.PCSignIn ||
				gameStateType == GameStateType.FocusZoneArcade_FinalScore ||
				gameStateType == GameStateType.JewelRainArcade_Game ||
				gameStateType == GameStateType.JewelRainArcade_NoChance ||
				gameStateType == GameStateType.JumbleArcade_Game ||
				gameStateType == GameStateType.JewelRainArcade_GameOver ||
				(isPaused && sessionState == SessionState.NotYetInSession))
			{
				this.SetIfValueless(ref presenceType, PresenceType.Unknown);
				return;
			}

			if (gameStateType == GameStateType.LevelBeating)
			{
				this.SetIfValueless(ref presenceType, PresenceType.LevelBeating);
				return;
			}

			if (gameStateType == GameStateType.ShowScoreResults ||
				gameStateType == GameStateType.ShowVillainScreen ||
				gameStateType == GameStateType.SurpriseRowArcade_GameOver)
			{
				this.SetIfValueless(ref presenceType, PresenceType.ResultsView);
				return;
			}

			if (gameStateType == GameStateType.LookingForGame ||
				(isGame && sessionState == SessionState.LobbyPreparation))
			{
				if (modeType == ModeType.Quest_Arcade)
				{
					this.SetIfValueless(ref presenceType, PresenceType.LookingForGame_ArcadePlayMap);
					return;
				}
				if (modeType.IsStoryMode())
				{
					this.SetIfValueless(ref presenceType, PresenceType.LookingForGame_StoryPlayMap);
					return;
				}
				if (modeType.IsArcade())
				{
					this.SetIfValueless(ref presenceType, PresenceType.LookingForGame_Arcade);
					return;
				}

				// Public and invite-only lobbies fall through here. The in-game block below skips
				// LobbyPreparation, so they are caught by the lobby block. A LookingForGame screen
				// that falls through reaches the lobby block only for a non-private multiplayer
				// mode. Otherwise it ends on MainMenu.
				if (sessionPrivacy == SessionPrivacy.Private)
				{
					this.SetIfValueless(ref presenceType, PresenceType.LookingForGame_Customs);
					return;
				}
			}

			// The mode checks run before privacy, so an arcade or story mode never shows a
			// custom-lobby presence.
			if (gameStateType == GameStateType.Game_Jumble_Complete ||
				gameStateType == GameStateType.Game_Bonus_Complete ||
				gameStateType == GameStateType.Game_Standard_Complete ||
				gameStateType == GameStateType.Game_SurpriseRow_Complete ||
				gameStateType == GameStateType.Game_JewelRain_Complete ||
				gameStateType == GameStateType.Beat_Stage_JewelRainArcade ||
				gameStateType == GameStateType.Beat_Stage_JewelRainStory ||
				gameStateType == GameStateType.Beat_Stage_Jumble_Arcade ||
				gameStateType == GameStateType.Beat_Stage_Jumble_Story ||
				isGame && sessionState != SessionState.LobbyPreparation)
			{
				if (modeType == ModeType.Quest_Arcade)
				{
					this.SetIfValueless(ref presenceType, PresenceType.Game_ArcadePlayMap);
					return;
				}
				if (modeType.IsStoryMode())
				{
					this.SetIfValueless(ref presenceType, PresenceType.Game_StoryPlayMap);
					return;
				}
				if (modeType.IsArcade())
				{
					this.SetIfValueless(ref presenceType, PresenceType.Game_Arcade);
					return;
				}

				// Any privacy other than Private or Invitation, including values added later, is
				// shown as a public custom game.
				switch (sessionPrivacy)
				{
					case SessionPrivacy.Private:
						this.SetIfValueless(ref presenceType, PresenceType.Game_PrivateCustoms);
						return;
					case SessionPrivacy.Invitation:
						this.SetIfValueless(ref presenceType, PresenceType.Game_InviteOnlyCustoms);
						return;
					default:
						this.SetIfValueless(ref presenceType, PresenceType.Game_PublicCustoms);
						return;
				}
			}

			// The in-game-during-LobbyPreparation clause only matches non-private custom lobbies
			// here, because the LookingForGame block already returned for the other cases. A
			// BeatLevel screen can still yield InLobby_PrivateCustoms.
			if (gameStateType == GameStateType.BeatLevel ||
				modeType.IsMultiplayer() && sessionPrivacy != SessionPrivacy.Private ||
				isGame && sessionState == SessionState.LobbyPreparation)
			{
				if (modeType == ModeType.Quest_Arcade)
				{
					this.SetIfValueless(ref presenceType, PresenceType.InLobby_ArcadePlayMap);
					return;
				}
				if (modeType.IsStoryMode())
				{
					this.SetIfValueless(ref presenceType, PresenceType.InLobby_StoryPlayMap);
					return;
				}
				if (modeType.IsArcade())
				{
					this.SetIfValueless(ref presenceType, PresenceType.InLobby_Arcade);
					return;
				}

				switch (sessionPrivacy)
				{
					case SessionPrivacy.Private:
						this.SetIfValueless(ref presenceType, PresenceType.InLobby_PrivateCustoms);
						return;
					case SessionPrivacy.Invitation:
						this.SetIfValueless(ref presenceType, PresenceType.InLobby_InviteOnlyCustoms);
						return;
					default:
						this.SetIfValueless(ref presenceType, PresenceType.InLobby_PublicCustoms);
						return;
				}
			}

			// Default: 1: Main Menu
			this.SetIfValueless(ref presenceType, PresenceType.MainMenu);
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
				case ModeType.Crush:
				case ModeType.Crush_Test:
					return Strings.Localize(StringId.GameMode_Crush, new object[0]);
				case ModeType.Online_Multiplayer:
					return Strings.Localize(StringId.GameMode_MultiplayerQuickMatch, new object[0]);
				case ModeType.Online_Ranked:
					return Strings.Localize(StringId.GameMode_Competitive, new object[0]);
				case ModeType.Quest_ArcadeStage:
					return Strings.Localize(StringId.GameMode_QuestArcadeStage, new object[0]);
				case ModeType.Blitz:
					return Strings.Localize(StringId.GameMode_Blitz, new object[0]);
				case ModeType.Quest:
					return Strings.Localize(StringId.GameMode_QuestStoryMap, new object[0]);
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

		protected string GetWorldAndLevelIdentifier(int levelId)
		{
			return Strings.Localize(StringId.WorldAndLevelSelect_LevelNameId, this.GetWorldNumber(levelId), this.GetLevelNumber(levelId));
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
