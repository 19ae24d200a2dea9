/*
 * A GUI game state that presents one newly unlocked avatar. Avatars waiting to be shown sit in a
 * static queue shared by every instance. Each Enter takes one avatar from that queue and
 * configures the dancing avatar, its description and its name through SetAvatar. A caller should
 * check CanUnlockAvatar before entering, because entering with an empty queue throws. OnUpdate
 * advances the avatar's animation before the base update runs.
 */
using System;
using System.Collections.Generic;
using Bellalin.Common.Models.Achievements;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.DancingAvatars;
using Bellalin.Common.Models.Games.Modes.Puzzle;
using Bellalin.Common.Models.Players;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.PlatformServices;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Settings;

namespace Bellalin.Common.Models.Games.States
{
	public sealed class AvatarUnlockedMenu : StoryUnlockedMenu
	{
		#region Fields

		/// <summary>
		/// This queue is static, so it is shared across all instances. Each Enter removes exactly
		/// one entry, so entries must be enqueued before the state is entered.
		/// </summary>
		public static readonly Queue<AvatarType> PendingUnlockedAvatars = new Queue<AvatarType>();

		private AvatarType avatarType;

		#endregion

		#region Constructors

		public AvatarUnlockedMenu(IPlayerProfile profile)
			: base(GameStateType.AvatarUnlockedMenu, profile)
		{
			this.DancingAvatar = new DancingAvatar();
		}

		#endregion

		#region Public Properties/Indexers

		public override bool IsGui { get { return true; } }
		public DancingAvatar DancingAvatar{ get; private set; }
		public StringId Description { get; private set; }
		public StringId AvatarName {get; private set;}

		public override BackgroundType? BackgroundType
		{
			// The background follows whichever avatar SetAvatar last stored. Before the first
			// SetAvatar call, it uses the default AvatarType value.
			get { return this.avatarType.GetBackgroundForAvatar(); }
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns true only when the queue holds at least one avatar, which is the condition Enter
		/// needs before it can dequeue.
		/// </summary>
		public static bool CanUnlockAvatar(IVersus versus)
		{
			return PendingUnlockedAvatars.Count > 0;
		}

		public void SetAvatar(AvatarType avatar)
		{
			// The enum's integer value is used directly as the character index, so the order of
			// AvatarType values must match the character indices.
			this.DancingAvatar.CharacterIndex = (int)avatar;
			this.DancingAvatar.IsEnabled = true;
			this.Description = GetDescriptionFor(avatar);
			this.AvatarName = avatar.ToStringId();
			this.avatarType = avatar;
		}

		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);

			// Queue.Dequeue throws InvalidOperationException when the queue is empty, so this
			// relies on a prior CanUnlockAvatar check.
			AvatarType avatar = PendingUnlockedAvatars.Dequeue();
			this.SetAvatar(avatar);
			this.DancingAvatar.AddDanceMotionToQueue(DanceMotionType.MarchStandard, .1f, .1f);
			this.DancingAvatar.EmotionType = EmotionType.Happy;
			this.DancingAvatar.IsEnabled = true;
		}

		public override void OnUpdate(ref float elapsedTime)
		{
			// The avatar is updated first so the base update sees its advanced animation.
			this.DancingAvatar.Update(elapsedTime);
			base.OnUpdate(ref elapsedTime);
		}
		#endregion

		#region Non-Public Methods

		private StringId GetDescriptionFor(AvatarType avatar)
		{
			switch (avatar)
			{
				case AvatarType.LichKing:		return StringId.LichKingUnlocked;
				case AvatarType.JungleKing:		return StringId.JungleKingUnlocked;
				case AvatarType.QueenBee:		return StringId.QueenBeeUnlocked;
				case AvatarType.SnowQueen:		return StringId.SnowQueenUnlocked;
				case AvatarType.DancingQueen:	return StringId.DancingQueenUnlocked;
				case AvatarType.HomecomingKing:	return StringId.HomecomingKingUnlocked;
				case AvatarType.QueenOfHearts:	return StringId.QueenOfHeartsUnlocked;
				case AvatarType.TheKing:		return StringId.TheKingUnlocked;
				// Any avatar type without a case here makes SetAvatar, and therefore Enter, throw.
				// A new unlockable avatar needs a matching case.
				default:						throw new ArgumentOutOfRangeException();
			}
		}

		#endregion
	}
}
