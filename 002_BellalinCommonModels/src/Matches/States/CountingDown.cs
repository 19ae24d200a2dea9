/*
 * Builds and plays the timed animations shown before a match round begins: either a single quest
 * card when challenge countdowns are enabled, or the three countdown numbers, the taunting avatars
 * of players close to winning, the mode name and the enabled configuration modifiers. The
 * constructor decides which set to build and fills the shared animations list. Enter rewinds that
 * list, and each Update advances every animation and avatar by the frame time. Update calls
 * match.OnCountDownStarted once after a 0.1 s lead, and match.OnCountDownFinished once when every
 * animation reports finished, then marks the state complete.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Challenges;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Entitlements;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.Modes;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;
using Bellalin.Common.Models.Simulations;
using Bellalin.Common.Models.Sounds;
using Bellalin.Common.Models.States;

namespace Bellalin.Common.Models.Matches.States
{
	public class CountingDown : IState
	{
		/// <summary>
		/// Shared by every instance; the constructor pre-increments it, so the first countdown gets
		/// Id 2, the next 3, and so on.
		/// </summary>
		private static uint lastCountdownId = 1;

		private readonly List<AnimationDescription> animations;

		private IMatch match;

		private ISettings settings;

		private ISoundPlayer soundPlayer;

		/// <summary>
		/// Seconds left before OnCountDownStarted fires; Enter sets it to 0.1 and Update subtracts
		/// each frame's time from it.
		/// </summary>
		private float timeUntilNextCountdownTick;

		/// <summary>
		/// Makes sure OnCountDownStarted is raised only once per Enter.
		/// </summary>
		private bool countDownActuallyStarted;

		/// <summary>
		/// Dancing avatars for players who have almost won; Update drives them, and index i here
		/// matches the i-th avatar animation built in CreateAvatarAnimations.
		/// </summary>
		private List<DancingAvatar> avatars;

		public CountingDown(IMatch match, bool isJoinInProgress, ISettings settings, ISoundPlayer soundPlayer)
		{
			Id = lastCountdownId = lastCountdownId + 1;
			this.match = match;
			this.settings = settings;
			this.soundPlayer = soundPlayer;
			animations = new List<AnimationDescription>();
			avatars = new List<DancingAvatar>();

			List<ConfigurationModifier> modifiers = new List<ConfigurationModifier>();

			// The two paths exclude each other: the challenge path builds only the quest card and
			// leaves Modifiers null and ModeName at its default, while the other path builds the
			// full countdown. isJoinInProgress is read only on the second path.
			if (this.settings.MatchModeSettings.ShowCountdownForChallenges)
			{
				// Outside story mode the quest card is always considered; in story mode it is
				// considered only when the first player's profile has story play unlocked. The
				// null checks here apply to the story-mode side of the condition.
				if (!this.settings.MatchModeSettings.ModeType.IsStoryMode()
					|| (this.match.Players != null && this.match.Players.Count > 0 && this.match.Players[0] != null && this.match.Players[0].Profile != null
						&& this.match.Players[0].Profile.Entitlement.CanPlayStory == FeatureAvailability.Unlocked))
				{
					Challenge activeChallenge = null;
					// Only the first player's active challenges are searched.
					Challenge[] challenges = match.Players[0].Challenges.ActiveChallenges;

					for (int index = 0; index < challenges.Length; index++)
					{
						// Empty quest slots are skipped, as Playing does when it looks for one.
						if (challenges[index] == null)
						{
							continue;
						}

						// Each listed mode maps to one challenge bucket; modes not listed leave
						// activeChallenge null, so the card gets a null argument.
						switch (this.settings.MatchModeSettings.ModeType)
						{
							case ModeType.Heartbeat:
								if (challenges[index].ChallengeBucketId == ChallengeBucketId.HeartbeatBucket)
								{
									activeChallenge = challenges[index];
								}
								break;
							case ModeType.InfinitePuzzle:
								if (challenges[index].ChallengeBucketId == ChallengeBucketId.InfinipuzzleBucket)
								{
									activeChallenge = challenges[index];
								}
								break;
							case ModeType.Marathon:
								if (challenges[index].ChallengeBucketId == ChallengeBucketId.MarathonBucket)
								{
									activeChallenge = challenges[index];
								}
								break;
							case ModeType.StandardStoryPuzzle:
								if (challenges[index].ChallengeBucketId == ChallengeBucketId.MinimumMovementsBucket)
								{
									activeChallenge = challenges[index];
								}
								break;
							case ModeType.PracticePuzzle:
								if (challenges[index].ChallengeBucketId == ChallengeBucketId.PracticePuzzlesBucket)
								{
									activeChallenge = challenges[index];
								}
								break;
						}

						// The first slot matching the bucket wins; later matches are ignored.
						if (activeChallenge != null)
						{
							break;
						}
					}

					CreateChallengeAnimation(activeChallenge);
				}
			}
			else
			{
				// Keeps, in the order of ModifiersToUse, each modifier other than None that the
				// match has enabled.
				foreach (ConfigurationModifier modifier in ConfigurationModifierDescription.ModifiersToUse)
				{
					if (modifier != ConfigurationModifier.None && match.ConfigurationModifierSettings.HasModifierEnabled(modifier))
					{
						modifiers.Add(modifier);
					}
				}

				// Modifiers must be set before CreateAnimations, which reads its length for the
				// global delay and the modifier layout.
				Modifiers = modifiers.ToArray();
				ModeName = this.match.ModeName;
				// Number blocks are skipped for a player joining a game in progress; avatars, mode
				// name and modifiers are still built.
				CreateAnimations(!isJoinInProgress);
			}
		}

		public ConfigurationModifier[] Modifiers { get; private set; }

		public uint Id { get; private set; }

		public bool IsComplete { get; private set; }

		public StringId ModeName { get; private set; }

		public ISoundPlayer SoundPlayer
		{
			get { return soundPlayer; }
		}

		public bool SkipFlush { get; set; }

		public List<AnimationDescription> Animations
		{
			get { return animations; }
		}

		/// <summary>
		/// Drops the references to match, settings and sound player; the animation and avatar lists
		/// stay.
		/// </summary>
		public void GCFlush()
		{
			match = null;
			settings = null;
			soundPlayer = null;
		}

		/// <summary>
		/// Marks the countdown complete so later Update calls return at once; OnCountDownFinished
		/// is not raised.
		/// </summary>
		public void CancelCountdown()
		{
			IsComplete = true;
		}

		/// <summary>
		/// Rewinds every animation to time zero and rearms the start notification, so the same
		/// instance can be entered again and replay from the start.
		/// </summary>
		public void Enter()
		{
			IsComplete = false;
			timeUntilNextCountdownTick = 0.1f;
			countDownActuallyStarted = false;

			for (int index = 0; index < animations.Count; index++)
			{
				animations[index].ElapsedTime = 0.0f;
			}
		}

		/// <summary>
		/// Advances all avatars and animations by elapsedTime, then sets elapsedTime to 0 so the
		/// caller sees the frame's time as consumed. With an empty animations list isFinished stays
		/// true, and the countdown completes on the first call.
		/// </summary>
		public void Update(ref float elapsedTime)
		{
			if (IsComplete == true)
			{
				return;
			}

			bool isFinished = true;

			for (int index = 0; index < avatars.Count; index++)
			{
				avatars[index].Update(elapsedTime);
			}

			for (int index = 0; index < animations.Count; index++)
			{
				if (animations[index].ElapsedTime == 0.0f)
				{
					isFinished = true;
				}

				animations[index].ElapsedTime += elapsedTime;
				isFinished &= animations[index].IsFinished();
			}

			if (!countDownActuallyStarted)
			{
				// Example: with 0.016 s frames, the 0.1 s runs out on the seventh Update (7 ×
				// 0.016 = 0.112), which raises OnCountDownStarted.
				timeUntilNextCountdownTick -= elapsedTime;
				if (timeUntilNextCountdownTick <= 0)
				{
					countDownActuallyStarted = true;
					match.OnCountDownStarted();
				}
			}

			// Fires once: IsComplete makes every later Update return early until Enter resets it.
			if (isFinished == true)
			{
				IsComplete = true;
				match.OnCountDownFinished();
			}

			elapsedTime = 0;
		}

		/// <summary>
		/// Quest card for the found challenge, passed as the animation argument (null when none
		/// matched). It stays hidden for 0.5 s, fades in by 0.7 s with the reveal sound, holds
		/// until 3.9 s and is gone at 4.1 s. It keeps scale 1 and is not stretched, because only
		/// CreateAnimations applies portrait scaling and the widescreen stretch.
		/// </summary>
		private void CreateChallengeAnimation(Challenge challenge)
		{
			float timeUntilAnimation = 0.5f;

			float XOffset = 0.0f;
			float YOffset = 0.0f;

			// Add challenge text animation
			AnimationDescription animation = new AnimationDescription(StringId.QuestMagic);
			animation.Argument = challenge;
			animation.Scale = 1.0f;
			animation.AddKeyFrame(new KeyFrame { Time = 0.0f, X = XOffset, Y = YOffset, Opacity = 0.0f });
			animation.AddKeyFrame(new KeyFrame { Time = timeUntilAnimation, X = XOffset, Y = YOffset, Opacity = 0.0f });
			animation.AddKeyFrame(new KeyFrame { Time = timeUntilAnimation + 0.2f, X = XOffset, Y = YOffset, Opacity = 1.0f, SoundEffect = SoundEffect.ModifierReveal });
			animation.AddKeyFrame(new KeyFrame { Time = timeUntilAnimation + 3.4f, X = XOffset, Y = YOffset, Opacity = 1.0f });
			animation.AddKeyFrame(new KeyFrame { Time = timeUntilAnimation + 3.6f, X = XOffset, Y = YOffset, Opacity = 0.0f });
			animations.Add(animation);
		}

		/// <summary>
		/// Builds the full countdown set. Key frames are written in small units and converted to
		/// screen units at the end, so every Create call must run before the stretch loop.
		/// </summary>
		private void CreateAnimations(bool showBlockAnimations)
		{
			float scale = 1;
			if (settings.GameServiceSettings.IsInPortraitMode)
			{
				scale = 0.5f;
			}

			// Pushes back the numbers, the mode name exit and the avatars so the modifier cards
			// are shown first. Example: two modifiers give 1.5 + 2 × 1.0 = 3.5 s; no modifiers
			// give 0.
			float globalDelay = 0;

			if (Modifiers.Length > 0)
			{
				globalDelay = 1.5f + (Modifiers.Length * 1.0f);
			}

			if (showBlockAnimations == true)
			{
				CreateBlockAnimations(scale, globalDelay);
			}

			// Animations are appended in this order, so the blocks (when shown) come first in the
			// list, then avatars, mode name and modifiers.
			CreateAvatarAnimations(scale, globalDelay);
			CreateModeAnimations(scale, globalDelay);
			CreateModifierAnimations(scale, globalDelay);

			// Stretch for widescreen
			foreach (AnimationDescription animation in animations)
			{
				// X is multiplied by 20 × scale and Y by 10. A block starting at X = 1.0 sits at
				// 20 in landscape and at 10 in portrait, and a modifier at Y = 3/12 ends at 2.5.
				for (int index = 0; index < animation.Frames.Count; index++)
				{
					animation.Frames[index].X *= 20 * scale;
					animation.Frames[index].Y *= 10;
				}
			}
		}

		/// <summary>
		/// The three number blocks all start at X = 1.0 and slide in one after another, at 0.1, 0.9
		/// and 1.7 s past delay, each with its own sound. They settle side by side, play the go
		/// sound at 2.5 s and the round stinger at 2.8 s, and all fall to Y = -1.4 while spinning
		/// by 3.0 s past delay, which is 6.5 s with two modifiers.
		/// </summary>
		private void CreateBlockAnimations(float scale, float delay)
		{
			AnimationDescription countdown3 = new AnimationDescription(StringId.CountDown3);
			countdown3.Scale = scale;
			countdown3.AddKeyFrame(new KeyFrame { Time = 0.0f, X = 1.0f, Rotation = -5.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 0.1f + delay, X = 1.0f, Rotation = -5.0f, SoundEffect = SoundEffect.CountdownOne });
			countdown3.AddKeyFrame(new KeyFrame { Time = 0.3f + delay, X = 0.12f, Rotation = 0.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 0.4f + delay, X = -0.1f, Rotation = 15.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 0.6f + delay, X = 0.0f, Rotation = 0.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 1.135f + delay, X = 0.0f, Rotation = 0.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 1.18f + delay, X = -0.15f, Y = -0.01f, Rotation = 15.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 1.4f + delay, X = -0.1f, Rotation = 5.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 1.93f + delay, X = -0.1f, Rotation = 5.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 1.98f + delay, X = -0.225f, Rotation = -5.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 2.03f + delay, X = -0.225f, Rotation = -5.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 2.23f + delay, X = -0.225f, Rotation = 5.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 2.33f + delay, X = -0.225f, Rotation = 5.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, X = -0.225f, Y = 0.05f, Rotation = 0.0f, SoundEffect = SoundEffect.CountdownGo });
			countdown3.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, X = -0.225f, Y = 0.05f, Rotation = 0.0f });
			countdown3.AddKeyFrame(new KeyFrame { Time = 3.0f + delay, X = -0.4f, Y = -1.4f, Rotation = 180.0f });



			AnimationDescription countdown2 = new AnimationDescription(StringId.CountDown2);
			countdown2.Scale = scale;
			countdown2.AddKeyFrame(new KeyFrame { Time = 0.0f, X = 1.0f, Rotation = -15.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 0.1f + delay, X = 1.0f, Rotation = -15.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 0.9f + delay, X = 1.0f, Rotation = -15.0f, SoundEffect = SoundEffect.CountdownTwo });
			countdown2.AddKeyFrame(new KeyFrame { Time = 1.2f + delay, X = 0.0f, Rotation = 10.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 1.4f + delay, X = 0.1f, Rotation = -5.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 1.92f + delay, X = 0.1f, Rotation = -5.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 2.0f + delay, X = -0.05f, Rotation = 10.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 2.3f + delay, X = 0.0f, Rotation = 0.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, X = 0.0f, Y = 0.05f, Rotation = 5.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, X = 0.0f, Y = 0.05f, Rotation = 5.0f });
			countdown2.AddKeyFrame(new KeyFrame { Time = 3.0f + delay, X = 0.0f, Y = -1.4f, Rotation = -180.0f });



			AnimationDescription countdown1 = new AnimationDescription(StringId.CountDown1);
			countdown1.Scale = scale;
			countdown1.AddKeyFrame(new KeyFrame { Time = 0.0f, X = 1.0f, Rotation = -15.0f });
			countdown1.AddKeyFrame(new KeyFrame { Time = 0.1f + delay, X = 1.0f, Rotation = -15.0f });
			countdown1.AddKeyFrame(new KeyFrame { Time = 1.7f + delay, X = 1.0f, Rotation = -15.0f, SoundEffect = SoundEffect.CountdownThree });
			countdown1.AddKeyFrame(new KeyFrame { Time = 2.0f + delay, X = 0.1f, Rotation = 15.0f });
			countdown1.AddKeyFrame(new KeyFrame { Time = 2.2f + delay, X = 0.225f, Rotation = -5.0f });
			countdown1.AddKeyFrame(new KeyFrame { Time = 2.4f + delay, X = 0.225f, Rotation = -5.0f });
			countdown1.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, X = 0.225f, Y = 0.05f, Rotation = 0.0f });
			countdown1.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, X = 0.225f, Y = 0.05f, Rotation = 0.0f, SoundEffect = SoundEffect.StartRoundStinger });
			countdown1.AddKeyFrame(new KeyFrame { Time = 3.0f + delay, X = 0.4f, Y = -1.4f, Rotation = -180.0f });

			animations.Add(countdown3);
			animations.Add(countdown2);
			animations.Add(countdown1);
		}

		private void CreateAvatarAnimations(float scale, float globalDelay)
		{
			// Holds the text id of each almost-winning avatar, in the same order as the avatars
			// list.
			List<StringId> avatarsAlmostWon = new List<StringId>();

			foreach (ISimulation simulation in match.Simulations)
			{
				if (simulation.HasAlmostWonGame == true)
				{
					// The simulation's character index is used directly as an AvatarType.
					AvatarType avatarType = (AvatarType)simulation.CharacterIndex;

					avatarsAlmostWon.Add(avatarType.ToStringId());

					DancingAvatar avatar = new DancingAvatar();
					avatar.CharacterIndex = (int)avatarType;
					avatar.EmotionType = EmotionType.Happy;
					avatar.AddDanceMotionToQueue(DanceMotionType.MarchStandard, 0.5f, 0.5f);
					// The sausage king avatar gets its own default dance; every other avatar uses
					// the match point dance.
					avatar.SetDefaultDanceMotion((avatarType == AvatarType.SausageKing) ? DanceMotionType.SausagePointDance : DanceMotionType.MatchPointDance, 0.5f);
					avatar.IsEnabled = true;

					avatars.Add(avatar);
				}
			}

			for (int index = 0; index < avatarsAlmostWon.Count; index++)
			{
				float offset = 0.0f;
				// Spreads the avatars centred on X = 0: two sit at ±0.33; three at -0.5, 0 and
				// 0.5; four at -0.6, -0.2, 0.2 and 0.6. One avatar, or five or more, all sit at 0.
				switch (avatarsAlmostWon.Count)
				{
					// Offset avatars based on how many taunted (centered)
					case 3:
						offset = (index - 1) * 0.5f;
						break;
					case 2:
						offset = (index == 0) ? -0.33f : 0.33f;
						break;
					case 4:
						if (index < 2) offset = -0.6f + (0.4f) * index;
						else offset = 0.2f + (0.4f) * (index - 2);
						break;
					default:
						offset = 0.0f;
						break;
				}

				// Each avatar starts 0.1 s after the previous one, once the global delay has
				// passed.
				float delay = globalDelay + (index * 0.1f);

				AnimationDescription avatar = new AnimationDescription(avatarsAlmostWon[index]);
				avatar.Scale = scale;
				// Relies on avatars and avatarsAlmostWon being filled in the same loop, so index i
				// names the same character in both.
				avatar.Argument = avatars[index];
				// Peeks down to Y = 0.95 and back up, then drops to 0.8, plays the character's
				// speech sound while bouncing, and leaves at delay + 3.0 s.
				avatar.AddKeyFrame(new KeyFrame { Time = 0.0f, X = offset, Y = 1.6f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 0.1f, X = offset, Y = 1.6f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 0.2f, X = offset, Y = 0.95f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 0.5f, X = offset, Y = 0.95f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 0.6f, X = offset, Y = 1.6f });

				avatar.AddKeyFrame(new KeyFrame { Time = delay + 1.3f, X = offset, Y = 1.6f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 1.4f, X = offset, Y = 0.8f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 1.5f, X = offset, Y = 0.85f, SoundEffect = ((AvatarType)avatars[index].CharacterIndex).ToSpeechSound() });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 1.7f, X = offset, Y = 0.8f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 1.8f, X = offset, Y = 0.85f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 1.9f, X = offset, Y = 0.8f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 2.9f, X = offset, Y = 0.8f });
				avatar.AddKeyFrame(new KeyFrame { Time = delay + 3.0f, X = offset, Y = 1.6f });


				animations.Add(avatar);
			}
		}

		/// <summary>
		/// The mode name enters during the first 0.6 s regardless of delay, holds until 2.4 s past
		/// delay, then exits downward by 3.0 s past delay, in step with the number blocks.
		/// </summary>
		private void CreateModeAnimations(float scale, float delay)
		{
			AnimationDescription modeName = new AnimationDescription(StringId.ModeName);
			modeName.Scale = scale;
			modeName.AddKeyFrame(new KeyFrame { Time = 0.0f, Y = -1.6f, Rotation = 30.0f });
			modeName.AddKeyFrame(new KeyFrame { Time = 0.2f, Y = -0.6f, Rotation = 15.0f });
			modeName.AddKeyFrame(new KeyFrame { Time = 0.25f, Y = -0.6f, Rotation = -10.0f });
			modeName.AddKeyFrame(new KeyFrame { Time = 0.4f, Y = -0.7f, Rotation = 0.0f });
			modeName.AddKeyFrame(new KeyFrame { Time = 0.6f, Y = -0.6f, Rotation = 0.0f });
			modeName.AddKeyFrame(new KeyFrame { Time = 2.4f + delay, Y = -0.6f, Rotation = 0.0f });
			// This is the only key frame that sets FlushGarbage, and it is timed with the blocks'
			// go sound.
			modeName.AddKeyFrame(new KeyFrame { Time = 2.5f + delay, Y = -0.55f, Rotation = 0.0f, FlushGarbage = true });
			modeName.AddKeyFrame(new KeyFrame { Time = 2.8f + delay, Y = -0.55f, Rotation = 0.0f });
			modeName.AddKeyFrame(new KeyFrame { Time = 3.0f + delay, Y = -1.8f, Rotation = 0.0f });

			animations.Add(modeName);
		}

		/// <summary>
		/// Each enabled modifier card fades in, staggered by 0.3 s from 0.1 s, and all cards fade
		/// out together over the last 0.2 s before globalDelay. Example: three modifiers give
		/// globalDelay 4.5; the third card starts at 0.7 s, is fully shown at 0.9 s, fades from 4.3
		/// s and is gone at 4.5 s, just before the blocks start moving at 4.6 s.
		/// </summary>
		private void CreateModifierAnimations(float scale, float globalDelay)
		{
			for (int index = 0; index < Modifiers.Length; index++)
			{
				float delay = 0.1f + (0.3f * index);

				float X = 0.0f;
				float Y = 0.0f;

				// Two cards sit at ±2/12, and three at -3/12, 0 and 3/12; a single card, or four
				// or more, all sit at Y = 0. X is 0 for every card.
				if (Modifiers.Length == 2)
				{
					Y = (index == 0) ? -2 : 2;
				}
				else if (Modifiers.Length == 3)
				{
					if (index == 0) Y = -3;
					else if (index == 2) Y = 3;
				}

				Y /= 12.0f;

				AnimationDescription modifier = new AnimationDescription(Modifiers[index].ToStringId());
				modifier.Scale = scale;
				modifier.AddKeyFrame(new KeyFrame { Time = 0.0f, X = X, Y = Y, Opacity = 0.0f });
				modifier.AddKeyFrame(new KeyFrame { Time = delay, X = X, Y = Y, Opacity = 0.0f });
				modifier.AddKeyFrame(new KeyFrame { Time = delay + 0.2f, X = X, Y = Y, Opacity = 1.0f, SoundEffect = SoundEffect.ModifierReveal });
				modifier.AddKeyFrame(new KeyFrame { Time = globalDelay - 0.2f, X = X, Y = Y, Opacity = 1.0f });
				modifier.AddKeyFrame(new KeyFrame { Time = globalDelay, X = X, Y = Y, Opacity = 0.0f });
				animations.Add(modifier);
			}
		}
	}
}
