/*
 * Platform and store variants. The Introduction message factory takes one of these values.
 */
namespace Bellalin.Common.Models.PlatformServices
{
    public enum PlatformServicesType
    {
        /// <summary>
        /// Starts at 1, so default(PlatformServicesType) is 0, which matches no member. The last
        /// member, ArcadeStandaloneLinux, is 28.
        /// </summary>
        AndroidAmazon = 1,
        AndroidGoogle,
        AndroidOther,
        AndroidOuya,
        Facebook,
        IosIPad,
        IosIPhone,
        IosOther,
        Other,
        Playstation3,
        Playstation4,
        PlaystationVita,
        SteamLinux,
        SteamMac,
        SteamWindows,
        WiiU,
        WindowsOther,
        WindowsPhone,
        WindowsStore,
        WindowsUniversal,
        Xbox360,
        XboxOne,
        DRMFreeWindows,
        DRMFreeMac,
        DRMFreeLinux,
        ArcadeStandaloneWindows,
        ArcadeStandaloneMac,
        ArcadeStandaloneLinux,
    }
}
