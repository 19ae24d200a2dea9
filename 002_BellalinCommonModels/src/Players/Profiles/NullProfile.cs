// The NullProfile is a null object implementation of an IPlayerProfile.

using System;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Network.Graphics;
using Bellalin.Common.Models.Persistence;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.History;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Players.Profiles
{
    public sealed class NullProfile : IPlayerProfile
    {
        public NullProfile(PlayerId playerId)
        {
            // PlayerSettings, Name, Picture and EntitlementManager are not assigned here, so they
            // start as null until a caller sets them or calls UpdateName.
            PlayerId = playerId;
            this.Entitlement = Models.Entitlements.Entitlement.StarterEntitlement;
            // The stat tracker and the NullChallengeMaker both take this instance, so they report
            // against this profile rather than against the primary one.
            Stats = new StatTracker(this);
            Challenges = new NullChallengeMaker(this, playerId.PlayerType);
            DefaultPlayerTypes = PlayerRepositorySharedUtilities.DefaultPlayerTypes;
            UnlockableSettings = new UnlockableSettings(105, 0u, null);
            DancingAvatar = new DancingAvatar();
            IsLoggedInOnPlatform = true;
            IsLocal = true;
            ShouldAnimateBlocks = true;
            ColorMode = ColorMode.Normal;
        }

        public event EventHandler CultureChanged;

        public String Name { get; private set; }
        public uint GuestId { get; set; }
        public PlayerId PlayerId { get; private set; }
        public IChallengeMaker Challenges { get; private set; }
        public IPlayerSettings PlayerSettings { get; set; }
        public IStatTracker Stats { get; set; }
        public int CharacterIndex { get; set; }
        public PlayerType[] DefaultPlayerTypes { get; set; }
        public int Handicap { get; set; }
        public int FirstPlayedRoundId { get; set; }
        public uint LastTick { get; set; }
        public int SelectedWorld { get; set; }
        public int SelectedLevelId { get; set; }
        public UnlockableSettings UnlockableSettings { get; set; }
        public LimitSettings TugOfWarSettings { get; set; }
        public LimitSettings PuzzleRaceSettings { get; set; }
        public LimitSettings EliminationSettings { get; set; }
        public LimitSettings FreeplaySettings { get; set; }
        public LimitSettings InfinipuzzleSettings { get; set; }
        public LimitSettings PracticePuzzleSettings { get; set; }
        public bool HasMoved { get; set; }
        public bool HasFired { get; set; }
        public bool HasSnapped { get; set; }
        public bool HasRaisedMarathonGlass { get; set; }
        public bool HasShownMatchExactlyThreeNote { get; set; }
        public MultiplayerSettings MultiplayerSettings { get; set; }
        public IPicture Picture { get; set; }
        public VoiceState VoiceState { get; set; }
        public int NumberOfAvailableSkips { get; set; }
        public DancingAvatar DancingAvatar { get; private set; }
        public int Slot { get; set; }
        public PlatformServicesType PlatformServicesType { get; set; }
        public int SoundVolume
        { 
            get
            {
                // With no primary profile the getter returns 7 and the setter drops the value, so
                // nothing is stored on this object itself. MusicVolume and VoiceVolume below
                // follow the same pattern.
                return PlayerProfileManager.Instance.PrimaryProfile == null ? 7 : PlayerProfileManager.Instance.PrimaryProfile.SoundVolume;
            }

            set
            {
                if(PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.SoundVolume = value;
                }
            }
        }

        public int MusicVolume
        {
            get
            {
                return PlayerProfileManager.Instance.PrimaryProfile == null ? 7 : PlayerProfileManager.Instance.PrimaryProfile.MusicVolume;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.MusicVolume = value;
                }
            }
        }

        public int VoiceVolume
        {
            get
            {
                return PlayerProfileManager.Instance.PrimaryProfile == null ? 7 : PlayerProfileManager.Instance.PrimaryProfile.VoiceVolume;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.VoiceVolume = value;
                }
            }
        }

        public bool ShouldMute
        {
            get
            {
                // With no primary profile, mute reads as false and a write is lost.
                return PlayerProfileManager.Instance.PrimaryProfile == null ? false : PlayerProfileManager.Instance.PrimaryProfile.ShouldMute;
            }

            set
            {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.ShouldMute = value;
                }
            }
        }

        public bool ShouldAnimateBlocks { get; set; }
        public bool ShouldVibrate { get; set; }

        public bool ShouldHoldToPause
        {
            get
            {
                // With no primary profile, hold-to-pause reads as false and a write is lost.
                return PlayerProfileManager.Instance.PrimaryProfile == null ? false : PlayerProfileManager.Instance.PrimaryProfile.ShouldHoldToPause;
            }

             set
             {
                if (PlayerProfileManager.Instance.PrimaryProfile != null)
                {
                    PlayerProfileManager.Instance.PrimaryProfile.ShouldHoldToPause = value;
                }
            }
        }

        public bool ShowSimulationsOnLeft { get; set; }
        public bool HasNetworkProfile { get; set; }
        public bool IsLocal { get; private set; }
        public System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                // Falls back to Constants.DefaultCulture when there is no primary profile. The
                // empty setter ignores every value, so assigning a culture never raises
                // CultureChanged; only FireCultureChanged does.
                return PlayerProfileManager.Instance.PrimaryProfile == null ? Constants.DefaultCulture : PlayerProfileManager.Instance.PrimaryProfile.CultureInfo;
            }

            set
            {
            }
        }

        public ColorMode ColorMode { get; set; }
        public EntitlementManager EntitlementManager { get; set; }
        public Entitlement Entitlement { get; set; }
        public bool IsLoggedInOnPlatform { get; set; }
        public bool HasShownRateGamePopup { get; set; }

        public void MarkCurrentLevelAsStarted()
        {
        }

        public void MarkCurrentLevelAsSkipped()
        {
        }

        public void MarkCurrentLevelAsSeen()
        {
        }

        public void MarkCurrentLevelAsCompleted(int levelId, int elapsedTime)
        {
        }

        public void MarkCurrentLevelAsAttempted(int elapsedTime)
        {
        }

        public void AttemptToSaveGame(System.Action onSaveCompleted, bool forceSave)
        {
            if(onSaveCompleted != null)
            {
                onSaveCompleted();
            }
        }

        public void DeleteSavedGame()
        {
        }

        /// <summary>
        /// Builds a new LevelStatus on each call with only the id and Type 0. Changes made to the
        /// returned object are therefore not kept between calls.
        /// </summary>
        public LevelStatus GetLevelStatus(int levelId)
        {
            return new LevelStatus()
            {
                Id = levelId,
                Type = 0
            };
        }

        /// <summary>
        /// Always reports level id 0, whatever SelectedLevelId holds, because no per-level state is
        /// tracked here.
        /// </summary>
        public LevelStatus GetCurrentLevelStatus()
        {
            return new LevelStatus()
            {
                Id = 0,
                Type = 0
            };       
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Assigns only when the name differs; passing null clears a name that was set.
        /// </summary>
        public void UpdateName(String name)
        {
            if (name != Name)
            { 
                Name = name;
            }
        }

        /// <summary>
        /// Raises CultureChanged with EventArgs.Empty. This is the only path that raises it on this
        /// type, since the CultureInfo setter does nothing.
        /// </summary>
        public void FireCultureChanged()
        {
            if (CultureChanged != null)
            {
                CultureChanged(this, EventArgs.Empty);
            }
        }

        public void SetPlayerId(PlayerId playerId, PlayerId machinePlayerId)
        {
            // The machine id argument is ignored; unlike NetworkProfile, no machine parent or
            // machine id is derived here.
            PlayerId = playerId;
        }
    }
}
