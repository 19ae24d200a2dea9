/*
 * Holds shared layout numbers for a 1920x1080 reference screen at 100 pixels per unit, plus font
 * sizes that switch on the layout manager's portrait mode.
 */
using Bellalin.Unity.Assets.Layout;

namespace Bellalin.Unity.Assets
{
    internal static class Constants
    {
        public const float PixelsPerUnit = 100;
        public const float PixelsScreenWidth = 1920;
        public const float PixelsScreenHeight = 1080;
        /// <summary>
        /// Worked at compile time: 1920 / 100 gives 19.2 units wide, and 1080 / 100 gives 10.8
        /// units high.
        /// </summary>
        public const float UnitsScreenWidth = PixelsScreenWidth / PixelsPerUnit;
        public const float UnitsScreenHeight = PixelsScreenHeight / PixelsPerUnit;
        public const float PixelsPerBlock = 60;

        public const float GameToScreenRatio = 0.6f;

        public const float FloatEqualityDelta = 0.005f;

        #region Font Sizes
        public static int FontSize
        {
            get
            {
                // Evaluated on every read, so the size follows the current orientation; this
                // relies on LayoutManager.Instance being available when it is read.
                return LayoutManager.Instance.IsInPortraitMode() ? 24 : 54;
            }
        }

        public static int OptionFontSize
        {
            get
            {
                return LayoutManager.Instance.IsInPortraitMode() ? 16 : 36;
            }
        }
        #endregion
    }
}
