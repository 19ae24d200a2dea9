/*
 * Shows one popup for each entry in a static queue of pending skip tokens. CanUnlockToken is true
 * while the queue is not empty and does not use its argument. Each Enter removes one entry and
 * sets the description.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.Players.Profiles;

namespace Bellalin.Common.Models.Games.States
{
	public sealed class SkipTokenUnlockedMenu : StoryUnlockedMenu
	{
		public StringId Description { get; protected set; }
		public static readonly Queue<int> PendingSkipTokens = new Queue<int>();
		
		public SkipTokenUnlockedMenu(IPlayerProfile profile) : base(GameStateType.SkipTokenUnlockedMenu, profile) { }
		
		public static bool CanUnlockToken(IVersus versus)
		{
			return PendingSkipTokens.Count > 0;
		}
		
		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);
			// Throws InvalidOperationException if nothing is queued, so entering depends on
			// CanUnlockToken being true.
			PendingSkipTokens.Dequeue();
			this.Description = StringId.NewSkipTokenAvailable;
		}
	}
}
