/*
 * Snapshot of what one player is doing, used for presence reporting. IsHighPriorityPresence places
 * it in PresenceManager's fast or slow send lane. IsEqual decides whether a new snapshot differs
 * enough from the last one sent at a chosen detail level. WriteData packs most of the fields into
 * a compact binary form.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Sessions;
using System.IO;

namespace Bellalin.Common.Models.Network.Presence
{
	public struct PresenceData
	{
		/// <summary>
		/// Default value, with every field left at its default.
		/// </summary>
		public static readonly PresenceData Empty = new PresenceData();

		public PlayerId PlayerId;

		public PresenceType PresenceType;

		public ModeType ModeType;

		public int CurrentScore;

		public SessionState SessionState;

		public GameStateType GameStateType;

		public int LevelId;

		public int StarRating;

		public SessionPrivacy SessionPrivacy;

		public int NumberOfOpenSlots;

		public string LocalizedString;

		public PresenceData(PlayerId playerId, PresenceType presenceType, ModeType modeType, int currentScore, 
			SessionState sessionState, GameStateType gameStateType,int levelId, int starRating, SessionPrivacy sessionPrivacy,
			int numberOfOpenSlots, string localizedString)
		{
			this.PlayerId = playerId;
			this.PresenceType = presenceType;
			this.ModeType = modeType;
			this.CurrentScore = currentScore;
			this.SessionState = sessionState;
			this.GameStateType = gameStateType;
			this.LevelId = levelId;
			this.StarRating = starRating;
			this.SessionPrivacy = sessionPrivacy;
			this.NumberOfOpenSlots = numberOfOpenSlots;
			this.LocalizedString = localizedString;
		}

		public bool IsHighPriorityPresence
		{
			get
			{
				// Seven playing or cutscene types count as high priority, and any other value
				// falls to low priority.
				switch (this.PresenceType)
				{
					case PresenceType.PlayingArcade:
					case PresenceType.PlayingStory:
					case PresenceType.PlayingPracticePuzzle:
					case PresenceType.WatchingCutscene:
					case PresenceType.PlayingLocalMultiplayer:
					case PresenceType.PlayingFriendOnlyMultiplayer:
					case PresenceType.PlayingPublicMultiplayer:
						return true;
				}
				return false;
			}
		}

		public void WriteData(BinaryWriter writer)
		{
			// Writes nine fields in a fixed order and leaves out PlayerId and LocalizedString.
			// Enums and small counts are narrowed to one byte and LevelId to a 16-bit short, and
			// only CurrentScore keeps all 32 bits, so any reader must use the same widths.
			writer.Write((byte)this.PresenceType);
			writer.Write((byte)this.ModeType);
			writer.Write(this.CurrentScore);
			writer.Write((byte)this.SessionState);
			writer.Write((byte)this.GameStateType);
			writer.Write((short)this.LevelId);
			writer.Write((byte)this.StarRating);
			writer.Write((byte)this.SessionPrivacy);
			writer.Write((byte)this.NumberOfOpenSlots);
		}

		/// <summary>
		/// Fields a level does not list are ignored, so a change only in them counts as no change;
		/// PresenceType is not compared at any level.
		/// </summary>
		public bool IsEqual(PresenceDetailLevel presenceDetailLevel, ModeType modeType, int currentScore,SessionState sessionState,
			GameStateType gameStateType, int levelId, int starRating, SessionPrivacy sessionPrivacy, int numberOfOpenSlots)
		{
			switch (presenceDetailLevel)
			{
				// Levels compare by hundreds: with integer division, 1203 and 1299 both give 12
				// and match, while 1299 and 1300 give 12 and 13 and differ.
				case PresenceDetailLevel.ShortScoped:
					return this.ModeType == modeType
						&& this.GameStateType == gameStateType
						&& this.LevelId / 100 == levelId / 100;

				// Any level not named here, including None, uses the Short comparison.
				default:
				case PresenceDetailLevel.Short:
					return this.ModeType == modeType
						&& this.GameStateType == gameStateType
						&& this.LevelId == levelId;

				// Compares every constructor field except PlayerId, PresenceType and
				// LocalizedString.
				case PresenceDetailLevel.Long:
					return this.ModeType == modeType
						&& this.CurrentScore == currentScore
						&& this.SessionState == sessionState
						&& this.GameStateType == gameStateType
						&& this.LevelId == levelId
						&& this.StarRating == starRating
						&& this.SessionPrivacy == sessionPrivacy
						&& this.NumberOfOpenSlots == numberOfOpenSlots;
			}
		}
	}
}
