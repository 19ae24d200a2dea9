/*
 * Shows cutscene panels one sprite at a time, loading each asynchronously and swapping it in when
 * ready. Update compares the panel ids it last saw with DataContext.CurrentPanelId and
 * NextPanelId. When the current panel changes, it either takes over the preloaded next-panel
 * request or starts a new load. A finished pending request replaces the on-screen PanelView.
 * Touches are turned into SelectOption input, gated by the model's CanAdvance flag.
 */
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Common.Models.Resources;
using Bellalin.Common.Models.PuzzleMode.Cutscenes;
using Bellalin.Unity.Assets.Input;
using Bellalin.Unity.Assets.PuzzleMode;
using UnityEngine;

namespace Bellalin.Unity.Assets.Games.States
{
	public class CutscenePlayerView : ViewBase<CutscenePlayer>
	{
		public GameObject PanelPrefab;

		/// <summary>
		/// Panel id last acted on; a mismatch with DataContext.CurrentPanelId is what triggers a
		/// load.
		/// </summary>
		private PanelId currentPanel;

		/// <summary>
		/// Null until a next panel is preloaded; it is compared with NextPanelId so each preload
		/// starts once.
		/// </summary>
		private PanelId? nextPanel;

		private PanelView currentPanelSprite;

		private AsyncResource pendingPanelRequest;

		private AsyncResource pendingNextPanelRequest;

		public void Update()
		{
			ResourceLoader.Sweep(GameView.Game);
			// The old panel's Remove coroutine is started before the new one is created, so both
			// may be on screen while it runs.
			if (pendingPanelRequest != null && pendingPanelRequest.IsDone)
			{
				if (currentPanelSprite != null)
				{
					StartCoroutine(currentPanelSprite.Remove());
				}
				currentPanelSprite = CreatePanel((Sprite)pendingPanelRequest.Asset);
				pendingPanelRequest = null;
			}
			if (currentPanel != DataContext.CurrentPanelId)
			{
				// Advancing is blocked while the new panel loads.
				DataContext.CanAdvance = false;
				currentPanel = DataContext.CurrentPanelId;
				// Reuses the request from the preload branch below, so the panel may already be
				// loaded and can appear this same frame.
				if (DataContext.PreloadNextPanel && ResourceLoader.SupportsPreloading)
				{
					pendingPanelRequest = pendingNextPanelRequest;
					pendingNextPanelRequest = null;
				}
				else
				{
					pendingPanelRequest = ResourceLoader.LoadResource<Sprite>(PanelViewHelper.PanelIdToName(DataContext.CurrentPanelId), PanelViewHelper.ToPath(DataContext.CurrentPanelId), new PanelResourceScope(DataContext.CurrentPanelId), false);
				}
			}
			// Only tracked while preloading is on; with it off nextPanel keeps its old value.
			if (nextPanel != DataContext.NextPanelId && DataContext.PreloadNextPanel)
			{
				nextPanel = DataContext.NextPanelId;
				if (nextPanel.HasValue)
				{
					pendingNextPanelRequest = ResourceLoader.LoadResource<Sprite>(PanelViewHelper.PanelIdToName(nextPanel.Value), PanelViewHelper.ToPath(nextPanel.Value), new PanelResourceScope(nextPanel.Value), true);
				}
				else
				{
					pendingNextPanelRequest = null;
				}
			}
			// Queued each frame any touch is held, but only while CanAdvance is true.
			if (TouchController.Instance.PointsOfLastContact.Count > 0 && DataContext.CanAdvance)
			{
				TouchController.Instance.AddInput(TouchController.Instance, ActionType.SelectOption);
			}
			if (ResourceLoader.ResourcesPendingUnload > 0 && DataContext.ShouldUnload)
			{
				DataContext.ShouldUnload = false;
			}
			// A new touch is also passed straight to the model through NullController, without the
			// CanAdvance check.
			if (TouchController.Instance.PointsOfFirstContact.Count > 0)
			{
				DataContext.OnInput(NullController.Instance, ActionType.SelectOption);
			}
		}

		/// <summary>
		/// Overridden empty so the base implementation does not run for this view.
		/// </summary>
		public override void SoftDestroyChildren()
		{
		}

		protected override void OnInitialize()
		{
			currentPanel = DataContext.CurrentPanelId;
			// The first panel always loads without preloading; later panels may come from the
			// preload request.
			pendingPanelRequest = ResourceLoader.LoadResource<Sprite>(PanelViewHelper.PanelIdToName(currentPanel), PanelViewHelper.ToPath(currentPanel), new PanelResourceScope(currentPanel), false);
		}

		private PanelView CreatePanel(Sprite sprite)
		{
			GameObject gameObject = ViewFactory.Create<CutscenePlayer, PanelView>(DataContext, PanelPrefab, base.transform);
			gameObject.name = "Panel" + DataContext.CurrentPanelId;
			gameObject.transform.localPosition = Vector3.zero;
			PanelView component = gameObject.GetComponent<PanelView>();
			component.SetSprite(sprite);
			return component;
		}
	}
}
