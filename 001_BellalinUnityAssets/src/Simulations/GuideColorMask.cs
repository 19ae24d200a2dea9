namespace Bellalin.Unity.Assets.Simulations
{
    /// <summary>
    /// Ship guide colour masks with a meaning of their own: All (every bit set) is the mask of a
    /// guide that shows no colour, as a ship without a guide has.
    /// </summary>
    public enum GuideColorMask : byte
    {
        All = byte.MaxValue,
    }
}
