/*
 * Shows a popup once for each entry in a static queue. CanUnlockMaxModifiers is true while the
 * queue is not empty and does not use its argument. Each Enter removes one entry and sets the
 * description.
 */
using System.Collections.Generic;
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Players.Profiles;
using Bellalin.Common.Models.Resources;

namespace Bellalin.Common.Models.Games.States
{
	public sealed class MaxModifiersUnlockedMenu : StoryUnlockedMenu
	{
		public static readonly Queue<bool> PendingPopups = new Queue<bool>();
		
		public override bool IsGui
		{
			get { return true; }
		}
		
		public StringId Title { get; set; }
		
		public StringId Description { get; set; }
		
		public MaxModifiersUnlockedMenu(IPlayerProfile profile) : base(GameStateType.MaxModifiersUnlockedMenu, profile) { }
		
		public static bool CanUnlockMaxModifiers(IVersus versus)
		{
			return PendingPopups.Count > 0;
		}
		
		public override void Enter(IGameState previousGameState)
		{
			base.Enter(previousGameState);
			// Queue.Dequeue throws InvalidOperationException on an empty queue, so entering needs
			// at least one pending entry.
			PendingPopups.Dequeue();
			this.Description = StringId.MaxModifiersAvailable;
		}
	}
}
