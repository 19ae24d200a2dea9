/*
 * Attract screen that pulses its start text and reports readiness on touch. Each frame adds
 * elapsed time, derives the text's opacity from its sine, and sends SetReady to the Attracting
 * state when a touch begins.
 */
using Bellalin.Common.Models.Games.States;
using Bellalin.Common.Models.Input;
using Bellalin.Unity.Assets.Input;

namespace Bellalin.Unity.Assets.Games.States
{
	using UnityEngine;

	public class AttractingView : ViewBase<Attracting>
	{
		private GameObjectPlus startTextGameObject;
		private float startTime;

		protected override void OnInitialize()
		{
			this.startTextGameObject = new GameObjectPlus(this.transform.FindChild("StartText").gameObject);
			// Called here so the start text gets its opacity at once instead of on the next frame.
			this.Update();
		}

		protected void Update()
		{
			this.startTime += Time.deltaTime;
			// Opacity swings between 0.2 and 1.0: at 0 seconds it is 0.6, near 1.57 seconds 1.0;
			// one cycle takes about 6.28 seconds.
			var opacity = ((Mathf.Sin(this.startTime) * 0.4f) + 0.6f);
			this.startTextGameObject.SetOpacity(opacity);

			// A new touch sends SetReady, unlike the alert screen's SelectOption.
			if (TouchController.Instance.PointsOfFirstContact.Count > 0)
			{
				var nullController = NullController.Instance as IController;
				this.DataContext.OnInput(nullController, ActionType.SetReady);
			}
		}
	}
}
