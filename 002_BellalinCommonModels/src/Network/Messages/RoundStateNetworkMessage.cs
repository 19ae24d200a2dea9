/*
 * Network message carrying round and match state between peers, using one wire layout whose
 * sections depend on the message type. The BinaryReader constructor decodes a message and
 * Serialize encodes one. The two must handle the same fields in the same order for each type, or
 * every field after the first mismatch is misread. The reading constructor receives the type as a
 * parameter and starts after the type byte that Serialize writes first. Fields a type leaves out
 * stay at their defaults or are set to shared empty arrays.
 */
using System;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Utilities;
using System.Collections.Generic;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using System.IO;

namespace Bellalin.Common.Models.Network.Messages
{

	public class RoundStateNetworkMessage : NetworkMessage
	{
		/// <summary>
		/// Shared empty arrays used when a section is absent, so ClosedSlots, PlayersInGame and
		/// Scores are never null after either constructor, and Serialize can read their Length.
		/// </summary>
		private static readonly int[] EmptyArray = new int[0];
		private static readonly bool[] EmptyBooleanArray = new bool[0];
		private static readonly PlayerId[] EmptyPlayerIdArray = new PlayerId[0];

		/// <summary>
		/// Null means no avatar; on the wire the enum value is stored plus one so that zero can
		/// stand for absent.
		/// </summary>
		public readonly AvatarType? ActiveAvatar;

		public readonly int GameStartRoundId;

		public readonly PlayerId LastWinner;

		public readonly byte Taunt;
		public readonly bool[] ClosedSlots;
		public readonly int[] Scores;
		/// <summary>
		/// Sent as one byte, so only values from 0 to 255 travel unchanged.
		/// </summary>
		public readonly int HandicapFloor;
		public readonly ModeType ModeType;
		public readonly MatchModeLimitSettings MatchModeLimitSettings;
		public readonly PuzzleSettings PuzzleSettings;
		public readonly RoundSettings RoundSettings;
		public readonly int RoundId;
		/// <summary>
		/// The reading constructor fills this only for GameState and leaves it null otherwise;
		/// Serialize writes a zero count for null.
		/// </summary>
		public readonly List<int> Seeds;
		public readonly PlayerId[] PlayersInGame;

		public RoundStateNetworkMessage(NetworkMessageType messageType, PlayerId sender, BinaryReader reader)
			: base(messageType, sender)
		{
			// Round ID
			if (messageType == NetworkMessageType.GameState)
			{
				// GameStartRoundId comes before RoundId, and only for GameState.
				GameStartRoundId = reader.ReadInt32();
			}

			RoundId = reader.ReadInt32();

			// Presence flag for the match settings block; when it is false, MatchModeLimitSettings
			// stays null.
			bool hasSettings = reader.ReadBoolean();
			if (hasSettings)
			{
				bool rubberBandingEnabled = reader.ReadBoolean();
				bool useSameBoards = reader.ReadBoolean();

				int selectedOptionIndex = reader.ReadInt32();

				// The configuration modifiers travel packed into one 64-bit value made by
				// GetPacket on the sending side.
				ulong configurationModifierSettingsPacket = reader.ReadUInt64();
				ConfigurationModifierSettings configurationModifierSettings = new ConfigurationModifierSettings(configurationModifierSettingsPacket);

				bool blockBadMoves = reader.ReadBoolean();
				bool slowDownFinalShot = reader.ReadBoolean();
				MatchModeLimitSettings = new MatchModeLimitSettings(rubberBandingEnabled, useSameBoards, selectedOptionIndex, configurationModifierSettings, blockBadMoves, slowDownFinalShot);

			}
			if (messageType == NetworkMessageType.SettingsChange)
			{
				// The slot count is a single byte, so at most 255 slots are described.
				byte totalOpenSlots = reader.ReadByte();
				ClosedSlots = new bool[totalOpenSlots];
				for (int i = 0; i < totalOpenSlots; i++)
				{
					ClosedSlots[i] = reader.ReadBoolean();
				}
			}
			else
			{
				ClosedSlots = EmptyBooleanArray;
			}

			if (messageType == NetworkMessageType.GameState)
			{
				// PlayerId reads its own bytes, so the stream moves forward by however much each
				// one uses.
				byte totalPlayers = reader.ReadByte();
				PlayersInGame = new PlayerId[totalPlayers];
				for (int i = 0; i < totalPlayers; i++)
				{
					PlayersInGame[i] = new PlayerId(reader);
				}
			}
			else
			{
				PlayersInGame = EmptyPlayerIdArray;
			}

			// ModeType is one byte for SettingsChange, GameState and NetworkEventGameStart; other
			// types leave it at its default.
			if (messageType == NetworkMessageType.SettingsChange || messageType == NetworkMessageType.GameState ||
			    messageType == NetworkMessageType.NetworkEventGameStart)
			{
				ModeType = (ModeType) reader.ReadByte();
			}

			if (MessageType == NetworkMessageType.GameState)
			{
				// Puzzle block: the ID as an int, minimum and maximum difficulty as floats, then a
				// count; PuzzleFloor and the IDs follow only when the count is above zero.
				bool hasPuzzleSettings = reader.ReadBoolean();
				if (hasPuzzleSettings)
				{
					// C# evaluates arguments left to right, so the three reads take the ID, the
					// minimum and the maximum in the order Serialize wrote them.
					PuzzleSettings = new PuzzleSettings(reader.ReadInt32(), reader.ReadSingle(), reader.ReadSingle(), PuzzleFormat.Multiplayer);

					byte puzzleIdCount = reader.ReadByte();
					if (puzzleIdCount > 0)
					{
						PuzzleSettings.PuzzleFloor = reader.ReadInt32();

						for (byte i = 0; i < puzzleIdCount; i++)
						{
							PuzzleSettings.AllPuzzleIds.Add(reader.ReadInt32());
						}
					}
				}

				bool hasRoundSettings = reader.ReadBoolean();
				if (hasRoundSettings)
				{
					// Only ElapsedTime is carried for round settings.
					RoundSettings = new RoundSettings();
					RoundSettings.ElapsedTime = reader.ReadSingle();
				}
			}

			// LobbyState, GameState and NetworkEventGameStop carry the avatar, winner, taunt and
			// score section; for other types Scores is empty and LastWinner is left unset.
			if (this.MessageType == NetworkMessageType.LobbyState ||
			    this.MessageType == NetworkMessageType.GameState ||
			    this.MessageType == NetworkMessageType.NetworkEventGameStop)
			{
				// Active avatar
				int activeAvatarValuePlusOne = reader.ReadUInt16();
				// Zero means no avatar; a stored 4, for example, gives avatar value 3.
				if (activeAvatarValuePlusOne != 0)
				{
					int activeAvatarValue = activeAvatarValuePlusOne - 1;
					this.ActiveAvatar = (AvatarType) activeAvatarValue;
				}

				// Last winner
				this.LastWinner = new PlayerId(reader);

				// Taunt
				this.Taunt = reader.ReadByte();

				// Scores use a one-byte count followed by that many 32-bit integers.
				byte scoreCount = reader.ReadByte();
				this.Scores = new int[scoreCount];
				for (int i = 0; i < scoreCount; i++)
				{
					Scores[i] = reader.ReadInt32();
				}

				if (this.MessageType == NetworkMessageType.GameState)
				{
					// HandicapFloor and the seed list come only with GameState; the seed count
					// reuses scoreCount and is again one byte.
					this.HandicapFloor = reader.ReadByte();
					scoreCount = reader.ReadByte();
					Seeds = new List<int>(scoreCount);
					for (int i = 0; i < scoreCount; i++)
					{
						Seeds.Add(reader.ReadInt32());
					}
				}
			}
			else
			{
				this.Scores = EmptyArray;
			}

			// Final decoding step, paired with AddTrailingGuard at the end of Serialize.
			VerifyTrailingGuard(reader);
		}



		/// <summary>
		/// Builds a message for sending; null arrays become the shared empty arrays, while seeds
		/// and the three settings objects may stay null and Serialize treats them as absent.
		/// </summary>
		public RoundStateNetworkMessage(NetworkMessageType messageType, PlayerId sender, AvatarType? activeAvatar,
		                                PlayerId lastWinner, byte taunt, bool[] closedSlots, PlayerId[] playersInGame, 
			int handicapFloor, List<int> seeds, int[] scores, ModeType modeType, MatchModeLimitSettings matchModeLimitSettings,
		                                PuzzleSettings puzzleSettings, RoundSettings roundSettings,
		                                int roundId, int gameStartRoundId) : base(messageType, sender)
		{

			this.ActiveAvatar = activeAvatar;
			this.ClosedSlots = closedSlots == null ? EmptyBooleanArray : closedSlots;
			this.PlayersInGame = playersInGame == null ? EmptyPlayerIdArray : playersInGame;
			this.GameStartRoundId = gameStartRoundId;
			this.HandicapFloor = handicapFloor;
			this.LastWinner = lastWinner;
			this.Taunt = taunt;
			this.ModeType = modeType;
			this.MatchModeLimitSettings = matchModeLimitSettings;
			this.PuzzleSettings = puzzleSettings;
			this.RoundSettings = roundSettings;
			this.RoundId = roundId;
			this.Seeds = seeds;
			this.Scores = scores == null ? EmptyArray : scores;
		}

		public override void Serialize(BinaryWriter writer, NetworkMessageSerializationSettings serializationSettings)
		{
			// The type byte goes first, ahead of everything the reading constructor consumes.
			writer.Write((byte) this.MessageType);

			// Round ID
			if (this.MessageType == NetworkMessageType.GameState)
			{
				writer.Write(GameStartRoundId);
			}

			writer.Write(RoundId);

			// Write boolean which states whether or not we are sending match mode settings
			writer.Write(MatchModeLimitSettings != null);
			if (MatchModeLimitSettings != null)
			{
				writer.Write(MatchModeLimitSettings.IsRubberBandingEnabled);
				writer.Write(MatchModeLimitSettings.UseSameBoards);

				writer.Write(MatchModeLimitSettings.SelectedOptionIndex);

				ulong modifierPacket = MatchModeLimitSettings.ConfigurationModifierSettings.GetPacket();
				writer.Write(modifierPacket);

				writer.Write(MatchModeLimitSettings.BlockBadMoves);
				writer.Write(MatchModeLimitSettings.SlowDownFinalShot);
			}

			if (this.MessageType == NetworkMessageType.SettingsChange)
			{
				// Lengths are cast to byte to match the one-byte counts the reader expects.
				writer.Write((byte) this.ClosedSlots.Length);
				foreach (var b in this.ClosedSlots)
				{
					writer.Write(b);
				}
			}

			if (this.MessageType == NetworkMessageType.GameState)
			{
				writer.Write((byte) this.PlayersInGame.Length);
				foreach (var p in this.PlayersInGame)
				{
					p.Serialize(writer);
				}
			}

			if (MessageType == NetworkMessageType.SettingsChange || MessageType == NetworkMessageType.GameState ||
			    MessageType == NetworkMessageType.NetworkEventGameStart)
			{
				writer.Write((byte) ModeType);
			}

			if (MessageType == NetworkMessageType.GameState)
			{
				writer.Write(PuzzleSettings != null);
				if (PuzzleSettings != null)
				{
					writer.Write(PuzzleSettings.PuzzleId);
					writer.Write(PuzzleSettings.MinimumPuzzleDifficulty);
					writer.Write(PuzzleSettings.MaximumPuzzleDifficulty);
					// The byte count limits the IDs sent to 255; PuzzleFloor is written only when
					// at least one ID follows, which matches the reader.
					byte puzzleIdCount = (byte) PuzzleSettings.AllPuzzleIds.Count;
					writer.Write(puzzleIdCount);
					if (puzzleIdCount > 0)
					{
						writer.Write(PuzzleSettings.PuzzleFloor);
						for (byte i = 0; i < puzzleIdCount; i++)
						{
							writer.Write(PuzzleSettings.AllPuzzleIds[i]);
						}
					}
				}

				writer.Write(RoundSettings != null);
				if (RoundSettings != null)
				{
					writer.Write(RoundSettings.ElapsedTime);
				}
			}

			if (this.MessageType == NetworkMessageType.LobbyState ||
			    this.MessageType == NetworkMessageType.GameState ||
			    this.MessageType == NetworkMessageType.NetworkEventGameStop)
			{
				// Active avatar
				var value = (ushort) 0;
				if (this.ActiveAvatar.HasValue)
				{
					// Shifted by one so zero can mean no avatar; avatar value 3 is written as 4.
					value = (ushort) ((int) this.ActiveAvatar.Value + 1);
				}
				writer.Write(value);

				// Last winner
				this.LastWinner.Serialize(writer);

				// Taunt
				writer.Write(this.Taunt);

				writer.Write((byte) this.Scores.Length);
				foreach (var i in this.Scores)
				{
					writer.Write(i);
				}

				if (this.MessageType == NetworkMessageType.GameState)
				{
					// Written as one byte to match the reader's ReadByte.
					writer.Write((byte) this.HandicapFloor);
					// A null list is sent as a zero count, so the receiver gets an empty Seeds
					// list rather than null.
					if (this.Seeds != null)
					{
						writer.Write((byte) this.Seeds.Count);
						foreach (var i in Seeds)
						{
							writer.Write(i);
						}
					}
					else
					{
						writer.Write((byte) 0);
					}
				}
			}
			
			// Must stay last so the reader's VerifyTrailingGuard finds it after every section.
			this.AddTrailingGuard(writer);
		}
	}
}
