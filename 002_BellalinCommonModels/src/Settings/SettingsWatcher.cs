/*
 * Detects whether the mode type or the match limit settings have changed since the last check by
 * keeping its own copies taken from an ISettings source. Each call to NeedToSendSettingsChanges
 * compares the live values against those copies and then stores the current mode type, so
 * ModeTypeChanged reflects only the most recent call.
 */
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Settings
{
	public sealed class SettingsWatcher
	{
		private ISettings currentSettings;
		private MatchModeLimitSettings cachedSettings;
		private ModeType cachedModeType;

		public SettingsWatcher(ISettings settings)
		{
			this.currentSettings = settings;
			// A separate object built from the live limits, so later edits to the live settings
			// can be compared against it.
			this.cachedSettings = new MatchModeLimitSettings(settings.MatchModeSettings.MatchLimitSetting);
			this.cachedModeType = settings.MatchModeSettings.ModeType;
		}

		public bool ModeTypeChanged
		{
			get; private set;
		}

		public bool NeedToSendSettingsChanges()
		{
			ModeType modeType = this.currentSettings.MatchModeSettings.ModeType;
			this.ModeTypeChanged = this.cachedModeType != modeType;
			this.cachedModeType = modeType;
			// UpdateTo is the left operand of ||, so it runs on every call even when the mode type
			// also changed.
			return this.cachedSettings.UpdateTo(this.currentSettings.MatchModeSettings.MatchLimitSetting, null) || this.ModeTypeChanged;
		}
	}
}
