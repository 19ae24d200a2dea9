/*
 * Runs a cutscene as a game state by walking a panel index and a caption index through the
 * cutscene's panel array, moving forward on input or through NextCaption and back through
 * GoToPreviousCaption. Crossing a panel boundary plays a panel-change sound. Passing the last
 * caption of the last panel navigates to the state request given to the constructor. A speech
 * timer, counted down in OnUpdate, spaces out the speaker sounds from PlayCharacterSound. Enter
 * sets the transition for the next state and hides avatars, and Exit marks the profile's current
 * level as seen.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.Stats;

namespace Bellalin.Common.Models.Games.States
{
	public class CutscenePlayer : GameStateBase
	{
		private readonly Cutscene cutscene;
		private readonly IPlayerProfile profile;
		private readonly ISoundPlayer soundPlayer;
		private readonly GameStateChangeRequest nextState;
		private readonly IVersus versus;
		/// <summary>
		/// Together with captionIndex this addresses CurrentCaption; the advance and back paths
		/// keep captionIndex inside the current panel's captions.
		/// </summary>
		private int panelIndex;
		private int captionIndex;
		/// <summary>
		/// Seconds left before PlayCharacterSound may play again; OnUpdate subtracts elapsed time
		/// while it is positive.
		/// </summary>
		private float speechTimer;
		private IController hostController;
		private bool isFirstWord;
		
		public CutscenePlayer(IController hostController, IVersus versus, ISoundPlayer soundPlayer, IPlayerProfile profile, Cutscene cutscene, GameStateChangeRequest nextState) : base(GameStateType.CutscenePlayer)
		{
			this.hostController = hostController;
			this.cutscene = cutscene;
			this.versus = versus;
			this.profile = profile;
			this.nextState = nextState;
			this.soundPlayer = soundPlayer;
		}

		/// <summary>
		/// Static, so one setting covers every instance; when true, PreloadNextPanel returns false.
		/// </summary>
		public static bool IsEditorEnabled { get; set; }

		private IVersus Versus
		{
			get { return this.versus; }
		}

	    public PlatformServicesType PlatformServiceType
	    {
		    get { return this.profile.PlatformServicesType; }
	    }

	    public PlatformType PlatformType
	    {
		    get { return this.hostController.PlatformInputType; }
	    }
	    
	    public IStatTracker Stats
	    {
		    get { return this.profile.Stats; }
	    }
		
		public PanelId CurrentPanelId
		{
			get { return this.cutscene.Panels[panelIndex].PanelId; }
		}
		
		/// <summary>
		/// Null on the last panel: with 3 panels and panelIndex 2, 2 &gt;= 2 returns null.
		/// </summary>
		public PanelId? NextPanelId
		{
			get
			{
				if (this.panelIndex >= this.cutscene.Panels.Length - 1)
				{
					return null;
				}

				return this.cutscene.Panels[this.panelIndex + 1].PanelId;
			}
		}
				
		public Panel CurrentPanel
		{
			get { return this.cutscene.Panels[panelIndex]; }
		}

		public Caption CurrentCaption
		{
			get { return this.cutscene.Panels[panelIndex].Captions[captionIndex]; }
		}
		
		public Cutscene Cutscene
		{
			get
			{
				return this.cutscene;
			}
		}
		
		public bool PreloadNextPanel
		{
			get
			{
				return !IsEditorEnabled;
			}
		}
		
		public override Music? Music
		{
			get { return this.cutscene.Music; }
		}
		
		public override BackgroundType? BackgroundType
		{
			get { return Games.BackgroundType.Cutscene; }
		}
		
		public override TransitionType TransitionType
		{
			get { return TransitionType.CrossFade; }
		}
		
		public override bool IsStory
		{
			get { return true; }
		}
		
		public bool CanAdvance { get; set; }
		
		public bool ShouldUnload { get; set; }
		
		/// <summary>
		/// Total captions over all panels, e.g. panels of 2 and 3 captions give 5.
		/// </summary>
		public int NumberOfCaptions
		{
			get
			{
				int capIndex = 0;
				
				for (int i = 0; i < this.cutscene.Panels.Length; ++i)
				{
					capIndex += cutscene.Panels[i].Captions.Length;
				}
				
				return capIndex;
			}
		}
		
		/// <summary>
		/// One-based position of the first caption whose Text equals the current caption's. With
		/// panels of 2 and 3 captions, the first caption of the second panel gives 3. Captions with
		/// the same text resolve to the earlier one.
		/// </summary>
		public int CurrentCaptionIndex
		{
			get
			{
				int capIndex = 0;
				
				for (int i = 0; i < this.cutscene.Panels.Length; ++i)
				{
					var panel = this.cutscene.Panels[i];

					for (int j = 0; j < panel.Captions.Length; ++j)
					{
						capIndex++;
						
						var cap = panel.Captions[j];
						
						if (CurrentCaption.Text == cap.Text)
						{
							return capIndex;
						}
					}
				}
				
				return capIndex;
			}
		}
		
		/// <summary>
		/// Counts panels first so the array is sized once, then copies them in input order. Id and
		/// Music come from the first cutscene, so an empty array throws IndexOutOfRangeException.
		/// </summary>
		public static Cutscene Merge(Cutscene[] cutscenes)
		{
			int panelCount = 0;
			
			for (int i = 0; i < cutscenes.Length; ++i)
			{
				panelCount += cutscenes[i].Panels.Length;
			}

			var panels = new Panel[panelCount];
			int panelIndex = 0;
			
			for (int i = 0; i < cutscenes.Length; ++i)
			{
				for (int j = 0; j < cutscenes[i].Panels.Length; ++j)
				{
					panels[panelIndex] = cutscenes[i].Panels[j];
					panelIndex++;
				}
			}
			
			return new Cutscene(
				cutscenes[0].Id,
				cutscenes[0].Music,
				playBeforeLevel: true,
				position: CutsceneIconPosition.Above,
				panels: panels);
		}
		
		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);
			isFirstWord = true;

			this.Versus.CanShowFireworks = false;
			this.Versus.HideAvatars();

			// Only an Overworld target gets a crossfade; any other next state sets Playing to
			// zoom.
			if (nextState.NextStateType == GameStateType.Overworld)
			{
				Overworld.TransitionOverride = TransitionType.CrossFade;
			}
			else
			{
				Playing.TransitionOverride = TransitionType.Zoom;
			}
		}
		
		public override void Exit(IGameState nextGameState)
		{
			this.profile.MarkCurrentLevelAsSeen();
		}

		public override void OnUpdate(ref float elapsedTime)
		{
			if (this.speechTimer > 0)
			{
				this.speechTimer -= elapsedTime;
			}
		}

		public override bool OnInput(IController controller, ActionType inputType)
		{
			// If the player is using touch, the player doesn't need to use the
			// keyboard in this state. However, if there is a hard keyboard
			// still on the device, we need to ignore it.
			if (controller.PlatformInputType == PlatformType.Touch)
			{
				return false;
			}

			// The player pressed the close key.
			if (!IsComplete && inputType.Matches(ActionType.CloseMenu))
			{
				NavigateUsing(this.nextState, this.versus);
				
				return true;
			}
			
			// Closing still works above, but paging is blocked until CanAdvance is set or once the
			// state is complete.
			if (!CanAdvance || IsComplete)
			{
				return false;
			}
			
			if (inputType.Matches(ActionType.MenuRight) || inputType.Matches(ActionType.SelectOption))
			{
				isFirstWord = true;

				this.captionIndex++;
				
				if (captionIndex >= CurrentPanel.Captions.Length)
				{
					// On the last panel the index is stepped back so CurrentCaption stays valid
					// after navigating away.
					if (this.panelIndex >= this.cutscene.Panels.Length - 1)
					{
						captionIndex--;
						
						NavigateUsing(this.nextState, this.versus);
					}
					else
					{
						soundPlayer.Play(SoundEffect.PanelChanged);

						captionIndex = 0;
						panelIndex++;
					}
				}
				
				return true;
			}
			
			// Other keys are still reported as handled while advancing is allowed.
			return true;
		}

		/// <summary>
		/// Same stepping as the input path, but it does not check CanAdvance or IsComplete.
		/// </summary>
		public void NextCaption()
		{
			captionIndex++;
			isFirstWord = true;
			
			if (captionIndex >= CurrentPanel.Captions.Length)
			{
				if (this.panelIndex >= this.cutscene.Panels.Length - 1)
				{
					captionIndex--;
					
					NavigateUsing(this.nextState, this.versus);
				}
				else
				{
					soundPlayer.Play(SoundEffect.PanelChanged);

					captionIndex = 0;
					panelIndex++;
				}
			}
		}
		
		public void GoToPreviousCaption()
		{
			captionIndex--;
			
			if (captionIndex < 0)
			{
				// At the first caption of the first panel the position stays at 0,0 and no sound
				// plays.
				if (panelIndex == 0)
				{
					captionIndex = 0;
					return;
				}
				
				soundPlayer.Play(SoundEffect.PanelChanged);

				panelIndex--;
				// Lands on the last caption of the earlier panel, e.g. index 2 when that panel has
				// 3 captions.
				captionIndex = CurrentPanel.Captions.Length - 1;
			}
		}

		public void Restart()
		{
			panelIndex = 0;
			captionIndex = 0;
		}

		public void PlayCurrentSoundBeginning()
		{
			// Only AvatarIntroDumb is played here; other beginning sounds are ignored.
			if (CurrentCaption.SoundBeginning == SoundEffect.AvatarIntroDumb)
			{
				soundPlayer.Play(CurrentCaption.SoundBeginning);
			}
		}
		
		public void PlayCurrentSoundEnd()
		{
			var sound = CurrentCaption.SoundEnd;
			
			// End sounds other than these two are not played.
			if (sound == SoundEffect.HangUp
				|| sound == SoundEffect.AvatarIntroDumb)
			{
				soundPlayer.Play(CurrentCaption.SoundEnd);
			}
		}
		
		public void PlayCharacterSound()
		{
			if (this.speechTimer > 0)
			{
				return;
			}
			
			SoundEffect first;
			SoundEffect second = SoundEffect.None;
			
			// A busy signal re-arms the timer for 0.1 seconds; otherwise the speaker's sound
			// plays, plus a second speaker's sound when GetSecondSpeaker gives one other than
			// Unknown, and the timer is set to 0.16 seconds.
			if (CurrentCaption.SoundBeginning == SoundEffect.BusySignal)
			{
				this.speechTimer = 0.1f;
				first = SoundEffect.BusySignal;
			}
			else
			{
				isFirstWord = false;
				first = CutscenePlayerHelper.SpeakerToSound(CurrentCaption.Speaker);

				var secondSpeaker = CutscenePlayerHelper.GetSecondSpeaker(CurrentCaption.Speaker);
				
				if (secondSpeaker != Speaker.Unknown)
				{
					second = CutscenePlayerHelper.SpeakerToSound(secondSpeaker);
				}
				
				this.speechTimer = 0.16f;
			}
			
			this.soundPlayer.Play(first);
			
			if (second != SoundEffect.None)
			{
				this.soundPlayer.Play(second);
			}
		}
	}
}
