/*
 * Reacts to level selection on the overworld by preloading that level's first cutscene panel and
 * showing or hiding the Play button. Update runs this only when DataContext.SelectedLevelId
 * differs from the last id it saw. OnInitialize binds Home, which sends CloseMenu to the model.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Unity.Assets;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.PuzzleMode;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
	public class OverworldView : ViewBase<Overworld>
	{
		/// <summary>
		/// -1 makes the first Update treat the selection as changed, unless the selected id is
		/// itself -1.
		/// </summary>
		private int selectedLevel = -1;

		public void Update()
		{
			if (DataContext.SelectedLevelId != selectedLevel)
			{
				selectedLevel = DataContext.SelectedLevelId;
				ResourceLoader.Sweep(GameView.Game);
				// Only levels with cutscenes get a Play button; the preloaded sprite is the first
				// panel of the first cutscene.
				if (DataContext.SelectedLevel.Cutscenes.Length > 0)
				{
					var cutscene = DataContext.SelectedLevel.Cutscenes[0];
					var panelId = cutscene.Panels[0].PanelId;
					ResourceLoader.LoadResource<Sprite>(PanelViewHelper.PanelIdToName(panelId), PanelViewHelper.ToPath(panelId), new SelectedLevelResourceScope(DataContext), true);
					MenuItemView.BindActionToMenu(base.gameObject, "Play", DataContext.IsTouch, delegate
					{
						TouchController.Instance.AddInput(ActionType.SelectOption);
					});
				}
				else
				{
					MenuItemView.ClearGlobalButton("Play");
				}
			}
		}

		public override void SoftDestroyChildren()
		{
			base.SoftDestroyChildren();
		}

		protected override void OnInitialize()
		{
			MenuItemView.BindActionToMenu(base.gameObject, "Home", DataContext.IsTouch, GoBack);
		}

		private void GoBack()
		{
			DataContext.OnInput(TouchController.Instance, ActionType.CloseMenu);
		}
	}
}
