/*
 * Flips the alignment flag so wider boards shift this object right.
 */
namespace Bellalin.Unity.Assets.Boards
{
    public class RightAligned : LeftAligned
    {
        public RightAligned()
        {
            IsLeftAligned = false;
        }
    }
}
