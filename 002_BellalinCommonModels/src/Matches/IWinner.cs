/*
 * Holds the winner display: nullable avatar, hand pose, visibility, side and offsets. Calls mark
 * new and previous winners, celebrate, or clear the display. MarkLastWinner accepts null.
 */
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Players;

namespace Bellalin.Common.Models.Matches
{
    public interface IWinner
    {
        AvatarType? AvatarType { get; }
        HandType HandType { get; }
        bool IsVisible { get; }
        bool IsLeftAligned { get; }
        float XOffset { get; }
        float YOffset { get; }
        DancingAvatar DancingAvatar { get; }
        bool IsLoaded { get; set; }

        void Update(float elapsedTime);
        void MarkNewWinner(AvatarType newWinner, bool shouldLaugh);
        void MarkLastWinner(AvatarType? lastWinner);
        void Celebrate(AvatarType newWinner, HandType handType, bool isOnLeftSide);
        void Clear();
    }
}
