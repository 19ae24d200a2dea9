/*
 * Byte codes for history entries, where the upper nibble (UpperBits, 0xF0) names the entry kind.
 */
namespace Bellalin.Common.Models.Players.History
{
	using System;
	[Flags]
	public enum HistoryType : byte
	{
		UpperBits = 240,
		Move = 16,
		MoveAndFire = 32,
		/// <summary>
		/// 48 equals Move | MoveAndFire, so HasFlag(Move) is also true for MoveAndMiss.
		/// </summary>
		MoveAndMiss = 48,
		MoveAndWhiff = 144,
		AddRows = 64,
		AddPuzzleSegment = 80,
		PlayerDefeated = 96,
		ResetPuzzle = 113,
		BonusCheckpoint = 128,
		InitialInfo = 160,
		LowerBits = 15,
		None = 0,
	}
}
