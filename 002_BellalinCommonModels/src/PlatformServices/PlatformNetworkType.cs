namespace Bellalin.Common.Models.PlatformServices
{
    public enum PlatformNetworkType
    {
        UnknownNetwork, // Eg. Playstation 4 direct download

        AmazonGameCircle, // Amazon Kindle Platforms
        GooglePlay,
        Facebook, // Needed for platforms where there is no storefront that has a login system (eg. Google Play), but where there is a friends list (eg. Facebook)
        AppleGameCenter, // Apple Platforms
        PlaystationNetwork, // Playstation Platforms
        Steam, // Steam Platforms
        NintendoNetwork, // Nintendo Platforms
        XboxLive // Xbox Platforms
    }
}
