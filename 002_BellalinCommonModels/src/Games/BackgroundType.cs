/*
 * Names the backdrops. Default comes first and Cutscene last; in between, each king or queen
 * appears in a pair, with a plain entry followed by its Puzzle variant. IVersus.CurrentBackground
 * and IGameState.BackgroundType hold it as a nullable value.
 */
namespace Bellalin.Common.Models.Games
{
    public enum BackgroundType
    {
        Default,
        GoblinKing,
        GoblinKingPuzzle,
        LichKing,
        LichKingPuzzle,
        JungleKing,
        JungleKingPuzzle,
        SausageKing,
        SausageKingPuzzle,
        QueenBee,
        QueenBeePuzzle,
        QueenOfTheNile,
        QueenOfTheNilePuzzle,
        SeaQueen,
        SeaQueenPuzzle,
        SnowQueen,
        SnowQueenPuzzle,
        DancingQueen,
        DancingQueenPuzzle,
        HomecomingKing,
        HomecomingKingPuzzle,
        QueenOfHearts,
        QueenOfHeartsPuzzle,
        TheKing,
        TheKingPuzzle,
        Cutscene,
    }
}
