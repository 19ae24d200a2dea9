namespace Bellalin.Common.Models.BoardPieces
{
    /// <summary>
    /// Picks the colour a fired missile carries: the colours the guide and the target share, the
    /// target's own colours when they share none, or the guide's colours with no target.
    /// </summary>
    public static class MissileColorConverter
    {
        public static byte GetNextMissileColorMask(IBlock target, byte guideColorMask)
        {
            if (target == null)
            {
                return guideColorMask;
            }

            var sharedColorMask = (byte)(target.BlockTypeCollisionMask & guideColorMask);
            return sharedColorMask != 0 ? sharedColorMask : target.BlockTypeCollisionMask;
        }
    }
}
