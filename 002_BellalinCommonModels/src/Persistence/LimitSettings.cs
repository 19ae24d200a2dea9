/*
 * LimitSettings is a serializable snapshot of MatchModeLimitSettings used for persistence.
 * CreateFromMatchModeLimitSettings copies the live settings out and packs the configuration
 * modifier settings into one int. UpdateMatchModeLimitSettings copies a snapshot back into an
 * existing instance and rebuilds the modifier settings from that int.
 */
using System.Runtime.Serialization;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Persistence
{
    [DataContract]
    public sealed class LimitSettings
    {
        [DataMember]
        public int SelectedOptionIndex { get; set; }

        [DataMember]
        public bool IsRubberBandingEnabled { get; set; }

        [DataMember]
        public bool UseSameBoards { get; set; }

	    [DataMember]
        public int ConfigurationModifierSettingsPacket { get; set; }

        [DataMember]
        public bool BlockBadMoves { get; set; }

        [DataMember]
        public bool SlowDownFinalShot { get; set; }

	    public static LimitSettings CreateFromMatchModeLimitSettings(MatchModeLimitSettings matchModeLimitSettings)
	    {
		    // matchModeLimitSettings must not be null, since every property is read from it
		    // without a check.
		    return new LimitSettings
			       {
				       IsRubberBandingEnabled = matchModeLimitSettings.IsRubberBandingEnabled,
					   UseSameBoards = matchModeLimitSettings.UseSameBoards,
					   SelectedOptionIndex = matchModeLimitSettings.SelectedOptionIndex,
					   ConfigurationModifierSettingsPacket = matchModeLimitSettings.ConfigurationModifierSettings.GetPacketForPersistance(),
					   BlockBadMoves = matchModeLimitSettings.BlockBadMoves,
                       SlowDownFinalShot = matchModeLimitSettings.SlowDownFinalShot
			       };
	    }

	    public static void UpdateMatchModeLimitSettings(LimitSettings limitSettings, MatchModeLimitSettings matchModeLimitSettings)
	    {
			// A null snapshot, such as when nothing was saved, leaves the target settings exactly
			// as they were.
			if (limitSettings != null)
			{
				matchModeLimitSettings.SelectedOptionIndex = limitSettings.SelectedOptionIndex;
				matchModeLimitSettings.IsRubberBandingEnabled = limitSettings.IsRubberBandingEnabled;
				matchModeLimitSettings.UseSameBoards = limitSettings.UseSameBoards;
				// The modifier settings are replaced with a new object built from the packet
				// rather than changed in place.
				matchModeLimitSettings.ConfigurationModifierSettings = new ConfigurationModifierSettings(limitSettings.ConfigurationModifierSettingsPacket, true);
				matchModeLimitSettings.BlockBadMoves = limitSettings.BlockBadMoves;
				matchModeLimitSettings.SlowDownFinalShot = limitSettings.SlowDownFinalShot;
			}
	    }
    }
}
