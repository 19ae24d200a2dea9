/*
 * Who speaks a cutscene line, with combined entries for pairs. Values are implicit from Unknown =
 * 0, so inserting a member shifts the value of every later one.
 */
namespace Bellalin.Common.Models.PuzzleMode.Cutscenes
{
	public enum Speaker
	{
		Unknown,
		Introduction,
		MysteryQueenOfTheNile,
		MysteryGoblinKing,
		MysterySeaQueen,
		MysteryTheKing,
		QueenOfTheNile,
		GoblinKing,
		QueenOfTheNileImpersonation,
		GoblinKingImpersonation,
		LichKing,
		JungleKing,
		SausageKing,
		QueenBee,
		SeaQueen,
		SeaQueenYoung,
		SnowQueen,
		DancingQueen,
		HomecomingKing,
		QueenOfHearts,
		TheKing,
		Caption,
		Clam,
		Elevator,
		Dog,
		Dog2,
		GoblinKingAndSeaQueen,
		SausageKingAndLichKing,
		MysteryHomecomingKingAndMysteryDancingQueen,
		SnowQueenAndQueenOfHearts,
	}
}
