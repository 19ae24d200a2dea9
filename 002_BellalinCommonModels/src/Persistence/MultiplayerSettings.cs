/*
 * Stores multiplayer mode choices; only DefaultModeType is a data member, so the contract
 * serializer skips BattleModeLastPlayed.
 */
namespace Bellalin.Common.Models.Persistence
{
    using System.Runtime.Serialization;
    using Bellalin.Common.Models.Games.Modes;

    [DataContract]
    public sealed class MultiplayerSettings
    {
        [DataMember]
        public ModeType DefaultModeType { get; set; }

        public ModeType BattleModeLastPlayed { get; set; }
    }
}
