/*
 * Plays game sound effects, looped music, looped ambience and crowd cheers through Unity audio
 * sources, driven by requests passed in as enum values. The constructor sizes a pool of twenty
 * effect sources, and Start creates the child objects that host them along with separate music,
 * ambience and cheer sources, so the play methods depend on Start having run. Each Update
 * recomputes the music level from the host profile and the platform's background-music flag,
 * pauses or resumes music and ambience to match, and eases the music pitch toward a sped-up or
 * normal rate. An effect request is mapped to a clip array, one clip is picked at random, and that
 * clip goes to the first idle pooled source; cheers are loaded from resources asynchronously
 * instead. Volumes are integers divided by ten, and music is halved on top of that.
 */
using System;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Utilities;
using Bellalin.Unity.Assets.Games.States;
using Bellalin.Unity.Assets.Layout;
using UnityEngine;
using UnityTime = UnityEngine.Time;
using System.Collections;

namespace Bellalin.Unity.Assets.Sounds
{
	/// <summary>
	/// Implements ISoundPlayer as a MonoBehaviour, so Unity calls Start and Update on it. The
	/// public clip arrays are serialized fields, so they can be assigned on the component.
	/// </summary>
	public class UnitySoundPlayer : MonoBehaviour, ISoundPlayer
	{
		/// <summary>
		/// Music and effect levels share the integer scale that Update and Play divide by ten. At
		/// the default of 7, effects play at 0.7 and music at 0.35.
		/// </summary>
		private const int DefaultMusicVolume = 7;
		private const int DefaultSoundVolume = 7;

		/// <summary>
		/// Runs when Unity creates the component, before Start. It only sizes the pool, whose slots
		/// stay null until Start fills them. musicVolume starts at the default, so the first Update
		/// with no host and no speed-up sees no change and leaves the music source untouched.
		/// </summary>
		public UnitySoundPlayer()
		{
			soundEffectPlayers = new AudioSource[20];
			musicVolume = DefaultMusicVolume;
		}

		// The start character in this list must match ENUM order
		public AudioClip[] MusicClips;

		/// <summary>
		/// Each array holds alternative clips for one event, and Play picks one of them at random.
		/// Unity serializes these fields by name, so renaming a field drops the clips assigned to
		/// it on the component.
		/// </summary>
		public AudioClip[] PlayerJoin;
		public AudioClip[] Confirm;
		public AudioClip[] PlayerLeave;
		public AudioClip[] ChangePlayerFailed;
		public AudioClip[] ChangePlayerNightmare;
		public AudioClip[] AvatarSelected;
		public AudioClip[] AvatarSelectionChanged;
		public AudioClip[] AvatarSelectionFailed;
		public AudioClip[] SelectLevel;
		public AudioClip[] CannotChangeLevel;
		public AudioClip[] BlueBlockDestroyed;
		public AudioClip[] YellowBlockDestroyed;
		public AudioClip[] GreenBlockDestroyed;
		public AudioClip[] PurpleBlockDestroyed;
		public AudioClip[] RedBlockDestroyed;
		public AudioClip[] WildcardBlockDestroyed;
		public AudioClip[] BoardPuzzleFailed;
		public AudioClip[] BoardFullFailed;
		public AudioClip[] BoardStart;
		public AudioClip[] BoardRestart;
		public AudioClip[] ChallengeCompleted;
		public AudioClip[] MatchPoint;
		public AudioClip[] CountdownGo;
		public AudioClip[] CountdownOne;
		public AudioClip[] CountdownTwo;
		public AudioClip[] CountdownThree;
		public AudioClip[] HintOne;
		public AudioClip[] HintThree;
		public AudioClip[] MarathonDividerPushed;
		public AudioClip[] MatchError;
		public AudioClip[] MatchErrorBlocked;
		public AudioClip[] MatchSuccess;
		public AudioClip[] MissileBlocked;
		public AudioClip[] ShotBlockerRemoved;
		public AudioClip[] SlideLeft;
		public AudioClip[] Victory;
		public AudioClip[] MultiplayerVictory;
		public AudioClip[] LastShotHit;
		public AudioClip[] LastShotFired;
		public AudioClip[] FinishPuzzle1;
		public AudioClip[] FinishPuzzle2;
		public AudioClip[] FinishPuzzle3;
		public AudioClip[] GoblinFireWeapon;
		public AudioClip[] LichFireWeapon;
		public AudioClip[] JungleFireWeapon;
		public AudioClip[] SausageFireWeapon;
		public AudioClip[] QueenBeeFireWeapon;
		public AudioClip[] QueenOfTheNileFireWeapon;
		public AudioClip[] SeaQueenFireWeapon;
		public AudioClip[] SnowQueenFireWeapon;
		public AudioClip[] DancingQueenFireWeapon;
		public AudioClip[] HomecomingKingFireWeapon;
		public AudioClip[] QueenOfHeartsFireWeapon;
		public AudioClip[] TheKingFireWeapon;
		public AudioClip[] GrayBlobFireWeapon;
		public AudioClip[] AvatarIntro;
		public AudioClip[] AvatarIntroDumb;
		public AudioClip[] RecordScratch;
		public AudioClip[] BusySignal;
		public AudioClip[] GoblinKingSpeech;
		public AudioClip[] QueenOfTheNileSpeech;
		public AudioClip[] PanelChanged;
		public AudioClip[] SeaQueenSpeech;
		public AudioClip[] LichKingSpeech;
		public AudioClip[] JungleKingSpeech;
		public AudioClip[] SausageKingSpeech;
		public AudioClip[] QueenBeeSpeech;
		public AudioClip[] SnowQueenSpeech;
		public AudioClip[] DancingQueenSpeech;
		public AudioClip[] HomecomingKingSpeech;
		public AudioClip[] QueenOfHeartsSpeech;
		public AudioClip[] GrayBlobSpeech;
		public AudioClip[] TheKingSpeech;
		public AudioClip[] TextScroll;
		public AudioClip[] CaptionAppear;
		public AudioClip[] CaptionDisappear;
		public AudioClip[] MenuUp;
		public AudioClip[] SelectOption;
		public AudioClip[] SelectStartGame;
		public AudioClip[] CancelOption;
		public AudioClip[] ChangePlayer;
		public AudioClip[] ChangePlayerDown;
		public AudioClip[] OverlayClose;
		public AudioClip[] OverlayOpen;
		public AudioClip[] LatticeMoved;
		public AudioClip[] GoblinKingMoves;
		public AudioClip[] NileQueenMoves;
		public AudioClip[] LichKingMoves;
		public AudioClip[] JungleKingMoves;
		public AudioClip[] SeaQueenMoves;
		public AudioClip[] SausageKingMoves;
		public AudioClip[] IceQueenMoves;
		public AudioClip[] QueenOfHeartsMoves;
		public AudioClip[] DancingQueenMoves;
		public AudioClip[] QueenBeeMoves;
		public AudioClip[] TheKingMoves;
		public AudioClip[] HomecomingKingMoves;
		public AudioClip[] GrayBlobMoves;
		public AudioClip[] RestartDueToMismatch;
		public AudioClip[] RestartDueToPlayer;
		public AudioClip[] StartLevel;
		public AudioClip[] SproutAppear;
		public AudioClip[] RowShifted;
		public AudioClip[] FloatingBlockerAppear;
		public AudioClip[] FloatingBlockerDisappear;
		public AudioClip[] BackToMap;
		public AudioClip[] StartGameStinger;
		public AudioClip[] StartRoundStinger;
		public AudioClip[] GoblinKingStinger;
		public AudioClip[] NileQueenStinger;
		public AudioClip[] LichKingStinger;
		public AudioClip[] JungleKingStinger;
		public AudioClip[] SeaQueenStinger;
		public AudioClip[] SausageKingStinger;
		public AudioClip[] IceQueenStinger;
		public AudioClip[] QueenOfHeartsStinger;
		public AudioClip[] DancingQueenStinger;
		public AudioClip[] QueenBeeStinger;
		public AudioClip[] TheKingStinger;
		public AudioClip[] HomecomingKingStinger;
		public AudioClip[] GrayBlobStinger;
		public AudioClip[] BackToMapStinger;
		public AudioClip[] FireDoubleShot;
		public AudioClip[] BoardDisappear;
		public AudioClip[] SegmentCleared;
		public AudioClip[] BonusSegmentAdded;
		public AudioClip[] HeroStatAwarded;
		public AudioClip[] MedalAwarded;
		public AudioClip[] ExperiencedAdded;
		public AudioClip[] LevelUp;
		public AudioClip[] ModifierReveal;
		public AudioClip[] HopInOverworld;
		public AudioClip[] PracticePuzzleUnlockedStart;
		public AudioClip[] PracticePuzzleUnlockedFinish;
		public AudioClip[] SkipTokenUnlocked;
		public AudioClip[] ModifierUnlocked;
		public AudioClip[] QueenOfTheNileTextScroll;
		public AudioClip[] GoblinKingTextScroll;
		public AudioClip[] SeaQueenTextScroll;
		public AudioClip[] LichKingTextScroll;
		public AudioClip[] JungleKingTextScroll;
		public AudioClip[] SausageKingTextScroll;
		public AudioClip[] QueenBeeTextScroll;
		public AudioClip[] SnowQueenTextScroll;
		public AudioClip[] DancingQueenTextScroll;
		public AudioClip[] HomecomingKingTextScroll;
		public AudioClip[] QueenOfHeartsTextScroll;
		public AudioClip[] TheKingTextScroll;
		public AudioClip[] ColumnFlipped;
		public AudioClip[] RestartRequired;
		public AudioClip[] BlocksStartFalling;
		public AudioClip[] BoardAlmostFull;
		public AudioClip[] BoardRumbled;
		public AudioClip[] SimulationBounce;

		/// <summary>
		/// Fixed pool of twenty effect sources. When every one is playing, a new effect is dropped
		/// rather than cutting off one that is already sounding.
		/// </summary>
		private AudioSource[] soundEffectPlayers;
		private AudioSource musicPlayer, ambiencePlayer;
		/// <summary>
		/// Null means no track has been chosen yet. Play(Music) and PlayAmbience compare against
		/// these values so they do not restart a track that is already current, and Update only
		/// touches the music source once currentMusic is set.
		/// </summary>
		private Music? currentMusic, currentAmbience;

		/// <summary>
		/// Last music level applied, on the same scale as the volumes. Update acts only when its
		/// computed level differs from this one, and Play(Music) treats zero as muted.
		/// </summary>
		private int musicVolume;

		/// <summary>
		/// Cheers get their own source so they never occupy a pooled slot; PlayOneShot lets several
		/// cheers overlap on it.
		/// </summary>
		private AudioSource cheerSound;
		private bool isMusicSpedUp;

		/// <summary>
		/// Profile that supplies the music and effect levels. While it is null, both levels fall
		/// back to the defaults.
		/// </summary>
		public IPlayerProfile Host { get; set; }

		protected int SoundVolume
		{
			get { return Host != null ? Host.SoundVolume : DefaultSoundVolume; }
		}

		/// <summary>
		/// Builds the audio hierarchy under this object. The methods that touch musicPlayer,
		/// ambiencePlayer, cheerSound or the pool assume this has run. An effect played before
		/// Start would read isPlaying on a null pool slot.
		/// </summary>
		public void Start()
		{
			for (int i = 0; i < soundEffectPlayers.Length; i++)
			{
				var soundEffectPlayer = new GameObject();
				soundEffectPlayer.transform.SetParent(transform, false);
				// Indexed names let each pooled source be told apart in the scene hierarchy.
				soundEffectPlayer.name = "AudioSource" + i;
				soundEffectPlayers[i] = CreateAudioSource(soundEffectPlayer);
			}

			var musicPlayerGo = new GameObject();
			musicPlayerGo.transform.SetParent(transform, false);
			musicPlayerGo.name = "MusicAudioSource";
			musicPlayer = CreateAudioSource(musicPlayerGo);

			var ambiencePlayerGo = new GameObject();
			ambiencePlayerGo.transform.SetParent(transform, false);
			ambiencePlayerGo.name = "AmbienceAudioSource";
			ambiencePlayer = CreateAudioSource(ambiencePlayerGo);
			ambiencePlayer.loop = true;
			// The low-pass filter is added to the music object only, so TogglePause can find it
			// there with GetComponent. It starts disabled, so music plays unfiltered.
			var lowPassFilter = musicPlayerGo.AddComponent<AudioLowPassFilter>();
			lowPassFilter.enabled = false;
			musicPlayer.loop = true;

			var cheerAudioSource = new GameObject();
			cheerAudioSource.transform.SetParent(transform, false);
			cheerAudioSource.name = "CheerAudioSource";
			cheerSound = CreateAudioSource(cheerAudioSource);
		}


		public void Update()
		{
			int newMusicVolume;
			// The target level is recomputed every frame. It is zero while the platform reports
			// its own background music playing. Otherwise it is the host's level, raised by two
			// and capped at 10 when the game asks for sped-up music. Example: host level 9 with
			// speed-up gives min(10, 11) = 10.
			if (PlatformServicesView.Instance.IsBackgroundMusicPlaying)
			{
				newMusicVolume = 0;
			}
			else
			{
				newMusicVolume = Host != null ? Host.MusicVolume : DefaultMusicVolume;
				if (Game.ShouldSpeedUpMusic)
				{
					newMusicVolume = Math.Min(10, newMusicVolume + 2);
				}
			}

			// Work happens only when the level changes, so a steady level costs nothing per frame.
			// The new level is stored even when no track is chosen yet, and Play(Music) reads it
			// later.
			if ((musicVolume != newMusicVolume) && musicPlayer != null)
			{
				musicVolume = newMusicVolume;
				if (currentMusic != null)
				{
					if (musicVolume > 0)
					{
						// Music runs at half the effect scale, so level 10 gives 0.5 and level 7
						// gives 0.35. When the source is not playing, Play() starts it. That
						// covers a clip that Play(Music) assigned while the music was muted.
						musicPlayer.volume = 0.5f * (musicVolume / 10.0f);
						if (musicPlayer.isPlaying)
						{
							musicPlayer.UnPause();
						}
						else
						{
							musicPlayer.Play();
						}
					}
					else
					{
						musicPlayer.Pause();
					}
				}
			}

			if (ambiencePlayer != null)
			{
				// Ambience follows the effect level, not the music level. It pauses when that
				// level is zero and resumes once the level is positive again.
				if (SoundVolume == 0 && ambiencePlayer.isPlaying)
				{
					ambiencePlayer.Pause();
				}
				else if (SoundVolume > 0 && !ambiencePlayer.isPlaying)
				{
					ambiencePlayer.UnPause();
				}
			}

			if (musicPlayer != null && musicPlayer.isPlaying)
			{
				// Pitch eases toward 1.5 while music is sped up and back to 1 otherwise. Each
				// frame it closes deltaTime × 2 of the remaining gap, and it snaps to the target
				// once within 0.01. Example: pitch 1.0, target 1.5 and deltaTime 0.02 give 1.0 +
				// 0.5 × 0.04 = 1.02. This only runs while music is playing, so a paused track
				// keeps its pitch.
				var desiredPitch = Game.ShouldSpeedUpMusic ? 1.5f : 1f;
				if (musicPlayer.pitch != desiredPitch)
				{
					var pitchDiff = desiredPitch - musicPlayer.pitch;
                    musicPlayer.pitch = Math.Abs(pitchDiff) < 0.01f ? desiredPitch : musicPlayer.pitch + (pitchDiff * UnityTime.deltaTime * 2);
				}
			}
		}

		/// <summary>
		/// Plays the effect centred, with no board source.
		/// </summary>
		public bool Play(SoundEffect sound)
		{
			return Play(sound, SoundSource.None);
		}

		/// <summary>
		/// Every path returns true, whether the sound played, was muted, had no clip or found no
		/// free source. The result therefore does not say whether anything was heard.
		/// </summary>
		public bool Play(SoundEffect sound, SoundSource source)
		{
			if (sound == SoundEffect.None)
			{
				return true;
			}

			// MenuDown has no clip array of its own and reuses the MenuUp clips.
			if (sound == SoundEffect.MenuDown)
			{
				sound = SoundEffect.MenuUp;
			}

			// The level is read once, so the mute check and the source volume use the same value.
			var soundVol = SoundVolume;
			if (soundVol == 0)
			{
				return true;
			}

			// Crowd cheers bypass both the clip arrays and the pool; they are loaded from
			// resources by name instead.
			switch (sound)
			{
			case SoundEffect.GoblinKingCrowdCheer:
			case SoundEffect.SkullKingCrowdCheer:
			case SoundEffect.KingOfTheJungleCrowdCheer:
			case SoundEffect.SausageKingCrowdCheer:
			case SoundEffect.QueenBeeCrowdCheer:
			case SoundEffect.QueenOfTheNileCrowdCheer:
			case SoundEffect.SeaQueenCrowdCheer:
			case SoundEffect.IceQueenCrowdCheer:
			case SoundEffect.DancingQueenCrowdCheer:
			case SoundEffect.PromKingCrowdCheer:
			case SoundEffect.QueenOfHeartsCrowdCheer:
			case SoundEffect.TheKingCrowdCheer:
				PlayCheer(sound);
				return true;
			}

			var soundRef = GetSoundFor(sound);
			AudioClip soundEffect = null;

			// A missing array, an empty one, or a null entry picked at random all end with no
			// sound. Next(n) returns 0 to n−1, so with three clips the index is 0, 1 or 2.
			if (soundRef != null && soundRef.Length > 0)
			{
				soundEffect = soundRef[RandomHelper.SharedRandom.Next(soundRef.Length)];
			}

			if (soundEffect == null)
			{
				return true;
			}

			AudioSource playerToUse = null;
			// Takes the first idle source in pool order. Its clip, pan and volume are overwritten
			// on each reuse.
			for (int i = 0; i < soundEffectPlayers.Length; i++)
			{
				if (!soundEffectPlayers[i].isPlaying)
				{
					playerToUse = soundEffectPlayers[i];
					break;
				}
			}
			if (playerToUse != null)
			{
				playerToUse.clip = soundEffect;
				playerToUse.panStereo = SourceToPan(source);
				// Effects use the level divided by ten, so level 7 plays at 0.7.
				playerToUse.volume = soundVol / 10.0f;
				playerToUse.Play();
				return true;
			}

			return true;
		}

		private void PlayCheer(SoundEffect sound)
		{
			StartCoroutine(PlayCheerAsync(sound));
		}

		/// <summary>
		/// Coroutine that waits for the asynchronous load before playing. The volume is read after
		/// the load finishes, so a level change made during loading still applies.
		/// </summary>
		private IEnumerator PlayCheerAsync(SoundEffect sound) 
		{
			// The resource path is built from the enum name plus "0", for example SeaQueenCrowdCheer
			// becomes "Sounds/CrowdCheers/SeaQueenCrowdCheer0".
			var soundEffect = UnityEngine.Resources.LoadAsync<AudioClip>($"Sounds/CrowdCheers/{sound}0");
			yield return soundEffect;
			cheerSound.PlayOneShot((AudioClip)soundEffect.asset, SoundVolume / 10.0f);
		}

		/// <summary>
		/// Indexes MusicClips by the enum's integer value, so the array order must line up with the
		/// enum. When music is muted, it records the clip and currentMusic without playing, so
		/// Update can start the track once the level rises; this branch does not check for a
		/// repeat. Otherwise a track that is already current keeps running, and a different track
		/// replaces the clip and starts at the current level.
		/// </summary>
		public void Play(Music music)
		{
			AudioClip clip;
			if (musicVolume == 0)
			{
				clip = MusicClips[(int) music];
				musicPlayer.clip = clip;
				currentMusic = music;
				return;
			}

			if (currentMusic != null && currentMusic.Value == music)
			{
				return;
			}

			clip = MusicClips[(int) music];

			musicPlayer.clip = clip;
			musicPlayer.volume = 0.5f * (musicVolume / 10.0f);

			musicPlayer.Play();

			currentMusic = music;
		}

		/// <summary>
		/// Clearing currentAmbience means a following PlayAmbience with the same track is not
		/// treated as a repeat, so that track restarts.
		/// </summary>
		internal void StopAmbience()
		{
			currentAmbience = null;
			ambiencePlayer.Stop();
		}

		/// <summary>
		/// Ambience tracks come from the same MusicClips array as music. When effects are muted, it
		/// returns without recording the track, so nothing is remembered for later. A request for
		/// the current track is ignored, so that track keeps looping without restarting.
		/// </summary>
		internal void PlayAmbience(Music ambience)
		{
			if (SoundVolume == 0)
			{
				return;
			}

			if (currentAmbience != null && currentAmbience.Value == ambience)
			{
				return;
			}

			var clip = MusicClips[(int) ambience];
			currentAmbience = ambience;

			ambiencePlayer.clip = clip;
			ambiencePlayer.Play();
		}

		/// <summary>
		/// While the game is paused, music is heard through the low-pass filter added in Start.
		/// Before Start there is no music source, and the call does nothing.
		/// </summary>
		public void TogglePause(bool isPaused)
		{
			if (musicPlayer != null)
			{
				var component = musicPlayer.gameObject.GetComponent<AudioLowPassFilter>();
				component.enabled = isPaused;
			}
		}

		/// <summary>
		/// The old state's group is unloaded before the new state's group is loaded.
		/// </summary>
		public void ChangeGameState(GameStateType newState, GameStateType oldState)
		{
			UnloadSoundGroup(oldState);
			LoadSoundGroup(newState);
		}

		public void LoadSoundGroup(GameStateType state)
		{
		}

		public void UnloadSoundGroup(GameStateType state)
		{
		}

		/// <summary>
		/// Adds an AudioSource with Unity's default settings to the given object. Callers set loop
		/// and volume afterward.
		/// </summary>
		private static AudioSource CreateAudioSource(GameObject gameObjectToHostSource)
		{
			return gameObjectToHostSource.AddComponent<AudioSource>();
		}

		/// <summary>
		/// Coroutine that crossfades music. It fades the current track out over about one second of
		/// frame time, switches the clip and starts it, then fades in over about one second. With
		/// no current music, the fade-out is skipped. The volume is captured once at the start.
		/// Example: at level 8 the target is 0.4, and half a second into the fade-in the source is
		/// at 0.2.
		/// </summary>
		private IEnumerator SwapMusic(Music targetMusic, AudioClip targetMusicClip)
		{
			var volume = 0.5f*(musicVolume/10.0f);
			if (currentMusic != null)
			{
				for (var i = 0.0f; i < 1f; i += UnityTime.deltaTime)
				{
					musicPlayer.volume = volume*(1f - i);
					yield return null;
				}
			}

			musicPlayer.clip = targetMusicClip;
			musicPlayer.Play();
			currentMusic = targetMusic;
			for (var i = 0.0f; i < 1f; i += UnityTime.deltaTime)
			{
				musicPlayer.volume = volume* i;
				yield return null;
			}

			// Sets the exact target, because the loop ends on a frame where i is still below 1.
			musicPlayer.volume = volume;
		}

		/// <summary>
		/// Spreads the four boards across the stereo field from left to right, with the outer
		/// boards at ±0.5 and the inner ones at ±0.25. In portrait mode every source is centred.
		/// Any other source value throws ArgumentOutOfRangeException, which propagates out of Play.
		/// </summary>
		private float SourceToPan(SoundSource source)
		{
			if (LayoutManager.Instance.IsInPortraitMode())
			{
				return 0;
			}

			switch (source)
			{
				case SoundSource.None:
					return 0f;
				case SoundSource.Board1:
					return -0.5f;
				case SoundSource.Board2:
					return -0.25f;
				case SoundSource.Board3:
					return 0.25f;
				case SoundSource.Board4:
					return 0.5f;
			}

			throw new ArgumentOutOfRangeException("source");
		}

		/// <summary>
		/// Maps an event to its clip array. Several events share one array: BlockDestroyed uses the
		/// purple block clips, and SlideLeft and SlideRight both slide left. Anything unlisted
		/// returns null.
		/// </summary>
		private AudioClip[] GetSoundFor(SoundEffect sound)
		{
			// A null result makes Play return without sound, so an enum member needs both a case
			// here and an assigned field before it is heard.
			switch (sound)
			{
				case SoundEffect.PurpleBlockDestroyed:
					return PurpleBlockDestroyed;

				case SoundEffect.BlueBlockDestroyed:
					return BlueBlockDestroyed;

				case SoundEffect.YellowBlockDestroyed:
					return YellowBlockDestroyed;

				case SoundEffect.WildcardBlockDestroyed:
					return WildcardBlockDestroyed;

				case SoundEffect.RedBlockDestroyed:
					return RedBlockDestroyed;

				case SoundEffect.GreenBlockDestroyed:
					return GreenBlockDestroyed;

				case SoundEffect.BlockDestroyed:
					return PurpleBlockDestroyed;

				case SoundEffect.BoardStart:
					return BoardStart;

				case SoundEffect.BoardRestart:
					return BoardRestart;

				case SoundEffect.BoardPuzzleFailed:
					return BoardPuzzleFailed;

				case SoundEffect.GoblinFireWeapon:
					return GoblinFireWeapon;

				case SoundEffect.GrayBlobFireWeapon:
					return GrayBlobFireWeapon;

				case SoundEffect.LichFireWeapon:
					return LichFireWeapon;

				case SoundEffect.JungleFireWeapon:
					return JungleFireWeapon;

				case SoundEffect.SausageFireWeapon:
					return SausageFireWeapon;

				case SoundEffect.QueenBeeFireWeapon:
					return QueenBeeFireWeapon;

				case SoundEffect.QueenOfTheNileFireWeapon:
					return QueenOfTheNileFireWeapon;

				case SoundEffect.SeaQueenFireWeapon:
					return SeaQueenFireWeapon;

				case SoundEffect.SnowQueenFireWeapon:
					return SnowQueenFireWeapon;

				case SoundEffect.DancingQueenFireWeapon:
					return DancingQueenFireWeapon;

				case SoundEffect.HomecomingKingFireWeapon:
					return HomecomingKingFireWeapon;

				case SoundEffect.QueenOfHeartsFireWeapon:
					return QueenOfHeartsFireWeapon;

				case SoundEffect.TheKingFireWeapon:
					return TheKingFireWeapon;

				case SoundEffect.MatchError:
					return MatchError;

				case SoundEffect.MatchErrorBlocked:
					return MatchErrorBlocked;

				case SoundEffect.MatchSuccess:
					return MatchSuccess;

				case SoundEffect.Victory:
					return Victory;

				case SoundEffect.MultiplayerVictory:
					return MultiplayerVictory;

				case SoundEffect.CountdownOne:
					return CountdownOne;

				case SoundEffect.CountdownTwo:
					return CountdownTwo;

				case SoundEffect.CountdownThree:
					return CountdownThree;

				case SoundEffect.CountdownGo:
					return CountdownGo;

				case SoundEffect.MatchPoint:
					return MatchPoint;

				case SoundEffect.CaptionAppear:
					return CaptionAppear;

				case SoundEffect.CaptionDisappear:
					return CaptionDisappear;

				case SoundEffect.MenuUp:
					return MenuUp;

				case SoundEffect.SelectOption:
					return SelectOption;

				case SoundEffect.SelectStartGame:
					return SelectStartGame;

				case SoundEffect.CancelOption:
					return CancelOption;

				case SoundEffect.SelectLevel:
					return SelectLevel;

				case SoundEffect.CannotChangeLevel:
					return CannotChangeLevel;

				case SoundEffect.Confirm:
					return Confirm;

				case SoundEffect.ChangePlayer:
					return ChangePlayer;

				case SoundEffect.ChangePlayerDown:
					return ChangePlayerDown;

				case SoundEffect.ChangePlayerNightmare:
					return ChangePlayerNightmare;

				case SoundEffect.ChangePlayerFailed:
					return ChangePlayerFailed;

				case SoundEffect.PlayerJoin:
					return PlayerJoin;

				case SoundEffect.PlayerLeave:
					return PlayerLeave;

				case SoundEffect.MissileBlocked:
					return MissileBlocked;

				case SoundEffect.ShotBlockerRemoved:
					return ShotBlockerRemoved;

				case SoundEffect.MarathonDividerPushed:
					return MarathonDividerPushed;

				case SoundEffect.ChallengeCompleted:
					return ChallengeCompleted;

				case SoundEffect.SlideLeft:
					return SlideLeft;

				case SoundEffect.SlideRight:
					return SlideLeft;

				case SoundEffect.AvatarSelected:
					return AvatarSelected;

				case SoundEffect.AvatarSelectionChanged:
					return AvatarSelectionChanged;

				case SoundEffect.AvatarSelectionFailed:
					return AvatarSelectionFailed;

				case SoundEffect.BusySignal:
					return BusySignal;

				case SoundEffect.RecordScratch:
					return RecordScratch;

				case SoundEffect.AvatarIntro:
					return AvatarIntro;

				case SoundEffect.AvatarIntroDumb:
					return AvatarIntroDumb;

				case SoundEffect.SeaQueenSpeech:
					return SeaQueenSpeech;

				case SoundEffect.QueenBeeSpeech:
					return QueenBeeSpeech;

				case SoundEffect.SnowQueenSpeech:
					return SnowQueenSpeech;

				case SoundEffect.QueenOfHeartsSpeech:
					return QueenOfHeartsSpeech;

				case SoundEffect.DancingQueenSpeech:
					return DancingQueenSpeech;

				case SoundEffect.QueenOfTheNileSpeech:
					return QueenOfTheNileSpeech;

				case SoundEffect.LichKingSpeech:
					return LichKingSpeech;

				case SoundEffect.JungleKingSpeech:
					return JungleKingSpeech;

				case SoundEffect.SausageKingSpeech:
					return SausageKingSpeech;

				case SoundEffect.HomecomingKingSpeech:
					return HomecomingKingSpeech;

				case SoundEffect.TheKingSpeech:
					return TheKingSpeech;

				case SoundEffect.GoblinKingSpeech:
					return GoblinKingSpeech;

				case SoundEffect.GrayBlobSpeech:
					return GrayBlobSpeech;

				case SoundEffect.PanelChanged:
					return PanelChanged;

				case SoundEffect.OverlayOpen:
					return OverlayOpen;

				case SoundEffect.OverlayClose:
					return OverlayClose;

				case SoundEffect.HintOne:
					return HintOne;

				case SoundEffect.HintThree:
					return HintThree;

				case SoundEffect.TextScroll:
					return TextScroll;

				case SoundEffect.LastShotHit:
					return LastShotHit;

				case SoundEffect.LastShotFired:
					return LastShotFired;

				case SoundEffect.FinishPuzzle1:
					return FinishPuzzle1;

				case SoundEffect.FinishPuzzle2:
					return FinishPuzzle2;

				case SoundEffect.FinishPuzzle3:
					return FinishPuzzle3;

				case SoundEffect.LatticeMoved:
					return LatticeMoved;

				case SoundEffect.GoblinKingMoves:
					return GoblinKingMoves;

				case SoundEffect.NileQueenMoves:
					return NileQueenMoves;

				case SoundEffect.LichKingMoves:
					return LichKingMoves;

				case SoundEffect.JungleKingMoves:
					return JungleKingMoves;

				case SoundEffect.SeaQueenMoves:
					return SeaQueenMoves;

				case SoundEffect.SausageKingMoves:
					return SausageKingMoves;

				case SoundEffect.IceQueenMoves:
					return IceQueenMoves;

				case SoundEffect.QueenOfHeartsMoves:
					return QueenOfHeartsMoves;

				case SoundEffect.DancingQueenMoves:
					return DancingQueenMoves;

				case SoundEffect.QueenBeeMoves:
					return QueenBeeMoves;

				case SoundEffect.TheKingMoves:
					return TheKingMoves;

				case SoundEffect.HomecomingKingMoves:
					return HomecomingKingMoves;

				case SoundEffect.GrayBlobMoves:
					return GrayBlobMoves;

				case SoundEffect.RestartDueToMismatch:
					return RestartDueToMismatch;

				case SoundEffect.RestartDueToPlayer:
					return RestartDueToPlayer;

				case SoundEffect.StartLevel:
					return StartLevel;

				case SoundEffect.SproutAppear:
					return SproutAppear;

				case SoundEffect.RowShifted:
					return RowShifted;

				case SoundEffect.FloatingBlockerAppear:
					return FloatingBlockerAppear;

				case SoundEffect.FloatingBlockerDisappear:
					return FloatingBlockerDisappear;

				case SoundEffect.BackToMap:
					return BackToMap;

				case SoundEffect.StartGameStinger:
					return StartGameStinger;

				case SoundEffect.StartRoundStinger:
					return StartRoundStinger;

				case SoundEffect.GoblinKingStinger:
					return GoblinKingStinger;

				case SoundEffect.NileQueenStinger:
					return NileQueenStinger;

				case SoundEffect.LichKingStinger:
					return LichKingStinger;

				case SoundEffect.JungleKingStinger:
					return JungleKingStinger;

				case SoundEffect.SeaQueenStinger:
					return SeaQueenStinger;

				case SoundEffect.SausageKingStinger:
					return SausageKingStinger;

				case SoundEffect.IceQueenStinger:
					return IceQueenStinger;

				case SoundEffect.QueenOfHeartsStinger:
					return QueenOfHeartsStinger;

				case SoundEffect.DancingQueenStinger:
					return DancingQueenStinger;

				case SoundEffect.QueenBeeStinger:
					return QueenBeeStinger;

				case SoundEffect.TheKingStinger:
					return TheKingStinger;

				case SoundEffect.HomecomingKingStinger:
					return HomecomingKingStinger;

				case SoundEffect.GrayBlobStinger:
					return GrayBlobStinger;

				case SoundEffect.BackToMapStinger:
					return BackToMapStinger;

				case SoundEffect.FireDoubleShot:
					return FireDoubleShot;

				case SoundEffect.BoardDisappear:
					return BoardDisappear;

				case SoundEffect.BoardFullFailed:
					return BoardFullFailed;

				case SoundEffect.SegmentCleared:
					return SegmentCleared;

				case SoundEffect.BonusSegmentAdded:
					return BonusSegmentAdded;

				case SoundEffect.HeroStatAwarded:
					return HeroStatAwarded;

				case SoundEffect.MedalAwarded:
					return MedalAwarded;

				// The enum member and the field are spelled differently, and this case is what
				// joins them.
				case SoundEffect.ExperienceAdded:
					return ExperiencedAdded;

				case SoundEffect.LevelUp:
					return LevelUp;

				case SoundEffect.ModifierReveal:
					return ModifierReveal;

				case SoundEffect.HopInOverworld:
					return HopInOverworld;

				case SoundEffect.PracticePuzzleUnlockedStart:
					return PracticePuzzleUnlockedStart;

				case SoundEffect.PracticePuzzleUnlockedFinish:
					return PracticePuzzleUnlockedFinish;

				case SoundEffect.SkipTokenUnlocked:
					return SkipTokenUnlocked;

				case SoundEffect.ModifierUnlocked:
					return ModifierUnlocked;

				case SoundEffect.QueenOfTheNileTextScroll:
					return QueenOfTheNileTextScroll;

				case SoundEffect.GoblinKingTextScroll:
					return GoblinKingTextScroll;

				case SoundEffect.SeaQueenTextScroll:
					return SeaQueenTextScroll;

				case SoundEffect.LichKingTextScroll:
					return LichKingTextScroll;

				case SoundEffect.JungleKingTextScroll:
					return JungleKingTextScroll;

				case SoundEffect.SausageKingTextScroll:
					return SausageKingTextScroll;

				case SoundEffect.QueenBeeTextScroll:
					return QueenBeeTextScroll;

				case SoundEffect.SnowQueenTextScroll:
					return SnowQueenTextScroll;

				case SoundEffect.DancingQueenTextScroll:
					return DancingQueenTextScroll;

				case SoundEffect.HomecomingKingTextScroll:
					return HomecomingKingTextScroll;

				case SoundEffect.QueenOfHeartsTextScroll:
					return QueenOfHeartsTextScroll;

				case SoundEffect.TheKingTextScroll:
					return TheKingTextScroll;

				case SoundEffect.ColumnFlipped:
					return ColumnFlipped;

				case SoundEffect.RestartRequired:
					return RestartRequired;

				case SoundEffect.BlocksStartFalling:
					return BlocksStartFalling;

				case SoundEffect.BoardAlmostFull:
					return BoardAlmostFull;

				case SoundEffect.BoardRumbled:
					return BoardRumbled;

				case SoundEffect.SimulationBounce:
					return SimulationBounce;
			}

			return null;
		}

		/// <summary>
		/// Returns true only for the mode select and pause menu states.
		/// </summary>
		private bool ShouldUnloadSounds(GameStateType state)
		{
			switch (state)
			{
				case GameStateType.SelectMode:
				case GameStateType.Pausing:
					return true;
			}

			return false;
		}
	}
}
