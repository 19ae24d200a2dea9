/*
 * Lists thirteen avatars, followed by NotSpecified as value 13. Message factory methods also take
 * AvatarType?, so a missing avatar can be given either as null or as NotSpecified.
 */
namespace Bellalin.Common.Models.Players
{
    public enum AvatarType
    {
        GoblinKing,
        LichKing,
        JungleKing,
        SausageKing,
        QueenBee,
        QueenOfTheNile,
        SeaQueen,
        SnowQueen,
        DancingQueen,
        HomecomingKing,
        QueenOfHearts,
        TheKing,
        GrayBlob,
        NotSpecified
    }
}
