/*
 * Defines the feature sets a player can be granted, as eight preset instances built once by the
 * static constructor. Each preset pairs a name and a numeric level with two kinds of flag. Plain
 * booleans cover yes/no options, and FeatureAvailability values (Locked, Unlocked or TrialOnly)
 * cover features that may be partly open. Every setter except CanGiveSteamKeys is private, so the
 * rest of each preset is fixed once built, and callers read the presets as shared instances.
 */
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Entitlements
{
    public sealed class Entitlement
    {
        /// <summary>
        /// These are assigned only in the static constructor, which C# runs before any of them is
        /// first read from outside, so outside readers never see null.
        /// </summary>
        public static Entitlement FullEntitlement { get; private set; }
        public static Entitlement SinglePlayerOnlyEntitlement { get; private set; }
        public static Entitlement ViralEntitlement { get; private set; }
        public static Entitlement StarterEntitlement { get; private set; }
        public static Entitlement XboxOneStarterEntitlement { get; private set; }
        public static Entitlement PartyModeEntitlement { get; private set; }
        public static Entitlement DRMFreeEntitlement { get; private set; }
        public static Entitlement ArcadeStandaloneEntitlement { get; private set; }

        /// <summary>
        /// Levels are plain integers and are not unique: XboxStarterSkuLevel and
        /// SinglePlayerOnlyEntitlementLevel are both 301.
        /// </summary>
        public const int FullSkuLevel = 400;
        public const int FullSkuDRMFreeLevel = 401;
        public const int StarterSkuLevel = 200;
        public const int ViralSkuLevel = 100;
        public const int PartyModeSkuLevel = 110;
        public const int ArcadeStandaloneDRMFreeLevel = 120;
        public const int XboxStarterSkuLevel = 301;
        public const int SinglePlayerOnlyEntitlementLevel = 301;

        /// <summary>
        /// No preset reads another, so their order here carries no meaning. The object initializers
        /// may assign the private setters because they run inside the class.
        /// </summary>
        static Entitlement()
        {
            // Every FeatureAvailability is Unlocked and no upgrade is offered; this is the only
            // preset with ShouldAskToRateGame true.
            FullEntitlement = new Entitlement
            {
                Name = StringId.FullSku,
                Level = Entitlement.FullSkuLevel,

                CanPlayStory = FeatureAvailability.Unlocked,
                CanPlayArcade = FeatureAvailability.Unlocked,
                CanChangeCharacter = FeatureAvailability.Unlocked,
                CanHostMultiplayer = FeatureAvailability.Unlocked,
                ShouldPersistedProfile = FeatureAvailability.Unlocked,
                CanViewQuests = FeatureAvailability.Unlocked,
                CanViewStats = FeatureAvailability.Unlocked,
                CanViewLeaderboards = FeatureAvailability.Unlocked,

                CanUpgradeToStarterPack = false,
                CanUpgradeForStory = false,
                CanUpgradeForArcade = false,
                CanEnablePartyMode = true,
                CanHostOnlineMatches = true,
                CanJoinInProgress = true,
                CanUseInfinipuzzleModifiers = true,
                ShouldAskToRateGame = true,

                CanAwardArcadeAchievements = FeatureAvailability.Unlocked,
                CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                CanAwardStoryAchievements = FeatureAvailability.Unlocked,

                CanCompleteQuests = FeatureAvailability.Unlocked,

                CanGiveSteamKeys = FeatureAvailability.Unlocked
            };

            // Unlocks story, arcade and the profile features, but locks hosting multiplayer,
            // multiplayer achievements and steam keys. Party mode, online hosting and joining in
            // progress are off, and the starter-pack upgrade is offered.
            SinglePlayerOnlyEntitlement = new Entitlement()
            {
                Name = StringId.StoryModeName,
                Level = Entitlement.SinglePlayerOnlyEntitlementLevel,

                CanPlayStory = FeatureAvailability.Unlocked,
                CanPlayArcade = FeatureAvailability.Unlocked,
                CanChangeCharacter = FeatureAvailability.Unlocked,
                CanHostMultiplayer = FeatureAvailability.Locked,
                ShouldPersistedProfile = FeatureAvailability.Unlocked,
                CanViewQuests = FeatureAvailability.Unlocked,
                CanViewStats = FeatureAvailability.Unlocked,
                CanViewLeaderboards = FeatureAvailability.Unlocked,

                CanUpgradeToStarterPack = true,
                CanUpgradeForStory = false,
                CanUpgradeForArcade = false,
                CanEnablePartyMode = false,
                CanHostOnlineMatches = false,
                CanJoinInProgress = false,
                CanUseInfinipuzzleModifiers = true,
                ShouldAskToRateGame = false,

                CanAwardArcadeAchievements = FeatureAvailability.Unlocked,
                CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Locked,
                CanAwardStoryAchievements = FeatureAvailability.Unlocked,

                CanCompleteQuests = FeatureAvailability.Unlocked,

                CanGiveSteamKeys = FeatureAvailability.Locked
            };

            // Returned by the base EntitlementManager.GetDefaultEntitlement. Story and arcade are
            // trial only, the profile is not persisted, and changing character, viewing quests or
            // stats and every achievement type are locked. Quests can still be completed, and
            // multiplayer and online matches can be hosted. All three upgrade flags are true, and
            // this is the only preset that locks changing character.
            ViralEntitlement = new Entitlement
            {
                Name = StringId.ViralSku,
                Level = Entitlement.ViralSkuLevel,

                CanPlayStory = FeatureAvailability.TrialOnly,
                CanPlayArcade = FeatureAvailability.TrialOnly,
                CanChangeCharacter = FeatureAvailability.Locked,
                CanHostMultiplayer = FeatureAvailability.Unlocked,
                ShouldPersistedProfile = FeatureAvailability.Locked,
                CanViewQuests = FeatureAvailability.Locked,
                CanViewStats = FeatureAvailability.Locked,
                CanViewLeaderboards = FeatureAvailability.Unlocked,

                CanUpgradeToStarterPack = true,
                CanUpgradeForStory = true,
                CanUpgradeForArcade = true,
                CanEnablePartyMode = false,
                CanHostOnlineMatches = true,
                CanJoinInProgress = true,
                CanUseInfinipuzzleModifiers = true,
                ShouldAskToRateGame = false,

                CanAwardArcadeAchievements = FeatureAvailability.Locked,
                CanAwardGeneralAchievements = FeatureAvailability.Locked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Locked,
                CanAwardStoryAchievements = FeatureAvailability.Locked,

                CanCompleteQuests = FeatureAvailability.Unlocked,

                CanGiveSteamKeys = FeatureAvailability.Locked
            };

            // Story and arcade are trial only, as in the viral preset, but the profile features
            // are open. General and multiplayer achievements can be awarded while arcade and story
            // ones stay locked. It offers the story and arcade upgrades and unlocks steam keys.
            StarterEntitlement = new Entitlement
            {
                Name = StringId.StarterSku,
                Level = Entitlement.StarterSkuLevel,

                CanPlayStory = FeatureAvailability.TrialOnly,
                CanPlayArcade = FeatureAvailability.TrialOnly,
                CanChangeCharacter = FeatureAvailability.Unlocked,
                CanHostMultiplayer = FeatureAvailability.Unlocked,
                ShouldPersistedProfile = FeatureAvailability.Unlocked,
                CanViewQuests = FeatureAvailability.Unlocked,
                CanViewStats = FeatureAvailability.Unlocked,
                CanViewLeaderboards = FeatureAvailability.Unlocked,

                CanUpgradeToStarterPack = false,
                CanUpgradeForStory = true,
                CanUpgradeForArcade = true,
                CanEnablePartyMode = false,
                CanHostOnlineMatches = true,
                CanJoinInProgress = true,
                CanUseInfinipuzzleModifiers = true,
                ShouldAskToRateGame = false,

                CanAwardArcadeAchievements = FeatureAvailability.Locked,
                CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                CanAwardStoryAchievements = FeatureAvailability.Locked,

                CanCompleteQuests = FeatureAvailability.Unlocked,

                CanGiveSteamKeys = FeatureAvailability.Unlocked
            };

            // Its level comes from SinglePlayerOnlyEntitlementLevel, 301, the same value as
            // XboxStarterSkuLevel. Story is unlocked and arcade is trial only, so only the arcade
            // upgrade is offered. Party mode is allowed, while arcade achievements and steam keys
            // are locked.
            XboxOneStarterEntitlement = new Entitlement
            {
                Name = StringId.XboxStarterSku,
                Level = Entitlement.SinglePlayerOnlyEntitlementLevel,

                CanPlayStory = FeatureAvailability.Unlocked,
                CanPlayArcade = FeatureAvailability.TrialOnly,
                CanChangeCharacter = FeatureAvailability.Unlocked,
                CanHostMultiplayer = FeatureAvailability.Unlocked,
                ShouldPersistedProfile = FeatureAvailability.Unlocked,
                CanViewQuests = FeatureAvailability.Unlocked,
                CanViewStats = FeatureAvailability.Unlocked,
                CanViewLeaderboards = FeatureAvailability.Unlocked,

                CanUpgradeToStarterPack = false,
                CanUpgradeForStory = false,
                CanUpgradeForArcade = true,
                CanEnablePartyMode = true,
                CanHostOnlineMatches = true,
                CanJoinInProgress = true,
                CanUseInfinipuzzleModifiers = true,
                ShouldAskToRateGame = false,

                CanAwardArcadeAchievements = FeatureAvailability.Locked,
                CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                CanAwardStoryAchievements = FeatureAvailability.Unlocked,

                CanCompleteQuests = FeatureAvailability.Unlocked,

                CanGiveSteamKeys = FeatureAvailability.Locked
            };

            // Returned by EntitlementManager whenever party mode is on. Story, arcade, profile
            // persistence, every view, every achievement type and quest completion are locked.
            // Only changing character, hosting multiplayer, joining in progress, party mode and
            // modifiers stay available.
            PartyModeEntitlement = new Entitlement
            {
                Name = StringId.PartyModeSku,
                Level = Entitlement.PartyModeSkuLevel,

                CanPlayStory = FeatureAvailability.Locked,
                CanPlayArcade = FeatureAvailability.Locked,
                CanChangeCharacter = FeatureAvailability.Unlocked,
                CanHostMultiplayer = FeatureAvailability.Unlocked,
                ShouldPersistedProfile = FeatureAvailability.Locked,
                CanViewQuests = FeatureAvailability.Locked,
                CanViewStats = FeatureAvailability.Locked,
                CanViewLeaderboards = FeatureAvailability.Locked,

                CanUpgradeToStarterPack = false,
                CanUpgradeForStory = false,
                CanUpgradeForArcade = false,
                CanEnablePartyMode = true,
                CanHostOnlineMatches = false,
                CanJoinInProgress = true,
                CanUseInfinipuzzleModifiers = true,
                ShouldAskToRateGame = false,

                CanAwardArcadeAchievements = FeatureAvailability.Locked,
                CanAwardGeneralAchievements = FeatureAvailability.Locked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Locked,
                CanAwardStoryAchievements = FeatureAvailability.Locked,

                CanCompleteQuests = FeatureAvailability.Locked,

                CanGiveSteamKeys = FeatureAvailability.Locked
            };

            // Shares its Name with FullEntitlement, so only Level tells them apart: 120 here, from
            // ArcadeStandaloneDRMFreeLevel, against 400. It differs from the full preset by
            // locking leaderboards and steam keys and by not asking to rate the game.
            DRMFreeEntitlement = new Entitlement()
            {
                Name = StringId.FullSku,
                Level = Entitlement.ArcadeStandaloneDRMFreeLevel,

                CanPlayStory = FeatureAvailability.Unlocked,
                CanPlayArcade = FeatureAvailability.Unlocked,
                CanChangeCharacter = FeatureAvailability.Unlocked,
                CanHostMultiplayer = FeatureAvailability.Unlocked,
                ShouldPersistedProfile = FeatureAvailability.Unlocked,
                CanViewQuests = FeatureAvailability.Unlocked,
                CanViewStats = FeatureAvailability.Unlocked,
                CanViewLeaderboards = FeatureAvailability.Locked,

                CanUpgradeToStarterPack = false,
                CanUpgradeForStory = false,
                CanUpgradeForArcade = false,
                CanEnablePartyMode = true,
                CanHostOnlineMatches = true,
                CanJoinInProgress = true,
                CanUseInfinipuzzleModifiers = true,
                ShouldAskToRateGame = false,

                CanAwardArcadeAchievements = FeatureAvailability.Unlocked,
                CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                CanAwardStoryAchievements = FeatureAvailability.Unlocked,

                CanCompleteQuests = FeatureAvailability.Unlocked,

                CanGiveSteamKeys = FeatureAvailability.Locked
            };

            // Its level is 401, from FullSkuDRMFreeLevel. Arcade is unlocked and story is trial
            // only, while hosting multiplayer and leaderboards are locked. Every boolean is false,
            // which makes this the only preset without modifiers, yet all achievement types can
            // still be awarded.
            ArcadeStandaloneEntitlement = new Entitlement
            {
                Name = StringId.StartArcade,
                Level = Entitlement.FullSkuDRMFreeLevel,

                CanPlayStory = FeatureAvailability.TrialOnly,
                CanPlayArcade = FeatureAvailability.Unlocked,
                CanChangeCharacter = FeatureAvailability.Unlocked,
                CanHostMultiplayer = FeatureAvailability.Locked,
                ShouldPersistedProfile = FeatureAvailability.Unlocked,
                CanViewQuests = FeatureAvailability.Unlocked,
                CanViewStats = FeatureAvailability.Unlocked,
                CanViewLeaderboards = FeatureAvailability.Locked,

                CanUpgradeToStarterPack = false,
                CanUpgradeForStory = false,
                CanUpgradeForArcade = false,
                CanEnablePartyMode = false,
                CanHostOnlineMatches = false,
                CanJoinInProgress = false,
                CanUseInfinipuzzleModifiers = false,
                ShouldAskToRateGame = false,

                CanAwardArcadeAchievements = FeatureAvailability.Unlocked,
                CanAwardGeneralAchievements = FeatureAvailability.Unlocked,
                CanAwardMultiplayerAchievements = FeatureAvailability.Unlocked,
                CanAwardStoryAchievements = FeatureAvailability.Unlocked,

                CanCompleteQuests = FeatureAvailability.Unlocked,

                CanGiveSteamKeys = FeatureAvailability.Locked
            };
        }

        /// <summary>
        /// These are set only inside the class, because the setters are private.
        /// </summary>
        public StringId Name { get; private set; }
        public int Level { get; private set; }

        /// <summary>
        /// Plain yes/no options: upgrade offers, party mode, online play, modifiers and the rate
        /// prompt.
        /// </summary>
        public bool CanUpgradeToStarterPack { get; private set; }
        public bool CanUpgradeForStory { get; private set; }
        public bool CanUpgradeForArcade { get; private set; }
        public bool CanEnablePartyMode { get; private set; }
        public bool CanHostOnlineMatches { get; private set; }
        public bool CanJoinInProgress { get; private set; }
        public bool CanUseInfinipuzzleModifiers { get; private set; }
        public bool ShouldAskToRateGame { get; private set; }

        /// <summary>
        /// The presets use TrialOnly only for CanPlayStory and CanPlayArcade; every other property
        /// of this type is either Locked or Unlocked.
        /// </summary>
        public FeatureAvailability CanPlayStory { get; private set; }
        public FeatureAvailability CanPlayArcade { get; private set; }
        public FeatureAvailability CanChangeCharacter { get; private set; }
        public FeatureAvailability CanHostMultiplayer { get; private set; }
        public FeatureAvailability ShouldPersistedProfile { get; private set; }
        public FeatureAvailability CanAwardArcadeAchievements { get; private set; }
        public FeatureAvailability CanAwardStoryAchievements { get; private set; }
        public FeatureAvailability CanAwardMultiplayerAchievements { get; private set; }
        public FeatureAvailability CanAwardGeneralAchievements { get; private set; }
        public FeatureAvailability CanCompleteQuests { get; private set; }
        public FeatureAvailability CanViewQuests { get; private set; }
        public FeatureAvailability CanViewStats { get; private set; }
        public FeatureAvailability CanViewLeaderboards { get; private set; }
        /// <summary>
        /// This is the one public setter. Changing it on a preset alters the shared instance seen
        /// by every holder of that preset.
        /// </summary>
        public FeatureAvailability CanGiveSteamKeys { get; set; }
        /// <summary>
        /// An instance built with this constructor holds the default value of each property type.
        /// Because the other setters are private, only CanGiveSteamKeys can be changed on it
        /// afterwards.
        /// </summary>
        public Entitlement() { }
    }
}
