namespace Bellalin.Common.Models.DancingAvatars
{
    // These numbers serialized into cloud data - DO NOT reorder/remove/change values
    public enum HandType
    {
        /// <summary>
        /// Stored by position; new hand poses go after Punch so saved values keep their meaning.
        /// </summary>
        Standard,
        ClapDownInner,
        ClapDownOuter,
        ClapUpInner,
        ClapUpOuter,
        Flat,
        Jazz,
        Peace,
        PointBack,
        PointFront,
        Thumb,
        MatchPoint,
        SausagePoint,
        HappyPhone,
        UnhappyPhone,
        Fist,
        Punch,
    }
}
