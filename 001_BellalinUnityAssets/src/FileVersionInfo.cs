/*
 * Holds two fixed build version strings: a plain one and a labelled one for display.
 */
namespace Bellalin.Unity.Assets
{
    internal static class FileVersionInfo
    {
        public static readonly string Version = "1.0.20180522.4927";
        public static readonly string DisplayVersion = "Release - 20180522.4927";
    }
}
