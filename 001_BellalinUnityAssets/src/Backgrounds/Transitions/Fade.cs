/*
 * Quarter-second opacity fade. TransitionIn holds the incoming object at z 1 while its opacity
 * rises from 0 to 1, then returns it to z 0. TransitionOut lowers the outgoing object's opacity
 * from 1 to 0, destroys it and invokes onComplete. Both end by decrementing
 * game.ActiveTransitionCount, and TransitionIn also calls TransitionFinished.
 */
using System.Collections;
using Bellalin.Common.Models.Games;
using Bellalin.Common.Models.Games.States;
using UnityEngine;

namespace Bellalin.Unity.Assets.Backgrounds.Transitions
{
	class Fade : ITransition
	{
		private const float Duration = 0.25f;

		public bool CancelTransitionIn { get; set; }

		/// <summary>
		/// The only transition among these that reports true.
		/// </summary>
		public bool StaggerTransitions { get { return true; } }

		public IEnumerator TransitionIn(GameObjectPlus gameObject, IGameState gameState, GameObjectPlus previousBackground, Game game) {
			// A transition canceled before it starts skips the whole fade, yet still reports
			// TransitionFinished.
			if(!CancelTransitionIn)
			{
				var activePosition = gameObject.GameObject.transform.localPosition;
				activePosition.z = 1;
				gameObject.GameObject.transform.localPosition = activePosition;

				gameObject.SetOpacity(0.0f);

				var time = 0f;
				while(time < Duration && !CancelTransitionIn) {
					// Linear ramp: 0.1 s into the fade, opacity is 0.1 / 0.25 = 0.4.
					var opacity = time / Duration;
					gameObject.SetOpacity(opacity);
					yield return null;
					time += Time.deltaTime;
				}
				// The loop can end with time just under Duration, so full opacity is set
				// explicitly.
				gameObject.SetOpacity(1.0f);
			}

			// Checked again because a cancel during the fade should leave z at 1.
			if(!CancelTransitionIn)
			{
				var position = gameObject.GameObject.transform.localPosition;
				position.z = 0;
				gameObject.GameObject.transform.localPosition = position;
			}

			gameState.TransitionFinished();
			game.ActiveTransitionCount--;
		}

		public IEnumerator TransitionOut(GameObjectPlus gameObject, System.Action onComplete, GameObjectPlus nextBackground, Game game, IGameState currentState)
		{
			gameObject.SetOpacity(1.0f);

			var time = 0f;
			while (time < Duration)
			{
				// Falling ramp: at 0.1 s, opacity is 1 - 0.4 = 0.6.
				var opacity = 1.0f - (time / Duration);
				gameObject.SetOpacity(opacity);

				yield return null;
				time += Time.deltaTime;
			}

			// Destroy any children first, giving them the chance to unload
			if(gameObject.GameObject != null)
			{
				gameObject.GameObject.SendMessage("SoftDestroyChildren", SendMessageOptions.DontRequireReceiver);
				Object.Destroy(gameObject.GameObject);
				CrossFade.UnloadBackground(gameObject);
			}

			if (onComplete != null)
			{
				onComplete();
			}

			game.ActiveTransitionCount--;
		}
	}
}
