/*
 * Options popup that relabels its options when the language changes and unloads unused resources
 * whenever its state's completion flag changes.
 */
using Bellalin.Common.Models.Commands;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Settings;
using Bellalin.Unity.Assets.Games.States;

namespace Bellalin.Unity.Assets.Games
{
	public class OptionsMenuView : PopupMenu
	{
		private bool isComplete;

		protected override void OnInitialize()
		{
			base.OnInitialize();
		}

		/// <summary>
		/// Relabels the options in the language just loaded.
		/// </summary>
		public void OnLanguageChanged()
		{
			this.RefreshCommands();
		}

		public override void Update()
		{
			base.Update();

			// Only a change of IsComplete, in either direction, triggers the unload, so it runs
			// once per transition rather than every frame; the cached flag starts false.
			if (this.isComplete != this.DataContext.IsComplete)
			{
				this.isComplete = this.DataContext.IsComplete;
				ResourceLoader.UnloadUnusedResources();
			}
		}
	}
}
