namespace Bellalin.Unity.Assets.Layout
{
    using UnityEngine;

    /// <summary>
    /// Keeps the main camera's aspect ratio equal to the screen's, applied after a resolution
    /// change.
    /// </summary>
    public static class AspectRatioEnforcer
    {
        public static void SetCamera()
        {
            Camera.main.aspect = (float)Screen.width / Screen.height;
        }
    }
}
